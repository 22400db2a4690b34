/*
 * Inserts, updates, deletes and reads article column rows in SQL Server through stored procedures,
 * with writes on the LMSWrite connection and reads on LMSRead. Every method that takes input first
 * asks SqlHelperParameterCache for the parameter array stored under its connection string and
 * procedure name. On the first call it builds the array and caches it, then fills values by array
 * position and runs the procedure through SqlHelper. Every reader row goes through one private
 * mapper that reads columns by name. The order of each array literal therefore fixes the indices
 * used in the assignments below it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
    /// <summary>
    /// Keeps no instance state; each call gets its own connection through SqlHelper.
    /// </summary>
    public class Tb_e_ArticleColumnsDataAccess
    {
        /// <summary>
        /// 插入
        /// </summary>
        public void Add(Tb_e_ArticleColumns tb_e_ArticleColumns)
        {
            const string storedProcedureName = "dbo.Pr_tb_e_ArticleColumns_Insert";
            // The cache key combines connection string and procedure name, so the same procedure
            // cached under LMSRead would be a separate entry.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcedureName);
            if (parameters == null)
            {
                // Index positions 0–8 used below follow this order; ColumnCode is limited to 6
                // characters and CreateMan to 20.
                parameters = new[]
                                 {
                                     new SqlParameter("@ColumnCode", SqlDbType.VarChar, 6), 
                                     new SqlParameter("@ColumnName", SqlDbType.VarChar, 200), 
                                     new SqlParameter("@IsComment", SqlDbType.Int), 
                                     new SqlParameter("@IsPlay", SqlDbType.Int), 
                                     new SqlParameter("@DisplayOrder", SqlDbType.Int), 
                                     new SqlParameter("@IsCheck", SqlDbType.Int), 
                                     new SqlParameter("@Remark", SqlDbType.VarChar, 200), 
                                     new SqlParameter("@CreateMan", SqlDbType.VarChar, 20), 
                                     new SqlParameter("@CreateTime", SqlDbType.DateTime)
                                 };
                // Later calls find this array in the cache and skip the construction block.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcedureName, parameters);
            }

            // SqlClient treats a parameter whose Value is null as not supplied, so null strings
            // are sent as DBNull.Value to pass an explicit NULL instead.
            if (tb_e_ArticleColumns.ColumnCode != null)
            {
                parameters[0].Value = tb_e_ArticleColumns.ColumnCode;
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if (tb_e_ArticleColumns.ColumnName != null)
            {
                parameters[1].Value = tb_e_ArticleColumns.ColumnName;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            // The integer fields are assigned directly with no null handling, unlike the string
            // fields.
            parameters[2].Value = tb_e_ArticleColumns.IsComment;
            parameters[3].Value = tb_e_ArticleColumns.IsPlay;
            parameters[4].Value = tb_e_ArticleColumns.DisplayOrder;
            parameters[5].Value = tb_e_ArticleColumns.IsCheck;
            if (tb_e_ArticleColumns.Remark != null)
            {
                parameters[6].Value = tb_e_ArticleColumns.Remark;
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if (tb_e_ArticleColumns.CreateMan != null)
            {
                parameters[7].Value = tb_e_ArticleColumns.CreateMan;
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            // CreateTime is assigned without a null check.
            parameters[8].Value = tb_e_ArticleColumns.CreateTime;

            // The affected-row count is discarded, so the caller gets no indication of how many
            // rows changed.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcedureName, parameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Remove(string columnCode)
        {
            // Deletes by ColumnCode alone.
            const string storedProcedureName = "dbo.Pr_tb_e_ArticleColumns_Delete";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcedureName);
            if (parameters == null)
            {
                parameters = new[]
                                 {
                                     new SqlParameter("@ColumnCode", SqlDbType.VarChar, 6)
                                 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcedureName, parameters);
            }

            // Assigned directly, without the DBNull substitution used in Add, so a null code
            // reaches the procedure as a parameter that was not supplied.
            parameters[0].Value = columnCode;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcedureName, parameters);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save(Tb_e_ArticleColumns tb_e_ArticleColumns)
        {
            // Uses the same nine parameters in the same order as Add; only the procedure name
            // differs, and ColumnCode is sent as an ordinary value with no separate key parameter.
            const string storedProcedureName = "dbo.Pr_tb_e_ArticleColumns_Update";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, storedProcedureName);
            if (parameters == null)
            {
                parameters = new[]
                                 {
                                     new SqlParameter("@ColumnCode", SqlDbType.VarChar, 6), 
                                     new SqlParameter("@ColumnName", SqlDbType.VarChar, 200), 
                                     new SqlParameter("@IsComment", SqlDbType.Int), 
                                     new SqlParameter("@IsPlay", SqlDbType.Int), 
                                     new SqlParameter("@DisplayOrder", SqlDbType.Int), 
                                     new SqlParameter("@IsCheck", SqlDbType.Int), 
                                     new SqlParameter("@Remark", SqlDbType.VarChar, 200), 
                                     new SqlParameter("@CreateMan", SqlDbType.VarChar, 20), 
                                     new SqlParameter("@CreateTime", SqlDbType.DateTime)
                                 };
                // Cached separately from the insert parameters because the procedure name differs.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, storedProcedureName, parameters);
            }

            // ColumnCode is the only value that can tell the update which row to change, and a
            // null one goes as DBNull.Value.
            if (tb_e_ArticleColumns.ColumnCode != null)
            {
                parameters[0].Value = tb_e_ArticleColumns.ColumnCode;
            }
            else
            {
                parameters[0].Value = DBNull.Value;
            }
            if (tb_e_ArticleColumns.ColumnName != null)
            {
                parameters[1].Value = tb_e_ArticleColumns.ColumnName;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }
            parameters[2].Value = tb_e_ArticleColumns.IsComment;
            parameters[3].Value = tb_e_ArticleColumns.IsPlay;
            parameters[4].Value = tb_e_ArticleColumns.DisplayOrder;
            parameters[5].Value = tb_e_ArticleColumns.IsCheck;
            if (tb_e_ArticleColumns.Remark != null)
            {
                parameters[6].Value = tb_e_ArticleColumns.Remark;
            }
            else
            {
                parameters[6].Value = DBNull.Value;
            }
            if (tb_e_ArticleColumns.CreateMan != null)
            {
                parameters[7].Value = tb_e_ArticleColumns.CreateMan;
            }
            else
            {
                parameters[7].Value = DBNull.Value;
            }
            // CreateTime is sent on update too, so the caller must supply the value it wants
            // stored.
            parameters[8].Value = tb_e_ArticleColumns.CreateTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcedureName, parameters);
        }

        /// <summary>
        /// 按照ID查询对象
        /// </summary>
        public Tb_e_ArticleColumns GetById(string columnCode)
        {
            // Stays null when the procedure returns no row.
            Tb_e_ArticleColumns tb_e_ArticleColumns = null;
            const string storedProcedureName = "dbo.Pr_tb_e_ArticleColumns_GetByPK";
            // Reads use LMSRead, so this cache entry is kept apart from the write-side entries.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcedureName);
            if (parameters == null)
            {
                parameters = new[]
                                 {
                                     new SqlParameter("@ColumnCode", SqlDbType.VarChar, 6)
                                 };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcedureName, parameters);
            }

            parameters[0].Value = columnCode;

            // SqlHelper opens this reader with CommandBehavior.CloseConnection, so disposing it
            // also closes the connection.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcedureName, parameters))
            {
                // Only the first row is mapped; any further rows are ignored.
                if (reader.Read())
                {
                    tb_e_ArticleColumns = PopulateTb_e_ArticleColumnsFromDataReader(reader);
                }
            }

            return tb_e_ArticleColumns;
        }

        /// <summary>
        /// 得到所有对象
        /// </summary>
        public List<Tb_e_ArticleColumns> GetAll()
        {
            const string storedProcedureName = "dbo.Pr_tb_e_ArticleColumns_GetAll";
            List<Tb_e_ArticleColumns> tb_e_ArticleColumnsList = new List<Tb_e_ArticleColumns>();

            // null is passed for parameters because this procedure takes none, which is also why
            // no cache lookup is done.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcedureName, null))
            {
                // With no rows the loop never runs and an empty list is returned, never null.
                while (reader.Read())
                {
                    tb_e_ArticleColumnsList.Add(PopulateTb_e_ArticleColumnsFromDataReader(reader));
                }
            }

            return tb_e_ArticleColumnsList;
        }

        /// <summary>
        /// 分页
        /// </summary>
        public List<Tb_e_ArticleColumns> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Tb_e_ArticleColumns> tb_e_ArticleColumnsList = new List<Tb_e_ArticleColumns>();

            const string storedProcedureName = "dbo.Pr_tb_e_ArticleColumns_GetPagedList";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, storedProcedureName);
            if (parameters == null)
            {
                // SortExpression and Criteria have no declared size; @ReturnValue uses
                // ParameterDirection.ReturnValue to capture the procedure's RETURN value.
                parameters = new[] 
                                 {
                                     new SqlParameter("@StartRowIndex", SqlDbType.Int), 
                                     new SqlParameter("@MaximumRows", SqlDbType.Int), 
                                     new SqlParameter("@SortExpression", SqlDbType.VarChar), 
                                     new SqlParameter("@Criteria", SqlDbType.VarChar),
                                     new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, storedProcedureName, parameters);
            }

            // Paging values go through unchanged, with no range checks here.
            parameters[0].Value = startRowIndex;
            parameters[1].Value = maximumRows;
            parameters[2].Value = sortExpression;
            // sortExpression and criteria are passed as plain strings, and a null one is sent as
            // not supplied.
            parameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, storedProcedureName, parameters))
            {
                while (reader.Read())
                {
                    tb_e_ArticleColumnsList.Add(PopulateTb_e_ArticleColumnsFromDataReader(reader));
                }
            }

            // SqlClient fills return values only after the reader is closed, so this must stay
            // after the using block. If the procedure returns 57 while the page holds 10 rows,
            // totalRecords is 57. The cast throws if no value came back.
            totalRecords = (int)parameters[4].Value;

            return tb_e_ArticleColumnsList;
        }

        /// <summary>
        /// 输出实体类
        /// </summary>
        private Tb_e_ArticleColumns PopulateTb_e_ArticleColumnsFromDataReader(SqlDataReader reader)
        {
            // Columns are located by name, so their order in a result set does not matter. Every
            // procedure feeding this mapper must return all nine names, or GetOrdinal throws.
            Tb_e_ArticleColumns tb_e_ArticleColumns = new Tb_e_ArticleColumns();
            int indexOfColumnCode = reader.GetOrdinal("ColumnCode");
            // A NULL column leaves the property at its default.
            if (!reader.IsDBNull(indexOfColumnCode))
            {
                tb_e_ArticleColumns.ColumnCode = reader.GetString(indexOfColumnCode);
            }
            int indexOfColumnName = reader.GetOrdinal("ColumnName");
            if (!reader.IsDBNull(indexOfColumnName))
            {
                tb_e_ArticleColumns.ColumnName = reader.GetString(indexOfColumnName);
            }
            // GetInt32 requires an SQL int column; other numeric types such as bit or smallint
            // throw InvalidCastException.
            int indexOfIsComment = reader.GetOrdinal("IsComment");
            if (!reader.IsDBNull(indexOfIsComment))
            {
                tb_e_ArticleColumns.IsComment = reader.GetInt32(indexOfIsComment);
            }
            int indexOfIsPlay = reader.GetOrdinal("IsPlay");
            if (!reader.IsDBNull(indexOfIsPlay))
            {
                tb_e_ArticleColumns.IsPlay = reader.GetInt32(indexOfIsPlay);
            }
            int indexOfDisplayOrder = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(indexOfDisplayOrder))
            {
                tb_e_ArticleColumns.DisplayOrder = reader.GetInt32(indexOfDisplayOrder);
            }
            int indexOfIsCheck = reader.GetOrdinal("IsCheck");
            if (!reader.IsDBNull(indexOfIsCheck))
            {
                tb_e_ArticleColumns.IsCheck = reader.GetInt32(indexOfIsCheck);
            }
            int indexOfRemark = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(indexOfRemark))
            {
                tb_e_ArticleColumns.Remark = reader.GetString(indexOfRemark);
            }
            int indexOfCreateMan = reader.GetOrdinal("CreateMan");
            if (!reader.IsDBNull(indexOfCreateMan))
            {
                tb_e_ArticleColumns.CreateMan = reader.GetString(indexOfCreateMan);
            }
            // GetDateTime requires a date/time column.
            int indexOfCreateTime = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(indexOfCreateTime))
            {
                tb_e_ArticleColumns.CreateTime = reader.GetDateTime(indexOfCreateTime);
            }

            return tb_e_ArticleColumns;
        }
    }
}
