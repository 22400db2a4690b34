/*
 * Looks up, authenticates and edits supplier (cooperator) accounts in ve_cooperator, and lists
 * that supplier's products and settlement records. Lookups return raw DataTables; password and
 * profile writes go through a plain UPDATE and the ve_cooperator_U procedure. The resource and
 * balance queries are keyed by the cooperator code that the login lookup returns, and
 * getBalanceDetailList takes the BalanceID column that getBalanceDataList produces, so data flows
 * from login to balance list to balance detail. Each method opens its own OracleHelper and
 * releases it before returning.
 */
using System;
using System.Linq;
using TALRENIX.Oracle.Data;
using System.Data.OracleClient;
using System.Data;
using System.Collections;


namespace TALRENIX.LMS.DataAccess.Oracle.User
{
    public class PartnerUserInfoDataAccess
    {
        /// <summary>
        /// 供应商登录账户验证
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public DataTable getCooperatorInfo(string userName, string pwd)
        {
            DataTable dt = null;
            string sql;
            OracleParameterCollection sqlParms;
            // Credentials are checked by matching both columns in SQL: an empty table means no
            // account matched, and a row means login name and password both matched. Status and
            // UniversityCode come back for the caller to judge.
            sql = "select CooperatorCode,CooperatorName,Status,UniversityCode,LoginName,Password from ve_cooperator where LoginName = :UserName and Password=:Pwd";

            sqlParms = new OracleParameterCollection();
            sqlParms.Add("UserName", OracleType.VarChar).Value = userName;
            sqlParms.Add("Pwd", OracleType.VarChar).Value = pwd;

            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = helper.ExecuteDataTable(CommandType.Text, sql, sqlParms);
            }
            return dt;
        }

         /// <summary>
        /// 根据cooperatorcode获取供应商信息
        /// 供应商登录账户验证
        /// </summary>
        /// <param name="CooperatorCode"></param>
        /// <returns></returns>
        public DataTable getCooperatorInfoByCooperatorCode(string CooperatorCode)
        {
            DataTable dt = null;
            string sql;
            OracleParameterCollection sqlParms;
            // Returns the full contact and bank profile, password included, for one cooperator
            // code; an unknown code gives an empty table.
            sql = "select CooperatorName,Phone,LinkMan,MobilePhone,Email,PostCode,Address,Password,Bank,BankAccount,BankCard,BankAddress from ve_cooperator where CooperatorCode = :CooperatorCode";

            sqlParms = new OracleParameterCollection();
            sqlParms.Add("CooperatorCode", OracleType.VarChar).Value = CooperatorCode;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = helper.ExecuteDataTable(CommandType.Text, sql, sqlParms);
            }
            return dt;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="CooperatorCode"></param>
        /// <returns></returns>
        public void ModPassword(string CooperatorCode,string PwdNew,string Pwd)
        {
            string sql;
            OracleParameterCollection sqlParms;
            // The current password is part of the WHERE clause, so a wrong one matches no row and
            // leaves the stored password unchanged without an exception; the method returns
            // nothing that tells the caller which happened.
            sql = "update ve_cooperator set Password=:PwdNew where CooperatorCode=:CooperatorCode and Password=:Password";
            sqlParms = new OracleParameterCollection();
            sqlParms.Add("CooperatorCode", OracleType.VarChar).Value = CooperatorCode;
            sqlParms.Add("PwdNew", OracleType.VarChar).Value = PwdNew;
            sqlParms.Add("Password", OracleType.VarChar).Value = Pwd;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                helper.ExecuteNonQuery(CommandType.Text, sql, sqlParms);
            }
        }

         /// <summary>
        /// 修改供应商基础资料
        /// </summary>
        /// <param name="Parms"></param>
        /// <returns></returns>
        public void ModCooperatorInfo(Hashtable Parms)
        {
            OracleParameterCollection parameters = new OracleParameterCollection();
            // Keys are read by exact name and a Hashtable yields null for a key it lacks, so the
            // nine keys read here are the ones the caller has to fill for the procedure to receive
            // values.
            parameters.Add("v_CooperatorName", OracleType.VarChar).Value = Parms ["CooperatorName"];
            parameters.Add("v_Phone", OracleType.VarChar).Value = Parms["Phone"];
            parameters.Add("v_LinkMan", OracleType.VarChar).Value = Parms["LinkMan"];
            parameters.Add("v_MobilePhone", OracleType.VarChar).Value = Parms["MobilePhone"];
            parameters.Add("v_Email", OracleType.VarChar).Value = Parms["Email"];
            parameters.Add("v_PostCode", OracleType.VarChar).Value = Parms["PostCode"];
            parameters.Add("v_Address", OracleType.VarChar).Value = Parms["Address"];
            parameters.Add("v_Password", OracleType.VarChar).Value = Parms["Password"];
            parameters.Add("v_CooperatorCode", OracleType.VarChar).Value = Parms["CooperatorCode"];

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            //连接数据库
            helper.ExecuteNonQuery(CommandType.StoredProcedure, "ve_cooperator_U", parameters);
            helper.CloseDb();
        }        

        /// <summary>
        /// 资源管理列表查询
        /// </summary>
        /// <param name="Status"></param>
        /// <returns></returns>
        public DataTable getAllResourceList(string Status,string cooperator)
        {
            DataTable dt = null;
            string sql;
            OracleParameterCollection sqlParms;
            // Only course-market products linked to this cooperator appear, each labelled with a
            // fixed resource class. A Status of "-1" turns off the status filter: "-1" returns
            // every linked product, "0" only those with status 0. The output Status column shows a
            // closed label for 0 and a started label for any other value.
            sql=@" select c.ProductName,'课程超市' as ResClass,CASE WHEN Status=0 THEN '已关闭'  ELSE '已启动' END as Status from ve_course_cooperator a
  inner join ec_Product_Course b on  a.UpbuildCourseID=b.UpbuildCourseID
  inner join ec_Product c on b.ProductID=c.ProductID
  where a.cooperatorCode=:cooperator and (:Status=-1 or c.Status=:Status) ";
            sqlParms = new OracleParameterCollection();
            sqlParms.Add("Status", OracleType.VarChar).Value = Status;
            sqlParms.Add("cooperator", OracleType.VarChar).Value = cooperator;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = helper.ExecuteDataTable(CommandType.Text, sql, sqlParms);
            }
            return dt;
        }


        /// <summary>
        /// 科目销售统计行细目查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public DataTable getBalanceDataList(string key, DateTime beginTime, DateTime endTime, string cooperatorcode)
        {
            DataTable dt = null;
            string sql;
            // BETWEEN includes both endpoints, so a balance dated exactly endTime is kept, while
            // one later on that same day is not; rows come back oldest first.
            sql = "select ID as BalanceID,BalanceName,BalanceCode,BalanceDate,TotalBalanceMoney,TotalIncome from ve_balance where REFERENCECODE = :cooperatorcode and BalanceName like '%' || :key || '%' and BalanceDate between :beginTime and :endTime order by BalanceDate asc";
            OracleParameterCollection sqlParms;
            sqlParms = new OracleParameterCollection();
            // A null cooperatorcode is sent as DBNull; equality with NULL is never true in SQL, so
            // no rows come back.
            sqlParms.Add("cooperatorcode", OracleType.VarChar).Value = (object)cooperatorcode ?? DBNull.Value;
            // A null key is sent as DBNull; Oracle treats NULL as empty in ||, so the pattern
            // becomes '%%' and every non-null BalanceName matches.
            sqlParms.Add("key", OracleType.VarChar).Value = (object)key ?? DBNull.Value;
            sqlParms.Add("beginTime", OracleType.DateTime).Value = beginTime;
            sqlParms.Add("endTime", OracleType.DateTime).Value = endTime;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = helper.ExecuteDataTable(CommandType.Text, sql, sqlParms);
            }
            return dt;
        }

        /// <summary>
        /// 科目销售统计行细目查询
        /// </summary>
        /// <param name="BalanceID"></param>
        /// <returns></returns>
        public DataTable getBalanceDetailList(int BalanceID)
        {
            DataTable dt = null;
            string sql;
            // Detail rows are grouped by course name, course code, unit settlement price and
            // benchmark, and counts and amounts are summed within each group: two rows priced 10
            // with CourseNumber 3 and 2 give SumCourseNumber 5 and SumCourseBalanceMoney 10*3 +
            // 10*2 = 50.
            sql = "select a.name,c.coursecode,sum(v.CourseNumber) as SumCourseNumber,CourseBalanceMoney "
               + @",sum(CourseBalanceMoney * COURSENUMBER) as SumCourseBalanceMoney,v.HANDINBENCHMARK,sum(Income) as SumIncome from ve_balance_detail v 
              inner join jw_upbuildcourse a on v.UpbuildcourseID = a.UpbuildcourseID
              inner join jw_course_upbuildcou b on a.upbuildcourseid =b.upbuildcourseid
              inner join jw_course c on b.courseid = c.courseid
              where v.BalanceID= :BalanceID 
              group by a.name,c.coursecode,CourseBalanceMoney,v.HANDINBENCHMARK";
            OracleParameterCollection sqlParms;
            sqlParms = new OracleParameterCollection();
            sqlParms.Add("BalanceID", OracleType.VarChar).Value = BalanceID;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                dt = helper.ExecuteDataTable(CommandType.Text, sql, sqlParms);
            }
            return dt;
        }

    }
}
