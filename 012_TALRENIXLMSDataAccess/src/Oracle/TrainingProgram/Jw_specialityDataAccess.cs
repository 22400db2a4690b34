/*
 * Reads training-program data from an Oracle database and returns it as DataTables, or as a single
 * string in GetLogoInfo. Every method follows the same sequence: put the SQL into the shared
 * strSQL field, bind named Oracle parameters, run it through a new OracleHelper on
 * ConnectionString.OracleConn, and call CloseDb before returning. The queries cover two areas. One
 * is main-type lookups in Ec_ProductmainType. The other is speciality lookups in jw_speciality,
 * filtered through ve_speciality_type, cooperator joins or relation-info rows. Row limits use
 * Oracle ROWNUM, so each counts argument caps how many rows come back.
 */
using System;

using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
namespace TALRENIX.LMS.DataAccess.Oracle.TrainingProgram
{
    public class Jw_specialityDataAccess
    {
        /// <summary>
        /// Holds the SQL of the current call. Each method here assigns it before reading it, so
        /// between calls it only keeps whatever the last method left.
        /// </summary>
        protected string strSQL = "";
        /// <summary>
        /// Returns the id and name of each main type whose parent is maintypeid and whose way
        /// column is 2. A parent with no such children gives a table with no rows.
        /// </summary>
        public DataTable GetItemtypesFromMainTypeID(int maintypeid)
        {
            strSQL = " select productmaintypeid,productmaintypename from Ec_ProductmainType where  way=2 and parentproductmaintypeid=:MainTypeID";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("MainTypeID", OracleType.Int32).Value = maintypeid;
           
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult=helper.ExecuteDataTable(CommandType.Text, strSQL,parameters);
            // Closing the helper before returning is fine for the caller, because a DataTable
            // keeps its rows in memory once filled.
            helper.CloseDb();
            return DtResult;
        }

        /// <summary>
        /// Looks up one main type by its key, including its Remark column. Unlike
        /// GetItemtypesFromMainTypeID there is no way filter, so any type id can match.
        /// </summary>
        public DataTable GetItemTypeInfo(int PRODUCTMAINTYPEID)
        {
            strSQL = " select productmaintypeid,productmaintypename,Remark from Ec_ProductmainType where PRODUCTMAINTYPEID=:PRODUCTMAINTYPEID";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("PRODUCTMAINTYPEID", OracleType.Int32).Value = PRODUCTMAINTYPEID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult = helper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            helper.CloseDb();
            return DtResult;
        }



        /// <summary>
        /// 根据栏目分类和专业或辅导班类型获取详细信息
        /// </summary>
        /// <param name="typeid">类型编号</param>
        /// <returns></returns>
        public DataTable GetDetailItems(int typeid, string strCondition)
        {
            // Two left joins on ve_relation_info put the SHOWTYPE '01' row into CONTENT2 and the
            // '02' row into CONTENT. A speciality with neither row still appears, with nulls, and
            // several matching rows repeat the speciality. strCondition is inserted verbatim
            // between the IN filter and ORDER BY. It must therefore be empty or continue the WHERE
            // clause, for example starting with and. Results are newest first by OperateDate.
            strSQL = @"select c.SPECIALITYID,c.NAME,e.CONTENT2,f.CONTENT from jw_speciality c
    left join ve_relation_info e on c.SPECIALITYID = e.CODE and e.CODETYPE = '2' and e.SHOWTYPE = '01'
    left join ve_relation_info f on c.SPECIALITYID = f.CODE and f.CODETYPE = '2' and f.SHOWTYPE = '02'
where c.SpecialityId in(select specialityid from ve_speciality_type where typeid=:TypeID) " + strCondition + " order by c.OperateDate desc";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("TypeID", OracleType.Int32).Value = typeid;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult = helper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            helper.CloseDb();
            return DtResult;
        }

        public DataTable GetCompetitivePrograms(int typeid, int counts)
        {
            // The inner query sorts matching specialities newest first, and the outer ROWNUM keeps
            // the first :Counts of them. For example, counts 5 gives the five most recent by
            // OperateDate, and counts 0 or less gives no rows. The sort sits in the subquery
            // because ROWNUM is assigned to rows as the outer query reads them.
            strSQL = @"SELECT　*　FROM    (select * from jw_speciality where  SPECIALITYID in (select SPECIALITYID  from ve_speciality_type where typeid=:typeid)  ORDER BY OperateDate DESC )   WHERE ROWNUM <= :Counts  ORDER BY ROWNUM ASC";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("typeid", OracleType.Int32).Value = typeid;
            parameters.Add("Counts", OracleType.Int32).Value = counts;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult = helper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            helper.CloseDb();
            return DtResult;
        }


        /// <summary>
        /// 获取精品项目
        /// </summary>
        /// <param name="maintypeid"></param>
        /// <param name="counts">精品项目数</param>
        /// <returns></returns>
        public DataTable GetExcellentItems(int maintypeid, int counts) 
        {
            // Goes two levels deep: main types whose parent is maintypeid, then specialities
            // tagged with any of those types, keeping only those with ISExcellent '1'. ROWNUM
            // limits rows before DISTINCT removes duplicates from the cooperator joins, so fewer
            // than counts rows may come back. Without an ORDER BY, which rows fill the cap is not
            // fixed.
            strSQL = @"select distinct a.SPECIALITYID,a.Name,a.SHORTNAME,c.COOPERATORNAME,c.COOPERATORCODE,c.CooperatorIntro from jw_speciality a
                        left  join ve_speciality_cooperator b on a.SPECIALITYID = b.SPECIALITYID
                        left  join ve_cooperator c on c.COOPERATORCODE = b.COOPERATORCODE
                        where a.SPECIALITYID in(select SPECIALITYID from ve_speciality_type
                                where TYPEID in (select PRODUCTMAINTYPEID from Ec_ProductmainType 
                                    where ParentProductMainTypeID =:ParentProductMainTypeID)) 
                                and a.ISExcellent = '1' 
                                and RowNum <=:V_Count";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("ParentProductMainTypeID", OracleType.Number).Value = maintypeid;
            parameters.Add("V_Count", OracleType.Int32).Value = counts;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult = helper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            helper.CloseDb();
            return DtResult;
        }


        /// <summary>
        /// 根据二级类型查询精品项目
        /// </summary>
        /// <param name="maintypeid"></param>
        /// <param name="counts">精品项目数</param>
        /// <returns></returns>
        public DataTable GetExcellentItemsByTwoType(int maintypeid, int counts)
        {
            // Same columns and limit as GetExcellentItems(int, int). Here maintypeid is compared
            // directly with TYPEID rather than through the parent relation, although the parameter
            // keeps the ParentProductMainTypeID name.
            strSQL = @"select distinct a.SPECIALITYID,a.Name,a.SHORTNAME,c.COOPERATORNAME,c.COOPERATORCODE,c.CooperatorIntro from jw_speciality a
                        left  join ve_speciality_cooperator b on a.SPECIALITYID = b.SPECIALITYID
                        left  join ve_cooperator c on c.COOPERATORCODE = b.COOPERATORCODE
                        where a.SPECIALITYID in(select SPECIALITYID from ve_speciality_type
                                where TYPEID =:ParentProductMainTypeID) 
                                and a.ISExcellent = '1' 
                                and RowNum <=:V_Count";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("ParentProductMainTypeID", OracleType.Number).Value = maintypeid;
            parameters.Add("V_Count", OracleType.Int32).Value = counts;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult = helper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            helper.CloseDb();
            return DtResult;
        }


        /// <summary>
        /// 按合作公司获取精品项目
        /// </summary>
        /// <param name="cooperatorCode"></param>
        /// <param name="counts">查询条数</param>
        /// <returns></returns>
        public DataTable GetExcellentItems(string cooperatorCode, int counts)
        {
            // Testing b.COOPERATORCODE in WHERE drops specialities that have no cooperator row, so
            // the left joins act like inner joins here. There is no DISTINCT, and ROWNUM again
            // cuts rows in no stated order.
            strSQL = @"select a.SPECIALITYID,a.SHORTNAME,a.NAME,c.COOPERATORNAME,c.COOPERATORCODE,c.CooperatorIntro from jw_speciality a
                    left  join ve_speciality_cooperator b on a.SPECIALITYID = b.SPECIALITYID
                    left  join ve_cooperator c on c.COOPERATORCODE = b.COOPERATORCODE
                where b.COOPERATORCODE =:V_CooperatorCode and isExcellent = 1 and RowNum <=:V_Count";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("V_CooperatorCode", OracleType.VarChar).Value = cooperatorCode;
            parameters.Add("V_Count", OracleType.Int32).Value = counts;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult = helper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            helper.CloseDb();
            return DtResult;
        }


        /// <summary>
        /// Returns CONTENT2 from an active (Status 1) SHOWTYPE '01' relation row for the given code
        /// and code type. When nothing matches it returns an empty string, not null.
        /// </summary>
        public string GetLogoInfo(string code,int codeType)
        {
            strSQL = @"select CONTENT2 as CONTENT from ve_relation_info     
                where CODE=:V_SpecialityId and CODETYPE=:V_CODETYPE and SHOWTYPE='01' and Status = 1";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("V_SpecialityId", OracleType.VarChar).Value = code;
            parameters.Add("V_CODETYPE", OracleType.Char).Value = codeType;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable DtResult = helper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            helper.CloseDb();
            // Only the first row is read. With no ORDER BY, which row that is stays open when
            // several rows match.
            if (DtResult.Rows.Count > 0)
            {
                return DtResult.Rows[0]["CONTENT"].ToString();
            }
            else
            {
                return "";
            }
        }

    }
}
