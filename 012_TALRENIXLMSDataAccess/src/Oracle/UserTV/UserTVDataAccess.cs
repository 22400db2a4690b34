/*
 * Reads and changes the Oracle links between TV sets and student accounts. Each method opens its
 * own OracleHelper on ConnectionString.OracleConn, binds named :v_ parameters, and returns the raw
 * DataSet or DataTable, or a count turned into a bool. The user lookups all return the same five
 * columns, with the account balance computed per row by Fun_GetStudentAccountMoney_JALLANOR, so
 * GetUserIDsByTvID can return GetDefaultUserIDByTvID's result unchanged. JALLANOR_TVINFO holds
 * each TV with its check code and default user, and JALLANOR_TVINFOBINDUSER holds the users bound
 * to a TV. Binding changes and bulk TV upload go through stored procedures, and no state is kept
 * between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.DataAccess;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.UserTV
{
    /// <summary>
    /// 电视机与学员帐号绑定的数据访问类
    /// </summary>
    public class UserTVDataAccess
    {
        #region 函数方法

        /// <summary>
        /// Returns the students bound to one TV through JALLANOR_TVINFOBINDUSER, matched on the
        /// exact TVID, with one row per binding.
        /// </summary>
        public DataSet GetUserIDsByTvID(string TvID)
        {
            DataSet myData = null;
            string sqlText = @"
select a.userID,loginname,realname,Password,Fun_GetStudentAccountMoney_JALLANOR(a.userID) as  Accountmoney from StudentbaseInfo a 
inner join JALLANOR_TVINFOBINDUSER b on a.userID=b.UserID
where TVID=:v_TVID";
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_TVID", OracleType.VarChar).Value = TvID;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                // Only Tables[0] is checked below, so the query is expected to yield exactly one
                // result table.
                myData = o.ExecuteDataSet(CommandType.Text, sqlText, oracleParameters);
            }
            // When a TV has no bound users, the TV's default user from JALLANOR_TVINFO is returned
            // instead, and that result can still have zero rows.
            if (myData.Tables[0].Rows.Count == 0)
            {
                // The whole DataSet is replaced, and a second connection is opened after the first
                // has been disposed.
                myData = GetDefaultUserIDByTvID(TvID);
            }
            return myData;
        }


        /// <summary>
        /// Fetches one student by primary id, without looking at any TV tables, and returns zero
        /// rows when the id is unknown.
        /// </summary>
        public DataSet GetUserInfoByUserID(int UserID)
        {
            DataSet myData = null;
            string sqlText = "select a.userID,loginname,realname,Password,Fun_GetStudentAccountMoney_JALLANOR(a.userID) as  Accountmoney from StudentbaseInfo a where UserID=:v_UserID";
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_UserID", OracleType.Int32).Value = UserID;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                myData = o.ExecuteDataSet(CommandType.Text, sqlText, oracleParameters);
            }
            return myData;
        }

        /// <summary>
        /// Uses plain equality on LoginName, so no wildcard or partial match is made.
        /// </summary>
        public DataSet GetUserIDsByLoginName(string LoginName)
        {
            DataSet myData = null;
            string sqlText = @"
select userID,loginname,realname,Password,Fun_GetStudentAccountMoney_JALLANOR(userID) as  Accountmoney 
from StudentbaseInfo 
where LoginName = :v_LoginName";
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_LoginName", OracleType.VarChar).Value = LoginName;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                myData = o.ExecuteDataSet(CommandType.Text, sqlText, oracleParameters);
            }
            return myData;
        }

        /// <summary>
        /// 根据TVID 获得该电视机的默认用户
        /// </summary>
		/// <param name="TvID"></param>
        /// <returns></returns>
        public DataSet GetDefaultUserIDByTvID(string TvID)
        {
            DataSet myData = null;
            // The scalar subquery raises an Oracle error if JALLANOR_TVINFO holds more than one row
            // for the same TVID, and it matches no user when there is none.
            string sqlText = @"select userID,loginname,realname,Password,Fun_GetStudentAccountMoney_JALLANOR(userID) as  Accountmoney
from StudentbaseInfo  where UserID =(select UserID from JALLANOR_TVINFO where TVID=:v_TVID)";

            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_TVID", OracleType.VarChar).Value = TvID;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                myData = o.ExecuteDataSet(CommandType.Text, sqlText, oracleParameters);
            }
            return myData;
        }

        public DataSet GetUserIDsByUserID(int UserID)
        {
            DataSet myData = null;
            // Finds the TV whose default user in JALLANOR_TVINFO is this user, then lists every
            // user the LMS_TVUser_V view links to that TV. If the user is the default on two TVs,
            // the scalar subquery raises an Oracle error.
            string sqlText = @"select a.userID,loginname,realname,Password,Fun_GetStudentAccountMoney_JALLANOR(a.userID) as  Accountmoney from StudentbaseInfo a 
inner join LMS_TVUser_V b on a.userID=b.UserID
where TVID = (select tvID from JALLANOR_TVINFO where UserID=:v_UserID)";
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_UserID", OracleType.Int32).Value = UserID;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                myData = o.ExecuteDataSet(CommandType.Text, sqlText, oracleParameters);
            }
            return myData;
        }

        /// <summary>
        /// Returns every TVID the user is bound to in the binding table, which can be several rows
        /// or none.
        /// </summary>
        public DataTable GetTVIDbyUserID(int UserID)
        {
            string sqlText = "select tvID from jallanor_tvinfobinduser where UserID=:v_UserID";
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_UserID", OracleType.VarChar).Value = UserID;
            DataTable dt = null;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = o.ExecuteDataTable(CommandType.Text, sqlText, oracleParameters);
            }
            return dt;
        }

        /// <summary>
        /// Unlike GetTVIDbyUserID, reads only the TVs on which this user is the default user in
        /// JALLANOR_TVINFO.
        /// </summary>
        public DataTable GetDefaultByUserID(int UserID)
        {
            string sqlText = "select tvID from JALLANOR_TVINFO where UserID=:v_UserID";
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_UserID", OracleType.VarChar).Value = UserID;
            DataTable dt = null;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = o.ExecuteDataTable(CommandType.Text, sqlText, oracleParameters);
            }
            return dt;
        }

        /// <summary>
        /// Binds a user to a TV through a stored procedure and returns nothing, so the only sign of
        /// failure is an exception from the helper.
        /// </summary>
        public void AddTvUser(int UserID, string TVID)
        {
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_TVID", OracleType.VarChar).Value = TVID;
            oracleParameters.Add("v_USERID", OracleType.Number).Value = UserID;
            OracleHelper o = new OracleHelper(ConnectionString.OracleConn);
            // Binding rules for a TV and user pair, including duplicates, are enforced only by the
            // JALLANOR_TVINFOBINDUSER_I procedure.
            o.ExecuteNonQuery(CommandType.StoredProcedure, "JALLANOR_TVINFOBINDUSER_I", oracleParameters);
            // This method and DelTvUser close the helper through CloseDb instead of a using block.
            o.CloseDb();
        }


        /// <summary>
        /// Removes the binding for the same TVID and user pair that AddTvUser takes, through
        /// JALLANOR_TVINFOBINDUSER_D.
        /// </summary>
        public void DelTvUser(int UserID, string TVID)
        {
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_TVID", OracleType.VarChar).Value = TVID;
            oracleParameters.Add("v_USERID", OracleType.Number).Value = UserID;
            OracleHelper o = new OracleHelper(ConnectionString.OracleConn);
            o.ExecuteNonQuery(CommandType.StoredProcedure, "JALLANOR_TVINFOBINDUSER_D", oracleParameters);
            o.CloseDb();
        }

        /// <summary>
        /// True when the user is bound to at least one TV, whichever TV that is.
        /// </summary>
        public bool IsExistsTVUser(int UserID)
        {
            bool Flag = false;
            string sqlText = "select count(*) from JALLANOR_TVINFOBINDUSER where UserID=:v_UserID";
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_UserID", OracleType.VarChar).Value = UserID;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                // Flag is true only when count(*) is not 0, which means the user has binding rows.
                Flag = o.ExecuteScalar(CommandType.Text, sqlText, oracleParameters).ToString() != "0";
            }
            return Flag;
        }

        /// <summary>
        /// True only when a jallanor_tvInfo row matches both the TVID and the CheckCode, so a known
        /// TV with a wrong code gives false.
        /// </summary>
        public bool IsValid(string CheckCode, string TvID)
        {
            bool Flag = false;
            string sqlText = "select count(*) from jallanor_tvInfo where TVID=:v_tvID and CheckCode=:v_checkCode";

            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            // The placeholders are named, so these are matched to :v_tvID and :v_checkCode by
            // name, even though they are added in the other order.
            oracleParameters.Add("v_checkCode", OracleType.VarChar).Value = CheckCode;
            oracleParameters.Add("v_tvID", OracleType.VarChar).Value = TvID;

            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                object exits = o.ExecuteScalar(CommandType.Text, sqlText, oracleParameters);
                // count(*) always returns one row, so the scalar is never missing and its string
                // form is compared with "0". For example, a count of 2 gives "2" and therefore
                // true.
                if (exits.ToString() == "0")
                {
                    Flag = false;
                }
                else
                {
                    Flag = true;
                }
            }
            return Flag;

        }

        /// <summary>
        /// True when any user is bound to the TV. It does not check that the TV exists in
        /// jallanor_tvInfo, which is what IsExistsTVID does.
        /// </summary>
        public bool IsUsedTVID(string TvID)
        {
            bool Flag = false;
            string sqlText = "select count(*) from jallanor_tvinfobinduser where TVID=:v_tvID";

            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_tvID", OracleType.VarChar).Value = TvID;

            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                object exits = o.ExecuteScalar(CommandType.Text, sqlText, oracleParameters);
                if (exits.ToString() == "0")
                {
                    Flag = false;
                }
                else
                {
                    Flag = true;
                }
            }
            return Flag;

        }

        /// <summary>
        /// 检查TV机是否存在
        /// </summary>
        /// <param name="TvID"></param>
        /// <returns></returns>
        public bool IsExistsTVID(string TvID)
        {
            bool Flag = false;
            // Counts the rows in the TV master table only, without looking at bindings or check
            // codes.
            string sqlText = "select count(*) from jallanor_tvInfo where TVID=:v_tvID";

            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("v_tvID", OracleType.VarChar).Value = TvID;

            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                object exits = o.ExecuteScalar(CommandType.Text, sqlText, oracleParameters);
                if (exits.ToString() == "0")
                {
                    Flag = false;
                }
                else
                {
                    Flag = true;
                }
            }
            return Flag;

        }

        /// <summary>
        /// 上传TVID数据
        /// </summary>
        /// <param name="o_message">返回信息</param>
        /// <returns></returns>
        public DataTable OperateTVIDData(string s_TVIds, string s_Factorys, string s_TVDates, string s_checkcodes, string s_moneys, string s_tempLoginname, string s_operator, out string o_message)
        {

            // The six input strings are sent as-is, each up to 30000 characters. How they are
            // split into rows is decided only by the package procedure.
            OracleParameterCollection oracleParameters = new OracleParameterCollection();
            oracleParameters.Add("p_TVIDs", OracleType.VarChar, 30000).Value = s_TVIds;
            oracleParameters.Add("p_Factorys", OracleType.VarChar, 30000).Value = s_Factorys;
            oracleParameters.Add("p_TVDates", OracleType.VarChar, 30000).Value = s_TVDates;
            oracleParameters.Add("p_CheckCodes", OracleType.VarChar, 30000).Value = s_checkcodes;
            oracleParameters.Add("p_Moneys", OracleType.VarChar, 30000).Value = s_moneys;
            oracleParameters.Add("p_tempLoginname", OracleType.VarChar, 30000).Value = s_tempLoginname;
            // No file id is ever passed, so the procedure always receives NULL here.
            oracleParameters.Add("p_FileID", OracleType.VarChar, 100).Value = System.DBNull.Value;
            oracleParameters.Add("p_operator", OracleType.VarChar, 50).Value = s_operator;
            // The procedure's message text is capped at 1000 characters by this size.
            oracleParameters.Add("o_message", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;
            // ExecuteDataTable fills the returned DataTable from this output cursor.
            oracleParameters.Add("o_Result", OracleType.Cursor).Direction = ParameterDirection.Output;

            DataTable dt = null;

            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = o.ExecuteDataTable(CommandType.StoredProcedure, "pkg_jallanor_TV.proc_jallanor_TVID_i", oracleParameters);
            }

            // Index 8 is o_message only because of the order of the Add calls above, so inserting
            // a parameter earlier shifts this index.
            if (oracleParameters[8].Value != null)
                o_message = oracleParameters[8].Value.ToString();
            else
                o_message = null;

            return dt;

        }

        #endregion

    }
}
