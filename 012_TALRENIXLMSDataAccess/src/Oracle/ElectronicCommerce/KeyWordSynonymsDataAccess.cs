/*
 * Reads one university's course keywords and their synonyms from Oracle. Each method builds a
 * parameter collection, runs fixed SQL through a new OracleHelper on ConnectionString.OracleConn,
 * closes the helper and returns the resulting DataTable. The plain keyword list is returned as it
 * is. The two synonym lookups share one UNION query shape and return null instead of an empty
 * table. Only the static SQL strings persist between calls, so the methods can be called in any
 * order.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce
{
    public class KeyWordSynonymsDataAccess
    {
        #region Get All Key Words
        /// <summary>
        /// Rows are ordered by KEYWORDTYPE only, so the order among keywords of the same type is
        /// left to the database.
        /// </summary>
        private static string GetAllKeyWordsByUniversityCodeSqlTemplate =
        @"
SELECT KEYWORDID,KEYWORDNAME,KEYWORDTYPE
FROM JALLANOR_COURSEKEYWORD
WHERE UNIVERSITYCODE=:v_UNIVERSITYCODE
ORDER BY KEYWORDTYPE
";
        /// <summary>
        /// Returns the table even when it has no rows, so callers test Rows.Count here rather than
        /// null.
        /// </summary>
        public DataTable GetAllKeyWords(string universityCode)
        {
            OracleParameterCollection paramCollection =
                new OracleParameterCollection();
            paramCollection.Add(new OracleParameter(
                "v_UNIVERSITYCODE",
                universityCode));
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text,
                GetAllKeyWordsByUniversityCodeSqlTemplate,
                paramCollection);
            oracleHelper.CloseDb();
            return dataTable;
        }
        #endregion


        #region Get All Union Key Word And Synonyms with input keyword
        /// <summary>
        /// The first branch matches keywords directly, and the second picks up the synonyms joined
        /// to matching keywords by KEYWORDID. UNION merges both into one column and drops
        /// duplicates, so a synonym spelled like a keyword appears once.
        /// </summary>
        private static string GetAllUnionKeyWordAndSynonymsByKeywordSqlTemplate =
        @"
SELECT KEYWORDNAME 
FROM JALLANOR_COURSEKEYWORD
WHERE UNIVERSITYCODE=:v_UNIVERSITYCODE
    AND KEYWORDNAME like :v_KEYWORDNAME
UNION
SELECT SYNONYMSNAME
FROM JALLANOR_COURSEKEYWORD A 
    INNER JOIN JALLANOR_KEYWORDSYNONYMS B ON B.KEYWORDID=A.KEYWORDID
WHERE A.UNIVERSITYCODE=:v_UNIVERSITYCODE
    AND A.KEYWORDNAME like :v_KEYWORDNAME
";

        /// <summary>
        /// userInputKeyWord reaches LIKE unchanged, so wildcards must come from the caller. "math%"
        /// matches "mathematics" and its synonyms, while "math" matches only keywords equal to
        /// "math". Returns null when nothing matches.
        /// </summary>
        public DataTable GetAllUnionKeyWordAndSynonyms(
            string universityCode, string userInputKeyWord)
        {
            OracleParameterCollection paramCollection =
                new OracleParameterCollection();
            paramCollection.Add(new OracleParameter(
                "v_UNIVERSITYCODE",
                universityCode));
            paramCollection.Add(new OracleParameter(
                "v_KEYWORDNAME",
                userInputKeyWord));
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text,
                GetAllUnionKeyWordAndSynonymsByKeywordSqlTemplate,
                paramCollection);
            oracleHelper.CloseDb();
            return dataTable.Rows.Count == 0 ? null : dataTable;
        }
        #endregion

        #region 电子商务使用的关键词获取方法，返回除关键词ID外的所有关键词信息
        private static string ECGetAllUnionKeyWordAndSynonymsByKeywordSqlTemplate =
        @"
SELECT KEYWORDNAME 
FROM JALLANOR_COURSEKEYWORD
WHERE UNIVERSITYCODE = :v_UNIVERSITYCODE
    AND KEYWORDNAME like :v_KEYWORDNAME
UNION
SELECT SYNONYMSNAME
FROM JALLANOR_COURSEKEYWORD A 
    INNER JOIN JALLANOR_KEYWORDSYNONYMS B ON B.KEYWORDID=A.KEYWORDID
WHERE A.UNIVERSITYCODE = :v_UNIVERSITYCODE
    AND A.KEYWORDNAME like :v_KEYWORDNAME
";
        /// <summary>
        /// The SQL text differs from the query above only in spacing. The parameters are added in
        /// the opposite order.
        /// </summary>
        public DataTable ECGetAllUnionKeyWordAndSynonyms(
            string universityCode, string userInputKeyWord)
        {
            OracleParameterCollection paramCollection =
                new OracleParameterCollection();
            paramCollection.Add(new OracleParameter(
                "v_KEYWORDNAME",
                userInputKeyWord));
            paramCollection.Add(new OracleParameter(
                "v_UNIVERSITYCODE",
                universityCode));
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dataTable = oracleHelper.ExecuteDataTable(CommandType.Text,
                ECGetAllUnionKeyWordAndSynonymsByKeywordSqlTemplate,
                paramCollection);
            oracleHelper.CloseDb();
            return dataTable.Rows.Count == 0 ? null : dataTable;
        }
        #endregion
    }
}
