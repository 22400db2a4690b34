using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

namespace TALRENIX.LMS.DataAccess.SQLServer.Public
{
    /// <summary>
    /// Generic lookup reader: one procedure serves every dictionary table, chosen by name.
    /// </summary>
    public class DictionaryAccess
    {
        /// <summary>
        /// 根据名得到所有的字典数据
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <returns>字典数据datatable</returns>
        public DataTable GetDictionary(string tableName)
        {
            string storedProcName = "[dbo].[pr_GetDictionary]";
            SqlParameter[] param = new SqlParameter[1];
            // The table name is passed as a parameter, not spliced into SQL text, and is limited
            // to 50 characters.
            param[0] = new SqlParameter("@TableName", SqlDbType.VarChar, 50);
            param[0].Value = tableName;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, param).Tables[0];
        }
    }
}
