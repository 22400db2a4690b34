/*
 * Wraps IVR lookups against Oracle: stored procedures in the pkg_ivr packages, plus one plain
 * query on the VIP phone table. Each procedure method builds a fresh OracleParameterCollection and
 * opens an OracleHelper on ConnectionString.OracleConn inside a using block. It runs the procedure
 * there and reads the output parameters back only after the helper is disposed. The textual answer
 * comes from an output parameter, and most methods also turn the helper's boolean result into 1 or
 * 0. No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.Avaya
{
    /// <summary>
    /// 用来连接ivr的数据访问类
    /// </summary>
    public class AvayaDataAccess
    {
        /// <summary>
        /// 检查学生身份是否有效
        /// </summary>
        /// <param name="cardNo">学号</param>
        /// <param name="cardType">准考证类型Rdo_Temporary或Rdo_Student</param>
        /// <param name="message">验证信息</param>
        /// <returns></returns>
        public int CheckStudentValidate(string cardNo, string cardType, out string message)
        {
            // Stays false unless the helper's call reports success, and becomes the 1/0 result at
            // the end.
            bool success = false;
            string proName = "pkg_ivr.pr_CheckStudentValidate";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_cardNo", OracleType.NVarChar).Value = cardNo;
            parameters.Add("v_cardType", OracleType.NVarChar).Value = cardType;
            // The variable-length output parameter is given a size of 2000 characters, which
            // bounds the message text the procedure can hand back.
            parameters.Add("v_message", OracleType.NVarChar,2000).Direction=ParameterDirection.Output;
            // The helper is disposed when the block ends, but the parameter collection outlives
            // it, so the output value can still be read below.
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                success = helper.ExecuteNonQuery(CommandType.StoredProcedure, proName, parameters);
            }

            // The message is read whether or not the call succeeded, so a caller can get text
            // alongside a 0 result; a null Value becomes an empty string.
            if (parameters["v_message"].Value != null)
                message = parameters["v_message"].Value.ToString();
            else
                message = string.Empty;
            // Maps the helper's bool to an int: for example, a false result with message text set
            // yields 0 and that text.
            return success == true ? 1:0;
         
       }

        /// <summary>
        /// 获取学生登陆信息
        /// </summary>
        /// <param name="cardNo">学号</param>
        /// <param name="cardType">准考证类型Rdo_Temporary或Rdo_Student</param>
        /// <param name="requestType">NVarChar	-	是   1：学号/2：登陆名/3：密码</param>
        /// <param name="message">验证信息</param>
        /// <returns></returns>
        public int GetStudentLoginnameAndPassword(string cardNo, string cardType, string requestType, out string message)
        {
            bool success = false;
            string proName = "pkg_IVR.pr_getstudentloginInfo";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_cardno", OracleType.NVarChar).Value = cardNo;
            parameters.Add("v_cardType", OracleType.NVarChar).Value = cardType;
            // Passed through unchanged; per the doc comment, 1, 2 or 3 choose which login item
            // comes back in v_message.
            parameters.Add("v_requesttype", OracleType.NVarChar).Value = requestType;
            parameters.Add("v_message", OracleType.NVarChar, 2000).Direction = ParameterDirection.Output;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                success = helper.ExecuteNonQuery(CommandType.StoredProcedure, proName, parameters);
            }

            if (parameters["v_message"].Value != null)
                message = parameters["v_message"].Value.ToString();
            else
                message = string.Empty;
            return success == true ? 1 : 0;

        }

        /// <summary>
        /// 获取学生成绩
        /// </summary>
        /// <param name="cardNo">学号</param>
        /// <param name="cardType">准考证类型Rdo_Temporary或Rdo_Student</param>
        /// <param name="selectType">NVarChar	-	是   1：查总分/2：查单科成绩</param>
        /// <param name="examTime">NVarChar	-	是   月份格式（如：2011/12）</param>
        /// <param name="requestType">NVarChar	-	是  1：返回结果/2：返回总分/3：返回科目成绩 </param>
        /// <param name="message">验证信息</param>
        /// <returns></returns>
        public int GetStudentScores(string cardNo, string cardType, string selectType, string examTime, string requestType, out string message)
        {
            bool success = false;
            string proName = "pkg_IVR.pr_getstudentscores ";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_cardno", OracleType.NVarChar).Value = cardNo;
            parameters.Add("v_cardType", OracleType.NVarChar).Value = cardType;
            parameters.Add("v_selecttype", OracleType.NVarChar).Value = selectType;
            parameters.Add("v_examtime", OracleType.NVarChar).Value = examTime;
            parameters.Add("v_requesttype", OracleType.NVarChar).Value = requestType;
            // Scores come back only as text in v_message. selectType and requestType choose total
            // or per-subject output, and examTime is a month string such as 2011/12.
            parameters.Add("v_message", OracleType.NVarChar, 2000).Direction = ParameterDirection.Output;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                success = helper.ExecuteNonQuery(CommandType.StoredProcedure, proName, parameters);
            }

            if (parameters["v_message"].Value != null)
                message = parameters["v_message"].Value.ToString();
            else
                message = string.Empty;
            return success == true ? 1 : 0;
        }

        /// <summary>
        /// 获得学生的学习状态
        /// </summary>
        /// <param name="CardNo">身份证</param>
        /// <param name="RealName">姓名</param>
        /// <returns></returns>
        public string GetStudentsStatus(string CardNo, string RealName)
        {
            // The helper's success flag is ignored here, and the caller gets only text.
            string proName = "pkg_IVR.Pr_GetStudentStatus";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_cardno", OracleType.NVarChar).Value = CardNo;
            parameters.Add("v_realname", OracleType.NVarChar).Value = RealName;
            // This output is capped at 200 characters, smaller than the student methods above.
            parameters.Add("v_message", OracleType.NVarChar, 200).Direction = ParameterDirection.Output;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                helper.ExecuteNonQuery(CommandType.StoredProcedure, proName, parameters);
            }

            // Compared with DBNull.Value rather than null, so when the procedure leaves v_message
            // unset the caller gets the fixed fallback text instead of an empty string.
            if (parameters["v_message"].Value != DBNull.Value)
                return parameters["v_message"].Value.ToString();
            else
                return "[没有找到信息]";
        
        }

        /// <summary>
        /// 获取VIP电话转接通道
        /// </summary>
        /// <param name="ToPhone">目标电话</param>
        /// <param name="message">信息</param>
        /// <returns></returns>
        public int GetVIPPhoneTransChannel(string FromPhone,out string ToPhone, out string message)
        {
            bool success = false;
            // Looks up the forwarding number for a caller's phone in a separate package from the
            // student procedures.
            string proName = "Pkg_IVR_VIPPhoneTransChannel.Pr_GetTransPhoneByFromPhone";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_FromPhone", OracleType.NVarChar).Value = FromPhone;
            // The outputs are each sized 200; p_ToPhone feeds ToPhone and p_Info feeds message.
            parameters.Add("p_ToPhone", OracleType.NVarChar, 200).Direction = ParameterDirection.Output;
            parameters.Add("p_Result", OracleType.Char, 200).Direction = ParameterDirection.Output;
            parameters.Add("p_Info", OracleType.NVarChar, 200).Direction = ParameterDirection.Output;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                success = helper.ExecuteNonQuery(CommandType.StoredProcedure, proName, parameters);
            }
            // Unlike the student methods, a null output here yields null rather than an empty
            // string, so callers must handle null ToPhone and message.
            ToPhone=parameters["p_ToPhone"].Value!=null?parameters["p_ToPhone"].Value.ToString():null;
            message = parameters["p_Info"].Value != null ? parameters["p_Info"].Value.ToString() : null;
            return success == true ? 1 : 0;
        }

        /// <summary>
        /// 获得IVR_VIPPhoneTransChannel值对
        /// </summary>
        /// <returns></returns>
        public DataTable GetVIPPhoneVelues()
        {
            // Returns every FromPhone/ToPhone row without a filter; the empty collection is passed
            // because the query has no placeholders.
            string sqlCommand = "select FromPhone,ToPhone from IVR_VIPPhoneTransChannel";
            OracleParameterCollection parameters = new OracleParameterCollection();

            // The table is returned from inside the using block, so the helper is disposed only
            // after ExecuteDataTable has finished.
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
                return helper.ExecuteDataTable(CommandType.Text, sqlCommand, parameters);
        }

    }
}
