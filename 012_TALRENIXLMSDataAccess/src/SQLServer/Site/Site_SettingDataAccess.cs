/*
 * Maps Site_Setting entities to and from SQL Server through stored procedures, using the
 * Application Block's SqlHelper to run commands and SqlHelperParameterCache to hold parameter
 * arrays. Add, Save and Remove go to the LMSWrite connection, and every read method goes to
 * LMSRead. Each parameterised method first asks the cache for an array keyed by connection string
 * and procedure name, builds and caches one only when none is found, then fills values by position
 * and runs the procedure. Returned rows are turned into entities by one private mapper, so
 * GetById, GetAll and GetSiteSettingBySiteID all depend on the column names it expects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Collections.Generic;
using Open.Foundation.Utils;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{
    /// <summary>
    /// Declares no fields, so instances carry no state of their own; the only state shared between
    /// calls is the parameter cache, keyed per connection string and procedure name.
    /// </summary>
    public class Site_SettingDataAccess
    {
        /// <summary>
        /// Inserts a new setting row and writes the key produced by the insert procedure back into
        /// the entity's SettingID, so the same object can then be passed to Save or Remove.
        /// </summary>
        public void Add(Site_Setting site_Setting)
        {
            string spName = "dbo.Pr_Site_Setting_Insert";
            // An array found in the cache is reused on later calls, so the values assigned below
            // overwrite whatever the previous call left; every slot must be assigned on each call.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                // The order here fixes the indexes used below: slot 0 is @SettingID, 1 is @SiteID,
                // 2 is @Title and so on up to 13 for @ModifyTime. Adding or reordering a parameter
                // means shifting every index after it. @SettingID is an Output parameter because
                // an insert is given no key by the caller.
                parameterValues = new SqlParameter[] {
						new SqlParameter("@SettingID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null),
						new SqlParameter("@SiteID", SqlDbType.Int),
						new SqlParameter("@Title", SqlDbType.VarChar, 100),
						new SqlParameter("@Description", SqlDbType.VarChar, 200),
						new SqlParameter("@IconUrl", SqlDbType.VarChar, 100),
						new SqlParameter("@Metas", SqlDbType.VarChar, 200),
						new SqlParameter("@TemplateID", SqlDbType.Int),
						new SqlParameter("@StyleID", SqlDbType.Int),
						new SqlParameter("@HeaderNavigates", SqlDbType.VarChar, 200),
						new SqlParameter("@FooterNavigates", SqlDbType.VarChar, 200),
						new SqlParameter("@Creator", SqlDbType.VarChar, 50),
						new SqlParameter("@CreateTime", SqlDbType.DateTime),
						new SqlParameter("@Modifier", SqlDbType.VarChar, 50),
						new SqlParameter("@ModifyTime", SqlDbType.DateTime)
						};

                // Stored under the write connection string, so an entry for the same procedure
                // name under LMSRead would be a separate cache entry.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            // SiteID, TemplateID, StyleID and the two timestamps are sent without the null check
            // the string fields get, so whatever the entity holds goes to the procedure.
            parameterValues[1].Value = site_Setting.SiteID;
            // A null string is replaced by DBNull.Value so the procedure receives an explicit SQL
            // NULL rather than a parameter with no value; the same pattern repeats for every
            // string field below.
            if (site_Setting.Title != null)
                parameterValues[2].Value = site_Setting.Title;
            else
                parameterValues[2].Value = DBNull.Value;
            if (site_Setting.Description != null)
                parameterValues[3].Value = site_Setting.Description;
            else
                parameterValues[3].Value = DBNull.Value;
            if (site_Setting.IconUrl != null)
                parameterValues[4].Value = site_Setting.IconUrl;
            else
                parameterValues[4].Value = DBNull.Value;
            if (site_Setting.Metas != null)
                parameterValues[5].Value = site_Setting.Metas;
            else
                parameterValues[5].Value = DBNull.Value;
            parameterValues[6].Value = site_Setting.TemplateID;
            parameterValues[7].Value = site_Setting.StyleID;
            if (site_Setting.HeaderNavigates != null)
                parameterValues[8].Value = site_Setting.HeaderNavigates;
            else
                parameterValues[8].Value = DBNull.Value;
            if (site_Setting.FooterNavigates != null)
                parameterValues[9].Value = site_Setting.FooterNavigates;
            else
                parameterValues[9].Value = DBNull.Value;
            if (site_Setting.Creator != null)
                parameterValues[10].Value = site_Setting.Creator;
            else
                parameterValues[10].Value = DBNull.Value;
            parameterValues[11].Value = site_Setting.CreateTime;
            if (site_Setting.Modifier != null)
                parameterValues[12].Value = site_Setting.Modifier;
            else
                parameterValues[12].Value = DBNull.Value;
            parameterValues[13].Value = site_Setting.ModifyTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
            // Read only after ExecuteNonQuery returns; the cast to int needs the procedure to set
            // @SettingID to a non-null integer, otherwise it throws and the entity keeps its
            // previous SettingID.
            site_Setting.SettingID = (int)parameterValues[0].Value;
        }

        /// <summary>
        /// Deletes the row whose key is settingID; nothing is returned, so a key that matches no
        /// row produces no signal here.
        /// </summary>
        public void Remove(int settingID)
        {
            string spName = "dbo.Pr_Site_Setting_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
						new SqlParameter("@SettingID", SqlDbType.Int)
						};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            parameterValues[0].Value = settingID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        public void Save(Site_Setting site_Setting)
        {
            string spName = "dbo.Pr_Site_Setting_Update";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
						new SqlParameter("@SettingID", SqlDbType.Int),
						new SqlParameter("@SiteID", SqlDbType.Int),
						new SqlParameter("@Title", SqlDbType.VarChar, 100),
						new SqlParameter("@Description", SqlDbType.VarChar, 200),
						new SqlParameter("@IconUrl", SqlDbType.VarChar, 100),
						new SqlParameter("@Metas", SqlDbType.VarChar, 200),
						new SqlParameter("@TemplateID", SqlDbType.Int),
						new SqlParameter("@StyleID", SqlDbType.Int),
						new SqlParameter("@HeaderNavigates", SqlDbType.VarChar, 200),
						new SqlParameter("@FooterNavigates", SqlDbType.VarChar, 200),
						new SqlParameter("@Creator", SqlDbType.VarChar, 50),
						new SqlParameter("@CreateTime", SqlDbType.DateTime),
						new SqlParameter("@Modifier", SqlDbType.VarChar, 50),
						new SqlParameter("@ModifyTime", SqlDbType.DateTime)
						};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            // Slot 0 identifies the row to update; the remaining slots follow the same order and
            // null rules as in Add.
            parameterValues[0].Value = site_Setting.SettingID;
            parameterValues[1].Value = site_Setting.SiteID;
            if (site_Setting.Title != null)
                parameterValues[2].Value = site_Setting.Title;
            else
                parameterValues[2].Value = DBNull.Value;
            if (site_Setting.Description != null)
                parameterValues[3].Value = site_Setting.Description;
            else
                parameterValues[3].Value = DBNull.Value;
            if (site_Setting.IconUrl != null)
                parameterValues[4].Value = site_Setting.IconUrl;
            else
                parameterValues[4].Value = DBNull.Value;
            if (site_Setting.Metas != null)
                parameterValues[5].Value = site_Setting.Metas;
            else
                parameterValues[5].Value = DBNull.Value;
            parameterValues[6].Value = site_Setting.TemplateID;
            parameterValues[7].Value = site_Setting.StyleID;
            if (site_Setting.HeaderNavigates != null)
                parameterValues[8].Value = site_Setting.HeaderNavigates;
            else
                parameterValues[8].Value = DBNull.Value;
            if (site_Setting.FooterNavigates != null)
                parameterValues[9].Value = site_Setting.FooterNavigates;
            else
                parameterValues[9].Value = DBNull.Value;
            if (site_Setting.Creator != null)
                parameterValues[10].Value = site_Setting.Creator;
            else
                parameterValues[10].Value = DBNull.Value;
            parameterValues[11].Value = site_Setting.CreateTime;
            if (site_Setting.Modifier != null)
                parameterValues[12].Value = site_Setting.Modifier;
            else
                parameterValues[12].Value = DBNull.Value;
            parameterValues[13].Value = site_Setting.ModifyTime;

            // The result of ExecuteNonQuery is not used, so an update that matches no row
            // completes without any signal to the caller.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Looks up a setting by its key through the read connection and returns null when the
        /// procedure yields no row.
        /// </summary>
        public Site_Setting GetById(int settingID)
        {
            Site_Setting site_Setting = null;
            string spName = "dbo.Pr_Site_Setting_GetByPK";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
						new SqlParameter("@SettingID", SqlDbType.Int)
						};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            parameterValues[0].Value = settingID;
            // The reader is disposed when the block ends, so the mapper must finish with the
            // current row before then.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                // Only the first row is mapped; any further rows in the result are ignored.
                if (reader.Read())
                {
                    site_Setting = PopulateSite_SettingFromDataReader(reader);
                }
            }
            return site_Setting;
        }

        /// <summary>
        /// Returns every row from the GetAll procedure as entities, in the order the procedure
        /// sends them; with no rows the result is an empty list, not null.
        /// </summary>
        public List<Site_Setting> GetAll()
        {
            List<Site_Setting> site_SettingCollection = new List<Site_Setting>();
            string spName = "dbo.Pr_Site_Setting_GetAll";
            // Null is passed for the parameters because this procedure is called with none, so no
            // cache lookup is made.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null))
            {
                while (reader.Read())
                {
                    Site_Setting site_Setting = PopulateSite_SettingFromDataReader(reader);
                    site_SettingCollection.Add(site_Setting);
                }
            }
            return site_SettingCollection;
        }

        /// <summary>
        /// Returns one page of settings as a raw DataTable rather than as entities, and reports the
        /// procedure's return value through totalRecords. startRowIndex, maximumRows,
        /// sortExpression and criteria are passed straight through, so the procedure decides how
        /// they select and order rows.
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            string spName = "dbo.Pr_Site_Setting_GetPagedList";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                // @ReturnValue uses ParameterDirection.ReturnValue, so it captures the procedure's
                // RETURN value rather than a result column; it sits at slot 4 and is read after
                // execution.
                parameterValues = new SqlParameter[] {
						new SqlParameter("@StartRowIndex", SqlDbType.Int),
						new SqlParameter("@MaximumRows", SqlDbType.Int),
						new SqlParameter("@SortExpression", SqlDbType.VarChar),
						new SqlParameter("@Criteria", SqlDbType.VarChar),
						new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null)
						};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            // Unlike the entity string fields in Add and Save, these two strings are assigned
            // without mapping null to DBNull.Value.
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = criteria;
            DataSet dsResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);
            // The return value is only available once ExecuteDataset has finished, which is why it
            // is read after the call; the cast needs the procedure to return an integer.
            totalRecords = (int)parameterValues[4].Value;
            // Only the first result set is returned, and Tables[0] is read without a check, so the
            // procedure must produce at least one result set.
            return dsResult.Tables[0];
        }

        /// <summary>
        /// Finds the setting attached to a site; if the procedure returns several rows, only the
        /// first becomes the result, and null means no row came back for that site.
        /// </summary>
        public Site_Setting GetSiteSettingBySiteID(int siteID)
        {
            Site_Setting site_Setting = null;
            string spName = "dbo.Pr_Site_Setting_GetBySiteID";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[] {
						new SqlParameter("@SiteID", SqlDbType.Int)
						};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            parameterValues[0].Value = siteID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                if (reader.Read())
                {
                    site_Setting = PopulateSite_SettingFromDataReader(reader);
                }
            }
            return site_Setting;
        }

        /// <summary>
        /// Builds an entity from the row the reader is currently on, so callers must call Read and
        /// get true first. Each column is looked up by name with GetOrdinal, which throws if the
        /// result set lacks that column, so every procedure feeding this method must return all
        /// fourteen columns under these names.
        /// </summary>
        private Site_Setting PopulateSite_SettingFromDataReader(SqlDataReader reader)
        {
            Site_Setting site_Setting = new Site_Setting();
            int settingIDIndex = reader.GetOrdinal("SettingID");
            // A NULL column leaves the property at whatever a new Site_Setting holds, so
            // afterwards a NULL cannot be told apart from that default value.
            if (!reader.IsDBNull(settingIDIndex))
            site_Setting.SettingID = reader.GetInt32(settingIDIndex);
            int siteIDIndex = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(siteIDIndex))
            site_Setting.SiteID = reader.GetInt32(siteIDIndex);
            int titleIndex = reader.GetOrdinal("Title");
            // GetString and GetInt32 expect the column's SQL type to match; a column of a
            // different type throws instead of being converted.
            if (!reader.IsDBNull(titleIndex))
            site_Setting.Title = reader.GetString(titleIndex);
            int descriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionIndex))
            site_Setting.Description = reader.GetString(descriptionIndex);
            int iconUrlIndex = reader.GetOrdinal("IconUrl");
            if (!reader.IsDBNull(iconUrlIndex))
            site_Setting.IconUrl = reader.GetString(iconUrlIndex);
            int metasIndex = reader.GetOrdinal("Metas");
            if (!reader.IsDBNull(metasIndex))
            site_Setting.Metas = reader.GetString(metasIndex);
            int templateIDIndex = reader.GetOrdinal("TemplateID");
            if (!reader.IsDBNull(templateIDIndex))
            site_Setting.TemplateID = reader.GetInt32(templateIDIndex);
            int styleIDIndex = reader.GetOrdinal("StyleID");
            if (!reader.IsDBNull(styleIDIndex))
            site_Setting.StyleID = reader.GetInt32(styleIDIndex);
            int headerNavigatesIndex = reader.GetOrdinal("HeaderNavigates");
            if (!reader.IsDBNull(headerNavigatesIndex))
            site_Setting.HeaderNavigates = reader.GetString(headerNavigatesIndex);
            int footerNavigatesIndex = reader.GetOrdinal("FooterNavigates");
            if (!reader.IsDBNull(footerNavigatesIndex))
            site_Setting.FooterNavigates = reader.GetString(footerNavigatesIndex);
            int creatorIndex = reader.GetOrdinal("Creator");
            if (!reader.IsDBNull(creatorIndex))
            site_Setting.Creator = reader.GetString(creatorIndex);
            // CreateTime and ModifyTime are read with GetDateTime, so those columns must be of a
            // datetime type.
            int createTimeIndex = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(createTimeIndex))
            site_Setting.CreateTime = reader.GetDateTime(createTimeIndex);
            int modifierIndex = reader.GetOrdinal("Modifier");
            if (!reader.IsDBNull(modifierIndex))
            site_Setting.Modifier = reader.GetString(modifierIndex);
            int modifyTimeIndex = reader.GetOrdinal("ModifyTime");
            if (!reader.IsDBNull(modifyTimeIndex))
            site_Setting.ModifyTime = reader.GetDateTime(modifyTimeIndex);

            return site_Setting;
        }
    }
}
