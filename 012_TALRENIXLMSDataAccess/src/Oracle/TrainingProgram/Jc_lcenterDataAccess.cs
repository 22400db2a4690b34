/*
 * Reads learning-center and branch-center data from Oracle and returns each result as a DataTable.
 * Every method follows the same sequence: it writes its SQL into the shared strSQL field, builds a
 * parameter collection, creates its own OracleHelper, runs the query and then calls CloseDb. The
 * learning-center queries scope results to a university through an EXISTS check on
 * JC_UNIVERSITY_LCENTER and keep only rows with STATUS=1. The branch queries self-join jc_Dcenter
 * to reach the child rows of a qualifying parent.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.Oracle.Data;
namespace TALRENIX.LMS.DataAccess.Oracle.TrainingProgram
{
    public class Jc_lcenterDataAccess
    {
        /// <summary>
        /// Each method overwrites this before running, so it only ever holds the text of the most
        /// recent query issued on this instance.
        /// </summary>
        protected string strSQL = "";
        /// <summary>
        /// 获取学习中心列表
        /// </summary>        
        public DataTable GetRecentAffiliates(int counts, string univercitycode)
        {
            // The inner select keeps active centers flagged IsNew that belong to the given
            // university. The inner join on jc_dcenter_lcenter drops centers with no branch link
            // and repeats a center once per link. The left join leaves LOGOPIC null when no logo
            // row exists. The outer ROWNUM <= :Counts filter caps the result, so counts=5 with 8
            // matching rows returns 5 rows, and counts=0 returns an empty table.
            strSQL = @"SELECT　*　FROM    (select a.LCENTERCODE,a.name as lcentername,a.Email,A.phoneno,c.LOGOPIC
from jc_lcenter a inner join jc_dcenter_lcenter b on a.LCENTERCODE=b.LCENTERCODE
left join TOES_Lcenter_LogoPic c on a.lcentercode=c.lcentercode
where IsNew=1 and a.STATUS=1 and exists(select 1 from JC_UNIVERSITY_LCENTER aa where universitycode=:universitycode and aa.lcentercode=a.LCENTERCODE)
)   WHERE ROWNUM <= :Counts  ORDER BY ROWNUM ASC";

            OracleParameterCollection parms = new OracleParameterCollection();
            parms.Add("Counts", OracleType.Int32).Value = counts;
            parms.Add("universitycode", OracleType.VarChar).Value = univercitycode;

            // Each call creates its own helper, and CloseDb runs after the table has been fetched
            // and before it is returned.
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();

            return objDataTable;

        }

        /// <summary>
        /// 获取优秀培训中心列表
        /// </summary>        
        public DataTable GetExcellentTrainingCenters(int counts, string univercitycode)
        {
            // This query matches GetRecentAffiliates except that it filters on IsExcellent=1
            // instead of IsNew=1, so the row cap and the repeated-link behaviour are the same.
            strSQL = @"SELECT　*　FROM    (
select a.LCENTERCODE,a.name as lcentername,a.Email,A.phoneno,c.LOGOPIC
from jc_lcenter a inner join jc_dcenter_lcenter b on a.LCENTERCODE=b.LCENTERCODE
left join TOES_Lcenter_LogoPic c on a.lcentercode=c.lcentercode
where IsExcellent=1 and a.STATUS=1 and exists(select 1 from JC_UNIVERSITY_LCENTER aa where universitycode=:universitycode and aa.lcentercode=a.LCENTERCODE)
)   WHERE ROWNUM <= :Counts  ORDER BY ROWNUM ASC";

            OracleParameterCollection parms = new OracleParameterCollection();
            parms.Add("Counts", OracleType.Int32).Value = counts;
            parms.Add("universitycode", OracleType.VarChar).Value = univercitycode;

            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();

            return objDataTable;

        }
        /// <summary>
        /// 获取分中心列表
        /// </summary>
        public DataTable GetDcenter()
        {
            // The query has no bind variables, but an empty parameter collection is still passed
            // to ExecuteDataTable. Only branch rows with a jc_dcenter_studytype row carrying
            // studytype '02' and depth=1 are returned.
            strSQL = @"select * From jc_Dcenter a 
join jc_dcenter_studytype b on b.dcentercode= a.dcentercode and b.studytype='02' and depth=1";
            OracleParameterCollection parms = new OracleParameterCollection();            
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();
            return objDataTable;
        }

        /// <summary>
        /// 获取指定分中心的学习中心信息
        /// </summary>
        public DataTable GetCenterByDcenterCode(string DcenterCode)
        {
            // Alias a is the parent branch that passes the studytype and depth filter, and alias c
            // holds its children through parentdcentercode. If DcenterCode names a branch that
            // fails the filter or has no children, the result is empty.
            strSQL = @"select 
c.dcentercode ,c.name ,c.remark,c.parentdcentercode 
From jc_dcenter_studytype b 
join jc_Dcenter  a on b.dcentercode= a.dcentercode and b.studytype='02' and depth=1
join jc_Dcenter c on a.dcentercode=c.parentdcentercode
where a.dcentercode=:DcenterCode";

            OracleParameterCollection parms = new OracleParameterCollection();
            parms.Add("DcenterCode", OracleType.VarChar).Value = DcenterCode;
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();
            return objDataTable;
        }


        /// <summary>
        /// 获取学习中心列表
        /// </summary>
        public DataTable GetCenters()
        {
            // This is the same join as GetCenterByDcenterCode without the WHERE clause, so it
            // returns the children of every qualifying parent branch.
            strSQL = @"select 
c.dcentercode ,c.name ,c.remark,c.parentdcentercode 
From jc_dcenter_studytype b 
join jc_Dcenter  a on b.dcentercode= a.dcentercode and b.studytype='02' and depth=1
join jc_Dcenter c on a.dcentercode=c.parentdcentercode";         
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            OracleParameterCollection parms = new OracleParameterCollection();
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();
            return objDataTable;
        }

        /// <summary>
        /// 查询学习中心详细信息
        /// </summary>
        public DataTable GetCenterDetail(string centercode)
        {
            // The query returns display entries for one center whose SHOWTYPE is '02' or '03',
            // labelled with the dictionary name where codetype=1, and orders them by sort.
            strSQL = @"select b.name,a.content from ve_relation_info a  
inner join dic_ve_showtype b on a.SHOWTYPE=b.code
 where b.code in ('02','03')  and studytype='02' and a.code=:v_Code and b.codetype=1
 order by sort";
            OracleParameterCollection parms = new OracleParameterCollection();
            parms.Add("v_Code", OracleType.VarChar).Value = centercode;
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();
            return objDataTable;
        }

        /// <summary>
        /// 查询学习中心
        /// </summary>
        public DataTable SearchCenter(string condition,string univercitycode)
        {
            
            // The condition text is appended verbatim after the EXISTS clause, so it must begin
            // with a connective such as " and ..." or " order by ...". An empty string returns
            // every active center of the university.
            strSQL = @"select a.LCENTERCODE,a.name as lcentername,a.Email,A.phoneno,c.LOGOPIC
from jc_lcenter a inner join jc_dcenter_lcenter b on a.LCENTERCODE=b.LCENTERCODE
left join TOES_Lcenter_LogoPic c on a.lcentercode=c.lcentercode
 where  a.STATUS=1 and exists(select 1 from JC_UNIVERSITY_LCENTER aa where universitycode=:universitycode and aa.lcentercode=a.LCENTERCODE) " + condition;           
            OracleParameterCollection parms = new OracleParameterCollection();
            parms.Add("universitycode", OracleType.VarChar).Value = univercitycode;
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();
            return objDataTable;
        }

        /// <summary>
        /// DISTINCT removes the duplicates that multiple jc_dcenter_lcenter links would otherwise
        /// produce. The result is empty when the center is inactive or not linked to the
        /// university.
        /// </summary>
        public DataTable GetCenterInfo(string univercitycode,string centercode)
        {

            strSQL = @"select distinct a.LCENTERCODE,a.name as lcentername,a.Email,A.phoneno,c.LOGOPIC
from jc_lcenter a inner join jc_dcenter_lcenter b on a.LCENTERCODE=b.LCENTERCODE
left join TOES_Lcenter_LogoPic c on a.lcentercode=c.lcentercode
 where  a.STATUS=1 and exists(select 1 from JC_UNIVERSITY_LCENTER aa where universitycode=:universitycode and aa.lcentercode=a.LCENTERCODE) and a.lcentercode=:centercode ";
           
            OracleParameterCollection parms = new OracleParameterCollection();
            parms.Add("universitycode", OracleType.VarChar).Value = univercitycode;
            parms.Add("centercode", OracleType.VarChar).Value = centercode;
            OracleHelper db = new OracleHelper(ConnectionString.OracleConn);
            DataTable objDataTable = db.ExecuteDataTable(CommandType.Text, strSQL, parms);
            db.CloseDb();
            return objDataTable;
        }
    }
}
