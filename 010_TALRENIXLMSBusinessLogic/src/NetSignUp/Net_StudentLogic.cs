/*
 * Handles online new-student sign-up: creating and updating sign-up records, reporting whether a
 * member has been tested, and storing and fetching attachment images. Create and modify first ask
 * the data layer whether the operation is allowed, where a non-empty message means refusal. They
 * then write the record and add an operation log entry whose outcome does not change the result.
 * An attachment upload decodes the Base64 payload to a temporary file, runs extension, deadline,
 * content and size checks, and copies the file under a generated name into the file service
 * folder. It then deletes the temporary file and stores a database row. Database work goes through
 * one static data-access object.
 */
using System;
using System.Collections.Generic;

using TALRENIX.LMS.DataAccess.Oracle.NetSignUp;
using TALRENIX.LMS.BusinessEntities.NetSignUp;

using System.Configuration;
using System.IO;
using System.Data;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.NetSignUp
{
    /// <summary>
    /// 新生报名业务处理类
    /// </summary>
    public class Net_StudentLogic
    {
        /// <summary>
        /// 新生报名数据操作
        /// </summary>
        private readonly static Net_StudentDataAccess net_StudentDal = new Net_StudentDataAccess();
        /// <summary>
        /// 报名信息提交处理
        /// </summary>
        /// <param name="orderInfo">报名信息</param>
        /// <returns>报名处理结果</returns>
        public ResultInfo OrderCreate(OrderBaseInfo orderBaseInfo)
        {
            string errorMsg = "";
            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();
            // The result from InitResultInfo is replaced here by a new ResultInfo that has only
            // StatusNote set. A non-empty note means the data layer refused the sign-up, and it is
            // returned unchanged.
            resultInfo = CheckIsReEntery(orderBaseInfo.RegisterID, orderBaseInfo.RecruitBatchID, 0, "create");
            if (!string.IsNullOrEmpty(resultInfo.StatusNote))
            {
                return resultInfo;
            }
            int perSignId=0;
            int net_OperateId = 0;
            // On success the data layer supplies perSignId, the new sign-up record ID. It is
            // passed to the log entry and returned as OriginalID.
            if (CreateOrderMethod(orderBaseInfo, out perSignId, out errorMsg))
            {
                // The sign-up counts as successful once CreateOrderMethod returns true; the
                // outcome of this log insert does not change the result.
                OrderCreateOperate(orderBaseInfo, perSignId, out net_OperateId, out errorMsg);
                resultInfo.StatusNote = string.Format("{0}", "您的报名已经成功，请等待审核结果！");
                resultInfo.Status = 1;
                resultInfo.OriginalID = perSignId;
            }
            else
            {
                resultInfo.Status = 0;
                resultInfo.StatusNote =
                    string.Format("抱歉，您的报名不成功，原因是：{0}",errorMsg);
            }
            return resultInfo;
        }
        /// <summary>
        /// Writes a log of operation type 1 for a new sign-up. The operator name is the username
        /// column of the first register row found by sign-up source and register ID; it stays empty
        /// when the table is null. The return value is the data layer's insert result.
        /// </summary>
        public bool OrderCreateOperate(OrderBaseInfo orderBaseInfo,int perSignId,out int net_OperateId,out string errorMsg)
        {
            net_OperateId = 0;
            int auditStatusFeedbackId = 0;
            int operateType = 1;
            string operateMan = "";
            int registerId = orderBaseInfo.RegisterID;
            int signUpSource = orderBaseInfo.SignupSource;
            string operateResult = "";
            string feedBackContent = "";
            string remark = "";
            string contentBefore = "";
            DateTime createDate = DateTime.Now;
            errorMsg = "";
            Net_RegisterDataAccess registerDas = new Net_RegisterDataAccess();
            DataTable tbPasswordRegister = registerDas.GetRegisterBySignUpSource(signUpSource, registerId).Tables[0];
            if (tbPasswordRegister != null)
            {
                operateMan = tbPasswordRegister.Rows[0]["username"].ToString();
            }
            return InsertStudentOperate(out net_OperateId, auditStatusFeedbackId, perSignId, operateType, 
                operateMan,  operateResult,  feedBackContent,  remark,  contentBefore, "", createDate,out errorMsg);
        }
        /// <summary>
        /// 批量报名信息提交处理
        /// </summary>
        /// <param name="orderInfoList">报名信息</param>
        /// <returns>报名处理结果</returns>
        public IList<ResultInfo> OrderCreate(IList<OrderBaseInfo> orderBaseInfoList)
        {
            // Each order goes through the single-item OrderCreate in turn, so one failure does not
            // stop the rest, and results line up with the input by position.
            IList<ResultInfo> resultList = new List<ResultInfo>();
            foreach (OrderBaseInfo order in orderBaseInfoList)
            {
                resultList.Add(this.OrderCreate(order));
            }
            return resultList;
        }



        /// <summary>
        /// 报名信息更新
        /// </summary>
        /// <param name="orderInfo">报名信息</param>
        /// <returns>处理结果</returns>
        public ResultInfo OrderModify(OrderInfo orderInfo)
        {
            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();
            int perSignId = 0;
            int orderId = orderInfo.orderBaseInfo.OrderID;
            int registerId = orderInfo.orderBaseInfo.RegisterID;
            int signUpSource = orderInfo.orderBaseInfo.SignupSource;
            // A result of 0 means the order has no single matching sign-up record, and the update
            // is refused.
            perSignId = GetPerSignIdByOrderBaseInfo(orderId, registerId, signUpSource);
            if (perSignId == 0)
            {
                resultInfo.Status = 0;
                resultInfo.StatusNote = "你还没有报名，不能更新报名信息";
                return resultInfo;
            }
            // Stored on the entity because UpdateOrderMethod reads PersignId from it as
            // p_PerSignId; it must be set before that call.
            orderInfo.PersignId = perSignId;
            // With operation "update" the check also receives perSignId. As in OrderCreate, a
            // non-empty StatusNote means the update is refused.
            resultInfo = CheckIsReEntery(orderInfo.orderBaseInfo.RegisterID, 
                orderInfo.orderBaseInfo.RecruitBatchID, perSignId,"update");
            {
                if (!string.IsNullOrEmpty(resultInfo.StatusNote))
                {
                    return resultInfo;
                }
            }
            int net_OperateId = 0;
            string errorMsg = "";            
            // Both success and failure return the record ID in OriginalID. On failure the note is
            // the data layer's error text with no prefix.
            if (UpdateOrderMethod(orderInfo, out errorMsg))
            {
                OrderBaseInfo orderBaseInfoEntity = orderInfo.orderBaseInfo;
                // As on the create path, the outcome of this log entry does not affect the
                // returned status.
                OrderModifyOperate(orderBaseInfoEntity, perSignId, out net_OperateId, out errorMsg);
                resultInfo.StatusNote = string.Format("{0}", "您的报名信息更新成功！");
                resultInfo.Status = 1;
                resultInfo.OriginalID = orderInfo.PersignId;
            }
            else
            {
                resultInfo.Status = 0;
                resultInfo.OriginalID = orderInfo.PersignId;
                resultInfo.StatusNote =
                    string.Format("{0}", errorMsg);
            }
            return resultInfo;

        }
        /// <summary>
        /// 更新报名信息日志操作
        /// </summary>
        /// <param name="orderInfo">报名信息日志操作</param>
        /// <returns>处理结果</returns>
        public bool OrderModifyOperate(OrderBaseInfo orderBaseInfo, int perSignId, out int net_OperateId, out string errorMsg)
        {
            net_OperateId = 0;
            int auditStatusFeedbackId = 0;
            // Operation type 10 marks a sign-up update in the log.
            int operateType = 10;
            string operateMan = "";
            int registerId = orderBaseInfo.RegisterID;
            string operateResult = "";
            string feedBackContent = "";
            string remark = "";
            string contentBefore = "";
            string contentAfter = "";
            DateTime createDate = DateTime.Now;
            errorMsg = "";
            Net_RegisterDataAccess registerDas = new Net_RegisterDataAccess();
            // Unlike the create log, the operator is looked up by register ID alone.
            DataTable tbPasswordRegister = registerDas.GetRegisterByID(registerId).Tables[0];
            if (tbPasswordRegister != null)
            {
                operateMan = tbPasswordRegister.Rows[0]["username"].ToString();
            }
            return InsertStudentOperate(out net_OperateId, auditStatusFeedbackId, perSignId, operateType,
                operateMan, operateResult, feedBackContent, remark, contentBefore, contentAfter, createDate, out errorMsg);
        }
        /// <summary>
        /// 报名信息更新
        /// </summary>
        /// <param name="orderInfoList">报名信息</param>
        /// <returns>处理结果</returns>
        public IList<ResultInfo> OrderModify(IList<OrderInfo> orderInfoList)
        {
            // Runs each item through the single-item OrderModify in order; results match the input
            // positions.
            IList<ResultInfo> resultList = new List<ResultInfo>();
            foreach (OrderInfo order in orderInfoList)
            {
                resultList.Add(this.OrderModify(order));
            }
            return resultList;
        }

        /// <summary>
        /// 会员测试状态查询
        /// </summary>
        /// <param name="userName">会员名称</param>
        /// <returns>会员测试状态查询结果</returns>
        public TestResultInfo MemberTestStatus(string userName)
        {
            TestResultInfo testResultInfo = NetSignUpCommon.InitTestResultInfo();
            // Any matriculation row for the login name counts as tested (Status 1); zero rows
            // means not tested (Status 0).
            DataTable tbStudent = net_StudentDal.GetMatriculationByLoginName(userName).Tables[0];
            if (tbStudent.Rows.Count > 0)
            {
                testResultInfo.Status = 1;
                testResultInfo.StatusNote = "已测试";
            }
            else
            {
                testResultInfo.Status = 0;
                testResultInfo.StatusNote = "未测试";
            }
            return testResultInfo;
        }
        /// <summary>
        /// 新生报名附件提交处理
        /// </summary>
        /// <param name="info">附件信息</param>
        /// <returns>报名处理结果</returns>
        public ResultInfo OrderAttachment(AttachmentInfo info)
        {
            string errorMsg = "";
            ResultInfo resultInfo = NetSignUpCommon.InitResultInfo();
            // The result starts as success and is only changed on the failure paths, so reaching
            // the end returns Status 1 with note 成功.
            resultInfo.Status = 1;
            resultInfo.StatusNote = "成功";
            // The temporary upload folder is the NetSignUpWebServicePath setting plus
            // StudentPicture\. The parts are joined by plain concatenation, so the setting needs
            // its own trailing separator.
            string upLoadPath = System.Configuration.ConfigurationManager.AppSettings["NetSignUpWebServicePath"]+@"StudentPicture\";
            string fileName = ((AttachmentInfo)info).FileName;
            // An empty file name is refused before any file is written.
            if (fileName == "" || fileName==string.Empty)
            {
                resultInfo.Status = 0;
                resultInfo.StatusNote = "文件名不能为空";
                return resultInfo;
            }
            // The caller's file name is appended to the folder, so this rejects names whose
            // resolved full path leaves the upload folder, for example one containing ..\
            // segments.
            if (!IsUnderFolder(upLoadPath, upLoadPath + fileName))
            {
                resultInfo.Status = 0;
                resultInfo.StatusNote = "文件名不合法";
                return resultInfo;
            }
            string fileType = ((AttachmentInfo)info).FileType;
            if (fileType == "" || fileType == string.Empty)
            {
                resultInfo.Status = 0;
                resultInfo.StatusNote = "文件类型不能为空";
                return resultInfo;
            }
            string universityCode = info.orderBaseInfo.UniversityCode;
            if (universityCode == "" || universityCode == string.Empty)
            {
                resultInfo.Status = 0;
                resultInfo.StatusNote = "院校代码不能为空";
                return resultInfo;
            }
            int signupSource = info.orderBaseInfo.SignupSource;
            int signupSourceId = info.orderBaseInfo.SignupSourceID;
            long fileSize = 0;
            // The temporary folder is created on first use; CreateDirectory also builds any
            // missing parent folders.
            if (!Directory.Exists(upLoadPath))
            {
                Directory.CreateDirectory(upLoadPath);
            }
            #region 保存上传文件
            // Invalid Base64 makes Convert.FromBase64String throw FormatException. It is not
            // caught here, so it leaves the method.
            byte[] bdata = Convert.FromBase64String(info.FileBase64);
            // FileMode.Create replaces an existing temporary file with the same name.
            FileStream fsupwrite = new FileStream(upLoadPath + fileName, FileMode.Create);
            BinaryWriter bwupwrite = new BinaryWriter(fsupwrite);
            bwupwrite.Write(bdata);
            // The stream length after the write is the decoded byte count. It is the size later
            // stored with the database row.
            fileSize = fsupwrite.Length;
            fsupwrite.Flush();
            bwupwrite.Flush();
            bwupwrite.Close();
            fsupwrite.Close();
            #region 检查文件
                // This check and the deadline check delete the temporary file before returning,
                // while CheckFile deletes it on its own failures.
                if (!CheckFileExt(upLoadPath + fileName, out errorMsg))
                {
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = "文件必须是jpg格式";
                    DelFile(upLoadPath + fileName, out errorMsg);
                    return resultInfo;
                }
                if (!AllowedUpload(upLoadPath + fileName, info, out errorMsg))
                {
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = errorMsg;
                    DelFile(upLoadPath + fileName, out errorMsg);
                    return resultInfo;
                }
                // CheckFile re-reads the size from disk and compares the leading bytes with those
                // expected for the extension.
                if (!CheckFile(fileName, upLoadPath, fileType, out errorMsg))
                {
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = errorMsg;
                    return resultInfo;
                }
            #endregion
            #region 保存到前台上传文件
                // Year and month are joined as plain numbers without padding to name the month
                // folder: month 3 adds "3", month 11 adds "11".
                string yearMonth = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString();
                // Target folder is NetSignUpFileServicePath +
                // temp\StudentPicture\{universityCode}\{fileType}\{yearMonth}\. The stored name is
                // a new GUID, so it does not depend on the caller's file name.
                string upLoadFilePath = System.Configuration.ConfigurationManager.AppSettings["NetSignUpFileServicePath"]
                    + @"temp\StudentPicture\" + universityCode + @"\" + fileType + @"\" + yearMonth + @"\";
                string upLoadFileName = System.Guid.NewGuid().ToString() + ".jpg";
                string upLoadFileBasePath = System.Configuration.ConfigurationManager.AppSettings["NetSignUpFileServicePath"]
                    + @"temp\StudentPicture\";
                // universityCode and fileType come from the request and become folder names. The
                // combined path is therefore checked to stay under the temp\StudentPicture\ base
                // before anything is written there.
                if (!IsUnderFolder(upLoadFileBasePath, upLoadFilePath + upLoadFileName))
                {
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = "院校代码或文件类型不合法";
                    DelFile(upLoadPath + fileName, out errorMsg);
                    return resultInfo;
                }
                // SaveFile copies the temporary file's bytes to the target; on failure the
                // temporary file is removed before returning.
                if (!SaveFile(upLoadPath + fileName, upLoadFilePath, upLoadFileName, out errorMsg))
                {
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = errorMsg;
                    DelFile(upLoadPath + fileName, out errorMsg);
                    return resultInfo;
                }
                // The temporary file is removed once copied. DelFile returns false if the file is
                // already gone, and that also fails the request here.
                if (!DelFile(upLoadPath + fileName, out errorMsg))
                {

                    resultInfo.Status = 0;
                    resultInfo.StatusNote = errorMsg;
                    return resultInfo;
                }
                // SaveDB reads info.FileName, so it must be switched to the generated GUID name
                // before that call.
                info.FileName = upLoadFileName;
                int fileId = 0;
                // The stored url is the full target path. If the database insert fails, the copied
                // file is deleted before returning.
                if (!SaveDB(info, upLoadFilePath + upLoadFileName, fileSize, out fileId, out errorMsg))
                {
                    DelFile(upLoadFilePath + upLoadFileName, out errorMsg);
                    resultInfo.Status = 0;
                    resultInfo.StatusNote = errorMsg;
                    return resultInfo;
                }
            #endregion
            #region 记录上传操作
                int net_OperateId = 0;
                int registerId = info.orderBaseInfo.RegisterID;
                // Logged only after the row is saved; the log outcome does not change the returned
                // success.
                UploadOperate(registerId, out net_OperateId, out errorMsg);
            #endregion
            #endregion
            return resultInfo;
        }
        /// <summary>
        /// 判断路径是否位于指定目录之下
        /// </summary>
        /// <param name="baseFolder">目录</param>
        /// <param name="path">路径</param>
        /// <returns>是否位于目录之下</returns>
        private static bool IsUnderFolder(string baseFolder, string path)
        {
            try
            {
                // An empty or null base falls back to the current directory.
                string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Any exception from GetFullPath, such as invalid path characters, makes the
                // answer false.
                return false;
            }
        }
        /// <summary>
        /// 获取报名附件
        /// </summary>
        /// <param name="signUpSource">报名来源</param>
        /// <param name="signUpSourceId">来源ID</param>
        /// <param name="fileType">附件类型</param>
        /// <returns>报名处理结果</returns>
        public AttachmentInfo GetAttachment(String signUpSourceId, int signUpSource, String fileType)
        {
            string errorMsg = "";
            AttachmentInfo noFound = NetSignUpCommon.InitAttachmentInfo();
            // Finds the sign-up record by source ID and source. With no row, the method returns
            // the InitAttachmentInfo defaults untouched.
            DataTable tbNetSerach = net_StudentDal.GetNet_studentBySignUpSource(signUpSourceId, signUpSource).Tables[0];
            if (tbNetSerach != null && tbNetSerach.Rows.Count > 0)
            {
                string studentCode = tbNetSerach.Rows[0]["studentCode"].ToString();
                string auditStatus = tbNetSerach.Rows[0]["auditStatus"].ToString();
                string perSignId = tbNetSerach.Rows[0]["persignid"].ToString();
                string fileName = "";
                string strUrl = "";
                // A record with a student code and audit status "11" has its file looked up by
                // student code in the Jw upload table. Any other record uses the net upload table
                // by sign-up ID.
                if (studentCode != "" && auditStatus == "11")
                {
                    DataTable tbFileJw = net_StudentDal.GetJw_fileuploadByStudentCode(studentCode,fileType).Tables[0];
                    //返回formCat附件格式
                    if (tbFileJw != null && tbFileJw.Rows.Count > 0)
                    {
                        string fileServicePath = System.Configuration.ConfigurationManager.AppSettings["NetSignUpFileServicePath"];
                        String url = tbFileJw.Rows[0]["url"].ToString();
                        fileName = tbFileJw.Rows[0]["filename"].ToString();
                        // The stored url is relative and is joined to NetSignUpFileServicePath by
                        // plain concatenation.
                        strUrl = fileServicePath + url;
                    }
                }
                else
                {
                    DataTable tbFileNet = net_StudentDal.GetNet_fileuploadByPerSignId(perSignId,fileType).Tables[0];
                    //返回formCat附件格式
                    if (tbFileNet != null && tbFileNet.Rows.Count > 0)
                    {
                        string fileServicePath = System.Configuration.ConfigurationManager.AppSettings["NetSignUpFileServicePath"];
                        String url = tbFileNet.Rows[0]["url"].ToString();
                        fileName = tbFileNet.Rows[0]["filename"].ToString();
                        strUrl = fileServicePath + url;
                    }
                }
                // When no file row is found, fileName and strUrl stay empty, so ReadFile finds no
                // file and FileBase64 is the empty string.
                noFound.OrderID = signUpSourceId;
                noFound.FileType = fileType;
                noFound.FileName = fileName;
                noFound.FileStatus = "0";
                noFound.FileBase64 = ReadFile(strUrl, out errorMsg);
            }
            else
            {
                errorMsg = "没有报名记录";
            }
            return noFound;
        }
        /// <summary>
        /// 读取文件并转换成Base64编码
        /// </summary>
        /// <param name="fileName">要读取文件</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>Base64编码</returns>
        public string ReadFile(string filePathAndName, out string errorMsg)
        {
            errorMsg = "";
            string result = "";
            //如果文件不存在，返回空chunk
            if (!File.Exists(filePathAndName))
            {
                // A missing file yields an empty string with errorMsg set, rather than an
                // exception.
                errorMsg = "文件不存在";
                return "";
            }
            // The whole file is read into one buffer sized from the stream length and then
            // Base64-encoded.
            FileStream fs = new FileStream(filePathAndName, FileMode.Open);
            byte[] bdata = new byte[fs.Length];
            fs.Read(bdata, 0, (int)fs.Length);
            result = Convert.ToBase64String(bdata);
            fs.Close();
            return result;
        }
        /// <summary>
        /// 录入附件信息日志操作
        /// </summary>
        /// <param name="orderInfo">录入附件信息日志操作</param>
        /// <returns>处理结果</returns>
        public bool UploadOperate(int registerId, out int net_OperateId, out string errorMsg)
        {
            net_OperateId = 0;
            int auditStatusFeedbackId = 0;
            int perSignId = 0;
            // Operation type 3 marks an attachment upload in the log.
            int operateType = 3;
            string operateMan = "";
            string operateResult = "";
            string feedBackContent = "";
            string remark = "";
            string contentBefore = "";
            string contentAfter = "";
            DateTime createDate = DateTime.Now;
            errorMsg = "";
            Net_RegisterDataAccess registerDas = new Net_RegisterDataAccess();
            DataTable tbPasswordRegister = registerDas.GetRegisterByID(registerId).Tables[0];
            if (tbPasswordRegister != null)
            {
                operateMan = tbPasswordRegister.Rows[0]["username"].ToString();
            }
            // The sign-up ID comes from the first net_student row for this register ID; it stays 0
            // when the table is null.
            DataTable tbNet_Student = net_StudentDal.GetNet_StudentByRegisterId(registerId).Tables[0];
            if (tbNet_Student != null)
            {
                perSignId = int.Parse(tbNet_Student.Rows[0]["persignid"].ToString());
            }
            return InsertStudentOperate(out net_OperateId, auditStatusFeedbackId, perSignId, operateType,
                operateMan, operateResult, feedBackContent, remark, contentBefore, contentAfter, createDate, out errorMsg);
        }
        /// <summary>
        /// 检查文件是否可以上传
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="info">文件信息</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>检查结果</returns>
        public bool AllowedUpload(string fileName, AttachmentInfo info, out string errorMsg)
        {
            bool allowed = true;
            errorMsg = "";
            string universityCode = info.orderBaseInfo.UniversityCode;
            //检查上传文件时间
            if (UploadEndTime(universityCode) < DateTime.Now)
            {
                // The deadline comes from UploadEndTime, which falls back to tomorrow when no
                // deadline is stored, so a university without a row passes this check.
                errorMsg = "上传截止时间已过期，不允许上传";
                return false;
            }
            return allowed;
        }
        /// <summary>
        /// 检查上传文件的类型与大小
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="filePath">文件路径</param>
        /// <param name="fileType">附件类型</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>检查结果</returns>
        public bool CheckFile(string fileName, string filePath, string fileType, out string errorMsg)
        {
            errorMsg = "";
            string myFileName = filePath + fileName;
            //检查文件大小
            FileStream fileStream = new FileStream(myFileName, FileMode.Open);
            // The size is taken from the file on disk, so it reflects what was actually written.
            long size = fileStream.Length;
            fileStream.Close();
            //检查文件类型
            if (checkFileTypeIsExtName(myFileName) != 1)
            {
                // Anything other than exactly 1 fails, including the negative codes for an unknown
                // extension or an unreadable file. The descriptive message replaces errorMsg only
                // when the delete succeeded; otherwise DelFile's message about the missing file is
                // kept.
                if (DelFile(myFileName, out errorMsg))
                    errorMsg = string.Format("文件名为：{0}的文件类型与内容不一致", fileName);
                return false;
            }
            // Limits by type, in bytes, with inclusive bounds. zp must be 30720 to 61440 (30 KB to
            // 60 KB) and byszp 5120 to 61440 (5 KB to 60 KB). xl and any other type only have an
            // upper limit of 122880 (120 KB). A 40000-byte zp photo passes, while 61441 bytes
            // fails.
            switch (fileType)
            {
                case "zp":								//照片
                    {
                        if (size > 61440)
                        {
                            if (DelFile(myFileName, out errorMsg))
                                errorMsg = string.Format("文件名为：{0}的照片类型的文件大小不能超过60k", fileName);
                            return false;
                        }
                        if (size < 30720)
                        {
                            if (DelFile(myFileName, out errorMsg))
                                errorMsg = string.Format("文件名为：{0}的照片类型的文件大小不能小于30k", fileName);
                            return false;
                        }
                        break;
                    }
                case "xl":								//学历
                    {
                        if (size > 122880)
                        {
                            if (DelFile(myFileName, out errorMsg))
                                errorMsg = string.Format("文件名为：{0}的学历类型的文件大小不能超过120k", fileName);
                            return false;
                        }
                        break;
                    }
                case "byszp":							//毕业生照
                    {
                        if (size > 61440)
                        {
                            if (DelFile(myFileName, out errorMsg))
                                errorMsg = string.Format("文件名为：{0}的照片类型的文件大小不能超过60k", fileName);
                            return false;
                        }
                        if (size < 5120)
                        {
                            if (DelFile(myFileName, out errorMsg))
                                errorMsg = string.Format("文件名为：{0}的照片类型的文件大小不能小于5k", fileName);
                            return false;
                        }
                        break;
                    }
                default:								//其它
                    {
                        if (size > 122880)
                        {
                            if (DelFile(myFileName, out errorMsg))
                                errorMsg = string.Format("文件名为：{0}的文件大小不能超过120k", fileName);
                            return false;
                        }
                        break;
                    }
            }
            return true;
        }
        /// <summary>
        /// 保存文件操作
        /// </summary>
        /// <param name="orginFileName">上传的原始文件名</param>
        /// <param name="upLoadFilePath">要上传的路径</param>
        /// <param name="updLoadFileName">上传后的文件名</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>true：保存文件成功；false：保存文件失败</returns>
        public bool SaveFile(string orginFileName, string upLoadFilePath, string upLoadFileName, out string errorMsg)
        {
            var result = false;
            errorMsg = "";
            // A missing source returns false without touching the target folder.
            if (!File.Exists(orginFileName))
            {
                errorMsg = "本地文件不存在";
                return result;
            }
            try
            {
                // Only folder creation is guarded: an exception there returns false with errorMsg
                // ending in the target path. Exceptions during the copy below propagate to the
                // caller.
                if (!Directory.Exists(upLoadFilePath))
                {
                    Directory.CreateDirectory(upLoadFilePath);
                }
            }
            catch
            {
                errorMsg = "登录失败: 未知的用户名或错误密码$$" + upLoadFilePath;
                return false;
            }
            // The source is read fully into memory and written with FileMode.Create, which
            // replaces any target file of that name.
            FileStream fs = new FileStream(orginFileName, FileMode.Open);
            byte[] bData = new byte[fs.Length]; ;

            //将文件内容读取到字节数组中
            fs.Read(bData, 0, (int)fs.Length);

            //创建文件副本
            FileStream fsWrite = new FileStream(upLoadFilePath + upLoadFileName, FileMode.Create);

            BinaryWriter br = new BinaryWriter(fsWrite);
            br.Write(bData);
            fsWrite.Flush();

            br.Flush();
            br.Close();
            fsWrite.Close();
            fs.Close();

            // Reaching this line means both streams were written and closed.
            result = true;
            return result;
        }
        /// <summary>
        /// 保存数据库操作
        /// </summary>
        /// <param name="info">要保存的附件信息</param>
        /// <param name="url">文件地址</param>
        /// <param name="fileSize">文件大小</param>
        /// <param name="fileId">上传文件id</param>
        /// <param name="errorMsg">操作失败信息</param>
        /// <returns>true:操作成功;false:操作失败</returns>
        public bool SaveDB(AttachmentInfo info, string url, long fileSize, out int fileId, out string errorMsg)
        {
            bool result = false;
            fileId = 0;
            errorMsg = "";
            int signupSource = info.orderBaseInfo.SignupSource;
            int signupSourceId = info.orderBaseInfo.SignupSourceID;
            int perSignId = 0;
            Net_RegisterLogic netRegiserLogic = new Net_RegisterLogic();
            // The register is found by sign-up source and source ID; a null table means no
            // registration and stops the save.
            DataTable tbRegister = netRegiserLogic.GetRegisterBySignUpSource(signupSource, signupSourceId);
            if (tbRegister == null)
            {
                errorMsg = "没有注册信息";
                return false;
            }
            else
            {
                // Only the first register row and the first net_student row are used.
                int registerId = int.Parse(tbRegister.Rows[0]["registerid"].ToString());
                DataTable tbNet_Student = net_StudentDal.GetNet_StudentByRegisterId(registerId).Tables[0];
                if (tbNet_Student != null && tbNet_Student.Rows.Count > 0)
                {
                    perSignId = int.Parse(tbNet_Student.Rows[0]["persignid"].ToString());
                }
                else
                {
                    errorMsg = "没有报名信息";
                    return false;
                }
                string fileType = info.FileType;
                string FileName = info.FileName;
                string universityCode = info.orderBaseInfo.UniversityCode;
                DateTime CreateTime = DateTime.Now;
                DateTime modifyTime = DateTime.Now;
                // Creation and modification times are both set to now; the data layer supplies the
                // new file ID and any error text.
                result = net_StudentDal.OrderAttachment(perSignId, fileType, FileName, universityCode,
                    url, fileSize,CreateTime,modifyTime,out fileId, out errorMsg);
                return result;
            }
        }
        /// <summary>
        /// 删除文件操作
        /// </summary>
        /// <param name="FileName">要删除的文件名</param>
        /// <param name="errorMsg">删除文件失败处理的结果信息</param>
        /// <returns>true：删除文件成功；false：删除文件失败</returns>
        public bool DelFile(string fileName, out string errorMsg)
        {
            bool result = false;
            errorMsg = "";
            // Returns true only when the file existed and was deleted. A missing file gives false
            // with a message naming the path, and an exception from File.Delete propagates.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
                result = true;
            }
            else
            {
                errorMsg = (string.Format("文件名为：{0}不存在", fileName));
            }
            return result;
        }
        /// <summary>
        /// 文件根据条件上传
        /// </summary>
        /// <param name="path">文件绝对路径</param>
        /// <returns>是否能上传</returns>
        public static int checkFileTypeIsExtName(string path)
        {
            System.IO.FileInfo fi = new FileInfo(path);
            // The helper maps the extension, with its leading dot, to the expected leading bytes
            // as a hex string; an empty string means the extension is unknown and yields -1.
            string firstChar = NetSignUpCommonLogic.getFileFirstContentFromExtName(fi.Extension);
            if (firstChar == "")
                return -1;
            // A null read result yields -2.
            byte[] rFileContent = NetSignUpCommonLogic.readBytesFromLocalFile(path, firstChar.Length);
            if (rFileContent == null)
                return -2;
            string rFileContent_N = "";
            // Each of the first length/2 bytes becomes two uppercase hex digits, so a
            // four-character expected string checks two bytes: 0x1A and 0x2B build "1A2B". The
            // loop stops early if fewer bytes were read.
            for (int i = 0; i < (firstChar.Length / 2); i++)
            {
                if (i >= rFileContent.Length)
                    break;
                // int.Parse of the byte's decimal text gives back the same value, which X2 then
                // formats.
                rFileContent_N += int.Parse(rFileContent[i].ToString()).ToString("X2");

            }
            // The comparison is case-sensitive; 0 means the content does not match the extension
            // and 1 means it does.
            if (rFileContent_N != firstChar)
                return 0;

            return 1;
        }
        /// <summary>
        /// 检查文件格式
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>检查结果</returns>
        public bool CheckFileExt(string fileName, out string errorMsg)
        {
            errorMsg = "";
            try
            {
                //检查文件格式是否是jpg
                var aFileName = fileName;
                // The extension is everything from the last dot in the whole path, compared after
                // ToLower, so photo.JPG passes and photo.jpeg does not. With no dot, Substring(-1)
                // throws and the catch returns false.
                var n = aFileName.LastIndexOf(".");
                var fileExt = aFileName.Substring(n);
                if (fileExt.ToLower() != ".jpg")
                {
                    return false;
                }
                return true;

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 得到上传文件截止时间
        /// </summary>
        /// <param name="universityCode">院校代码</param>
        /// <returns>上传文件截止时间</returns>
        public DateTime UploadEndTime(string universityCode)
        {
            // Default when the university has no row: one day from now, so the deadline check
            // passes.
            DateTime result = DateTime.Now.AddDays(1);
            DataTable net_Student = net_StudentDal.GetFileUploadEndTimeByUniversityCode(universityCode).Tables[0];
            if (net_Student.Rows.Count > 0)
                result = Convert.ToDateTime(net_Student.Rows[0]["uploadendtime"].ToString());
            return result;
        }
        /// <summary>
        /// 插入报名学员日志信息
        /// </summary>
        /// <param name="auditStatusFeedbackId">报名ID</param>
        /// <param name="operateType">操作类型</param>
        /// <param name="perSignId">报名ID</param>
        /// <param name="operateMan">操作人</param>
        /// <param name="operateResult">操作结果</param>
        /// <param name="feedBackContent">反馈内容</param>
        /// <param name="remark">备注</param>
        /// <param name="contentBefore">操作前内容</param>
        /// <param name="contentAfter">操作后内容</param>
        /// <param name="createDate">创建时间</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>true：插入学员操作成功；false：插入学员操作失败。</returns>
        public bool InsertStudentOperate(out int net_OperateId, int auditStatusFeedbackId, int perSignId, int operateType,
            string operateMan, string operateResult, string feedBackContent, string remark, string contentBefore,string contentAfter,
            DateTime createDate, out string errorMsg)
        {
            // The out values are reset, then the call goes straight to the data layer, which sets
            // the new log ID and any error text.
            net_OperateId = 0;
            errorMsg = "";
            return net_StudentDal.InsertStudentOperate(out net_OperateId, auditStatusFeedbackId, perSignId, operateType,
                operateMan, operateResult, feedBackContent, remark, contentBefore, contentAfter, createDate, out errorMsg);
        }
        /// <summary>
        /// 检查新生手机是否录入
        /// </summary>
        /// <param name="orderBaseInfo">入学信息</param>
        /// <param name="resultInfo">返回结果</param>
        /// <returns>结果</returns>
        private ResultInfo CheckPhoneIsInput(OrderBaseInfo orderBaseInfo, ResultInfo resultInfo)
        {
            return null;
        }
        /// <summary>
        /// 检查是否允许重新报名
        /// </summary>
        /// <param name="registerId">注册ID</param>
        /// <param name="operation">操作类型</param>
        /// <param name="operation">操作类型</param>
        /// <returns>结果</returns>
        private ResultInfo CheckIsReEntery(int registerId,int recruitBachId,int persignId, string operation)
        {
            // The new ResultInfo carries only the data layer's message; callers treat a non-empty
            // StatusNote as a refusal.
            ResultInfo resultInfo=new ResultInfo();
            IDictionary<string, object> proParams = new Dictionary<string, object>();
            proParams.Add("p_RegisterId", registerId);
            proParams.Add("p_RecruitBachId", recruitBachId);
            // p_PersignId is added only for "update"; any other operation string sends just the
            // register and batch IDs.
            if (operation == "update")
            {
                proParams.Add("p_PersignId", persignId);
            }
            resultInfo.StatusNote = net_StudentDal.CheckIsReEntery(proParams, operation);
            return resultInfo;
        }
        /// <summary>
        /// 创建报名信息
        /// </summary>
        /// <param name="orderInfo">报名信息</param>
        /// <param name="orderInfo">报名记录ID</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>结果</returns>
        private bool CreateOrderMethod(OrderBaseInfo orderBaseInfo, out int perSignId, out string errorMsg)
        {
            errorMsg = "";
            IDictionary<string, object> proParams = new Dictionary<string, object>();
            proParams.Add("p_OrderId", orderBaseInfo.OrderID);
            proParams.Add("p_LcenterCode", orderBaseInfo.LCenterCode);
            proParams.Add("p_UniversityCode", orderBaseInfo.UniversityCode);
            proParams.Add("p_RecruitBatchId", orderBaseInfo.RecruitBatchID);
            proParams.Add("p_LevelId", orderBaseInfo.LevelID);
            proParams.Add("p_SpecialityId", orderBaseInfo.SpecialityID);
            proParams.Add("p_RegisterId", orderBaseInfo.RegisterID);
            proParams.Add("p_SignUpSource", orderBaseInfo.SignupSource);
            // StudentCode is upper-cased before sending, so it must not be null.
            proParams.Add("p_StudentCode", orderBaseInfo.StudentCode.ToUpper());
            // The data layer returns the new sign-up ID through perSignId.
            return net_StudentDal.CreateOrder(proParams, out perSignId, out errorMsg);
        }
        /// <summary>
        /// 更新报名信息
        /// </summary>
        /// <param name="orderInfo">报名信息</param>
        /// <param name="errorMsg">错误信息</param>
        /// <returns>结果</returns>
        private bool UpdateOrderMethod(OrderInfo orderInfo, out string errorMsg)
        {
            errorMsg = "";
            IDictionary<string, object> proParams = new Dictionary<string, object>();
            // PersignId must already be set on orderInfo; OrderModify assigns it before calling
            // here.
            proParams.Add("p_PerSignId", orderInfo.PersignId);
            proParams.Add("p_IsStudy", orderInfo.StudyType);
            proParams.Add("p_HighestDegree", orderInfo.MaxDegree);
            proParams.Add("p_MaxDegree", orderInfo.MaxDegree);
            proParams.Add("p_EducationType", orderInfo.EducationType);
            proParams.Add("p_GraduateSchool", orderInfo.GraduateSchool);
            proParams.Add("p_GraduateSchoolCode", orderInfo.GraduateSchoolCode);
            try
            {
                // An unparseable or null GraduateDate is sent as database NULL instead of failing
                // the update.
                DateTime inDate = DateTime.Parse(orderInfo.GraduateDate);
                proParams.Add("p_GraduateDate", inDate);
            }
            catch
            {
                proParams.Add("p_GraduateDate", DBNull.Value);
            }
            
            proParams.Add("p_Speciality", orderInfo.Speciality);
            proParams.Add("p_GraduatecardNo", orderInfo.GraduatecardNo);
            proParams.Add("p_IsAdmitDegree",NetSignUpCommonLogic.ConvertIsAdmitDegree(orderInfo.IsAdmitDegree));
            proParams.Add("p_StudentSource", orderInfo.StudentSource);
            proParams.Add("p_WorkResume", orderInfo.WorkResume);
            proParams.Add("p_TrainInfo", orderInfo.TrainInfo);
            proParams.Add("p_WorkStatus", orderInfo.WorkStatus);
            proParams.Add("p_OrderSN", orderInfo.OrderSN);
            // OPENSTUNO is upper-cased before sending, so it must not be null.
            proParams.Add("p_OpenStuNo", orderInfo.OPENSTUNO.ToUpper());
            proParams.Add("p_StudentStatus", orderInfo.STUDENTSTATUS);
            return net_StudentDal.UpdateOrder(proParams, out errorMsg);
        }
        /// <summary>
        /// 通过一定的属性获取报名记录ID
        /// </summary>
        /// <param name="orderId">订单编号</param>
        /// <param name="registerId">注册编号</param>
        /// <param name="signUpSource">报名来源</param>
        /// <returns>报名记录ID</returns>
        private int GetPerSignIdByOrderBaseInfo(int orderId, int registerId, int signUpSource)
        {
            int perSignId = 0;
            DataTable tbPerSign = net_StudentDal.GetPerSignIdByOrderBaseInfo(orderId, registerId, signUpSource).Tables[0];
            if (tbPerSign != null)
            {
                // Exactly one row is required; zero or several rows leave the result at 0.
                if (tbPerSign.Rows.Count == 1)
                {
                    perSignId = int.Parse(tbPerSign.Rows[0]["perSignId"].ToString());
                }
            }
            return perSignId;
        }
    }
}
