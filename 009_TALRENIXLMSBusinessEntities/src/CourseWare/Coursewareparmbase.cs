/*
 * Base set of courseware query parameters: name, keyword, university, type and format codes plus
 * an integer switch, all stored without checks. CoursewareParmCourse derives from it to add a
 * course ID, so any field added here also appears on that type.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
    /// <summary>
    /// Summary description for CoursewareParmBase.
    /// </summary>
    [Serializable]
    public class CoursewareParmBase
    {
        #region properties
        public string CoursewareName
        {
            get { return coursewareName; }
            set { coursewareName = value; }
        }

        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        public string UniversityCode
        {
            get { return universityCode; }
            set { universityCode = value; }
        }

        public string TypeCode
        {
            get { return typeCode; }
            set { typeCode = value; }
        }

        public string FormatCode
        {
            get { return formatCode; }
            set { formatCode = value; }
        }

        /// <summary>
        /// This is an integer switch rather than a bool; it starts at 0 when not set, and the
        /// values it accepts are not checked here.
        /// </summary>
        public int ShowQuestionCourseware
        {
            get { return showQuestionCourseware; }
            set { showQuestionCourseware = value; }
        }
        #endregion properties

        #region defines

        private string coursewareName;
        private string keyword;
        private string universityCode;
        private string typeCode;
        private string formatCode;
        private int showQuestionCourseware;
        #endregion defines
        public CoursewareParmBase()
        {
        }
    }
}
