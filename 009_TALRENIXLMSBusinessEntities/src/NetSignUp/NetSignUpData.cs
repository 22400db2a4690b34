using System;

namespace TALRENIX.LMS.BusinessEntities.NetSignUp
{
    /// <summary>
    /// 与前置机交互的相关类
    /// </summary>
    [Serializable]
    public class NetSignUpData
    {
        /// <summary>
        /// This class has no members. The data exchanged is carried by the classes below.
        /// </summary>
        public NetSignUpData()
        {
        }
    }
    /// <summary>
    /// 前置机附件对象类
    /// </summary>
    [Serializable]
    public class AttachmentInfo
    {
        /// <summary>
        /// These are public fields, not properties. XmlSerializer and binary serialization include
        /// them, but binding that works through properties does not see them.
        /// </summary>
        public OrderBaseInfo orderBaseInfo;
        /// <summary>
        /// 单号
        /// </summary>
        public string OrderID;
        /// <summary>
        /// 附件类型
        /// </summary>
        public string FileType;
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName;
        /// <summary>
        /// 文件状态
        /// </summary>
        public string FileStatus;
        /// <summary>
        /// 文件数据
        /// </summary>
        public string FileBase64;
    }

    /// <summary>
    /// 订单基础信息对象
    /// </summary>
    [Serializable]
    public class OrderBaseInfo
    {
        /// <summary>
        /// 学生专业信息变更申请记录ID
        /// </summary>
        public int OrderID;
        /// <summary>
        /// 学习中心编码
        /// </summary>
        public string LCenterCode;
        /// <summary>
        /// 学校编码
        /// </summary>
        public string UniversityCode;
        /// <summary>
        /// 批次编码
        /// </summary>
        public int RecruitBatchID;
        /// <summary>
        /// 层次
        /// </summary>
        public int LevelID;
        /// <summary>
        /// 专业编码
        /// </summary>
        public int SpecialityID;
        /// <summary>
        /// 前置机注册表ID
        /// </summary>
        public int RegisterID;
        /// <summary>
        /// 订单来源
        /// </summary>
        public int SignupSource;
        /// <summary>
        /// 来源单号
        /// </summary>
        public int SignupSourceID;
        /// <summary>
        /// 学号
        /// </summary>
        public string StudentCode;
    }
    /// <summary>
    /// 前置机订单实体类
    /// </summary>
    [Serializable]
    public class OrderInfo
    {
        /// <summary>
        /// The nested OrderBaseInfo is null until it is assigned. OrderInfo adds its own fields
        /// beside it and does not inherit them.
        /// </summary>
        public OrderBaseInfo orderBaseInfo;
        /// <summary>
        /// 證件類型
        /// </summary>
        public int PersignId;
        /// <summary>
        /// UserRegister_Id is an int that is zero until set, and nothing here relates it to
        /// OrderBaseInfo.RegisterID.
        /// </summary>
        public int UserRegister_Id;
        /// <summary>
        /// 學習形式
        /// </summary>
        public string StudyType;
        /// <summary>
        /// 是否有学籍
        /// </summary>
        public string IsStudy;
        /// <summary>
        /// 学历
        /// </summary>
        public string MaxDegree;
        /// <summary>
        /// 学历类型
        /// </summary>
        public string EducationType;
        /// <summary>
        /// 毕业学校
        /// </summary>
        public string GraduateSchool;
        /// <summary>
        /// 毕业校学生编码
        /// </summary>
        public string GraduateSchoolCode;
        /// <summary>
        /// 毕业时间
        /// </summary>
        public string GraduateDate;
        /// <summary>
        /// 专业
        /// </summary>
        public string Speciality;
        /// <summary>
        /// 毕业证号
        /// </summary>
        public string GraduatecardNo;
        /// <summary>
        /// 是否有学士学位
        /// </summary>
        public string IsAdmitDegree;
        /// <summary>
        /// 学位
        /// </summary>
        public string HighestDegree;
        /// <summary>
        /// 学生来源
        /// </summary>
        public string StudentSource;
        /// <summary>
        /// 职业资质
        /// </summary>
        public string WorkResume;
        /// <summary>
        /// 职业培训概况
        /// </summary>
        public string TrainInfo;
        /// <summary>
        /// 工作状态
        /// </summary>
        public string WorkStatus;
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderSN;
        /// <summary>
        /// 开放大学学号
        /// </summary>
        public string OPENSTUNO;
        /// <summary>
        /// 学籍状态
        /// </summary>
        public string STUDENTSTATUS;
    }
    /// <summary>
    /// 订单创建后返回结果的类
    /// </summary>
    [Serializable]
    public class ResultInfo
    {
        /// <summary>
        /// Plain fields: the ints are zero and StatusNote is null until the receiving side fills
        /// them.
        /// </summary>
        public int OriginalID;
        public int Status;
        public string StatusNote;
    }
    /// <summary>
    /// 前置机注册用户对象类
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// 注册ID
        /// </summary>
        public int RegisterID;
        /// <summary>
        /// 用户名
        /// </summary>
        public string NickName;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password;
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName;
        /// <summary>
        /// 性别：1男 2女
        /// </summary>
        public int Sex;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime Birthday;
        /// <summary>
        /// 民族
        /// </summary>
        public string Nation;
        /// <summary>
        /// 证件类型
        /// </summary>
        public string PINType;
        /// <summary>
        /// 证件号码
        /// </summary>
        public string PIN;
        /// <summary>
        /// 婚姻状况
        /// </summary>
        public string MaritalStatus;
        /// <summary>
        /// 政治面貌
        /// </summary>
        public string PoliticalStatus;
        /// <summary>
        /// 户口
        /// </summary>
        public string Hukou;
        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone;
        /// <summary>
        /// 家庭电话
        /// </summary>
        public string HomePhone;
        /// <summary>
        /// 办公电话
        /// </summary>
        public string OfficePhone;
        /// <summary>
        /// 通信地址
        /// </summary>
        public string Address;
        /// <summary>
        /// 邮编
        /// </summary>
        public string ZipCode;
        /// <summary>
        /// 家庭住址
        /// </summary>
        public string HomeAddress;
        /// <summary>
        /// 职业分类
        /// </summary>
        public string WorkStatus;
        /// <summary>
        /// 单位性质
        /// </summary>
        public string CompanyType;
        /// <summary>
        /// 工作单位
        /// </summary>
        public string Company;
        /// <summary>
        /// 职务
        /// </summary>
        public string Titles;
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email;
        /// <summary>
        /// 是否接收邮件
        /// </summary>
        public int IsReceiveMail;
        /// <summary>
        /// 报名来源ID
        /// </summary>
        public int SignupSourceId;
        /// <summary>
        /// 报名来源
        /// </summary>
        public int SignupSource;
        /// <summary>
        /// 小灵通
        /// </summary>
        public string Mobile;
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel;
        /// <summary>
        /// 学历
        /// </summary>
        public string Education;
        /// <summary>
        /// 开放学号
        /// </summary>
        public string OPENSTUNO;
        /// <summary>
        /// 学员状态
        /// </summary>
        public string StudentCurrentStatus;
    }
    /// <summary>
    /// 会员测试状态查询结果的类
    /// </summary>
    [Serializable]
    public class TestResultInfo
    {
        /// <summary>
        /// 状态：1已测试 0未测试
        /// </summary>
        public int Status;
        /// <summary>
        /// 状态说明
        /// </summary>
        public string StatusNote;
    }
}
