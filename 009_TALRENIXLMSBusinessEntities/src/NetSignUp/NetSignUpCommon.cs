/*
 * Builds default and copied instances of the sign-up entities: attachments, order base data,
 * orders, results, test results and users. Each parameterless Init method creates an object and
 * sets every listed member to a fixed default, and the attachment and order defaults nest a fresh
 * InitOrderBaseInfo result. Each Init overload that takes an existing object copies the listed
 * members one by one into a new one. ConvertUserInfoToHashtable turns a UserInfo into key/value
 * pairs, and GetUserInfoFieldType describes the same 28 keys by type name, with the sex value
 * coming from ConvertSexCode.
 */
using System;
using System.Collections;

namespace TALRENIX.LMS.BusinessEntities.NetSignUp
{
    #region 业务实体：NetSignUp 网报
    /// <summary>
    /// NetSignUpCommon对象
    /// </summary>
    public class NetSignUpCommon
    {
        #region 字段的初始化

        #region InitAttachmentInfo()

        /// <summary>
        /// 初始化
        /// </summary>
        public static AttachmentInfo InitAttachmentInfo()
        {
            // The nested orderBaseInfo is built through InitOrderBaseInfo, so it starts with
            // zeroed ids and empty codes rather than its type default, and callers can fill its
            // members straight away.
            AttachmentInfo attachmentInfo = new AttachmentInfo();
            attachmentInfo.orderBaseInfo = InitOrderBaseInfo();
            attachmentInfo.OrderID = "";
            attachmentInfo.FileType = "";
            attachmentInfo.FileName = "";
            // FileStatus is the one text member here with a non-empty default, the string "0";
            // every other text member starts empty, never null.
            attachmentInfo.FileStatus = "0";
            attachmentInfo.FileBase64 = "";
            return attachmentInfo;
        }

        #endregion

        #region InitAttachmentInfo(AttachmentInfo oldAttachmentInfo)

        /// <summary>
        /// 初始化：对象拷贝
        /// </summary>
        /// <param name="oldAttachmentInfo"> 原对象 </param>
        public static AttachmentInfo InitAttachmentInfo(AttachmentInfo oldAttachmentInfo)
        {
            // Copies member by member into a new object. orderBaseInfo is assigned as is rather
            // than passed through InitOrderBaseInfo(old), so when OrderBaseInfo is a reference
            // type the copy and the original share one base object, and a change to it shows in
            // both. The argument is read without a null check.
            AttachmentInfo attachmentInfo = new AttachmentInfo();
            attachmentInfo.orderBaseInfo = oldAttachmentInfo.orderBaseInfo;
            attachmentInfo.OrderID = oldAttachmentInfo.OrderID;
            attachmentInfo.FileType = oldAttachmentInfo.FileType;
            attachmentInfo.FileName = oldAttachmentInfo.FileName;
            attachmentInfo.FileStatus = oldAttachmentInfo.FileStatus;
            attachmentInfo.FileBase64 = oldAttachmentInfo.FileBase64;
            return attachmentInfo;
        }

        #endregion

        #region InitOrderBaseInfo()

        /// <summary>
        /// 初始化
        /// </summary>
        public static OrderBaseInfo InitOrderBaseInfo()
        {
            // Ids default to 0 and codes to empty strings. SignupSource here is 0, whereas
            // InitUserInfo sets the user's SignupSource to 2.
            OrderBaseInfo orderBaseInfo = new OrderBaseInfo();
            orderBaseInfo.OrderID = 0;
            orderBaseInfo.LCenterCode = "";
            orderBaseInfo.UniversityCode = "";
            orderBaseInfo.RecruitBatchID = 0;
            orderBaseInfo.LevelID = 0;
            orderBaseInfo.SpecialityID = 0;
            orderBaseInfo.RegisterID = 0;
            orderBaseInfo.SignupSource = 0;
            orderBaseInfo.StudentCode = "";
            return orderBaseInfo;
        }

        #endregion

        #region InitOrderBaseInfo(OrderBaseInfo oldOrderBaseInfo)

        /// <summary>
        /// 初始化：对象拷贝
        /// </summary>
        /// <param name="oldOrderBaseInfo"> 原对象 </param>
        public static OrderBaseInfo InitOrderBaseInfo(OrderBaseInfo oldOrderBaseInfo)
        {
            // A field-by-field copy into a fresh object. The argument is read without a null
            // check, so it must not be null.
            OrderBaseInfo orderBaseInfo = new OrderBaseInfo();
            orderBaseInfo.OrderID = oldOrderBaseInfo.OrderID;
            orderBaseInfo.LCenterCode = oldOrderBaseInfo.LCenterCode;
            orderBaseInfo.UniversityCode = oldOrderBaseInfo.UniversityCode;
            orderBaseInfo.RecruitBatchID = oldOrderBaseInfo.RecruitBatchID;
            orderBaseInfo.LevelID = oldOrderBaseInfo.LevelID;
            orderBaseInfo.SpecialityID = oldOrderBaseInfo.SpecialityID;
            orderBaseInfo.RegisterID = oldOrderBaseInfo.RegisterID;
            orderBaseInfo.SignupSource = oldOrderBaseInfo.SignupSource;
            orderBaseInfo.StudentCode = oldOrderBaseInfo.StudentCode;
            return orderBaseInfo;
        }

        #endregion

        #region InitOrderInfo()

        /// <summary>
        /// 初始化
        /// </summary>
        public static OrderInfo InitOrderInfo()
        {
            // IsStudy and IsAdmitDegree default to "Y" and are the only non-empty text defaults;
            // the other text members start as empty strings and the two ids as 0.
            OrderInfo orderInfo = new OrderInfo();
            orderInfo.orderBaseInfo = InitOrderBaseInfo();
            orderInfo.PersignId = 0;
            orderInfo.UserRegister_Id = 0;
            orderInfo.StudyType = "";
            orderInfo.IsStudy = "Y";
            orderInfo.MaxDegree = "";
            orderInfo.EducationType = "";
            orderInfo.GraduateSchool = "";
            orderInfo.GraduateSchoolCode = "";
            orderInfo.GraduateDate = "";
            orderInfo.Speciality = "";
            orderInfo.GraduatecardNo = "";
            orderInfo.IsAdmitDegree = "Y";
            orderInfo.HighestDegree = "";
            orderInfo.StudentSource = "";
            orderInfo.WorkResume = "";
            orderInfo.TrainInfo = "";
            orderInfo.WorkStatus = "";
            orderInfo.OrderSN = "";
            orderInfo.OPENSTUNO = "";
            orderInfo.STUDENTSTATUS = "";
            return orderInfo;
        }

        #endregion

        #region InitOrderInfo(OrderInfo oldOrderInfo)

        /// <summary>
        /// 初始化：对象拷贝
        /// </summary>
        /// <param name="oldOrderInfo"> 原对象 </param>
        public static OrderInfo InitOrderInfo(OrderInfo oldOrderInfo)
        {
            // orderBaseInfo is carried over as the existing value rather than rebuilt with
            // InitOrderBaseInfo(old), the same pattern as the attachment copy. The new object
            // starts from new OrderInfo(), not InitOrderInfo(), so any member not listed below
            // keeps its type default in the copy.
            OrderInfo orderInfo = new OrderInfo();
            orderInfo.orderBaseInfo = oldOrderInfo.orderBaseInfo;
            orderInfo.PersignId = oldOrderInfo.PersignId;
            orderInfo.UserRegister_Id = oldOrderInfo.UserRegister_Id;
            orderInfo.StudyType = oldOrderInfo.StudyType;
            orderInfo.IsStudy = oldOrderInfo.IsStudy;
            orderInfo.MaxDegree = oldOrderInfo.MaxDegree;
            orderInfo.EducationType = oldOrderInfo.EducationType;
            orderInfo.GraduateSchool = oldOrderInfo.GraduateSchool;
            orderInfo.GraduateSchoolCode = oldOrderInfo.GraduateSchoolCode;
            orderInfo.GraduateDate = oldOrderInfo.GraduateDate;
            orderInfo.Speciality = oldOrderInfo.Speciality;
            orderInfo.GraduatecardNo = oldOrderInfo.GraduatecardNo;
            orderInfo.IsAdmitDegree = oldOrderInfo.IsAdmitDegree;
            orderInfo.HighestDegree = oldOrderInfo.HighestDegree;
            orderInfo.StudentSource = oldOrderInfo.StudentSource;
            orderInfo.WorkResume = oldOrderInfo.WorkResume;
            orderInfo.TrainInfo = oldOrderInfo.TrainInfo;
            orderInfo.WorkStatus = oldOrderInfo.WorkStatus;
            orderInfo.OrderSN = oldOrderInfo.OrderSN;
            orderInfo.OPENSTUNO = oldOrderInfo.OPENSTUNO;
            orderInfo.STUDENTSTATUS = oldOrderInfo.STUDENTSTATUS;
            return orderInfo;
        }

        #endregion

        #region InitResultInfo()

        /// <summary>
        /// 初始化
        /// </summary>
        public static ResultInfo InitResultInfo()
        {
            // A fresh result carries status 0, OriginalID 0 and an empty note.
            ResultInfo resultInfo = new ResultInfo();
            resultInfo.OriginalID = 0;
            resultInfo.Status = 0;
            resultInfo.StatusNote = "";
            return resultInfo;
        }

        #endregion

        #region InitResultInfo(ResultInfo oldResultInfo)

        /// <summary>
        /// 初始化：对象拷贝
        /// </summary>
        /// <param name="oldResultInfo"> 原对象 </param>
        public static ResultInfo InitResultInfo(ResultInfo oldResultInfo)
        {
            // Copies the three members into a new object; the argument must not be null.
            ResultInfo resultInfo = new ResultInfo();
            resultInfo.OriginalID = oldResultInfo.OriginalID;
            resultInfo.Status = oldResultInfo.Status;
            resultInfo.StatusNote = oldResultInfo.StatusNote;
            return resultInfo;
        }

        #endregion

        #region InitTestResultInfo()

        /// <summary>
        /// 初始化
        /// </summary>
        public static TestResultInfo InitTestResultInfo()
        {
            // Unlike ResultInfo, only Status and StatusNote are set here; there is no OriginalID
            // to initialise.
            TestResultInfo testResultInfo = new TestResultInfo();
            testResultInfo.Status = 0;
            testResultInfo.StatusNote = "";
            return testResultInfo;
        }

        #endregion

        #region InitTestResultInfo(TestResultInfo oldTestResultInfo)

        /// <summary>
        /// 初始化：对象拷贝
        /// </summary>
        /// <param name="oldTestResultInfo"> 原对象 </param>
        public static TestResultInfo InitTestResultInfo(TestResultInfo oldTestResultInfo)
        {
            // Copies both members into a new object; the argument must not be null.
            TestResultInfo testResultInfo = new TestResultInfo();
            testResultInfo.Status = oldTestResultInfo.Status;
            testResultInfo.StatusNote = oldTestResultInfo.StatusNote;
            return testResultInfo;
        }

        #endregion

        #region InitUserInfo()

        /// <summary>
        /// 初始化
        /// </summary>
        public static UserInfo InitUserInfo()
        {
            // Apart from empty strings and zeros, three defaults are set explicitly. Sex is 1,
            // which ConvertSexCode maps to "01". SignupSource is 2. Birthday is set from a date
            // literal.
            UserInfo userInfo = new UserInfo();
            userInfo.RegisterID = 0;
            userInfo.NickName = "";
            userInfo.Password = "";
            userInfo.RealName = "";
            userInfo.Sex = 1;
            // The year-month-day literal yields midnight on 1 January 1950, so a new user never
            // starts with DateTime.MinValue as Birthday.
            userInfo.Birthday = Convert.ToDateTime("1950-01-01");
            userInfo.Nation = "";
            userInfo.PINType = "";
            userInfo.PIN = "";
            userInfo.MaritalStatus = "";
            userInfo.PoliticalStatus = "";
            userInfo.Hukou = "";
            userInfo.MobilePhone = "";
            userInfo.HomePhone = "";
            userInfo.OfficePhone = "";
            userInfo.Address = "";
            userInfo.ZipCode = "";
            userInfo.HomeAddress = "";
            userInfo.WorkStatus = "";
            userInfo.CompanyType = "";
            userInfo.Company = "";
            userInfo.Titles = "";
            userInfo.Email = "";
            userInfo.IsReceiveMail = 0;
            userInfo.SignupSourceId = 0;
            userInfo.SignupSource = 2;
            userInfo.Mobile = "";
            userInfo.Tel = "";
            userInfo.Education = "";
            userInfo.OPENSTUNO = "";
            userInfo.StudentCurrentStatus = "";
            return userInfo;
        }

        #endregion

        #region InitUserInfo(UserInfo oldUserInfo)

        /// <summary>
        /// 初始化：对象拷贝
        /// </summary>
        /// <param name="oldUserInfo"> 原对象 </param>
        public static UserInfo InitUserInfo(UserInfo oldUserInfo)
        {
            // Unlike the other copy overloads, this one starts from InitUserInfo() instead of new
            // UserInfo(). Any UserInfo member not listed below therefore keeps its InitUserInfo
            // default rather than its type default. Every listed member is then overwritten from
            // oldUserInfo, which must not be null.
            UserInfo userInfo = InitUserInfo();
            userInfo.RegisterID = oldUserInfo.RegisterID;
            userInfo.NickName = oldUserInfo.NickName;
            userInfo.Password = oldUserInfo.Password;
            userInfo.RealName = oldUserInfo.RealName;
            userInfo.Sex = oldUserInfo.Sex;
            userInfo.Birthday = oldUserInfo.Birthday;
            userInfo.Nation = oldUserInfo.Nation;
            userInfo.PINType = oldUserInfo.PINType;
            userInfo.PIN = oldUserInfo.PIN;
            userInfo.MaritalStatus = oldUserInfo.MaritalStatus;
            userInfo.PoliticalStatus = oldUserInfo.PoliticalStatus;
            userInfo.Hukou = oldUserInfo.Hukou;
            userInfo.MobilePhone = oldUserInfo.MobilePhone;
            userInfo.HomePhone = oldUserInfo.HomePhone;
            userInfo.OfficePhone = oldUserInfo.OfficePhone;
            userInfo.Address = oldUserInfo.Address;
            userInfo.ZipCode = oldUserInfo.ZipCode;
            userInfo.HomeAddress = oldUserInfo.HomeAddress;
            userInfo.WorkStatus = oldUserInfo.WorkStatus;
            userInfo.CompanyType = oldUserInfo.CompanyType;
            userInfo.Company = oldUserInfo.Company;
            userInfo.Titles = oldUserInfo.Titles;
            userInfo.Email = oldUserInfo.Email;
            userInfo.IsReceiveMail = oldUserInfo.IsReceiveMail;
            userInfo.SignupSourceId = oldUserInfo.SignupSourceId;
            userInfo.SignupSource = oldUserInfo.SignupSource;
            userInfo.Mobile = oldUserInfo.Mobile;
            userInfo.Tel = oldUserInfo.Tel;
            userInfo.Education = oldUserInfo.Education;
            userInfo.OPENSTUNO = oldUserInfo.OPENSTUNO;
            userInfo.StudentCurrentStatus = oldUserInfo.StudentCurrentStatus;
            return userInfo;
        }

        #endregion

        /// <summary>
        /// 返回UserInfo的字段与数据类型的对应关系
        /// </summary>
        /// <param name="userInfo"> UserInfo </param>
        /// <returns>HashTable</returns>
        public static Hashtable GetUserInfoFieldType(UserInfo userInfo)
        {
            // The table is built from constants alone, so every call returns the same 28 entries
            // whatever UserInfo is passed. Its keys are exactly those written by
            // ConvertUserInfoToHashtable, so a caller can look up the type name ("string",
            // "datetime" or "int") expected for each value there.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("username", "string");
            hashtable.Add("password", "string");
            hashtable.Add("realname", "string");
            // sex is typed "string" because ConvertUserInfoToHashtable stores the two-character
            // code returned by ConvertSexCode, not the numeric Sex.
            hashtable.Add("sex", "string");
            hashtable.Add("birthdate", "datetime");
            hashtable.Add("nation", "string");
            hashtable.Add("certificatetype", "string");
            hashtable.Add("certificateno", "string");
            hashtable.Add("marriage", "string");
            hashtable.Add("politics", "string");
            hashtable.Add("hukou", "string");
            hashtable.Add("mobilephone", "string");
            hashtable.Add("homephone", "string");
            hashtable.Add("officephone", "string");
            hashtable.Add("postaddress", "string");
            hashtable.Add("postcode", "string");
            hashtable.Add("homeaddress", "string");
            hashtable.Add("workstatus", "string");
            hashtable.Add("companytype", "string");
            hashtable.Add("company", "string");
            hashtable.Add("duty", "string");
            hashtable.Add("email", "string");
            hashtable.Add("isreceivemail", "int");
            hashtable.Add("signupsourceid", "int");
            hashtable.Add("signupsource", "int");
            hashtable.Add("pager", "string");
            hashtable.Add("education", "string");
            hashtable.Add("openstuno", "string");
            return hashtable;
        }

        /// <summary>
        /// ConvertUserInfoToHashtable
        /// </summary>
        /// <param name="userInfo"> UserInfo </param>
        /// <returns>HashTable</returns>
        public static Hashtable ConvertUserInfoToHashtable(UserInfo userInfo)
        {
            // Keys do not always come from the similarly named member. homephone is taken from Tel
            // rather than HomePhone, and pager from Mobile. username comes from NickName, duty
            // from Titles, and certificatetype/certificateno from PINType/PIN. RegisterID,
            // HomePhone and StudentCurrentStatus are not exported. Each key is added once, so
            // Hashtable.Add never meets a duplicate here, and null member values are kept as null
            // entries. userInfo must not be null.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("username", userInfo.NickName);
            hashtable.Add("password", userInfo.Password);
            hashtable.Add("realname", userInfo.RealName);
            hashtable.Add("sex", ConvertSexCode(userInfo.Sex));
            // Birthday goes in unconverted, matching the "datetime" entry in GetUserInfoFieldType.
            hashtable.Add("birthdate", userInfo.Birthday);
            hashtable.Add("nation", userInfo.Nation);
            hashtable.Add("certificatetype", userInfo.PINType);
            hashtable.Add("certificateno", userInfo.PIN);
            hashtable.Add("marriage", userInfo.MaritalStatus);
            hashtable.Add("politics", userInfo.PoliticalStatus);
            hashtable.Add("hukou", userInfo.Hukou);
            hashtable.Add("mobilephone", userInfo.MobilePhone);
            hashtable.Add("homephone", userInfo.Tel);
            hashtable.Add("officephone", userInfo.OfficePhone);
            hashtable.Add("postaddress", userInfo.Address);
            hashtable.Add("postcode", userInfo.ZipCode);
            hashtable.Add("homeaddress", userInfo.HomeAddress);
            hashtable.Add("workstatus", userInfo.WorkStatus);
            hashtable.Add("companytype", userInfo.CompanyType);
            hashtable.Add("company", userInfo.Company);
            hashtable.Add("duty", userInfo.Titles);
            hashtable.Add("email", userInfo.Email);
            hashtable.Add("isreceivemail", userInfo.IsReceiveMail);
            hashtable.Add("signupsourceid", userInfo.SignupSourceId);
            hashtable.Add("signupsource", userInfo.SignupSource);
            hashtable.Add("pager", userInfo.Mobile);
            hashtable.Add("education", userInfo.Education);
            hashtable.Add("openstuno", userInfo.OPENSTUNO);
            return hashtable;
        }

        /// <summary>
        /// 解释性别代码
        /// </summary>
        /// <param name="sex"> 性别 </param>
        /// <returns>String</returns>
        public static string ConvertSexCode(int sex)
        {
            // The initial "01" acts as the fallback, since the switch has no default branch. 1
            // gives "01" and 2 gives "02", while 0, 3 or any other value also gives "01".
            string sexCode = "01";
            switch (sex)
            {
                case 1:
                    sexCode = "01";
                    break;
                case 2:
                    sexCode = "02";
                    break;
            }
            return sexCode;
        }

        #endregion
    } //NetSignUpCommon类定义结束

    #endregion

}
