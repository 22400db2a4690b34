/*
 * Reads and writes a student's assistance data in Oracle. It covers the assists offered to a
 * student with the student's opinion of each, the opinion-level dictionary, a stored opinion, the
 * files of an apply record, and saving an opinion through a stored procedure. Every method binds
 * its values in an OracleParameterCollection, opens an OracleHelper on
 * ConnectionString.OracleConn, runs one command and calls CloseDb before returning. The query
 * methods write their SQL into the shared strSQL field, so that field only holds the text of the
 * latest call. No call order is needed between the methods.
 */
using System.Data;
using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;

namespace TALRENIX.LMS.DataAccess.Oracle.Assist
{
    public class Assist
    {
        /// <summary>
        /// Holds the SQL text of the most recent query; each method that uses it assigns it before
        /// running, so no text carries over from an earlier call.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 查询干部建议
        /// </summary>
        /// <param name="strStudentCode">学号</param>
        /// <returns></returns>
        public DataTable GetStudentAssistOpinion(string strStudentCode)
        {
            // Two branches are joined by union. The first keeps assists that have an apply row for
            // the student's learning center (aa.assistapplyid is not null). The second keeps
            // assists whose apply rows do not list the student's center. Both keep only assists
            // shown to students and linked through jw_Assist_Upbuildcou to a course of this
            // student in jw_student_course. They also keep only assists scoped to the student's
            // university and center, or to none. dbms_lob.substr cuts the description CLOB to its
            // first 2000 characters.
            strSQL = @" 
            select distinct aa.assistapplyid, aa.isdisplaystudent, a.assistname, dbms_lob.substr(a.assistdescript, 2000, 1) assistdescript, a.filename
, a.filepath, o.opinionName, so.opinionContent, a.assistid
from jw_assist a 
left join jw_Assist_StudentOpinion so on so.assistid = a.assistid  and so.studentcode = :studentcode 
left join jw_assist_university au on (a.assistid = au.assistid or au.assistid is null) 
left join jw_assist_lcenter al on (a.assistid = al.assistid and au.universitycode = al.universitycode) 
left join jw_Assist_Upbuildcou ac on ac.assistid = a.assistid 
left join jw_student_course sc on sc.upbuildcourseid = ac.upbuildcourseid 
left join dic_opinion o on so.opinionLevel = o.opinionLevel
left join (select s.lcentercode, r.universitycode from student s inner join zs_recruit_batch r 
                on s.recruitbatchid = r.recruitbatchid where s.studentcode = :studentcode) s on 1=1
left join jw_Assist_Apply aa on a.assistid = aa.assistid and (au.universitycode = aa.universitycode or au.universitycode is null) 
and aa.lcentercode = s.lcentercode 
left join jc_university u on au.universitycode = u.universitycode 
left join jc_lcenter l on (nvl(al.lcentercode, aa.lcentercode) = l.lcentercode)
where 1=1 and a.isdisplaystudent = 1 and sc.studentcode = :studentcode
and (au.universitycode is null or au.universitycode  = (select r.universitycode from student s inner join zs_recruit_batch r on s.recruitbatchid = r.recruitbatchid where s.studentcode = :studentcode)) 
and (al.lcentercode is null or al.lcentercode =  (select s.lcentercode from student s inner join zs_recruit_batch r on s.recruitbatchid = r.recruitbatchid where s.studentcode = :studentcode))
and aa.assistapplyid is not null
union
select distinct aa.assistapplyid, aa.isdisplaystudent, a.assistname, dbms_lob.substr(a.assistdescript, 2000, 1) assistdescript, a.filename
, a.filepath, o.opinionName, so.opinionContent, a.assistid
from jw_assist a 
left join jw_Assist_StudentOpinion so on so.assistid = a.assistid  and so.studentcode = :studentcode 
left join jw_assist_university au on (a.assistid = au.assistid or au.assistid is null) 
left join jw_assist_lcenter al on (a.assistid = al.assistid and au.universitycode = al.universitycode) 
left join jw_Assist_Upbuildcou ac on ac.assistid = a.assistid 
left join jw_student_course sc on sc.upbuildcourseid = ac.upbuildcourseid 
left join dic_opinion o on so.opinionLevel = o.opinionLevel
left join (select s.lcentercode, r.universitycode from student s inner join zs_recruit_batch r 
                on s.recruitbatchid = r.recruitbatchid where s.studentcode = :studentcode) s on 1=1
left join jw_Assist_Apply aa on a.assistid = aa.assistid and (au.universitycode = aa.universitycode or au.universitycode is null) 
and aa.lcentercode = s.lcentercode  
where 1=1 and a.isdisplaystudent = 1 and sc.studentcode = :studentcode
and (au.universitycode is null or au.universitycode  = (select r.universitycode from student s inner join zs_recruit_batch r on s.recruitbatchid = r.recruitbatchid where s.studentcode = :studentcode)) 
and (al.lcentercode is null or al.lcentercode =  (select s.lcentercode from student s inner join zs_recruit_batch r on s.recruitbatchid = r.recruitbatchid where s.studentcode = :studentcode))
and s.lcentercode not in (select lcentercode from jw_assist_apply where assistid = a.assistid ) and (s.lcentercode = al.lcentercode or al.lcentercode is null)
";

            // Wraps the union so that, per assistid, only the row with the largest assistapplyid
            // survives, while rows with no apply id are kept. Example: if assist 7 yields rows
            // with apply ids 3 and 5, only the row with 5 remains. The union text appears twice,
            // so it also runs inside the correlated subquery.
            string strQuery = @"select * from ( " + strSQL + @" ) t where t.assistapplyid is null or t.assistapplyid = (select max(assistapplyid) from ( " + strSQL + @" ) where assistid = t.assistid ) ";


            OracleParameterCollection paraColl = new OracleParameterCollection();

            // This single parameter is the only value supplied for every :studentcode placeholder
            // in both copies of the union.
            paraColl.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strQuery, paraColl);

            helper.CloseDb();

            return dt;
        }

        public DataTable GetOpinionLevel()
        {
            // Returns every row of the opinion-level dictionary; nothing is bound, so the
            // parameter collection stays empty.
            strSQL = @" select opinionlevel, opinionname from dic_opinion ";

            OracleParameterCollection paraColl = new OracleParameterCollection();

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, paraColl);

            helper.CloseDb();

            return dt;
        }

        public DataTable GetOpinion(string _studentcode, string _assistid, string _assistapplyid)
        {
            OracleParameterCollection paraColl = new OracleParameterCollection();

            // A non-empty apply id narrows the lookup to that apply record, while an empty string
            // returns all of the student's opinions on the assist. A null id is not equal to ""
            // and so takes the narrowed branch.
            if (_assistapplyid != "")
            {
                strSQL = @" select opinionlevel, opinioncontent from jw_assist_studentopinion where studentcode = :studentcode and assistid = :assistid and assistapplyid = :assistapplyid ";
                paraColl.Add("assistapplyid", OracleType.VarChar).Value = _assistapplyid;
            }
            else
                strSQL = @" select opinionlevel, opinioncontent from jw_assist_studentopinion where studentcode = :studentcode and assistid = :assistid ";

            paraColl.Add("studentcode", OracleType.VarChar).Value = _studentcode;
            // The assist id arrives as a string but is bound as an Oracle number.
            paraColl.Add("assistid", OracleType.Number).Value = _assistid;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, paraColl);

            helper.CloseDb();

            return dt;
        }

        public bool SetOpinion(Hashtable ht)
        {
            Hashtable htRtn = new Hashtable();
            OracleParameterCollection paraColl = new OracleParameterCollection();

            // Each value is read from the hashtable under the same key as the parameter name; a
            // missing key gives null, because the Hashtable indexer returns null for absent keys.
            paraColl.Add("v_studentcode", OracleType.VarChar).Value = ht["v_studentcode"];
            paraColl.Add("v_assistid", OracleType.Number).Value = ht["v_assistid"];
            paraColl.Add("v_assistapplyid", OracleType.VarChar).Value = ht["v_assistapplyid"];
            paraColl.Add("v_opinionlevel", OracleType.VarChar).Value = ht["v_opinionlevel"];
            paraColl.Add("v_opinioncontent", OracleType.VarChar).Value = ht["v_opinioncontent"];

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            // The five values go to proc_jw_assist_studentopinion, and the method returns whatever
            // ExecuteNonQuery reports.
            bool isOk = helper.ExecuteNonQuery(CommandType.StoredProcedure, "proc_jw_assist_studentopinion", paraColl);

            helper.CloseDb();

            return isOk;
        }

        public DataTable SelectApplyFileInfo(string _assistapplyid)
        {
            // Returns all columns of the jw_AssistfileAgent rows whose assistapplyid matches the
            // given id.
            strSQL = @" select * from jw_AssistfileAgent a  where 1=1 and a.assistapplyid = :assistapplyid ";

            OracleParameterCollection paraColl = new OracleParameterCollection();

            paraColl.Add("assistapplyid", OracleType.VarChar).Value = _assistapplyid;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);

            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, paraColl);

            helper.CloseDb();

            return dt;
        }
    }
}
