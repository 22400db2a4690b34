/*
 * Business rules for online sign-up accounts: username and certificate-number checks,
 * registration, profile edits, login and profile loading. Registration takes two steps. A row
 * holding only username and encrypted password is inserted, and then the full profile is written
 * by key through a generic field/value update. Passwords are stored encrypted with CrypProvider
 * and decrypted on read, so login compares plaintext and updates re-encrypt. Login finds the
 * account in a lookup that names its source table, then builds the UserInfo from one of three
 * loaders, each mapping a different column set. Most public methods report failure through
 * ResultInfo.Status and StatusNote rather than by throwing.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess.Oracle.NetSignUp;
using TALRENIX.LMS.BusinessEntities.NetSignUp;
using System.Data;
using System.Collections;
using Open.Security.Provider;

namespace TALRENIX.LMS.BusinessLogic.NetSignUp
{
    /// <summary>
    /// 网上报名注册用户业务逻辑类
    /// </summary>
    public class Net_RegisterLogic
    {
        /// <summary>
        /// Static, so all instances share one Oracle data access object.
        /// </summary>
        private static readonly TALRENIX.LMS.DataAccess.Oracle.NetSignUp.Net_RegisterDataAccess net_RegisterDal = new Net_RegisterDataAccess();

        #region 验证当前用户名是真实合法性，用户名必须唯一

        /// <summary>
        /// 验证当前用户名是真实合法性，用户名必须唯一
        /// </summary>
        /// <param name="nickName">用户网上报名时定义的用户名</param>
        /// <returns>
        /// 用户存在时，返回值 Status=1，反之 Status=0,StatusNote存放返回信息
        /// </returns>
        public ResultInfo VerifyNickName(string nickName)
        {
            // Status stays at its initial value unless the name is found with a positive userid;
            // only Status 1 means the name exists.
            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();   // 初始化返回对象

            try
            {
                // Returns null when no row matches, so the non-null branch always has at least
                // Rows[0].
                DataTable dtNetRegister = GetRegisterByNickName(nickName);
                // 用户存在，返回相应的信息
                if (dtNetRegister != null)
                {
                    // int.Parse throws if userid is empty or not numeric, and that lands in the
                    // catch below.
                    int userId = int.Parse(dtNetRegister.Rows[0]["userid"].ToString());
                    // A matching row whose userid is 0 or less leaves Status unchanged and sets no
                    // note.
                    if (userId > 0)
                    {
                        resultInfo.OriginalID = userId;
                        resultInfo.Status = 1;
                        resultInfo.StatusNote = string.Format("当前用户名：{0}已经存在", nickName);
                    }
                }
                else
                {
                    resultInfo.StatusNote = string.Format("当前用户名：{0}不存在", nickName);
                }
            }
            catch
            {
                // Any failure becomes a fixed message while Status keeps its initial value.
                resultInfo.StatusNote = "系统有问题，请与管理员联系";
            }
            return resultInfo;
        }

        /// <summary>
        /// 响应前端页面PIN码实时验证
        /// </summary>
        /// <param name="pin"></param>
        /// <returns></returns>
        public ResultInfo VerifyPIN(string pin)
        {
            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();   // 初始化返回对象

            try
            {
                // 验证是否存在记录，只需验证表net_register是否存在记录，存在则表示PIN已注册。
                DataTable dtNetRegister = net_RegisterDal.GetRegisterByCertificateNo(pin).Tables[0];
                // The certificate number counts as registered only if the first matching row has a
                // non-empty username; a row with a blank username is reported as not existing.
                if (dtNetRegister.Rows.Count > 0)
                {
                    if (dtNetRegister.Rows[0]["username"].ToString() != null && dtNetRegister.Rows[0]["username"].ToString() != "")
                    {
                        resultInfo.OriginalID = 1;
                        resultInfo.Status = 1;
                        resultInfo.StatusNote = string.Format("当前证件号：{0}已经存在", pin);
                    }
                    else
                    {
                        resultInfo.StatusNote = string.Format("当前证件号：{0}不存在", pin);
                    }
                }
                else
                {
                    resultInfo.StatusNote = string.Format("当前证件号：{0}不存在", pin);
                }
            }
            catch (Exception ex)
            {
                // Here the raw exception message is returned as the note.
                resultInfo.StatusNote = ex.Message;
            }

            return resultInfo;
        }

        #endregion

        #region 分批录入表数据，防止整体录入回滚

        // 会员注册
        /// <summary>
        ///  会员注册
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns>
        /// 会员账号为网上报名操作登录账号，不允许重复，
        /// 在注册时，检查账号是否已存在，若存在返回对应信息
        /// </returns>
        public ResultInfo MemberRegister(UserInfo userInfo)
        {
            // Filled by InsertData when the insert reports failure.
            string errorMsg = "";
            userInfo = NetSignUpCommon.InitUserInfo(userInfo);    // 初始化注册用户对象

            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();   // 初始化返回对象

            try
            {
                // This replaces the initialized result; the nickname check's own result object is
                // reused for what is returned below.
                resultInfo = VerifyNickName(userInfo.NickName);  // 验证用户昵称
                // The check returns Status 1 when the name exists; here that is turned into Status
                // 0 so registration reports failure.
                if (resultInfo.Status == 1)
                {
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = string.Format("该用户名{0}已经存在", userInfo.NickName);
                    return resultInfo;
                }

                // Only the encrypted password is inserted here, while userInfo.Password stays
                // plaintext; UpdateUserInfo encrypts it again when it writes the full profile.
                int registerId = Net_RegisterLogic.InsertData(userInfo.NickName, CrypProvider.Encryptor(userInfo.Password), out errorMsg);

                // 返回值0 录入失败，1 成功录入，录入失败返回报名id=0
                if (registerId <= 0)
                {
                    // A non-positive id stops before the profile update, leaving at most the bare
                    // inserted row.
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = errorMsg;
                    return resultInfo;
                }

                // 返回值0 录入失败，1 成功录入
                return UpdateUserInfo(registerId, userInfo);
            }
            catch (Exception)
            {
                // The earlier nickname check catches its own exceptions, so this handler covers
                // the insert, the update and the initialization calls.
                resultInfo.StatusNote = "系统有问题，请与管理员联系" ;
                return resultInfo;
            }


        }

        /// <summary>
        /// 插入新用户
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <param name="errorMsg">错误输出</param>
        /// <returns>成功：大于0 失败：小于等于0 错误输出</returns>
        public static int InsertData(string userName, string password, out string errorMsg)
        {
            // Set before the call because an out parameter must be assigned, though the data layer
            // assigns it too.
            errorMsg = "";
            return net_RegisterDal.InsertNetRegister(userName, password, out errorMsg);
        }

        /// <summary>
        /// 修改注册用户
        /// </summary>
        /// <param name="pkID">主键</param>
        /// <param name="hashFieldNameFieldValue">置换字段-字段值</param>
        /// <param name="hashFieldNameFieldType">字段名-字段类型</param>
        /// <param name="errorMsg">错误输出</param>
        /// <returns>成功：大于0 失败：小于等于0 错误输出</returns>
        public static int UpdateData(int pkID, Hashtable hashFieldNameFieldValue, Hashtable hashFieldNameFieldType, out string errorMsg)
        {
            errorMsg = "";
            // The table and key are fixed here, so this helper only ever updates net_register rows
            // by registerid.
            string tableName = "net_register";
            string pkFieldName = "registerid";
            string pkFieldValue = pkID.ToString();
            // 1101后台修改的时候不能修改职位分类和职位名称
            hashFieldNameFieldValue.Remove("workstatus");
            hashFieldNameFieldValue.Remove("titles");
            return NetSignUpCommonLogic.ExecuteUpdateSQL(tableName, pkFieldName, pkFieldValue, hashFieldNameFieldValue,
                                                         hashFieldNameFieldType, out errorMsg);
        }

        /// <summary>
        /// 更新注册用户
        /// </summary>
        /// <param name="userInfo">注册用户对象</param>
        /// <returns></returns>
        public ResultInfo UpdateUserInfo(int pkId, UserInfo userInfo)
        {
            string errorMsg = "";

            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();   // 初始化返回对象

            // Callers pass plaintext and this method encrypts it, and the encrypted value replaces
            // userInfo.Password on the caller's object. An empty password is left empty rather
            // than encrypted.
            if (userInfo.Password != "")
            {
                userInfo.Password = CrypProvider.Encryptor(userInfo.Password);
            }
            // Both tables come from the same UserInfo and are used together to build the update.
            Hashtable hashFieldNameFieldValue = NetSignUpCommon.ConvertUserInfoToHashtable(userInfo);
            Hashtable hashFieldNameFieldType = NetSignUpCommon.GetUserInfoFieldType(userInfo);

            try
            {
                // The returned count decides the status, and the error message is passed out
                // through errorMsg.
                int result = UpdateData(pkId, hashFieldNameFieldValue, hashFieldNameFieldType, out errorMsg);

                // 返回值0 录入失败，1 成功录入
                if (result <= 0)
                {
                    // The raw result is copied, so Status can be 0 or negative here; for example,
                    // a result of -1 gives Status -1.
                    resultInfo.Status = result;
                    resultInfo.StatusNote = errorMsg;
                    return resultInfo;
                }
                else
                {
                    // Any positive count, for example 3, is normalized to Status 1.
                    resultInfo.Status = 1;
                    resultInfo.StatusNote = errorMsg;
                    return resultInfo;
                }
            }
            catch (Exception ex)
            {
                resultInfo.StatusNote = ex.Message;
                return resultInfo;
            }
        }

        // 会员修改
        /// <summary>
        /// 会员修改
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        public ResultInfo MemberModifyProfile(UserInfo userInfo)
        {
            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();   // 初始化返回对象

            try
            {
                // 获取修改前个人资料
                string userName = userInfo.NickName;
                // The profile is looked up by the submitted nickname to find the key and the
                // stored values.
                DataTable dtRegister = net_RegisterDal.GetRegisterProfileByNickName(userName).Tables[0];
                if (dtRegister.Rows.Count > 0)
                {
                    // The primary key comes from the stored row, never from the submitted object.
                    int pkId = int.Parse(dtRegister.Rows[0]["registerid"].ToString());
                    // 修改用户名在前端不做允许（在BLL层获取原值做固定）
                    userInfo.NickName = dtRegister.Rows[0]["username"].ToString();
                    // An empty password means keep the current one. The stored ciphertext is
                    // decrypted so that UpdateUserInfo encrypts it back to the same form.
                    if (userInfo.Password == "")
                    {
                        // 会员修改时 当密码为空时取原值（库中为密文，先解密，更新时再统一加密）
                        userInfo.Password = CrypProvider.Decryptor(dtRegister.Rows[0]["password"].ToString());
                    }
                    // The username was reset from the stored row just above, so a submitted change
                    // of nickname is discarded.
                    return UpdateUserInfo(pkId, userInfo);
                }
                else
                {
                    // No matching profile returns the initialized result untouched, with no note.
                    return resultInfo;
                }
            }
            catch (Exception)
            {
                resultInfo.StatusNote = "系统有问题，请与管理员联系";
                return resultInfo;
            }
        }

        // 会员登录
        /// <summary>
        /// 会员登录
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public UserInfo MemberLogin(string userName, string password)
        {

            UserInfo userLoginInfo = NetSignUpCommon.InitUserInfo();

            try
            {
                // This lookup row carries userid, password and usertable, which pick the table to
                // load the profile from.
                DataTable dtRegister = GetRegisterByNickName(userName);
                if (dtRegister != null)
                {
                    // This is the same userid value that VerifyNickName reads.
                    int userId = int.Parse(dtRegister.Rows[0]["userid"].ToString());
                    // The stored password is decrypted and compared with the plaintext input using
                    // ordinary string equality, which is case-sensitive.
                    string pwd = CrypProvider.Decryptor(dtRegister.Rows[0]["password"].ToString());
                    // Lowercased so the switch matches regardless of the stored casing.
                    string usertable = dtRegister.Rows[0]["usertable"].ToString().ToLower();

                    // A wrong password, a non-positive id or an unknown usertable value all return
                    // the initialized UserInfo unchanged.
                    if (userId > 0 && pwd == password)
                    {
                        switch (usertable)
                        {
                            case "net_register":
                                // For net_register accounts the userid value is used as the
                                // registration id.
                                userLoginInfo = GetRegisterById(userId);
                                break;
                            case "jc_passport":
                                // These accounts are loaded by login name rather than by id.
                                userLoginInfo = GetStudentInfoByLoginName(userName);
                                break;
                            case "zs_user":
                                userLoginInfo = GetZsUserInfoByUserId(userId);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go back through the StudentCurrentStatus field instead of being thrown,
                // so callers must check that field.
                userLoginInfo.StudentCurrentStatus = ex.Message.ToString();
            }

            return userLoginInfo;
        }


        /// <summary>
        /// 根据 nickName 获取实体类 
        /// </summary>
        /// <param name="userName">用户昵称</param>
        /// <returns></returns>
        public DataTable GetRegisterByNickName(string userName)
        {
            // Tables[0] assumes the data layer always returns at least one table.
            DataTable dtRegister = net_RegisterDal.GetRegisterByNickName(userName).Tables[0];

            if (dtRegister.Rows.Count > 0)
            {
                return dtRegister;
            }
            else
            {
                // Null rather than an empty table; callers test for null and then read Rows[0]
                // without checking the count.
                return null;
            }
        }

        /// <summary>
        /// 根据 signUpSourceId signUpSource 获取net_register表列表 
        /// </summary>
        /// <param name="signUpSource">报名来源</param>
        /// <param name="signUpSourceId">报名来源编号</param>
        /// <returns></returns>
        public DataTable GetRegisterBySignUpSource(int signUpSource, int signUpSourceId)
        {
            // The same null-on-empty convention as the nickname lookup.
            DataTable dtRegister = net_RegisterDal.GetRegisterBySignUpSource(signUpSource, signUpSourceId).Tables[0];
            if (dtRegister.Rows.Count > 0) return dtRegister;
            else return null;
        }

        /// <summary>
        /// 根据 注册编号 获取实体类 
        /// </summary>
        /// <param name="registerId">注册编号</param>
        /// <returns></returns>
        public UserInfo GetRegisterById(int registerId)
        {
            UserInfo userInfo = NetSignUpCommon.InitUserInfo();

            // With no matching row the initialized UserInfo is returned, so callers cannot tell a
            // missing id from an empty profile.
            DataTable dtRegister = net_RegisterDal.GetRegisterByID(registerId).Tables[0];
            if (dtRegister != null)
            {
                if (dtRegister.Rows.Count > 0)
                {
                    // RegisterID 没用到设置为0
                    userInfo.RegisterID = 0;
                    userInfo.NickName = dtRegister.Rows[0]["username"].ToString();
                    userInfo.Password = CrypProvider.Decryptor(dtRegister.Rows[0]["password"].ToString());
                    userInfo.RealName = dtRegister.Rows[0]["realname"].ToString();
                    userInfo.Sex = NetSignUpCommonLogic.ConvertSex(dtRegister.Rows[0]["sex"].ToString());
                    // DateTime.Parse and the int.Parse calls below throw on empty or malformed
                    // values; under MemberLogin that ends in its catch.
                    userInfo.Birthday = DateTime.Parse(dtRegister.Rows[0]["birthdate"].ToString());
                    userInfo.Nation = dtRegister.Rows[0]["nation"].ToString();
                    userInfo.PINType = dtRegister.Rows[0]["certificatetype"].ToString();
                    userInfo.PIN = dtRegister.Rows[0]["certificateno"].ToString();
                    userInfo.MaritalStatus = dtRegister.Rows[0]["marriage"].ToString();
                    userInfo.PoliticalStatus = dtRegister.Rows[0]["POLITICS"].ToString();
                    userInfo.Hukou = dtRegister.Rows[0]["hukou"].ToString();
                    userInfo.MobilePhone = dtRegister.Rows[0]["MobilePhone"].ToString();
                    userInfo.OfficePhone = dtRegister.Rows[0]["OfficePhone"].ToString();
                    userInfo.Address = dtRegister.Rows[0]["postAddress"].ToString();
                    userInfo.ZipCode = dtRegister.Rows[0]["postcode"].ToString();
                    userInfo.HomeAddress = dtRegister.Rows[0]["HomeAddress"].ToString();
                    // Cleared here because work status comes from the net_student row loaded
                    // below, not from net_register.
                    userInfo.WorkStatus = "";
                    userInfo.CompanyType = dtRegister.Rows[0]["COMPANYTYPE"].ToString();
                    userInfo.Company = dtRegister.Rows[0]["company"].ToString();
                    userInfo.Titles = dtRegister.Rows[0]["DUTY"].ToString();
                    userInfo.Email = dtRegister.Rows[0]["Email"].ToString();
                    userInfo.IsReceiveMail = int.Parse(dtRegister.Rows[0]["IsReceiveMail"].ToString());
                    userInfo.SignupSourceId = int.Parse(dtRegister.Rows[0]["SignupSourceId"].ToString());
                    userInfo.SignupSource = int.Parse(dtRegister.Rows[0]["SignupSource"].ToString());
                    userInfo.Mobile = dtRegister.Rows[0]["pager"].ToString();
                    userInfo.Tel = dtRegister.Rows[0]["HomePhone"].ToString();
                    userInfo.Education = dtRegister.Rows[0]["EDUCATION"].ToString();
                    userInfo.OPENSTUNO = dtRegister.Rows[0]["OPENSTUNO"].ToString();
                    // A second lookup, in the student table keyed by the same registration id,
                    // supplies work status and student status.
                    Net_StudentDataAccess net_student = new Net_StudentDataAccess();
                    DataTable dtNet_Student = net_student.GetNet_StudentByRegisterId(registerId).Tables[0];
                    if (dtNet_Student != null)
                    {
                        if (dtNet_Student.Rows.Count > 0)
                        {
                            // If no student row exists, WorkStatus stays empty and
                            // StudentCurrentStatus keeps its initial value.
                            userInfo.WorkStatus = dtNet_Student.Rows[0]["WORKSTATUS"].ToString();      // 职业分类
                            userInfo.StudentCurrentStatus = dtNet_Student.Rows[0]["StudentCurrentStatus"].ToString();      // 学员状态
                        }
                    }

                }
            }
            return userInfo;
        }

        /// <summary>
        /// 按登录帐号获取学员的详细信息
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <returns></returns>
        public UserInfo GetStudentInfoByLoginName(string loginName)
        {
            UserInfo userInfo = NetSignUpCommon.InitUserInfo();

            DataTable dtRegister = net_RegisterDal.GetStudentInfoByLoginName(loginName).Tables[0];
            if (dtRegister != null)
            {
                if (dtRegister.Rows.Count > 0)
                {
                    // RegisterID 没用到设置为0
                    userInfo.RegisterID = 0;
                    // This table calls the account name loginname, and several other fields come
                    // from differently named columns than in GetRegisterById.
                    userInfo.NickName = dtRegister.Rows[0]["loginname"].ToString();
                    userInfo.Password = CrypProvider.Decryptor(dtRegister.Rows[0]["password"].ToString());
                    userInfo.RealName = dtRegister.Rows[0]["realname"].ToString();
                    userInfo.Sex = NetSignUpCommonLogic.ConvertSex(dtRegister.Rows[0]["sex"].ToString());
                    userInfo.Birthday = DateTime.Parse(dtRegister.Rows[0]["birthdate"].ToString());
                    userInfo.Nation = dtRegister.Rows[0]["nation"].ToString();
                    userInfo.PINType = dtRegister.Rows[0]["certificatetype"].ToString();
                    userInfo.PIN = dtRegister.Rows[0]["certificateno"].ToString();
                    userInfo.MaritalStatus = dtRegister.Rows[0]["marriage"].ToString();
                    userInfo.PoliticalStatus = dtRegister.Rows[0]["politics"].ToString();
                    userInfo.Hukou = dtRegister.Rows[0]["hukou"].ToString();
                    userInfo.MobilePhone = dtRegister.Rows[0]["MobilePhone"].ToString();
                    userInfo.OfficePhone = dtRegister.Rows[0]["OfficePhone"].ToString();
                    userInfo.Address = dtRegister.Rows[0]["postAddress"].ToString();
                    userInfo.ZipCode = dtRegister.Rows[0]["postcode"].ToString();
                    userInfo.HomeAddress = dtRegister.Rows[0]["HomeAddress"].ToString();
                    userInfo.WorkStatus = dtRegister.Rows[0]["WorkStatus"].ToString();
                    // Company type is read from NATURECODE and titles from TECHNICALTYPE in this
                    // table.
                    userInfo.CompanyType = dtRegister.Rows[0]["NATURECODE"].ToString();
                    userInfo.Company = dtRegister.Rows[0]["company"].ToString();
                    userInfo.Titles = dtRegister.Rows[0]["TECHNICALTYPE"].ToString();
                    userInfo.Email = dtRegister.Rows[0]["Email"].ToString();
                    userInfo.IsReceiveMail = 0;
                    // The SignupSource column fills SignupSourceId, while SignupSource itself is
                    // fixed at 0.
                    userInfo.SignupSourceId = int.Parse(dtRegister.Rows[0]["SignupSource"].ToString());
                    userInfo.SignupSource = 0;
                    userInfo.Mobile = dtRegister.Rows[0]["pager"].ToString();
                    userInfo.Tel = dtRegister.Rows[0]["HomePhone"].ToString();
                    userInfo.Education = dtRegister.Rows[0]["educationtype"].ToString();
                    userInfo.OPENSTUNO = dtRegister.Rows[0]["OPENSTUNO"].ToString();
                }
            }
            return userInfo;
        }

        /// <summary>
        /// 按用户编号获取考生基本信息(如zs接口)
        /// </summary>
        /// <param name="userId">用户编号</param>
        /// <returns></returns>
        public UserInfo GetZsUserInfoByUserId(int userId)
        {
            // This source has fewer columns, so many fields below are set to empty strings or 0
            // instead of being read.
            UserInfo userInfo = NetSignUpCommon.InitUserInfo();

            DataTable dtRegister = net_RegisterDal.GetZsUserInfoByUserId(userId).Tables[0];
            if (dtRegister != null)
            {
                if (dtRegister.Rows.Count > 0)
                {
                    // RegisterID 没用到设置为0
                    userInfo.RegisterID = 0;
                    userInfo.NickName = dtRegister.Rows[0]["loginname"].ToString();
                    userInfo.Password = CrypProvider.Decryptor(dtRegister.Rows[0]["password"].ToString());
                    userInfo.RealName = dtRegister.Rows[0]["realname"].ToString();
                    userInfo.Sex = NetSignUpCommonLogic.ConvertSex(dtRegister.Rows[0]["sex"].ToString());
                    userInfo.Birthday = DateTime.Parse(dtRegister.Rows[0]["birthdate"].ToString());
                    userInfo.Nation = "";
                    userInfo.PINType = dtRegister.Rows[0]["certificatetype"].ToString();
                    userInfo.PIN = dtRegister.Rows[0]["certificateno"].ToString();
                    userInfo.MaritalStatus = "";
                    userInfo.PoliticalStatus = "";
                    userInfo.Hukou = "";
                    userInfo.MobilePhone = dtRegister.Rows[0]["MobilePhone"].ToString();
                    userInfo.OfficePhone = "";
                    userInfo.Address = dtRegister.Rows[0]["postAddress"].ToString();
                    userInfo.ZipCode = dtRegister.Rows[0]["postcode"].ToString();
                    userInfo.HomeAddress = "";
                    userInfo.WorkStatus = "";
                    userInfo.CompanyType = "";
                    userInfo.Company = "";
                    userInfo.Titles = "";
                    userInfo.Email = dtRegister.Rows[0]["Email"].ToString();
                    // This is the only integer parsed from this row, so a blank ISRECEIVEMAIL
                    // throws here.
                    userInfo.IsReceiveMail = int.Parse(dtRegister.Rows[0]["ISRECEIVEMAIL"].ToString());
                    userInfo.SignupSourceId = 0;
                    userInfo.SignupSource = 0;
                    userInfo.Mobile = "";
                    userInfo.Tel = dtRegister.Rows[0]["HomePhone"].ToString();
                    userInfo.Education = "";
                    userInfo.OPENSTUNO = "";
                }
            }
            return userInfo;
        }

        #endregion
    }
}
