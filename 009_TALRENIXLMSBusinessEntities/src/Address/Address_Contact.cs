/*
 * Plain serializable record of one address-book contact: an id and owning user id, personal
 * details, several phone numbers, study details and creation time, each stored in a private field
 * behind a get/set property with no checks. Unset strings stay null, ints 0, and BirthDay and
 * CreateTime stay DateTime.MinValue, so an unset date cannot be told from a real one by type
 * alone.
 */
using System;
namespace TALRENIX.LMS.BusinessEntities.Address
{
    /// <summary>
    /// Address_Contact  实例类：通讯录中的联系人，自定义联系人属于一个或多个联系组（Address_CateGory）
    /// </summary>
    [Serializable()]
    public class Address_Contact
    {
        /// <summary>
        /// Binary serialization of a [Serializable] type stores these private fields by name, so
        /// renaming one breaks reading data that was written earlier.
        /// </summary>
        private int _ContactID;
        private int _UserID;
        private string _UserName;
        private string _RealName;
        private string _Sex;
        /// <summary>
        /// DateTime is not nullable, so a contact with no known birthday holds DateTime.MinValue.
        /// </summary>
        private DateTime _BirthDay;
        private string _Email;
        private string _QQ;
        /// <summary>
        /// Phone numbers and the post code are strings, so leading zeros survive and no format is
        /// enforced.
        /// </summary>
        private string _MobilePhone;
        private string _OfficePhone;
        private string _HomePhone;
        private string _Fax;
        private string _Company;
        private string _Address;
        private string _PostCode;
        private string _BlogUrl;
        private string _University;
        private string _Lcenter;
        private string _Speciality;
        private string _Batch;
        private string _Explain;
        private string _Remark;
        private DateTime _CreateTime;

        #region 属性设置

        /// <summary>
        /// 联系人编号
        /// </summary>
        public int ContactID
        {
            get { return _ContactID; }
            // No check on the value; the id is accepted as given, including 0 or negative.
            set { _ContactID = value; }
        }

        /// <summary>
        /// 所属用户编号
        /// </summary>
        public int UserID
        {
            get { return _UserID; }
            // 0 is also the value when this has never been set.
            set { _UserID = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName
        {
            get { return _RealName; }
            // RealName and UserName are separate strings with no link enforced between them.
            set { _RealName = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string Sex
        {
            get { return _Sex; }
            // Sex is free text; no set of allowed values is enforced here.
            set { _Sex = value; }
        }

        /// <summary>
        /// 生日
        /// </summary>
        public DateTime BirthDay
        {
            get { return _BirthDay; }
            set { _BirthDay = value; }
        }

        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email
        {
            get { return _Email; }
            // Email is stored without format checking.
            set { _Email = value; }
        }

        /// <summary>
        /// QQ
        /// </summary>
        public string QQ
        {
            get { return _QQ; }
            // QQ is kept as a string like the phone numbers.
            set { _QQ = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone
        {
            get { return _MobilePhone; }
            // MobilePhone, OfficePhone, HomePhone and Fax are independent; none is treated as
            // primary here.
            set { _MobilePhone = value; }
        }

        /// <summary>
        /// 办公电话
        /// </summary>
        public string OfficePhone
        {
            get { return _OfficePhone; }
            set { _OfficePhone = value; }
        }

        /// <summary>
        /// 家庭电话
        /// </summary>
        public string HomePhone
        {
            get { return _HomePhone; }
            set { _HomePhone = value; }
        }

        /// <summary>
        /// 传真
        /// </summary>
        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostCode
        {
            get { return _PostCode; }
            set { _PostCode = value; }
        }

        /// <summary>
        /// 博客地址
        /// </summary>
        public string BlogUrl
        {
            get { return _BlogUrl; }
            // BlogUrl is not validated as a URL.
            set { _BlogUrl = value; }
        }

        /// <summary>
        /// 院校
        /// </summary>
        public string University
        {
            get { return _University; }
            set { _University = value; }
        }

        /// <summary>
        /// 学习中心
        /// </summary>
        public string Lcenter
        {
            get { return _Lcenter; }
            // Lcenter, University, Speciality and Batch are held as strings, not numeric ids.
            set { _Lcenter = value; }
        }

        /// <summary>
        /// 专业
        /// </summary>
        public string Speciality
        {
            get { return _Speciality; }
            set { _Speciality = value; }
        }

        /// <summary>
        /// 批次
        /// </summary>
        public string Batch
        {
            get { return _Batch; }
            set { _Batch = value; }
        }

        /// <summary>
        /// 说明
        /// </summary>
        public string Explain
        {
            get { return _Explain; }
            // Explain and Remark are separate free-text fields; nothing here limits their length.
            set { _Explain = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            // CreateTime is settable like the rest; nothing here fills it in automatically.
            set { _CreateTime = value; }
        }
        #endregion
    }
}
