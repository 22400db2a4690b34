/*
 * Reads Oracle data for a pre-warning about a student's low textbook balance: one query returns a
 * student's name, material-ownership name, amount owed, account balance and shortfall, and another
 * lists the university rows that match fixed filters. Each method writes its SQL text into the
 * shared strSQL field, opens an OracleHelper on ConnectionString.OracleConn, fills a DataTable and
 * closes the connection before returning it.
 */
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;


namespace TALRENIX.LMS.DataAccess.Oracle.RequirePlan
{
    /// <summary>
    /// Summary description for RequirePlan.
    /// </summary>
    public class RequirePlan
    {
        /// <summary>
        /// Shared by both query methods, each of which overwrites it right before executing, so it
        /// only holds the SQL of the last query built.
        /// </summary>
        protected string strSQL = "";
        #region 学生余额不足前提醒
        /// <summary>
        /// 得到学生剩余教材余额数据
        /// </summary>
        /// <param name="studentcode"></param>
        /// <returns></returns>
        public DataTable SelectStudentRequireMoneyData(string studentcode)
        {

            // require_money sums Qty × SalePrice over plan products with retailflag '0' and is 0
            // when there are none; student_money sums Pay + Withdraw − Subtract − Refundment and
            // is 0 with no account rows. For example, owed 300 and held 200 gives balance 100
            // (needs a reminder), while held 350 gives −50. MaterialOwnershipName takes whichever
            // single row rownum = 1 returns, or null. An unknown student code yields zero rows.
            strSQL = " \r\n"
            + "select realname, MaterialOwnershipName, require_money, student_money, (require_money - student_money) balance    --balance <= 0 时，则学生余额充足，不需要提醒 \r\n"
            + "from (\r\n"
            + "    select (\r\n"
            + "        select nvl(\r\n"
            + "            (select sum(nvl(a.Qty, 0) * nvl(b.SalePrice, 0))    --征订数 × 销售价格 = 应扣学生金额\r\n"
            + "            from scm_RequirePlanProduct a left join scm_Product b on a.ProductID = b.ProductID\r\n"
            + "            where a.studentcode = s.studentcode and retailflag = '0' --未领书\r\n"
            + "            ), 0) from dual\r\n"
            + "    ) require_money\r\n"
            + "    , nvl((\r\n"
            + "        select sum(nvl(Pay, 0) + nvl(Withdraw, 0) - nvl(Subtract, 0) - nvl(Refundment, 0))  --学生交费+退给学生费-扣学生费-学生返回给示例机构费 = 学生教材账簿余额\r\n"
            + "        from fy_StuAccount_Book where studentcode = s.studentcode\r\n"
            + "    ), 0) student_money\r\n"
            + "    , si.realname\r\n"
            + "    , (\r\n"
            + "        select MaterialOwnershipName from scm_RequirePlanProduct a inner join scm_Material_Ownership b on a.MaterialOwnershipID = b.MaterialOwnershipID \r\n"
            + "        where studentcode = s.studentcode and rownum = 1\r\n"
            + "    ) MaterialOwnershipName\r\n"
            + "    from student s inner join studentbaseinfo si on s.openstuno = si.openstuno\r\n"
            + "    where s.studentcode = :StudentCode\r\n"
            + ")\r\n"
            + " ";
            OracleParameterCollection prams = new OracleParameterCollection();
            // Bound by name to :StudentCode, so the code is never spliced into the SQL text.
            prams.Add("StudentCode", OracleType.VarChar).Value = studentcode;

            OracleHelper OH = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OH.ExecuteDataTable(CommandType.Text, strSQL, prams);
            OH.CloseDb();

            return dt;
        }



        /// <summary>
        /// 得到教学站数据
        /// </summary>
        /// <returns></returns>
        public DataTable selectRequireUniversityData()
        {

            // Returns one row per matching university and study-type link; the filter values are
            // fixed literals.
            strSQL = "\r\n"
           + "select a.* from jc_University a \r\n"
           + "inner join jc_University_Studytype b on a.UniversityCode = b.UniversityCode \r\n"
           + "where b.StudyType = '01' \r\n"
           + "and UNIVERSITYTYPE = '01' \r\n"
           + "and isdirectdispatch='0' \r\n";

            // An empty collection, because this query has no bind variables.
            OracleParameterCollection prams = new OracleParameterCollection();

            OracleHelper OH = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OH.ExecuteDataTable(CommandType.Text, strSQL, prams);
            OH.CloseDb();

            return dt;
        }


        #endregion
    }
}
