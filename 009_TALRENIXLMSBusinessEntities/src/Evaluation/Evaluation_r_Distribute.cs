/*
 * Records one distribution of an evaluation: which PlateID is sent, at what level and to what
 * extent, during which time window, by whom and with what status. The full constructor copies all
 * nine arguments into fields, and the properties read and write those fields directly.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Evaluation
{
    //实体对象：分发
    [Serializable]
    public class Evaluation_r_Distribute
    {
        //构造函数：默认构造函数
        public Evaluation_r_Distribute()
        { }
        //构造函数：完全构造函数
        public Evaluation_r_Distribute(int distributeID, int plateID, int level, string extent, DateTime beginTime, DateTime endTime,
            string creator, DateTime createTime, int status)
        {
            // Nothing here compares beginTime with endTime, so a window that ends before it begins
            // is stored as given.
            this.distributeIDField = distributeID;
            this.plateIDField = plateID;
            this.levelField = level;
            this.extentField = extent;
            this.beginTimeField = beginTime;
            this.endTimeField = endTime;
            this.creatorField = creator;
            this.createTimeField = createTime;
            this.statusField = status;
        }

        //分发ID
        private int distributeIDField;
        public int DistributeID
        {
            get { return this.distributeIDField; }
            set { this.distributeIDField = value; }
        }
        //编制ID
        private int plateIDField;
        public int PlateID
        {
            get { return this.plateIDField; }
            set { this.plateIDField = value; }
        }
        //级别 1表示校级,2教师，3学生，4系级，5科级，6学期
        private int levelField;
        /// <summary>
        /// Level is an unchecked int, so values outside the listed codes are accepted.
        /// </summary>
        public int Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
        }
        //范围
        private string extentField;
        public string Extent
        {
            get { return this.extentField; }
            set { this.extentField = value; }
        }
        //开始时间
        private DateTime beginTimeField;
        /// <summary>
        /// If they are left unset, BeginTime, EndTime and CreateTime all hold DateTime.MinValue.
        /// </summary>
        public DateTime BeginTime
        {
            get { return this.beginTimeField; }
            set { this.beginTimeField = value; }
        }
        //结束时间
        private DateTime endTimeField;
        public DateTime EndTime
        {
            get { return this.endTimeField; }
            set { this.endTimeField = value; }
        }
        //创建人
        private string creatorField;
        /// <summary>
        /// Creator is kept as a string, unlike the int creator IDs used by the courseware and group
        /// entities.
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }
        //创建时间
        private DateTime createTimeField;
        public DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
        //是否有效 状态(有效或已删除)
        private int statusField;
        /// <summary>
        /// Status is a plain int with no named codes in this class.
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }
}
