/*
 * Records that a course exercise is attached to a recruit batch: its own BatchCourseExerciseID,
 * the RecruitBatchID and CourseExerciseID it pairs, an integer Status, the CreatorId and the
 * creation time. The six-argument constructor copies each argument into its field. Each property
 * reads or writes one field with no checks or side effects.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.OnlineJob
{
    /// <summary>
    /// Online_r_BatchCourseExercise的实体定义(册别测评表)
    /// </summary>
    [Serializable]
    public class Online_r_BatchCourseExercise 
    {
        #region
            //BatchCourseExerciseID
            private int batchCourseExerciseIDField;
            //RecruitBatchID
            private int recruitBatchIDField;
            //CourseExerciseID
            private int courseExerciseIDField;
            //Status
            private int statusField;
            //CreatorId
            private int creatorIdField;
            //CreateTime
            private DateTime createTimeField;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// 无参的构造体
        /// </summary>
        public Online_r_BatchCourseExercise()
        {
        }
        
        /// <summary>
        /// 有参构造体
        /// </summary>
        public Online_r_BatchCourseExercise(int batchCourseExerciseID, int recruitBatchID, int courseExerciseID, int status, int creatorId, DateTime createTime)
        {
            // Five of the six parameters are consecutive ints. Swapping RecruitBatchID and
            // CourseExerciseID therefore compiles and stores the wrong pairing without any error.
            this.batchCourseExerciseIDField = batchCourseExerciseID;
            this.recruitBatchIDField = recruitBatchID;
            this.courseExerciseIDField = courseExerciseID;
            this.statusField = status;
            this.creatorIdField = creatorId;
            this.createTimeField = createTime;
        }
        #endregion
        
        #region 属性
        /// <summary>
        /// BatchCourseExerciseID 属性
        /// </summary>
        public int BatchCourseExerciseID
        {
            get { return this.batchCourseExerciseIDField; }
            set { this.batchCourseExerciseIDField = value; }
        }
        
        /// <summary>
        /// RecruitBatchID 属性
        /// </summary>
        public int RecruitBatchID
        {
            // RecruitBatchID is an int, the same type as RecruitBatch.RecruitBatchID and
            // StudentSchoolInfo.RecruitBatchID.
            get { return this.recruitBatchIDField; }
            set { this.recruitBatchIDField = value; }
        }
        
        /// <summary>
        /// CourseExerciseID 属性
        /// </summary>
        public int CourseExerciseID
        {
            get { return this.courseExerciseIDField; }
            set { this.courseExerciseIDField = value; }
        }
        
        /// <summary>
        /// Status 属性
        /// </summary>
        public int Status
        {
            // Status is a bare int: this type defines no named values for it and accepts any
            // number.
            get { return this.statusField; }
            set { this.statusField = value; }
        }
        
        /// <summary>
        /// CreatorId 属性
        /// </summary>
        public int CreatorId
        {
            get { return this.creatorIdField; }
            set { this.creatorIdField = value; }
        }
        
        /// <summary>
        /// CreateTime 属性
        /// </summary>
        public DateTime CreateTime
        {
            // An object built with the parameterless constructor keeps DateTime.MinValue here
            // until the property is set.
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
        #endregion
    }
}
