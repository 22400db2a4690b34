/*
 * Holds one registrant's account and profile data as a plain mutable object. Each property reads
 * and writes its own private backing field with no validation, trimming or conversion, so callers
 * get back exactly what they stored. No property depends on another and no call order is required.
 * A new instance keeps language defaults until each property is set: zero for the int fields, null
 * for the strings and DateTime.MinValue for Birthday.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.NetworkRegistration
{
    /// <summary>
    /// 通用用户实体类
    /// </summary>
    public class UserInfo
    {
        #region 变量定义

        /// <summary>
        /// Backing fields, one per property; the class has no constructor, so each field holds its
        /// type's default value until its property setter runs.
        /// </summary>
        int _RegisterID;
        string _NickName;
        string _Email;
        string _MobilePhone;
        string _Password;
        string _RealName;
        /// <summary>
        /// Sex is kept as a raw int; nothing here limits it to any set of values, so any int is
        /// accepted, including the zero of an unset object.
        /// </summary>
        int _Sex;
        /// <summary>
        /// Birthday is a value type and so can never be null; an unset birthday reads as
        /// DateTime.MinValue rather than as missing, and callers who must tell the two apart have
        /// to compare against that default.
        /// </summary>
        DateTime _Birthday;
        string _Nation;
        string _PINType;
        string _PIN;
        string _Titles;
        string _PoliticalStatus;
        string _Hukou;
        string _MaritalStatus;
        string _WorkStatus;
        string _Company;
        string _CompanyType;
        /// <summary>
        /// _Mobile is separate from _MobilePhone: writing one property leaves the other unchanged,
        /// so code that fills only one will read null from the other.
        /// </summary>
        string _Mobile;
        string _Tel;
        string _ZipCode;
        string _Address;
        string _HomeAddress;
        /// <summary>
        /// SignupSource is stored as an int with no range check, and an unset instance reports 0.
        /// </summary>
        int _SignupSource;
        string _Education;
        string _OpenStuNo;
        /// <summary>
        /// Kept as free text like the other status fields rather than as an enum, so any string,
        /// empty or null, is stored as given.
        /// </summary>
        string _StudentCurrentStatus;
        #endregion

        #region 属性
        /// <summary>
        /// 意向学员表主键ID
        /// </summary>
        public int RegisterID
        {
            // RegisterID defaults to 0 until assigned, so an instance built without a key reports
            // 0 here.
            get { return _RegisterID; }
            set { _RegisterID = value; }
        }
        /// <summary>
        /// 昵称
        /// </summary>
        public string NickName
        {
            get { return _NickName; }
            set { _NickName = value; }
        }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string MobilePhone
        {
            // Returns the stored string as is; a null or empty value passes through, and no format
            // check is made.
            get { return _MobilePhone; }
            set { _MobilePhone = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName
        {
            get { return _RealName; }
            set { _RealName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime Birthday
        {
            // Returns the stored DateTime unchanged, including its Kind, because the setter copies
            // the struct value straight into the field.
            get { return _Birthday; }
            set { _Birthday = value; }
        }
        /// <summary>
        /// 民族
        /// </summary>
        public string Nation
        {
            get { return _Nation; }
            set { _Nation = value; }
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        public string PINType
        {
            get { return _PINType; }
            set { _PINType = value; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string PIN
        {
            // PIN is kept apart from PINType; setting one neither checks nor changes the other.
            get { return _PIN; }
            set { _PIN = value; }
        }
        /// <summary>
        /// 职称技术等级
        /// </summary>
        public string Titles
        {
            get { return _Titles; }
            set { _Titles = value; }
        }
        /// <summary>
        /// 政治面貌
        /// </summary>
        public string PoliticalStatus
        {
            get { return _PoliticalStatus; }
            set { _PoliticalStatus = value; }
        }
        /// <summary>
        /// 户口
        /// </summary>
        public string Hukou
        {
            get { return _Hukou; }
            set { _Hukou = value; }
        }
        /// <summary>
        /// 婚姻
        /// </summary>
        public string MaritalStatus
        {
            get { return _MaritalStatus; }
            set { _MaritalStatus = value; }
        }
        /// <summary>
        /// 职业状况
        /// </summary>
        public string WorkStatus
        {
            get { return _WorkStatus; }
            set { _WorkStatus = value; }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        /// <summary>
        /// 公司性质
        /// </summary>
        public string CompanyType
        {
            get { return _CompanyType; }
            set { _CompanyType = value; }
        }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            // Reads only _Mobile and does not fall back to MobilePhone when this value is null or
            // empty.
            get { return _Mobile; }
            set { _Mobile = value; }
        }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Tel
        {
            get { return _Tel; }
            set { _Tel = value; }
        }
        /// <summary>
        /// 邮政号码
        /// </summary>
        public string ZipCode
        {
            get { return _ZipCode; }
            set { _ZipCode = value; }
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
        /// 家庭住址
        /// </summary>
        public string HomeAddress
        {
            get { return _HomeAddress; }
            set { _HomeAddress = value; }
        }

        /// <summary>
        /// 客户端报名账号来源
        /// </summary>
        public int SignupSource
        {
            get { return _SignupSource; }
            set { _SignupSource = value; }
        }
        /// <summary>
        /// 文化程度
        /// </summary>
        public string Education
        {
            get { return _Education; }
            set { _Education = value; }
        }
        /// <summary>
        /// 电大学号
        /// </summary>
        public string OpenStuNo
        {
            get { return _OpenStuNo; }
            set { _OpenStuNo = value; }
        }
        /// <summary>
        /// 学员当前状态
        /// </summary>
        public string StudentCurrentStatus
        {
            // Like every property here, this is a plain get and set with no change notification,
            // so other code is not told when the value changes.
            get { return _StudentCurrentStatus; }
            set { _StudentCurrentStatus = value; }
        }
        #endregion
    }
}
