/*
 * Builds and runs Oracle queries that list the notices currently in force for one student. One
 * method selects messages with SENDTYPE 3 and the other selects SENDTYPE 2. Both methods read the
 * same Hashtable keys and splice them into one SQL string. They wrap the filtered, date-ordered
 * query so ROWNUM can cap it, then run it through a new OracleHelper that is closed afterwards.
 * Every Hashtable value passes through EscapeSqlText or ToSqlNumber before it is concatenated.
 */
using System;
using System.Collections;
using System.Data.OracleClient;
using System.Data;


using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle
{
    public class MessageDataAccess
    {

        /// <summary>
        /// 按学习中心获取最新的消息
        /// </summary>
        /// <param name="RowNum">获取条数</param>
        /// <param name="Flag">是否已读标记</param>
        public DataTable GetMessagesByLcenter(Hashtable ht,Int32 RowNum,Int32 Flag)
        {
            String strSql = "";

            // With Flag 1 the select gains an IsLook column that counts MESSAGEUSERVISIT rows for
            // this login under Rolesid 1, so it is 0 when no visit row exists. Any other Flag
            // omits the column. Convert.ToString turns a missing LoginName key into an empty
            // string instead of throwing.
            if (Flag==1)
            {
                strSql = "select * from (SELECT a.MESSAGEID, a.TITLE, TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') as issuedate,(select count(*) from MESSAGEUSERVISIT where loginname='" + EscapeSqlText(Convert.ToString(ht["LoginName"])) + "' and Rolesid=1 and messageid=a.MESSAGEID) IsLook  FROM MESSAGEINFO a ";
            }
            else
            {
                strSql = "select * from (SELECT a.MESSAGEID, a.TITLE, TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') as issuedate FROM MESSAGEINFO a ";
            }

            // Every other key is read with ToString(), so a missing UniversityCode, LcenterCode,
            // RecruitBatchCode, LevelID, SpecialityID, Title, BeginDate or EndDate throws
            // NullReferenceException before any query runs. All of them must be present in ht;
            // empty strings are allowed for the optional filters.
            strSql += "where a.sendcode in ('" + EscapeSqlText(ht["UniversityCode"].ToString()) + "','" + EscapeSqlText(ht["LcenterCode"].ToString()) + "') and (a.SENDTYPE = 3)  ";
            // 通告对象
            strSql += "  and a.MESSAGEID  in (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d   ";
            // The five IN subqueries are joined by AND. A message qualifies only if its
            // RECEIVERTYPE '7' rows cover each STUCONDITION from 1 to 5, and each of those rows
            // either matches the student's own code or holds '0', which admits everyone for that
            // condition.
            strSql += "  where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=1 and (d.STUCONDITIONCODE= '" + EscapeSqlText(ht["UniversityCode"].ToString()) + "' or d.STUCONDITIONCODE='0')) ";
            strSql += " and a.MESSAGEID in (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d ";
            strSql += "  where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=2 and (d.STUCONDITIONCODE= '" + EscapeSqlText(ht["RecruitBatchCode"].ToString()) + "' or d.STUCONDITIONCODE='0') ) ";
            strSql += " and a.MESSAGEID in (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d ";
            // LevelID goes in unquoted. If it does not parse as a long, ToSqlNumber yields NULL,
            // the equality is never true, and only '0' rows satisfy condition 3; SpecialityID
            // behaves the same way for condition 4.
            strSql += "  where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=3 and (d.STUCONDITIONCODE=" + ToSqlNumber(ht["LevelID"].ToString()) + " or d.STUCONDITIONCODE='0')) ";
            strSql += " and a.MESSAGEID in  (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d ";
            strSql += "  where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=4 and (d.STUCONDITIONCODE=" + ToSqlNumber(ht["SpecialityID"].ToString()) + " or d.STUCONDITIONCODE='0'))  ";
            strSql += "   and a.MESSAGEID in  (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d  ";
            strSql += " where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=5 and (d.STUCONDITIONCODE='" + EscapeSqlText(ht["LcenterCode"].ToString()) + "' or d.STUCONDITIONCODE='0')) ";
           // 通告有效期
           strSql += " and (sysdate between startdate and enddate)   ";
           
            // 通告标题
            if (!String.IsNullOrEmpty(ht["Title"].ToString()))
            {
                strSql += " and a.TITLE like '%" + EscapeSqlText(ht["Title"].ToString()) + "%'    ";
            }
            // 发布时间 起始
            if (!String.IsNullOrEmpty(ht["BeginDate"].ToString()))
            {
                // Comparing TO_CHAR text works because zero-padded YYYY-MM-DD strings sort in date
                // order. BeginDate and EndDate must use exactly that form, and both bounds are
                // inclusive because the time part is dropped.
                strSql += " and TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') >= '" + EscapeSqlText(ht["BeginDate"].ToString()) + "'   ";
            }
            // 发布时间 结束
            if (!String.IsNullOrEmpty(ht["EndDate"].ToString()))
            {
                strSql += " and TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') <= '" + EscapeSqlText(ht["EndDate"].ToString()) + "'   ";
            }
            // Ordering is done inside the inline view so the outer ROWNUM filter sees rows newest
            // first. ROWNUM at the same level as ORDER BY would number rows before sorting and
            // return an arbitrary set.
            strSql += "  order by a.ISSUEDATE desc) a" ;
            // 设置获取最新记录条数
            if (RowNum>0)
            {
                // The test is less than or equal, so RowNum 10 returns at most 10 rows and RowNum 1
                // returns one; zero or negative means no limit.
                strSql += " where  rownum <= " + RowNum.ToString();
            }

            // Each call opens its own helper, and the DataTable it returns is still used after
            // CloseDb.
            var db = new OracleHelper(ConnectionString.OracleConn);
            var t = db.ExecuteDataTable(CommandType.Text, strSql, (OracleParameterCollection)null);
            db.CloseDb();

            return t;

        }



        /// <summary>
        /// 按院校获取最新的消息
        /// </summary>
        /// <param name="RowNum">获取条数</param>
        /// <param name="Flag">是否已读标记</param>
        public DataTable GetMessagesByUniversity(Hashtable ht,Int32 RowNum,Int32 Flag)
        {
            String strSql = "";
            if (Flag==1)
            {
                strSql = "select * from (SELECT a.MESSAGEID, a.TITLE, TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') as issuedate,(select count(*) from MESSAGEUSERVISIT where loginname='" + EscapeSqlText(Convert.ToString(ht["LoginName"])) + "' and Rolesid=1 and messageid=a.MESSAGEID) IsLook  FROM MESSAGEINFO a  ";
                
            }
            else
            {
                strSql = "select * from (SELECT a.MESSAGEID, a.TITLE, TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') as issuedate  FROM MESSAGEINFO a  ";
            }

            // These are the same filters as in GetMessagesByLcenter, except that SENDTYPE is 2 and
            // the first condition subquery sits in this statement. Both methods must change
            // together when a filter changes.
            strSql += "where a.sendcode in ('" + EscapeSqlText(ht["UniversityCode"].ToString()) + "','" + EscapeSqlText(ht["LcenterCode"].ToString()) + "') and (a.SENDTYPE = 2) and a.MESSAGEID  in (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d  where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=1 and (d.STUCONDITIONCODE= '" + EscapeSqlText(ht["UniversityCode"].ToString()) + "' or d.STUCONDITIONCODE='0')) ";
            strSql += "and a.MESSAGEID in (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d ";
            strSql += " where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=2 and (d.STUCONDITIONCODE= '" + EscapeSqlText(ht["RecruitBatchCode"].ToString()) + "' or d.STUCONDITIONCODE='0')) ";
            strSql += "and a.MESSAGEID in (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d ";
            strSql += " where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=3 and (d.STUCONDITIONCODE=" + ToSqlNumber(ht["LevelID"].ToString()) + " or d.STUCONDITIONCODE='0')) ";
            strSql += "and a.MESSAGEID in  (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d ";
            strSql += " where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=4 and (d.STUCONDITIONCODE=" + ToSqlNumber(ht["SpecialityID"].ToString()) + " or d.STUCONDITIONCODE='0'))  ";
            strSql += "      and a.MESSAGEID in  (SELECT MESSAGEID FROM MESSAGESEND c,MESSAGESTUDENT d  ";
            strSql += "  where c.RECEIVERTYPE='7' and c.STUDENTSIGN=d.STUDENTSIGN and d.STUCONDITION=5 and (d.STUCONDITIONCODE='" + EscapeSqlText(ht["LcenterCode"].ToString()) + "' or d.STUCONDITIONCODE='0')) ";
            strSql += "      and (sysdate between startdate and enddate)  ";

            // 通告标题
            if (!String.IsNullOrEmpty(ht["Title"].ToString()))
            {
                strSql += " and a.TITLE like '%" + EscapeSqlText(ht["Title"].ToString()) + "%'    ";
            }
            // 发布时间 起始
            if (!String.IsNullOrEmpty(ht["BeginDate"].ToString()))
            {
                strSql += " and TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') >= '" + EscapeSqlText(ht["BeginDate"].ToString()) + "'   ";
            }
            // 发布时间 结束
            if (!String.IsNullOrEmpty(ht["EndDate"].ToString()))
            {
                strSql += " and TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') <= '" + EscapeSqlText(ht["EndDate"].ToString()) + "'   ";
            }
            strSql += "  order by a.ISSUEDATE desc) a";
            // 设置获取最新记录条数
            if (RowNum>0)
            {
                // Less than or equal, so RowNum 10 yields at most 10 rows.
                strSql += " where rownum <= " + RowNum.ToString();
            }

            var db = new OracleHelper(ConnectionString.OracleConn);
            var t = db.ExecuteDataTable(CommandType.Text, strSql, (OracleParameterCollection)null);
            db.CloseDb();

            return t;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal; for example,
        /// it's becomes it''s. Null is returned as null, which concatenates as nothing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only text that long.TryParse reads as a whole 64-bit integer. "42" stays "42"
        /// and " 42 " becomes "42", while "4a" or a value beyond the long range gives the SQL
        /// keyword NULL.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }

    }
}
