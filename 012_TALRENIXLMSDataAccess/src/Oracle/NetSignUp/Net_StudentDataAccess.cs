/*
 * Data access for online new-student sign-up on Oracle. Writes go through stored procedures in the
 * PKG_NET_* packages, and reads run parameterized SELECTs that return DataSets. Every method opens
 * its own OracleHelper on ConnectionString.OracleConn and shares no state with the others. The
 * write methods report their outcome through an o_message output, where an empty message means the
 * procedure accepted the call, and some also read back a new id. CreateOrder and UpdateOrder take
 * a dictionary whose keys become procedure parameter names, with FindOracleType choosing each
 * Oracle type, and CheckIsReEntery runs the matching duplicate check in a create or an update
 * variant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TALRENIX.Oracle.Data;
using System.Data.OracleClient;

namespace TALRENIX.LMS.DataAccess.Oracle.NetSignUp
{
    /// <summary>
    /// 新生报名服务
    /// </summary>
    public class Net_StudentDataAccess
    {
        protected string strSQL = "";

        /// <summary>
        /// 附件上传
        /// </summary>
        public bool OrderAttachment(int perSignId, string fileType, string fileName, string universityCode, string url,
            long fileSize, DateTime createDate, DateTime lastDate, out int fileid, out string errorMsg)
        {
            // Records one uploaded attachment for the sign-up perSignId. It returns true only when
            // the procedure hands back a positive file id, and errorMsg is filled from o_message
            // whatever the outcome.
            bool result = false;

            OracleParameterCollection paras = new OracleParameterCollection();
            // o_fileid is registered as an Output with no value. The procedure fills it, and it is
            // read back from the same collection after execution.
            paras.Add("o_fileid", OracleType.Number).Direction = ParameterDirection.Output;
            paras.Add("p_persignid", OracleType.Number).Value = perSignId;
            paras.Add("p_filetype", OracleType.VarChar).Value = fileType;
            paras.Add("p_filename", OracleType.VarChar).Value = fileName;
            paras.Add("p_universitycode", OracleType.VarChar).Value = universityCode;
            paras.Add("p_url", OracleType.VarChar).Value = url;
            paras.Add("p_filesize", OracleType.Number).Value = fileSize;
            paras.Add("p_createdate", OracleType.DateTime).Value = createDate;
            paras.Add("p_lastdate", OracleType.DateTime).Value = lastDate;
            // Size 1000 reserves room for the procedure's message, because a string output
            // parameter needs an explicit size to carry a value back.
            paras.Add("o_message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            helper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_NET_FILEUPLOAD.pr_net_fileupload_i", paras);

            // A DBNull message becomes an empty string through ToString.
            errorMsg = paras["o_message"].Value.ToString();
            // A null or DBNull id yields 0, so a call that inserts nothing reports failure below.
            // For example, an output of 57 gives fileid 57 and a result of true.
            fileid = (paras["o_fileid"].Value == null || paras["o_fileid"].Value == DBNull.Value) ? 0 : Convert.ToInt32(paras["o_fileid"].Value);

            if (fileid > 0)
                result = true;

            helper.CloseDb();

            return result;
        }

        /// <summary>
        /// 获取院校附件上传时间限制
        /// </summary>
        /// <param name="universityCode">院校代码</param>
        public System.Data.DataSet GetFileUploadEndTimeByUniversityCode(string universityCode)
        {
            string sql = @"
            Select * From jw_fileupload_time where universitycode = :v_UniversityCode 
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            ocp.Add("v_UniversityCode", OracleType.VarChar).Value = universityCode;

            // The using block disposes the helper once the DataSet has been returned.
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }



        /// <summary>
        /// 根据登录名获取学生的高考成绩信息
        /// </summary>
        /// <param name="userName">用户名</param>
        public System.Data.DataSet GetMatriculationByLoginName(string userName)
        {
            // Joins the grade row to student by studentcode, then to studentbaseinfo by openstuno.
            // Login names are compared in lower case on both sides, so "User01" and "user01"
            // match.
            string sql = @"
            select zms.* from jw_student_matriculationgrade zms
inner join student stu on zms.studentcode=stu.studentcode
inner join studentbaseinfo sbi on stu.openstuno=sbi.openstuno
where lower(sbi.loginname)=:v_UserName 
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            // userName must not be null, because ToLower is called on it.
            ocp.Add("v_UserName", OracleType.VarChar).Value = userName.ToLower();

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }


        /// <summary>
        /// 网报操作日志插入
        /// </summary>
        public bool InsertStudentOperate(out int net_OperateId, int auditStatusFeedbackId, int perSignId, int operateType, string operateMan,
                    string operateResult, string feedBackContent, string remark, string contentBefore, string contentAfter,
                    DateTime createDate, out string errorMsg)
        {
            // Writes one operation-log row for the sign-up. The result is true only when o_message
            // comes back empty and the returned id is positive.
            bool result = false;
            errorMsg = "";
            net_OperateId = 0;

            OracleParameterCollection paras = new OracleParameterCollection();

            paras.Add("o_net_operateid", OracleType.Number).Direction = ParameterDirection.Output;
            paras.Add("p_auditstatusfeedbackid", OracleType.Number).Value = auditStatusFeedbackId;
            paras.Add("p_persignid", OracleType.Number).Value = perSignId;
            paras.Add("p_operationtype", OracleType.VarChar).Value = operateType;
            paras.Add("p_operateman", OracleType.VarChar).Value = operateMan;
            paras.Add("p_operateresult", OracleType.VarChar).Value = operateResult;
            paras.Add("p_feedbackcontent", OracleType.VarChar).Value = feedBackContent;
            paras.Add("p_remark", OracleType.VarChar).Value = remark;
            paras.Add("p_contentbefore", OracleType.VarChar).Value = contentBefore;
            paras.Add("p_contentafter", OracleType.VarChar).Value = contentAfter;
            paras.Add("p_createdate", OracleType.DateTime).Value = createDate;
            paras.Add("o_message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            helper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_NET_STUDENT_OPERATE.pr_net_student_operate_i", paras);

            errorMsg = paras["o_message"].Value.ToString();
            // The id is read only when the message is empty, so any message leaves net_OperateId
            // at 0 and the call reports failure.
            if (errorMsg == "")
                net_OperateId = paras["o_net_operateid"].Value == null ? 0 : Convert.ToInt32(paras["o_net_operateid"].Value);

            if (net_OperateId > 0)
                result = true;

            helper.CloseDb();

            return result;

        }

        /// <summary>
        /// 报名重复判断
        /// </summary>
        public string CheckIsReEntery(IDictionary<string, object> dic, string opertion)
        {
            // The create-time check is the default. An opertion of exactly "update"
            // (case-sensitive) switches to the update check, which also receives p_PersignId.
            string spName = "PKG_NET_student.pr_EnteryIsRepeatCreate";

            OracleParameterCollection paras = new OracleParameterCollection();
            // dic must hold p_RegisterId and p_RecruitBachId, plus p_PersignId for an update. A
            // missing key makes the indexer throw before any database call is made.
            paras.Add("p_RegisterId", OracleType.Number).Value = dic["p_RegisterId"];
            paras.Add("p_RecruitBachId", OracleType.Number).Value = dic["p_RecruitBachId"];

            if (opertion == "update")
            {
                spName = "PKG_NET_student.pr_EnteryIsRepeat";
                paras.Add("p_PersignId", OracleType.Number).Value = dic["p_PersignId"];
            }

            paras.Add("o_message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            helper.ExecuteNonQuery(CommandType.StoredProcedure, spName, paras);

            helper.CloseDb();

            // The message is returned as-is for the caller to interpret. It becomes an empty
            // string when the procedure leaves it as DBNull, and the output value is still
            // readable after CloseDb because it lives on the parameter collection.
            return paras["o_message"].Value.ToString();

        }

        /// <summary>
        /// 新增报名
        /// </summary>
        public bool CreateOrder(IDictionary<string, object> orderBaseInfo, out int perSignId, out string errorMsg)
        {
            perSignId = 0;
            errorMsg = "";

            OracleParameterCollection paras = new OracleParameterCollection();

            object value = null;
            // Each dictionary key is used verbatim as a procedure parameter name, so the keys must
            // match pr_CreateOrder's parameters.
            foreach (var key in orderBaseInfo.Keys)
            {
                value = orderBaseInfo[key];
                // The Oracle type comes from each value's runtime type, as decided by
                // FindOracleType.
                paras.Add(key, FindOracleType(value)).Value = value;
            }

            // The two outputs are appended after the caller's inputs.
            paras.Add("o_perSignId", OracleType.Number).Direction = ParameterDirection.Output;
            paras.Add("o_message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            bool excuteResult = false;

            excuteResult = helper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_NET_student.pr_CreateOrder", paras);

            helper.CloseDb();

            // Success needs both a true result from ExecuteNonQuery and an empty o_message. A
            // non-empty message flips the result to false and leaves perSignId at 0.
            if (excuteResult)
            {
                errorMsg = paras["o_message"].Value.ToString();
                if (errorMsg != "")
                {
                    excuteResult = false;
                }
                else
                {
                    // The id is parsed from its text form, so the procedure must set o_perSignId
                    // whenever it returns no message. A DBNull value would parse as an empty
                    // string and throw.
                    perSignId = int.Parse(paras["o_perSignId"].Value.ToString());
                }
            }

            return excuteResult;
        }

        /// <summary>
        /// 修改报名
        /// </summary>
        public bool UpdateOrder(IDictionary<string, object> orderInfo, out string errorMsg)
        {
            // Uses the same key-to-parameter mapping as CreateOrder, against pr_UpdateOrder, with
            // only a message output. Success means ExecuteNonQuery returned true and o_message is
            // empty.
            errorMsg = "";
            OracleParameterCollection paras = new OracleParameterCollection();

            object value = null;
            foreach (var key in orderInfo.Keys)
            {
                value = orderInfo[key];
                paras.Add(key, FindOracleType(value)).Value = value;
            }

            paras.Add("o_message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            bool excuteResult = helper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_NET_student.pr_UpdateOrder", paras);

            helper.CloseDb();

            if (excuteResult)
            {
                errorMsg = paras["o_message"].Value.ToString();
                if (errorMsg != "")
                {
                    excuteResult = false;
                }
            }

            return excuteResult;

        }

        /// <summary>
        /// Maps a value's runtime type to an Oracle type: int becomes Number, DateTime becomes
        /// DateTime, and string or any other type (for example long or decimal) becomes VarChar.
        /// source must not be null, because GetType is called on it.
        /// </summary>
        private OracleType FindOracleType(object source)
        {
            OracleType targetType = OracleType.VarChar;

            Type sourceType = source.GetType();

            if (sourceType == typeof(int))
                targetType = OracleType.Number;
            else if (sourceType == typeof(string))
                targetType = OracleType.VarChar;
            else if (sourceType == typeof(DateTime))
                targetType = OracleType.DateTime;

            return targetType;
        }


        /// <summary>
        /// 获取报名记录
        /// </summary>
        public System.Data.DataSet GetNet_StudentByID(int perSignId)
        {
            string sql = @"
            Select * From net_student where persignid = :v_PerSignId 
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            ocp.Add("v_PerSignId", OracleType.VarChar).Value = perSignId;

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }

        /// <summary>
        /// 获取报名记录
        /// </summary>
        public System.Data.DataSet GetNet_StudentByRegisterId(int registerId)
        {
            // Returns every net_student row that carries the given registerId.
            string sql = @"
            Select * From net_student where registerId = :v_RegisterId 
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            ocp.Add("v_RegisterId", OracleType.VarChar).Value = registerId;

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }

        /// <summary>
        /// 根据报名表ID注册表ID及报名来源获取业务报名ID
        /// </summary>
        public System.Data.DataSet GetPerSignIdByOrderBaseInfo(int orderId, int registerId, int signUpSource)
        {
            // orderId is matched against the sign-up's own signupsourceid and registerId against
            // the registration's signupsourceid, so both are ids from the source system.
            // signUpSource filters only the registration side. All three numbers are sent as
            // strings, so orderId 1024 becomes "1024".
            string sql = @"
            SELECT stu.persignid
  FROM net_student stu INNER JOIN net_register reg ON stu.registerid = reg.registerid
 WHERE stu.signupsourceid =:v_OrderId AND reg.signupsourceid=:v_RegisterId AND reg.signupsource =:v_SignUpSource
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            ocp.Add("v_OrderId", OracleType.VarChar).Value = orderId.ToString();
            ocp.Add("v_RegisterId", OracleType.VarChar).Value = registerId.ToString();
            ocp.Add("v_SignUpSource", OracleType.VarChar).Value = signUpSource.ToString();

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }


        /// <summary>
        /// 根据外系统报名ID 来源系统类型获取业务报名记录
        /// </summary>
        public System.Data.DataSet GetNet_studentBySignUpSource(string signUpSourceId, int signUpSource)
        {
            // Looks up sign-ups by external id and source type, with the int source type sent as
            // its decimal string.
            string sql = @"
            SELECT * FROM net_student WHERE signupsource =:v_signUpSource AND signupsourceid=:v_signUpSourceId
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            ocp.Add("v_signUpSource", OracleType.VarChar).Value = signUpSource.ToString();
            ocp.Add("v_signUpSourceId", OracleType.VarChar).Value = signUpSourceId;

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }

        /// <summary>
        /// 根据报名ID+附件类型获取附件信息
        /// </summary>
        public System.Data.DataSet GetNet_fileuploadByPerSignId(string perSignId, string fileType)
        {
            // File types are compared in lower case on both sides, so "PHOTO" matches "photo".
            // fileType must not be null.
            string sql = @"
            SELECT * FROM net_fileupload WHERE persignid =:v_perSignId AND lower(filetype)=:v_fileType
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            ocp.Add("v_perSignId", OracleType.VarChar).Value = perSignId;
            ocp.Add("v_fileType", OracleType.VarChar).Value = fileType.ToLower();

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }


        /// <summary>
        /// 根据学号+附件类型获取附件信息
        /// </summary>
        public System.Data.DataSet GetJw_fileuploadByStudentCode(string studentCode, string fileType)
        {
            // Performs the same lookup against jw_fileupload, keyed by student code instead of
            // sign-up id.
            string sql = @"
            SELECT * FROM jw_fileupload WHERE studentCode =:v_studentCode AND lower(filetype)=:v_fileType
            ";

            OracleParameterCollection ocp = new OracleParameterCollection();
            ocp.Add("v_studentCode", OracleType.VarChar).Value = studentCode;
            ocp.Add("v_fileType", OracleType.VarChar).Value = fileType.ToLower();

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                return helper.ExecuteDataSet(CommandType.Text, sql, ocp);
            }
        }

    }
}
