/*
 * Runs Oracle queries and stored-procedure calls for student fees: preference tuition rules,
 * preference applications, study card recharge and checking, refunds, and account history and
 * balance lookups. Each public method builds an OracleParameterCollection from its arguments,
 * which are mostly a Hashtable read by fixed key names. It then opens a new OracleHelper on
 * ConnectionString.OracleConn, runs one command and closes it with CloseDb once the command has
 * run. The batch refund first maps login names to account numbers through GetOpenStuNos, then runs
 * the single refund once per row.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Collections;

using TALRENIX.Oracle.Data;
namespace TALRENIX.LMS.DataAccess.Oracle.StudentFinance
{
	/// <summary>
	/// 学生缴费平台Data层（包含学生个人注册、学生数据管理）
	/// </summary>
	/// <time>2008-6-18 19:30</time>
	public class StudentPreferenceDataAccess
    {
        /// <summary>
        /// Holds the SQL text while a query is being built. Every method that runs text SQL assigns
        /// it afresh before appending to it, so nothing carries over from one call to the next.
        /// Calls on the same instance share this field.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 获取学生优惠学费计算规则信息
        /// </summary>
        /// <time>2008-6-30</time>
        /// <param name="ht">条件参数：StudentCode</param>
        /// <returns>优惠学费计算规则信息</returns>
        public DataTable GetStudentPreferenceInfo(Hashtable ht)
        {
            // Joins the recruit plan to the student on level, speciality, learning center and
            // recruit batch, so the preference rule comes from the plan the student was admitted
            // under. No matching plan gives an empty table.
            strSQL = "Select a.PreferenceRequiredCredit,a.PreferenceCredit,a.PreferenceTuition From zs_RecruitPlan a,Student b";
            strSQL += " Where a.LevelID=b.LevelID And a.SpecialityID=b.SpecialityID";
            strSQL += " And a.LcenterCode=b.LcenterCode And a.RecruitBatchID=b.RecruitBatchID";
            strSQL += " And b.StudentCode=:StudentCode";

            OracleParameterCollection para = new OracleParameterCollection();
            // The StudentCode key is bound as a parameter rather than written into the SQL text.
            para.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];


            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = new DataTable();
            dt = objOracleHelper.ExecuteDataTable(CommandType.Text, strSQL, para);
            objOracleHelper.CloseDb();
            return dt;

        }

        /// <summary>
        /// 提交申请表、优惠申请、优惠资格状态、优惠资格凭证图片、申请人原因说明、审核人审核意见
        /// </summary>
        /// <time>2008-7-4</time>
        /// <param name="ht">提交凭证和申请表</param>
        /// <returns>空的结果集</returns>
        public Hashtable InsertPreferenceApply(Hashtable ht)
        {
            // Nothing is ever added to this table, so callers always get an empty Hashtable back.
            Hashtable HtOut = new Hashtable();

            OracleParameterCollection para = new OracleParameterCollection();
            // Each Hashtable key must match the casing used here exactly (v_ or V_ prefix). A
            // missing key reads as null.
            para.Add("v_StudentCode", OracleType.VarChar).Value = ht["v_StudentCode"];
            para.Add("v_ApplyType", OracleType.Number).Value = ht["v_ApplyType"];
            para.Add("V_PreferenceType", OracleType.Char).Value = ht["V_PreferenceType"];
            para.Add("V_UploadFile", OracleType.VarChar).Value = ht["V_UploadFile"];
            para.Add("v_ApplyMan", OracleType.VarChar).Value = ht["v_ApplyMan"];
            para.Add("V_ApplyReason", OracleType.VarChar).Value = ht["V_ApplyReason"];
            para.Add("v_AuditMan", OracleType.VarChar).Value = ht["v_AuditMan"];
            para.Add("v_AuditContent", OracleType.VarChar).Value = ht["v_AuditContent"];
            para.Add("v_Status", OracleType.Char).Value = ht["v_Status"];


            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            // Inserts or updates the application inside the stored procedure. Any database error
            // propagates to the caller.
            objOracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Jw_Student_PreferenceApply_IU", para);

            objOracleHelper.CloseDb();

            return HtOut;
        }


        #region 学习卡每一次充值后的自动充值事务
        /// <summary>
        /// 添加学习卡每一次充值事务
        /// </summary>
        /// <time>2008-9-3</time>
        /// <returns>充值成功或失败标志</returns>
        public bool StudyCardRecharge(Hashtable ht)
        {
            bool bRecharge = false;

            OracleParameterCollection para = new OracleParameterCollection();
            // The Hashtable keys userID, cardNo and passWord map onto the procedure's p_
            // parameters.
            para.Add("p_UserID", OracleType.Int32).Value = ht["userID"];
            para.Add("p_StudyCardNo", OracleType.VarChar).Value = ht["cardNo"];
            para.Add("p_StudyCardPsw", OracleType.VarChar).Value = ht["passWord"];
            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            try
            {
                objOracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_FY_STUDENTACCOUNT.Pr_ec_StudyCard_I_Stu_JALLANOR", para);
                bRecharge = true;
            }
            catch
            {
                bRecharge = false;
            }
            finally
            {
                // Closing in finally releases the connection on both the success and failure
                // paths.
                objOracleHelper.CloseDb();
            }
            return bRecharge;
        }
        #endregion

        #region 学习卡兑换检测
        /// <summary>
        /// 学习卡兑换检测
        /// </summary>
        /// <param name="SaleOrderCode"></param>
        /// <param name="StudyCardNos"></param>
        /// <param name="Operator"></param>
        /// <returns></returns>
        public string StudyCardChecking(string SaleOrderCode, string StudyCardNos, string Operator)
        {
            string result = "";
            OracleParameterCollection para = new OracleParameterCollection();
            para.Add("v_saleordercode", OracleType.NVarChar).Value = SaleOrderCode;
            para.Add("v_studycardnos", OracleType.NVarChar).Value = StudyCardNos;
            para.Add("v_operator", OracleType.NVarChar).Value = Operator;
            // An output parameter must declare a size so the provider can allocate room for the
            // returned text. Here the message may be up to 4000 characters.
            para.Add("v_operateinfo", OracleType.NVarChar, 4000).Direction = ParameterDirection.Output;

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            try
            {
                objOracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "studycard_proc.proc_saleorder_saledetail", para);
                // The procedure's message is read from the output parameter only after the call
                // completes.
                result = para["v_operateinfo"].Value.ToString();
            }
            catch (Exception)
            {
                // Every exception is replaced by this fixed message, so the caller always receives
                // a string.
                result = "数据库处理异常!";
            }
            finally
            {
                objOracleHelper.CloseDb();
            }

            return result;
        }

        #endregion

        #region 面向WebService接口所开发的函数

        /// <summary>
        /// 执行退费操作
        /// </summary>
        /// <time>2008-12-16</time>
        /// <returns></returns>
        public bool RefundmentForService(Hashtable ht)
        {
            bool bResult = false;
            OracleParameterCollection para = new OracleParameterCollection();
            para.Add("p_OPENSTUNO", OracleType.VarChar).Value = ht["OpenStuNo"];//OPENSTUNO
            para.Add("p_REFUNDMENT", OracleType.Number).Value = ht["Refundment"];//REFUNDMENT
            // The source code is sent as the fixed value 3 for refunds made through this service
            // path.
            para.Add("p_SOURCE", OracleType.VarChar).Value = 3;//SOURCE
            // No record id or originating IP is passed, so the procedure receives database nulls
            // for both.
            para.Add("p_RECORDID", OracleType.VarChar).Value = DBNull.Value;//RECORDID
            para.Add("p_INITIALIP", OracleType.VarChar).Value = DBNull.Value;//INITIALIP
            // The caller's remark is prefixed with the refund label. For example, Remark "x"
            // becomes "退费记录x".
            para.Add("p_REMARK", OracleType.VarChar).Value = string.Format("退费记录{0}", ht["Remark"]);//REMARK
            para.Add("p_OPERATOR", OracleType.VarChar).Value = ht["Operator"];//OPERATOR

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            try
            {
                objOracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "PKG_FY_STUDENTACCOUNT.Pr_fy_StudentAccount_ref", para);
                // True means only that the procedure returned without raising an error.
                bResult = true;

            }
            catch (Exception)
            {
                bResult = false;
            }
            finally
            {
                objOracleHelper.CloseDb();
            }

            return bResult;
        }

        /// <summary>
        /// 执行退费操作
        /// </summary>
        /// <time>2008-12-16</time>
        /// <param name="ht"></param>
        /// <returns></returns>
        public string RefundmentForServiceByQuantity(Hashtable ht)
        {
            string retString = "";
            //获取OpenStuNo
            DataTable dtStuNo = GetOpenStuNos(ht);

            // Refund amounts and remarks are comma-separated lists matched by position to the
            // login names. For that reason a remark cannot itself contain a comma.
            string reqRefundments = ht["Refundments"].ToString();
            string[] arr_Refundments = reqRefundments.Split(',');

            string reqRemarks = ht["Remarks"].ToString();
            string[] arr_Remarks = reqRemarks.Split(',');
            Hashtable htRefund = null;
            // Proceeds only when the account rows, amounts and remarks all have the same count.
            // Otherwise the method returns a single error entry and refunds nothing.
            if (dtStuNo.Rows.Count == arr_Refundments.Length && arr_Refundments.Length == arr_Remarks.Length)
            {
                for (int i = 0; i < dtStuNo.Rows.Count; i++)
                {
                    htRefund = new Hashtable();
                    htRefund.Add("OpenStuNo", dtStuNo.Rows[i]["OPENSTUNO"]);
                    htRefund.Add("Refundment", arr_Refundments[i]);
                    htRefund.Add("Remark", arr_Remarks[i]);
                    htRefund.Add("Operator", ht["Operator"].ToString());
                    // Each refund runs as its own call with its own connection. A failure for one
                    // student is recorded as False and does not stop the rest.
                    bool result = RefundmentForService(htRefund);
                    // Every entry starts with a comma, and the leading one is removed at return.
                    // For example, LoginNames "s1,s2", Refundments "100,50" and Remarks "a,b" with
                    // both succeeding give "s1:True,s2:True".
                    retString += string.Format(",{0}:{1}", dtStuNo.Rows[i]["LoginName"].ToString(), result.ToString());
                }
            }
            else
            {
                retString = ",Error:传入参数不正确!";
            }

            return retString.Remove(0, 1);
        }

        /// <summary>
        /// 获取学生相关帐户的OpenStuNo
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        private DataTable GetOpenStuNos(Hashtable ht)
        {
            string reqLoginNames = ht["LoginNames"].ToString();
            // fn_split turns the comma list into rows. The right join keeps every requested login
            // name even when no student matches, in which case OPENSTUNO is null.
            strSQL = "select OPENSTUNO, LoginNames.COLUMN_VALUE LoginName from Studentbaseinfo right join table(fn_split(:LoginNames,',')) LoginNames on "
                + " Studentbaseinfo.LoginName = LoginNames.COLUMN_VALUE";

            OracleParameterCollection para = new OracleParameterCollection();
            para.Add("LoginNames", OracleType.VarChar).Value = reqLoginNames;

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = new DataTable();
            dt = objOracleHelper.ExecuteDataTable(CommandType.Text, strSQL, para);
            objOracleHelper.CloseDb();
            // The query's row order is not guaranteed. The loop below rearranges rows so that row
            // i corresponds to the i-th requested login name, which RefundmentForServiceByQuantity
            // relies on to pair amounts and remarks.
            string[] loginNames = reqLoginNames.Split(',');
            for (int i = 0; i < loginNames.Length; i++)
            {
                if (loginNames[i] == dt.Rows[i]["LoginName"].ToString())
                    continue;
                else
                {
                    // When row i has the wrong name, the loop scans the later rows for the right
                    // one, copies it into a new row, removes the original and inserts the copy at
                    // i. For example, names "a,b" with rows [b,a]: at i=0, j=1 matches a and moves
                    // it to the front, giving [a,b].
                    for (int j = i; j < dt.Rows.Count; j++)
                    {
                        if (loginNames[i] == dt.Rows[j]["LoginName"].ToString())
                        {
                            DataRow rowNew = dt.NewRow();
                            rowNew["LoginName"] = dt.Rows[j]["LoginName"];
                            rowNew["OPENSTUNO"] = dt.Rows[j]["OPENSTUNO"];
                            dt.Rows.RemoveAt(j);
                            dt.Rows.InsertAt(rowNew, i);
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 将变化的变化值返回给OPI
        /// </summary>
        /// <param name="ht">userID orderType</param>
        /// <returns>用户的充值记录</returns>
        public DataSet GetUserRechargeInfo(Hashtable ht)
        {

            strSQL = @"
select C.STUDYCARDNO,a.CREATEDATE,c.MONEY from ec_StudyCard_Student a inner join studentbaseinfo b on a.STUDENTID=b.OpenStuNo 
inner join  ec_StudyCard c on a.STUDYCARDID=c.STUDYCARDID
where b.userID=:userID";
            OracleParameterCollection para = new OracleParameterCollection();
            para.Add("userID", OracleType.VarChar).Value = ht["userID"];

            // orderType "10" sorts by creation date ascending and "11" descending. Any other
            // value, or no value, adds no ORDER BY, so the row order is whatever the database
            // returns.
            if (ht["orderType"] != null)
            {
                string orderType = ht["orderType"].ToString();
                switch (orderType)
                {
                    case "10":
                        strSQL += " Order by CreateDate asc";
                        break;
                    case "11":
                        strSQL += " Order by CreateDate desc";
                        break;
                }
            }

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            // Returns a DataSet holding the recharge rows, each with card number, recharge date
            // and card amount, for the given userID.
            DataSet ds = objOracleHelper.ExecuteDataSet(CommandType.Text, strSQL, para);
            objOracleHelper.CloseDb();
            return ds;
        }

        /// <summary>
        /// 将变化的消费值返回给OPI
        /// </summary>
        /// <param name="ht">userID orderType</param>
        /// <returns>用户的消费记录</returns>
        public DataSet GetUserConsumptionInfo(Hashtable ht)
        {
            strSQL = @"select a.SUBTRACT,a.REMARK,a.CreateDate
                    from fy_StudentAccount a
                    inner join studentbaseinfo b on a.OpenStuNo = b.OpenStuNo
                    where b.UserID = :userID 
                    and a.SUBTRACT is not null and a.SUBTRACT != 0
                    --and a.Pay is not null
                    ";
            OracleParameterCollection para = new OracleParameterCollection();
            para.Add("userID", OracleType.VarChar).Value = ht["userID"];

            // Uses the same orderType codes as GetUserRechargeInfo.
            if (ht["orderType"] != null)
            {
                string orderType = ht["orderType"].ToString();
                switch (orderType)
                {
                    case "10":
                        strSQL += " Order by CreateDate asc";
                        break;
                    case "11":
                        strSQL += " Order by CreateDate desc";
                        break;
                }
            }

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataSet ds = objOracleHelper.ExecuteDataSet(CommandType.Text, strSQL, para);
            objOracleHelper.CloseDb();
            return ds;
        }

        /// <summary>
        /// 获取某个用户的消费数据
        /// </summary>
        /// <param name="ht">LOGINNAME StartDate EndDate AccountIDs</param>
        /// <returns></returns>
        public DataSet GetUserConsumptionInfoForService(Hashtable ht)
        {
            strSQL = @"select a.ACCOUNTID,a.SUBTRACT,a.REMARK,a.CreateDate,b.LOGINNAME,b.REALNAME
                    from fy_StudentAccount a
                    inner join studentbaseinfo b on a.OpenStuNo = b.OpenStuNo
                    where a.SUBTRACT is not null and a.SUBTRACT != 0
                    ";
            OracleParameterCollection para = new OracleParameterCollection();
            // Each filter is optional and is added only when its key is present. With no keys,
            // every consumption row for every student is returned.
            if (ht["LOGINNAME"] != null)
            {
                strSQL += " AND b.LOGINNAME = :LOGINNAME";
                para.Add("LOGINNAME", OracleType.VarChar).Value = ht["LOGINNAME"];
            }

            // Both dates must be present for the date filter to apply.
            if (ht["StartDate"] != null && ht["EndDate"] != null)
            {
                // The dates are put into the SQL as yyyy-MM-dd literals, and the range runs up to
                // the midnight after the end date, so the whole end date is included. The values must
                // be DateTime, or the cast throws, and the filter applies only when both dates are
                // given.
                strSQL += string.Format(" AND a.CreateDate >= to_date('{0}','yyyy-MM-dd') and a.CreateDate < to_date('{1}','yyyy-MM-dd') + 1", ((DateTime)ht["StartDate"]).ToString("yyyy-MM-dd"), ((DateTime)ht["EndDate"]).ToString("yyyy-MM-dd"));
            }
            if (ht["AccountIDs"] != null)
            {
                // Each comma-separated id gets its own bind parameter. For example, "5, 7"
                // produces "in (:AccountID0,:AccountID1)" with the values "5" and "7", since
                // spaces are trimmed. The value must be a string, or the cast throws.
                string[] accountIDs = ((string)ht["AccountIDs"]).Split(',');
                string[] paraNames = new string[accountIDs.Length];
                for (int i = 0; i < accountIDs.Length; i++)
                {
                    paraNames[i] = ":AccountID" + i;
                    para.Add("AccountID" + i, OracleType.VarChar).Value = accountIDs[i].Trim();
                }
                strSQL += string.Format(" AND ACCOUNTID in ({0})", string.Join(",", paraNames));
            }

            // The newest entries always come first, whatever filters are applied.
            strSQL += " Order by CreateDate desc";

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataSet ds = objOracleHelper.ExecuteDataSet(CommandType.Text, strSQL, para);
            objOracleHelper.CloseDb();
            return ds;
        }


        /// <summary>
        /// 获取用户帐户余额
        /// </summary>
        /// <time>2008-12-12</time>
        /// <param name="ht"></param>
        /// <returns></returns>
        public string GetUserAccountBalance(Hashtable ht)
        {
            // The balance is computed by a database function and selected from dual, so the result
            // has exactly one row and one column.
            strSQL = "Select Fun_GetStudentAccountMoney_JALLANOR(:userID) from dual";
            OracleParameterCollection para = new OracleParameterCollection();
            para.Add("userID", OracleType.VarChar).Value = ht["userID"];

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = objOracleHelper.ExecuteDataTable(CommandType.Text, strSQL, para);
            objOracleHelper.CloseDb();
            // The value is returned as text. The method does not parse or format it.
            return dt.Rows[0][0].ToString();
        }


        /// <summary>
        /// 检测学习卡是否处于可充值状态
        /// </summary>
        /// <time>2008-12-12</time>
        ///<param name="ht">StudyCardNo StudyCardPsw</param>
        /// <returns></returns>
        public DataTable CheckStudyCard(Hashtable ht)
        {
            // A card matches only when both number and password are correct and its status is '2'
            // and its sale status is '1'. Any other card yields an empty table.
            strSQL = @"select STUDYCARDID,STUDYCARDTYPECODE,STUDYCARDNO,STUDYCARDPSW,SALESTATUS,MONEY
from ec_StudyCard 
where StudyCardNo = :p_StudyCardNo and StudyCardPsw = :p_StudyCardPsw and status = '2' and SaleStatus = '1'";
            OracleParameterCollection para = new OracleParameterCollection();
            // The Hashtable keys are StudyCardNo and StudyCardPsw, which differ from the cardNo
            // and passWord keys used by StudyCardRecharge.
            para.Add("p_StudyCardNo", OracleType.VarChar).Value = ht["StudyCardNo"];
            para.Add("p_StudyCardPsw", OracleType.VarChar).Value = ht["StudyCardPsw"];

            OracleHelper objOracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = objOracleHelper.ExecuteDataTable(CommandType.Text, strSQL, para);
            objOracleHelper.CloseDb();
            return dt;
        }

        #endregion
    }
}
