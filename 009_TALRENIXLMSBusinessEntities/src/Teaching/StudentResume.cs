/*
 * Holds one work-history entry for a student: a decimal resume ID, the student code, start and end
 * dates, the work description and the duty held. Values are set either through the six-argument
 * constructor or through the setters.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Teaching
{
    public class StudentResume
    {
        /// <summary>
        /// The ID is decimal, so reading it into an int needs an explicit cast, which throws
        /// OverflowException for values outside the int range.
        /// </summary>
        private decimal _ResumeId;
        private string _StudentCode;
        private DateTime _StartDate;
        private DateTime _EndDate;
        private string _WorkResume;
        private string _Duty;

        /// <summary>
        /// 简历ID
        /// </summary>
        public decimal ResumeId
        {
            get { return _ResumeId; }
            set { _ResumeId = value; }
        }
        /// <summary>
        /// 学生编号
        /// </summary>
        public string StudentCode
        {
            get { return _StudentCode; }
            set { _StudentCode = value; }
        }
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        /// <summary>
        /// 工作经历
        /// </summary>
        public string WorkResume
        {
            get { return _WorkResume; }
            set { _WorkResume = value; }
        }
        /// <summary>
        /// 职务
        /// </summary>
        public string Duty
        {
            get { return _Duty; }
            set { _Duty = value; }
        }
        /// <summary>
        /// 学生简历学历实体
        /// </summary>
        public StudentResume() { }
        /// <summary>
        /// 实例化学历实体
        /// </summary>
        public StudentResume(decimal resumtId, string studentCode, DateTime startDate, DateTime endDate, string workResume, string duty) 
        {
            // Values are stored as given, and nothing here checks that startDate is on or before
            // endDate. After the parameterless constructor, both dates read as DateTime.MinValue.
            _ResumeId = resumtId;
            _StudentCode = studentCode;
            _StartDate = startDate;
            _EndDate = endDate;
            _WorkResume = workResume;
            _Duty = duty;
        }
    }
}
