/*
 * Edits, deletes and reads rows of dictionary tables through four stored procedures, all on the
 * LoggingWrite connection. The caller picks the target table with a table name string that is
 * passed as @tableName. Each method gets its parameter array from SqlHelperParameterCache, builds
 * and caches it when none is found, assigns values by position and executes. The two read methods
 * return only the first result table.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Dictionary;

namespace TALRENIX.LMS.DataAccess.SQLServer.Dictionary
{
    /// <summary>
    /// SQLServer实现的字典表数据访问
    /// </summary>
    public class WebLogDictionaryDataAccess
    {
        /// <summary>
        ///     保存一个字典表数据
        /// </summary>
        /// <param name="parm">参数</param>
        public void DictionaryEdit(DictionaryParm parm)
        {
            // Makes one procedure call per edit; whether an existing code is changed or a new one
            // is added is decided inside Pr_DictionaryEdit and not in this method.
            string spName = "[dbo].[Pr_DictionaryEdit]";
            SqlParameter[] sqlParms =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (sqlParms == null)
            {
                // Declared sizes cap what reaches the procedure: a 60-character value is cut to 50
                // and a 40-character table name to 30, because SqlParameter truncates strings to
                // its Size.
                sqlParms = new SqlParameter[]
                               {
                                   new SqlParameter("@code", SqlDbType.NVarChar, 50),
                                   new SqlParameter("@value", SqlDbType.NVarChar, 50),
                                   new SqlParameter("@Remark", SqlDbType.NVarChar, 100),
                                   new SqlParameter("@tableName", SqlDbType.VarChar, 30),
                               };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, sqlParms);
            }
            sqlParms[0].Value = parm.ColumnCodeValue;
            sqlParms[1].Value = parm.ColumnNameValue;
            sqlParms[2].Value = parm.Remark;
            sqlParms[3].Value = parm.TableEnglishName;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, sqlParms);
        }

        /// <summary>
        /// 根据编码删除数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnCode">编码</param>
        public void DictionaryDelete(string tableName, string columnCode)
        {
            // The arguments arrive as (tableName, columnCode), but the array puts @code at index 0
            // and @tableName at index 1, so the assignments below take them in reverse order.
            string spName = "[dbo].[Pr_DictionaryDelete]";
            SqlParameter[] sqlParms =
            SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (sqlParms == null)
            {
                sqlParms = new SqlParameter[]
                               {
                                   new SqlParameter("@code", SqlDbType.NVarChar, 50),
                                   new SqlParameter("@tableName", SqlDbType.VarChar, 30),
                               };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, sqlParms);
            }
            sqlParms[0].Value = columnCode;
            sqlParms[1].Value = tableName;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, sqlParms);
        }

        /// <summary>
        /// 获取一条数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columnCode">编码</param>
        /// <returns>DataTable</returns>
        public DataTable GetDictionaryBycode(string tableName, string columnCode)
        {
            // Here the array order is @tableName then @ColumnCode, the reverse of
            // DictionaryDelete, so each method's index assignments must stay in step with its own
            // array.
            string spName = "[dbo].[Pr_GetDictionaryByCode]";
            SqlParameter[] sqlParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (sqlParms == null)
            {
                sqlParms = new SqlParameter[]
                               {        
                                   new SqlParameter("@tableName",SqlDbType.VarChar,30),
                                   new SqlParameter("@ColumnCode",SqlDbType.NVarChar,50)
                               };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, sqlParms);
            }

            sqlParms[0].Value = tableName;
            sqlParms[1].Value = columnCode;
            // Only the first result table of the DataSet is returned; if the procedure emits no
            // result set, indexing Tables[0] throws.
            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName,
                                                     sqlParms).Tables[0];
            return dt;
        }

        /// <summary>
        /// 获取数据字典列表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>DataTable</returns>
        public DataTable GetDictionaryList(string tableName)
        {
            // Takes only the table name, so the list for that whole table comes back as the first
            // result table.
            string spName = "[dbo].[Pr_GetDictionaryList]";
            SqlParameter[] sqlParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (sqlParms == null)
            {
                sqlParms = new SqlParameter[]
                               {        
                                   new SqlParameter("@tableName",SqlDbType.VarChar,30),
                               };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, sqlParms);
            }

            sqlParms[0].Value = tableName;
            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName,
                                                     sqlParms).Tables[0];
            return dt;
        }
    }
}
