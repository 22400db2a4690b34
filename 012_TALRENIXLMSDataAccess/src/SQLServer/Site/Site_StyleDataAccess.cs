/*
 * Maps Site_Style entities to and from SQL Server stored procedures. Add, Save and Remove send an
 * entity or a key over the write connection. GetById, GetAll and GetPagedList run procedures on
 * the read connection and turn each result row into an entity through
 * PopulateSite_StyleFromDataReader. Most methods first look up a parameter array in
 * SqlHelperParameterCache by connection string and procedure name, build and cache it only on a
 * miss, then fill values by array position before executing. Because values are assigned by index,
 * each array's order must match the assignments that follow it. The class holds no state of its
 * own, so the parameter cache is the only thing shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{
    /// <summary>
    /// Site_Style数据访问类
    /// </summary>
    public class Site_StyleDataAccess
    {
        #region 插入/删除/更新 Site_Style

        /// <summary>
        /// 插入Site_Style
        /// </summary> 
        public void Add(Site_Style site_Style)
        {
            // The procedure name is also half of the cache key, so renaming it starts a fresh
            // cached parameter set.
            const string spName = "dbo.Pr_Site_Style_Insert";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            // A null result means nothing is cached yet for this connection and procedure pair, so
            // the array is built here once and then stored.
            if (commandParameters == null)
            {
                // Index 0 is an Output parameter that the procedure fills with the new key, and
                // indexes 1 to 10 carry the entity columns in the order assigned below. The
                // VarChar sizes of 50, 100 and 200 cap how much of each string is sent.
                commandParameters = new SqlParameter[]
                {
                     new SqlParameter("@StyleID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, String.Empty, DataRowVersion.Default, null),
                     new SqlParameter("@SiteID", SqlDbType.Int),
                     new SqlParameter("@Name", SqlDbType.VarChar, 50),
                     new SqlParameter("@Path", SqlDbType.VarChar, 100),
                     new SqlParameter("@ImageUrl", SqlDbType.VarChar, 100),
                     new SqlParameter("@Description", SqlDbType.VarChar, 200),
                     new SqlParameter("@Status", SqlDbType.Int),
                     new SqlParameter("@Creator", SqlDbType.VarChar, 50),
                     new SqlParameter("@CreateTime", SqlDbType.DateTime),
                     new SqlParameter("@Modifier", SqlDbType.VarChar, 50),
                     new SqlParameter("@ModifyTime", SqlDbType.DateTime)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            // SiteID, Status and the two time values are assigned without the null test used for
            // the string columns.
            commandParameters[1].Value = site_Style.SiteID;
            if (site_Style.Name != null)
            {
                commandParameters[2].Value = site_Style.Name;
            }
            else
            {
                // DBNull.Value makes the procedure receive SQL NULL, which a plain null Value
                // would not send.
                commandParameters[2].Value = DBNull.Value;
            }
            if (site_Style.Path != null)
            {
                commandParameters[3].Value = site_Style.Path;
            }
            else
            {
                commandParameters[3].Value = DBNull.Value;
            }
            if (site_Style.ImageUrl != null)
            {
                commandParameters[4].Value = site_Style.ImageUrl;
            }
            else
            {
                commandParameters[4].Value = DBNull.Value;
            }
            if (site_Style.Description != null)
            {
                commandParameters[5].Value = site_Style.Description;
            }
            else
            {
                commandParameters[5].Value = DBNull.Value;
            }
            commandParameters[6].Value = site_Style.Status;
            if (site_Style.Creator != null)
            {
                commandParameters[7].Value = site_Style.Creator;
            }
            else
            {
                commandParameters[7].Value = DBNull.Value;
            }
            commandParameters[8].Value = site_Style.CreateTime;
            if (site_Style.Modifier != null)
            {
                commandParameters[9].Value = site_Style.Modifier;
            }
            else
            {
                commandParameters[9].Value = DBNull.Value;
            }
            commandParameters[10].Value = site_Style.ModifyTime;

            // Runs the insert on the write connection, and the output parameter holds the new key
            // only after this call returns.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

            // Copies the generated key back onto the caller's entity, so callers read StyleID from
            // the same object after Add. The unboxing cast expects the procedure to set @StyleID,
            // and a DBNull there raises InvalidCastException.
            site_Style.StyleID = (int)commandParameters[0].Value;
        }


        /// <summary>
        /// 删除Site_Style
        /// </summary>
        /// <param name="styleID">Site_Style</param>
        public void Remove(int styleID)
        {
            // The delete procedure takes StyleID as its only parameter.
            const string spName = "dbo.Pr_Site_Style_Delete";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {new SqlParameter("@StyleID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            // The row to remove is chosen only by this key, and the method returns nothing, so
            // callers are not told whether a row matched.
            commandParameters[0].Value = styleID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }


        /// <summary>
        /// 修改Site_Style
        /// </summary>
        /// <param name="site_Style">Site_Style</param>
        public void Save(Site_Style site_Style)
        {
            const string spName = "dbo.Pr_Site_Style_Update";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                // The layout matches the insert array, except that index 0 is a plain input here:
                // StyleID picks the row to update instead of receiving a new key. All ten other
                // columns are sent on every call, so any field left unset on the entity goes out
                // as its default value or as NULL.
                commandParameters = new SqlParameter[]
                {
                     new SqlParameter("@StyleID", SqlDbType.Int),
                     new SqlParameter("@SiteID", SqlDbType.Int),
                     new SqlParameter("@Name", SqlDbType.VarChar, 50),
                     new SqlParameter("@Path", SqlDbType.VarChar, 100),
                     new SqlParameter("@ImageUrl", SqlDbType.VarChar, 100),
                     new SqlParameter("@Description", SqlDbType.VarChar, 200),
                     new SqlParameter("@Status", SqlDbType.Int),
                     new SqlParameter("@Creator", SqlDbType.VarChar, 50),
                     new SqlParameter("@CreateTime", SqlDbType.DateTime),
                     new SqlParameter("@Modifier", SqlDbType.VarChar, 50),
                     new SqlParameter("@ModifyTime", SqlDbType.DateTime)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            // StyleID must hold the key of the row to change, such as one set by Add or loaded by
            // GetById.
            commandParameters[0].Value = site_Style.StyleID;
            commandParameters[1].Value = site_Style.SiteID;
            if (site_Style.Name != null)
            {
                commandParameters[2].Value = site_Style.Name;
            }
            else
            {
                commandParameters[2].Value = DBNull.Value;
            }
            if (site_Style.Path != null)
            {
                commandParameters[3].Value = site_Style.Path;
            }
            else
            {
                commandParameters[3].Value = DBNull.Value;
            }
            if (site_Style.ImageUrl != null)
            {
                commandParameters[4].Value = site_Style.ImageUrl;
            }
            else
            {
                commandParameters[4].Value = DBNull.Value;
            }
            if (site_Style.Description != null)
            {
                commandParameters[5].Value = site_Style.Description;
            }
            else
            {
                commandParameters[5].Value = DBNull.Value;
            }
            commandParameters[6].Value = site_Style.Status;
            if (site_Style.Creator != null)
            {
                commandParameters[7].Value = site_Style.Creator;
            }
            else
            {
                commandParameters[7].Value = DBNull.Value;
            }
            commandParameters[8].Value = site_Style.CreateTime;
            if (site_Style.Modifier != null)
            {
                commandParameters[9].Value = site_Style.Modifier;
            }
            else
            {
                commandParameters[9].Value = DBNull.Value;
            }
            commandParameters[10].Value = site_Style.ModifyTime;

            // Runs the update on the write connection, and no output value or row count is read
            // back.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }
        #endregion


        #region Site_Style获取操作
        /// <summary>
        /// 根据主键获取Site_Style
        /// </summary>
        /// <param name="styleID">Site_Style标识</param>
        /// <returns>Site_Style</returns>
        public Site_Style GetById(int styleID)
        {
            // Stays null when the procedure returns no row, which is how callers learn that the
            // key was not found.
            Site_Style site_Style = null;
            const string spName = "dbo.Pr_Site_Style_GetByPK";

            // Read methods use LMSRead, so their parameter sets are cached under a different key
            // from the write methods.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {new SqlParameter("@StyleID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = styleID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(
                ConnectionString.LMSRead, CommandType.StoredProcedure,
                spName,
                commandParameters))
            {
                // Only the first row is read, and any further rows are ignored.
                if (reader.Read())
                {
                    site_Style = PopulateSite_StyleFromDataReader(reader);
                }
            }
            return site_Style;
        }


        /// <summary>
        /// 获取Site_Style列表
        /// </summary>
        /// <returns>List<Site_Style></returns>
        public List<Site_Style> GetAll()
        {
            const string spName = "dbo.Pr_Site_Style_GetAll";

            List<Site_Style> list = new List<Site_Style>();
            // Passing null for the parameters runs the procedure without any.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(
                ConnectionString.LMSRead, CommandType.StoredProcedure,
                spName, null))
            {
                // Each row becomes one entity, so an empty result gives an empty list and never
                // null.
                while (reader.Read())
                {
                    list.Add(PopulateSite_StyleFromDataReader(reader));
                }
            }

            return list;
        }

        #endregion

        #region 分页查询 Site_Style
        /// <summary>
        /// 根据分页信息获取Site_Style集合
        /// </summary>
        /// <param name="startRowIndex">开始行号</param>
        /// <param name="maximumRows">最大行数</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">Search criteria</param>
        /// <param name="totalRecords">Total records matching criteria</param>
        /// <returns>满足查询条件的Site_Style列表</returns>
        public List<Site_Style> GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria, out int totalRecords)
        {
            List<Site_Style> site_Styles = new List<Site_Style>();
            const string spName = "dbo.Pr_Site_Style_GetPagedList";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // Index 4 is a ReturnValue parameter holding the procedure's RETURN value, which
                // this method reports as the total number of matching records.
                commandParameters = new SqlParameter[]
                {
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            // startRowIndex and maximumRows are passed unchanged, and the procedure decides how
            // they map to a page.
            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            // The sort expression and criteria are passed through as given, with no size cap or
            // null handling here, and the procedure decides how to apply them.
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;
            
            using (SqlDataReader reader = SqlHelper.ExecuteReader(
                ConnectionString.LMSRead, CommandType.StoredProcedure,
                spName, commandParameters))
            {
                while (reader.Read())
                {
                    site_Styles.Add(PopulateSite_StyleFromDataReader(reader));
                }
            }

            // This is read only after the using block has closed the reader, because SQL Server
            // delivers return values once the result set has been consumed. A page of 10 rows can
            // therefore come back with totalRecords of 137 when the procedure returns that count.
            totalRecords = (int)commandParameters[4].Value;

            return site_Styles;
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// Site_Style填充
        /// </summary>
        /// <param name="reader">SqlDataReader对象</param>
        /// <returns>Site_Style</returns>
        private Site_Style PopulateSite_StyleFromDataReader(SqlDataReader reader)
        {
            // Starts from a fresh entity, so columns that are NULL in the row keep the entity's
            // default values.
            Site_Style site_Style = new Site_Style();

            // GetOrdinal throws IndexOutOfRangeException if the result set lacks this column, so
            // every procedure read through this helper must return all eleven columns.
            int ord_StyleID = reader.GetOrdinal("StyleID");
            if (!reader.IsDBNull(ord_StyleID))
            {
                // GetInt32 needs a SQL int column, and a different column type raises
                // InvalidCastException.
                site_Style.StyleID = reader.GetInt32(ord_StyleID);
            }

            int ord_SiteID = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ord_SiteID))
            {
                site_Style.SiteID = reader.GetInt32(ord_SiteID);
            }

            int ord_Name = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(ord_Name))
            {
                site_Style.Name = reader.GetString(ord_Name);
            }

            int ord_Path = reader.GetOrdinal("Path");
            if (!reader.IsDBNull(ord_Path))
            {
                site_Style.Path = reader.GetString(ord_Path);
            }

            int ord_ImageUrl = reader.GetOrdinal("ImageUrl");
            if (!reader.IsDBNull(ord_ImageUrl))
            {
                site_Style.ImageUrl = reader.GetString(ord_ImageUrl);
            }

            int ord_Description = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ord_Description))
            {
                site_Style.Description = reader.GetString(ord_Description);
            }

            int ord_Status = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ord_Status))
            {
                site_Style.Status = reader.GetInt32(ord_Status);
            }

            int ord_Creator = reader.GetOrdinal("Creator");
            if (!reader.IsDBNull(ord_Creator))
            {
                site_Style.Creator = reader.GetString(ord_Creator);
            }

            int ord_CreateTime = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ord_CreateTime))
            {
                // A NULL CreateTime or ModifyTime leaves the entity's default value in place.
                site_Style.CreateTime = reader.GetDateTime(ord_CreateTime);
            }

            int ord_Modifier = reader.GetOrdinal("Modifier");
            if (!reader.IsDBNull(ord_Modifier))
            {
                site_Style.Modifier = reader.GetString(ord_Modifier);
            }

            int ord_ModifyTime = reader.GetOrdinal("ModifyTime");
            if (!reader.IsDBNull(ord_ModifyTime))
            {
                site_Style.ModifyTime = reader.GetDateTime(ord_ModifyTime);
            }
            return site_Style;
        }
        #endregion
    }
}
