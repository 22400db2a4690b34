/*
 * Describes an age range with an ID and builds a display label from it, using -1 to mark an
 * unbounded end.
 */
namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    public class AgeRegion
    {
        public AgeRegion()
        { 
        }
        /// <summary>
        /// Values are assigned through the properties, which only store them.
        /// </summary>
        public AgeRegion(int id, int minAge, int maxAge)
        {
            ID = id;
            MinAge = minAge;
            MaxAge = maxAge;
        }

        private int idField;

        public int ID
        {
            get { return idField; }
            set { idField = value; }
        }

        private int minAgeField;

        public int MinAge
        {
            get { return minAgeField; }
            set { minAgeField = value; }
        }

        private int maxAgeField;

        public int MaxAge
        {
            get { return maxAgeField; }
            set { maxAgeField = value; }
        }

        public string Text
        {
            get 
            {
                // Examples: MinAge -1 with MaxAge -1 gives "全部"; 18 and -1 give "18~"; 18 and 30
                // give "18~30".
                if (MinAge == -1 && MaxAge == -1) 
                    return "全部";                
                else if (MaxAge == -1) 
                    return string.Format("{0}~",MinAge);                    
                else 
                    return string.Format("{0}~{1}",MinAge,MaxAge);
            }
        }
    }
}
