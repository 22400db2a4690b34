/*
 * Wraps stored procedures that read, save and delete rows of dictionary tables. The target table
 * is chosen by a name passed as a parameter, not by a separate method for each table. Queries use
 * the read connection and return the first DataTable of the result, while edits and deletes use
 * the write connection. Parameters are built fresh on every call, with no parameter caching.
 */
using System;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Dictionary;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

namespace TALRENIX.LMS.DataAccess.SQLServer.Public
{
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
            // This is the only method here with an explicitly typed parameter, VarChar(50). The
            // others let SqlParameter infer the type from the value.
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter("@TableName", SqlDbType.VarChar, 50);
            param[0].Value = tableName;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcName, param).Tables[0];
        }

        /// <summary>
        /// 取字典表（ColumnCodeValue、ColumnNameValue列）的全部数据
        /// </summary>
        public DataTable GetDictionaryList(string tableName)
        {
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, "[dbo].[Pr_GetDictionaryList]",
                new SqlParameter("@tableName", tableName)).Tables[0];
        }

        /// <summary>
        /// 取字典表中指定编码的数据
        /// </summary>
        public DataTable GetDictionaryBycode(string tableName, string columnCode)
        {
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, "[dbo].[Pr_GetDictionaryByCode]",
                new SqlParameter("@tableName", tableName), new SqlParameter("@ColumnCode", columnCode)).Tables[0];
        }

        /// <summary>
        /// 保存字典表的一条数据（新增或修改）
        /// </summary>
        public void DictionaryEdit(DictionaryParm parm)
        {
            // Remark may be null, so it is coalesced to DBNull.Value. A SqlParameter whose Value
            // is a plain null counts as not supplied, rather than being sent as SQL NULL.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "[dbo].[Pr_DictionaryEdit]",
                new SqlParameter("@code", parm.ColumnCodeValue), new SqlParameter("@value", parm.ColumnNameValue),
                new SqlParameter("@Remark", (object)parm.Remark ?? DBNull.Value), new SqlParameter("@tableName", parm.TableEnglishName));
        }

        /// <summary>
        /// 删除字典表中指定编码的数据
        /// </summary>
        public void DictionaryDelete(string tableName, string columnCode)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "[dbo].[Pr_DictionaryDelete]",
                new SqlParameter("@code", columnCode), new SqlParameter("@tableName", tableName));
        }
    }
}
