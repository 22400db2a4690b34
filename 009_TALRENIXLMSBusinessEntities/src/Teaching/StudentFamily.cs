/*
 * Holds one family-member record for a student: an ID, the student code it belongs to, and the
 * member's name, relationship, workplace and phone as plain strings, with no validation or
 * behavior.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Teaching
{
    /// <summary>
    /// 学员家庭情况（表 student_family）
    /// </summary>
    [Serializable]
    public class StudentFamily
    {
        /// <summary>
        /// A decimal field defaults to 0, so a freshly constructed instance already counts as new
        /// under the 0 rule until an ID is assigned; comparisons against that marker should use
        /// decimal 0.
        /// </summary>
        private decimal _FamilyNumberId;
        /// <summary>
        /// Links the family record to its student; nothing here checks that it is set.
        /// </summary>
        private string _StudentCode;
        private string _Name;
        private string _RelationsSelf;
        private string _WorksUnit;
        private string _PhoneLinkNo;

        /// <summary>
        /// 家庭情况ID，0 表示新增
        /// </summary>
        public decimal FamilyNumberId
        {
            get { return _FamilyNumberId; }
            set { _FamilyNumberId = value; }
        }
        /// <summary>
        /// 学号
        /// </summary>
        public string StudentCode
        {
            get { return _StudentCode; }
            set { _StudentCode = value; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 与本人关系
        /// </summary>
        public string RelationsSelf
        {
            get { return _RelationsSelf; }
            set { _RelationsSelf = value; }
        }
        /// <summary>
        /// 工作单位
        /// </summary>
        public string WorksUnit
        {
            get { return _WorksUnit; }
            set { _WorksUnit = value; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string PhoneLinkNo
        {
            get { return _PhoneLinkNo; }
            set { _PhoneLinkNo = value; }
        }
    }
}
