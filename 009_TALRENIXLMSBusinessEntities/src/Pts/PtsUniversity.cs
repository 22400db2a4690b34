/*
 * Pairs a university code with its name and a HasRate flag, all plain settable values on a
 * serializable object; HasRate starts false and the strings null until assigned.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Pts
{
    [Serializable()]
    public class PtsUniversity
    {

        private string universityCode;
        private string universityName;
        private bool hasRate;
        public string UniversityCode
        {
            get { return universityCode; }
            set { universityCode = value; }
        }
        public string UniversityName
        {
            get { return universityName; }
            set { universityName = value; }
        }
        public bool HasRate
        {
            get { return hasRate; }
            set { hasRate = value; }
        }
    }
}
