/*
 * Records one score from an evaluation: ResultID, the student and university codes as strings, the
 * course, courseware, plate and item IDs as ints, the integer Score and the creation time. The
 * nine-argument constructor copies every argument into its field. Each property reads or writes
 * one field directly with no checks, so the object only carries data between layers. Because it is
 * [Serializable], its private fields form its binary serialized shape.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Evaluation
{
    /// <summary>
    /// Evaluation_e_Result的实体定义
    /// </summary>
    [Serializable]
    public class Evaluation_e_Result
    {
        #region
            //ResultID
            private int resultIDField;
            //StudentCode
            private string studentCodeField;
            //UniversityCode
            private string universityCodeField;
            //CourseID
            private int courseIDField;
            //CoursewareID
            private int coursewareIDField;
            //PlateID
            private int plateIDField;
            //ItemID
            private int itemIDField;
            //Score
            private int scoreField;
            //CreateTime
            private DateTime createTimeField;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public Evaluation_e_Result()
        {
        }
        
        /// <summary>
        /// 有参构造体
        /// </summary>
        public Evaluation_e_Result(int resultID, string studentCode, string universityCode, int courseID, int coursewareID, int plateID, int itemID, int score, DateTime createTime)
        {
            // Four adjacent int parameters (courseID, coursewareID, plateID, itemID) are easy to
            // pass in the wrong order, and the compiler cannot catch a swap.
            this.resultIDField = resultID;
            this.studentCodeField = studentCode;
            this.universityCodeField = universityCode;
            this.courseIDField = courseID;
            this.coursewareIDField = coursewareID;
            this.plateIDField = plateID;
            this.itemIDField = itemID;
            this.scoreField = score;
            this.createTimeField = createTime;
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// ResultID 属性
        /// </summary>
        public int ResultID
        {
            get { return this.resultIDField; }
            set { this.resultIDField = value; }
        }
        
        /// <summary>
        /// StudentCode 属性
        /// </summary>
        public string StudentCode
        {
            // StudentCode and UniversityCode are strings while the other identifiers are ints, so
            // the student and the university are identified by code, not by a numeric ID.
            get { return this.studentCodeField; }
            set { this.studentCodeField = value; }
        }
        
        /// <summary>
        /// UniversityCode 属性
        /// </summary>
        public string UniversityCode
        {
            get { return this.universityCodeField; }
            set { this.universityCodeField = value; }
        }
        
        /// <summary>
        /// CourseID 属性
        /// </summary>
        public int CourseID
        {
            get { return this.courseIDField; }
            set { this.courseIDField = value; }
        }
        
        /// <summary>
        /// CoursewareID 属性
        /// </summary>
        public int CoursewareID
        {
            get { return this.coursewareIDField; }
            set { this.coursewareIDField = value; }
        }
        
        /// <summary>
        /// PlateID 属性
        /// </summary>
        public int PlateID
        {
            get { return this.plateIDField; }
            set { this.plateIDField = value; }
        }
        
        /// <summary>
        /// ItemID 属性
        /// </summary>
        public int ItemID
        {
            get { return this.itemIDField; }
            set { this.itemIDField = value; }
        }
        
        /// <summary>
        /// Score 属性
        /// </summary>
        public int Score
        {
            // Score is stored exactly as given, with no range enforced, so negative or very large
            // values are kept.
            get { return this.scoreField; }
            set { this.scoreField = value; }
        }
        
        /// <summary>
        /// CreateTime 属性
        /// </summary>
        public DateTime CreateTime
        {
            // If left unset, CreateTime stays at DateTime.MinValue, because DateTime is a value
            // type and cannot be null.
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
        #endregion
    }
}
