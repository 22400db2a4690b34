/*
 * Reads and writes the extra-information record of a courseware item through five SQL Server
 * stored procedures. Insert, update and delete use the LMSWrite connection, and the two lookups
 * use LMSRead. Each public method first asks SqlHelperParameterCache for a parameter array keyed
 * by connection string and procedure name, builds and stores one on the first call, then fills the
 * values by array position and runs the procedure through SqlHelper. Insert and update send every
 * string left null, and a MakeTime left at DateTime.MinValue, as SQL NULL. The lookups map the
 * first returned row back into an entity through one shared reader-mapping helper, and Add writes
 * the database-generated key back onto the entity it was given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
    /// <summary>
    /// Rs_e_CoursewareExpandInfoDataAccess 的摘要说明
    /// </summary>
    public class Rs_e_CoursewareExpandInfoDataAccess
    {
        #region Methods

        /// <summary>
        /// 添加课件附加信息
        /// </summary>
        /// <param name="rs_e_CoursewareExpandInfo">Rs_e_CoursewareExpandInfo</param>
        public void Add(Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo)
        {
            // Name of the insert procedure. It is also half of the cache key, so the parameter set
            // stored for it is kept apart from the one built for the update procedure in Save.
            const string SP_NAME = "dbo.Pr_rs_e_CoursewareExpandInfo_Insert";

            // Looks up a parameter array stored under the pair (LMSWrite connection string,
            // procedure name). On the first call for that pair nothing is stored yet and the
            // result is null.
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SP_NAME);

            // Only when the cache holds nothing for this key is the array below built; later calls
            // reuse what was stored.
            if (spParams == null)
            {
                // The order of this array is a contract: every value below is assigned by index (0
                // to 25), so inserting, removing or moving a parameter shifts all later indexes
                // and sends values under the wrong names. Index 0 is an Output Int of size 4 that
                // the procedure fills with the new key. The string sizes cap what is sent, so a
                // 60-character OSCode against NVarChar 50 goes as its first 50 characters. From
                // @ResourceCreater on, the text parameters are VarChar rather than NVarChar and
                // are sent as non-Unicode text.
                spParams = new[]
				{
                    new SqlParameter("@ExpandInfoID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null), 
					 new SqlParameter("@CoursewareID", SqlDbType.Int), 
					 new SqlParameter("@OSCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@BrowserCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@UserTypeCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@UserLevelCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@DifficultyCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@MakeTime", SqlDbType.DateTime), 
					 new SqlParameter("@OtherRequire", SqlDbType.NVarChar, 200), 
					 new SqlParameter("@CourseFee", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@Introduce", SqlDbType.NVarChar, 200), 
					 new SqlParameter("@Version", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@Keyword", SqlDbType.NVarChar, 200), 
					 new SqlParameter("@LanguageCode", SqlDbType.NVarChar, 50),
                     new SqlParameter("@PrelectorName", SqlDbType.NVarChar, 500),
                     new SqlParameter("@ResourceCreater", SqlDbType.VarChar, 500),
                    new SqlParameter("@ResponsibilityPerson", SqlDbType.VarChar, 500), 
                    new SqlParameter("@Cooperator", SqlDbType.VarChar, 500) ,                   
					 new SqlParameter("@CoveredScope", SqlDbType.VarChar, 500), 
					 new SqlParameter("@CoursewareSize", SqlDbType.Int), 
					 new SqlParameter("@UserAgeCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@InteractLevelCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@TargetCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@EmotionTypeCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@ResolutionCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@SketchLocation", SqlDbType.VarChar, 500)
                    
				};
                // Stores the new array under the same key, so the next Add finds it at the lookup
                // above and skips building it.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SP_NAME, spParams);
            }

            // CoursewareID is sent with no null check or mapping, so whatever value it holds
            // reaches the procedure as given.
            spParams[1].Value = rs_e_CoursewareExpandInfo.CoursewareID;
            // Each string property follows the same rule. A non-null value, even an empty string,
            // is sent as is, so "" is stored as an empty string, not NULL. A null property becomes
            // DBNull.Value, so the procedure receives an explicit SQL NULL instead of a parameter
            // with no value.
            if (rs_e_CoursewareExpandInfo.OSCode != null)
            {
                spParams[2].Value = rs_e_CoursewareExpandInfo.OSCode;
            }
            else
            {
                spParams[2].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.BrowserCode != null)
            {
                spParams[3].Value = rs_e_CoursewareExpandInfo.BrowserCode;
            }
            else
            {
                spParams[3].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.UserTypeCode != null)
            {
                spParams[4].Value = rs_e_CoursewareExpandInfo.UserTypeCode;
            }
            else
            {
                spParams[4].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.UserLevelCode != null)
            {
                spParams[5].Value = rs_e_CoursewareExpandInfo.UserLevelCode;
            }
            else
            {
                spParams[5].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.DifficultyCode != null)
            {
                spParams[6].Value = rs_e_CoursewareExpandInfo.DifficultyCode;
            }
            else
            {
                spParams[6].Value = DBNull.Value;
            }
            // DateTime cannot be null, so DateTime.MinValue is treated as "no time given" and sent
            // as NULL. MinValue, in year 1, also lies outside the SQL Server datetime range, which
            // starts in 1753.
            if (rs_e_CoursewareExpandInfo.MakeTime != DateTime.MinValue)
            {
                spParams[7].Value = rs_e_CoursewareExpandInfo.MakeTime;
            }
            else
            {
                spParams[7].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.OtherRequire != null)
            {
                spParams[8].Value = rs_e_CoursewareExpandInfo.OtherRequire;
            }
            else
            {
                spParams[8].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.CourseFee != null)
            {
                spParams[9].Value = rs_e_CoursewareExpandInfo.CourseFee;
            }
            else
            {
                spParams[9].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Introduce != null)
            {
                spParams[10].Value = rs_e_CoursewareExpandInfo.Introduce;
            }
            else
            {
                spParams[10].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Version != null)
            {
                spParams[11].Value = rs_e_CoursewareExpandInfo.Version;
            }
            else
            {
                spParams[11].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Keyword != null)
            {
                spParams[12].Value = rs_e_CoursewareExpandInfo.Keyword;
            }
            else
            {
                spParams[12].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.LanguageCode != null)
            {
                spParams[13].Value = rs_e_CoursewareExpandInfo.LanguageCode;
            }
            else
            {
                spParams[13].Value = DBNull.Value;
            }

            // Index 14 is @PrelectorName, the first of the 500-character parameters; these four
            // fields keep the same null-to-DBNull rule.
            if (rs_e_CoursewareExpandInfo.PrelectorName != null)
            {
                spParams[14].Value = rs_e_CoursewareExpandInfo.PrelectorName;
            }
            else
            {
                spParams[14].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.ResourceCreater != null)
            {
                spParams[15].Value = rs_e_CoursewareExpandInfo.ResourceCreater;
            }
            else
            {
                spParams[15].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.ResponsibilityPerson != null)
            {
                spParams[16].Value = rs_e_CoursewareExpandInfo.ResponsibilityPerson;
            }
            else
            {
                spParams[16].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Cooperator != null)
            {
                spParams[17].Value = rs_e_CoursewareExpandInfo.Cooperator;
            }
            else
            {
                spParams[17].Value = DBNull.Value;
            }

            // CoveredScope takes index 18. The next index, 19, is CoursewareSize, which is not a
            // string and gets no null mapping.
            if (rs_e_CoursewareExpandInfo.CoveredScope != null)
            {
                spParams[18].Value = rs_e_CoursewareExpandInfo.CoveredScope;
            }
            else
            {
                spParams[18].Value = DBNull.Value;
            }
            // Like CoursewareID, the size is passed unchanged, never as NULL.
            spParams[19].Value = rs_e_CoursewareExpandInfo.CoursewareSize;
            // Indexes 20 to 25 are the remaining VarChar codes and the sketch location. The last
            // index used, 25, must stay equal to the array length minus one, since there are 26
            // parameters.
            if (rs_e_CoursewareExpandInfo.UserAgeCode != null)
            {
                spParams[20].Value = rs_e_CoursewareExpandInfo.UserAgeCode;
            }
            else
            {
                spParams[20].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.InteractLevelCode != null)
            {
                spParams[21].Value = rs_e_CoursewareExpandInfo.InteractLevelCode;
            }
            else
            {
                spParams[21].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.TargetCode != null)
            {
                spParams[22].Value = rs_e_CoursewareExpandInfo.TargetCode;
            }
            else
            {
                spParams[22].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.EmotionTypeCode != null)
            {
                spParams[23].Value = rs_e_CoursewareExpandInfo.EmotionTypeCode;
            }
            else
            {
                spParams[23].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.ResolutionCode != null)
            {
                spParams[24].Value = rs_e_CoursewareExpandInfo.ResolutionCode;
            }
            else
            {
                spParams[24].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.SketchLocation != null)
            {
                spParams[25].Value = rs_e_CoursewareExpandInfo.SketchLocation;
            }
            else
            {
                spParams[25].Value = DBNull.Value;
            }
            // Runs the insert on the write connection. The rows-affected count that
            // ExecuteNonQuery returns is not used, and an exception thrown by the call leaves this
            // method before the key is read back.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SP_NAME, spParams);
            // The output parameter is read only after the call returns. The cast to int requires
            // the procedure to have assigned @ExpandInfoID. The new key is written onto the same
            // entity object, so callers see it without another lookup.
            rs_e_CoursewareExpandInfo.ExpandInfoID = (int)spParams[0].Value;
        }

        /// <summary>
        /// 删除课件附加信息
        /// </summary>
        /// <param name="expandInfoID">ExpandInfoID Primary Key</param>
        public void Remove(int expandInfoID)
        {
            // Delete procedure, taking only the primary key. It uses the LMSWrite connection like
            // Add and Save but has its own cache entry.
            const string SP_NAME = "dbo.Pr_rs_e_CoursewareExpandInfo_Delete";

            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SP_NAME);

            // Builds the one-element array only when the cache has nothing for this key.
            if (spParams == null)
            {
                spParams = new[]
				{
					new SqlParameter("@ExpandInfoID", SqlDbType.Int)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SP_NAME, spParams);
            }

            // The key is passed unchecked, and the rows-affected count from ExecuteNonQuery is
            // discarded, so the caller cannot tell from this method whether a row was removed.
            spParams[0].Value = expandInfoID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SP_NAME, spParams);
        }

        /// <summary>
        /// 保存课件附加信息
        /// </summary>
        /// <param name="rs_e_CoursewareExpandInfo">Rs_e_CoursewareExpandInfo</param>
        public void Save(Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo)
        {
            // Update procedure. Its own cache key keeps its all-input parameter set apart from
            // Add's, whose index 0 is an output parameter.
            const string SP_NAME = "dbo.Pr_rs_e_CoursewareExpandInfo_Update";

            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SP_NAME);

            if (spParams == null)
            {
                // Same 26 names, types, sizes and order as in Add, except that @ExpandInfoID at
                // index 0 is a plain input naming the row to change. The index assignments below
                // depend on this order exactly as Add's do.
                spParams = new[]
				{
					 new SqlParameter("@ExpandInfoID", SqlDbType.Int), 
					 new SqlParameter("@CoursewareID", SqlDbType.Int), 
					 new SqlParameter("@OSCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@BrowserCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@UserTypeCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@UserLevelCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@DifficultyCode", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@MakeTime", SqlDbType.DateTime), 
					 new SqlParameter("@OtherRequire", SqlDbType.NVarChar, 200), 
					 new SqlParameter("@CourseFee", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@Introduce", SqlDbType.NVarChar, 200), 
					 new SqlParameter("@Version", SqlDbType.NVarChar, 50), 
					 new SqlParameter("@Keyword", SqlDbType.NVarChar, 200), 
					 new SqlParameter("@LanguageCode", SqlDbType.NVarChar, 50),
					 new SqlParameter("@PrelectorName", SqlDbType.NVarChar, 500),
					 new SqlParameter("@ResourceCreater", SqlDbType.VarChar, 500),
				     new SqlParameter("@ResponsibilityPerson", SqlDbType.VarChar, 500), 
                    new SqlParameter("@Cooperator", SqlDbType.VarChar, 500) ,                   
					 new SqlParameter("@CoveredScope", SqlDbType.VarChar, 500), 
					 new SqlParameter("@CoursewareSize", SqlDbType.Int), 
					 new SqlParameter("@UserAgeCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@InteractLevelCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@TargetCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@EmotionTypeCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@ResolutionCode", SqlDbType.VarChar, 50), 
					 new SqlParameter("@SketchLocation", SqlDbType.VarChar, 500)
				};
                // Stored under the update procedure's key, so later Save calls skip the
                // construction above.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SP_NAME, spParams);
            }

            // The key comes from the entity, so the entity must already carry the ID of an
            // existing row, for example one set by Add or read by GetById.
            spParams[0].Value = rs_e_CoursewareExpandInfo.ExpandInfoID;
            spParams[1].Value = rs_e_CoursewareExpandInfo.CoursewareID;
            // Every field is sent on each call, not only changed ones. A property that is null at
            // this point reaches the procedure as NULL.
            if (rs_e_CoursewareExpandInfo.OSCode != null)
            {
                spParams[2].Value = rs_e_CoursewareExpandInfo.OSCode;
            }
            else
            {
                spParams[2].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.BrowserCode != null)
            {
                spParams[3].Value = rs_e_CoursewareExpandInfo.BrowserCode;
            }
            else
            {
                spParams[3].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.UserTypeCode != null)
            {
                spParams[4].Value = rs_e_CoursewareExpandInfo.UserTypeCode;
            }
            else
            {
                spParams[4].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.UserLevelCode != null)
            {
                spParams[5].Value = rs_e_CoursewareExpandInfo.UserLevelCode;
            }
            else
            {
                spParams[5].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.DifficultyCode != null)
            {
                spParams[6].Value = rs_e_CoursewareExpandInfo.DifficultyCode;
            }
            else
            {
                spParams[6].Value = DBNull.Value;
            }
            // As in Add, DateTime.MinValue means no time was given and becomes NULL.
            if (rs_e_CoursewareExpandInfo.MakeTime != DateTime.MinValue)
            {
                spParams[7].Value = rs_e_CoursewareExpandInfo.MakeTime;
            }
            else
            {
                spParams[7].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.OtherRequire != null)
            {
                spParams[8].Value = rs_e_CoursewareExpandInfo.OtherRequire;
            }
            else
            {
                spParams[8].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.CourseFee != null)
            {
                spParams[9].Value = rs_e_CoursewareExpandInfo.CourseFee;
            }
            else
            {
                spParams[9].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Introduce != null)
            {
                spParams[10].Value = rs_e_CoursewareExpandInfo.Introduce;
            }
            else
            {
                spParams[10].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Version != null)
            {
                spParams[11].Value = rs_e_CoursewareExpandInfo.Version;
            }
            else
            {
                spParams[11].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Keyword != null)
            {
                spParams[12].Value = rs_e_CoursewareExpandInfo.Keyword;
            }
            else
            {
                spParams[12].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.LanguageCode != null)
            {
                spParams[13].Value = rs_e_CoursewareExpandInfo.LanguageCode;
            }
            else
            {
                spParams[13].Value = DBNull.Value;
            }

            if (rs_e_CoursewareExpandInfo.PrelectorName != null)
            {
                spParams[14].Value = rs_e_CoursewareExpandInfo.PrelectorName;
            }
            else
            {
                spParams[14].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.ResourceCreater != null)
            {
                spParams[15].Value = rs_e_CoursewareExpandInfo.ResourceCreater;
            }
            else
            {
                spParams[15].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.ResponsibilityPerson != null)
            {
                spParams[16].Value = rs_e_CoursewareExpandInfo.ResponsibilityPerson;
            }
            else
            {
                spParams[16].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.Cooperator != null)
            {
                spParams[17].Value = rs_e_CoursewareExpandInfo.Cooperator;
            }
            else
            {
                spParams[17].Value = DBNull.Value;
            }

            if (rs_e_CoursewareExpandInfo.CoveredScope != null)
            {
                spParams[18].Value = rs_e_CoursewareExpandInfo.CoveredScope;
            }
            else
            {
                spParams[18].Value = DBNull.Value;
            }
            // CoursewareSize is passed unchanged, as in Add.
            spParams[19].Value = rs_e_CoursewareExpandInfo.CoursewareSize;
            if (rs_e_CoursewareExpandInfo.UserAgeCode != null)
            {
                spParams[20].Value = rs_e_CoursewareExpandInfo.UserAgeCode;
            }
            else
            {
                spParams[20].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.InteractLevelCode != null)
            {
                spParams[21].Value = rs_e_CoursewareExpandInfo.InteractLevelCode;
            }
            else
            {
                spParams[21].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.TargetCode != null)
            {
                spParams[22].Value = rs_e_CoursewareExpandInfo.TargetCode;
            }
            else
            {
                spParams[22].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.EmotionTypeCode != null)
            {
                spParams[23].Value = rs_e_CoursewareExpandInfo.EmotionTypeCode;
            }
            else
            {
                spParams[23].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.ResolutionCode != null)
            {
                spParams[24].Value = rs_e_CoursewareExpandInfo.ResolutionCode;
            }
            else
            {
                spParams[24].Value = DBNull.Value;
            }
            if (rs_e_CoursewareExpandInfo.SketchLocation != null)
            {
                spParams[25].Value = rs_e_CoursewareExpandInfo.SketchLocation;
            }
            else
            {
                spParams[25].Value = DBNull.Value;
            }
            // Nothing is read back and the rows-affected count is dropped, so nothing in this
            // method reacts to an update that matched no row.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SP_NAME, spParams);
        }

        /// <summary>
        /// 根据主键读取课件附加信息
        /// </summary>
        /// <param name="expandInfoID">ExpandInfoID Primary Key</param>
        /// <returns>Rs_e_CoursewareExpandInfo</returns>
        public Rs_e_CoursewareExpandInfo GetById(int expandInfoID)
        {
            // Starts as null and stays null when the procedure returns no row, so callers of
            // GetById must check for null.
            Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo = null;
            const string SP_NAME = "dbo.Pr_rs_e_CoursewareExpandInfo_GetByPk";

            // Read methods use the LMSRead connection string. Because it is part of the cache key,
            // these entries are kept apart from those made for LMSWrite.
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SP_NAME);

            if (spParams == null)
            {
                spParams = new[]
				{
					new SqlParameter("@ExpandInfoID", SqlDbType.Int)
				};
                // Cached under the read connection's key for the next lookup by primary key.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SP_NAME, spParams);
            }

            spParams[0].Value = expandInfoID;

            // The using block disposes the reader once the row has been mapped, even if the
            // mapping throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, SP_NAME, spParams))
            {
                // Only the first row is read; any further rows the procedure returns are ignored.
                if (reader.Read())
                {
                    // Mapping happens while the reader is positioned on that row, which the helper
                    // relies on.
                    rs_e_CoursewareExpandInfo = PopulateRs_e_CoursewareExpandInfoFromDataReader(reader);
                }
            }

            return rs_e_CoursewareExpandInfo;
        }

        /// <summary>
        /// 根据课件ID获取课件的附加信息
        /// </summary>
        /// <param name="coursewareID"></param>
        /// <returns>Rs_e_CoursewareExpandInfo</returns>
        public Rs_e_CoursewareExpandInfo GetByCoursewareId(int coursewareID)
        {
            // Unlike GetById, this lookup never returns null: a missing record yields a new, empty
            // entity.
            Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo = null;
            const string SP_NAME = "dbo.Pr_rs_e_CoursewareExpandInfo_GetByCoursewareID";

            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SP_NAME);

            if (spParams == null)
            {
                spParams = new[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int)
				};
                // Cached separately from GetById's entry because the procedure name differs.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SP_NAME, spParams);
            }

            spParams[0].Value = coursewareID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, SP_NAME, spParams))
            {
                // Only the first row is taken. If several records share one CoursewareID, the one
                // returned depends on the row order the procedure produces.
                if (reader.Read())
                {
                    rs_e_CoursewareExpandInfo = PopulateRs_e_CoursewareExpandInfoFromDataReader(reader);
                }
                else
                {
                    // With no matching row, a fresh entity is returned whose properties hold only
                    // what its constructor gives them. A null test cannot detect the missing
                    // record, so callers must inspect a field such as ExpandInfoID instead.
                    rs_e_CoursewareExpandInfo = new Rs_e_CoursewareExpandInfo();
                }
            }

            return rs_e_CoursewareExpandInfo;


        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// 创建Rs_e_CoursewareExpandInfo实例
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>Rs_e_CoursewareExpandInfo</returns>
        private Rs_e_CoursewareExpandInfo PopulateRs_e_CoursewareExpandInfoFromDataReader(SqlDataReader reader)
        {
            // A column that is NULL is skipped, so its property keeps the value the new entity
            // started with instead of being set.
            Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo = new Rs_e_CoursewareExpandInfo();

            // Columns are found by name with GetOrdinal, so their position in the result set does
            // not matter. A column name missing from the result makes GetOrdinal throw and stops
            // the whole mapping.
            int expandInfoID = reader.GetOrdinal("ExpandInfoID");
            if (!reader.IsDBNull(expandInfoID))
            {
                // GetInt32 does no conversion, so the column must be a SQL int; a bigint or
                // smallint column would throw an InvalidCastException.
                rs_e_CoursewareExpandInfo.ExpandInfoID = reader.GetInt32(expandInfoID);
            }

            int coursewareID = reader.GetOrdinal("CoursewareID");
            if (!reader.IsDBNull(coursewareID))
            {
                rs_e_CoursewareExpandInfo.CoursewareID = reader.GetInt32(coursewareID);
            }

            int oSCode = reader.GetOrdinal("OSCode");
            if (!reader.IsDBNull(oSCode))
            {
                // GetString likewise needs a character column; every code and text field below is
                // read this way.
                rs_e_CoursewareExpandInfo.OSCode = reader.GetString(oSCode);
            }

            int browserCode = reader.GetOrdinal("BrowserCode");
            if (!reader.IsDBNull(browserCode))
            {
                rs_e_CoursewareExpandInfo.BrowserCode = reader.GetString(browserCode);
            }

            int userTypeCode = reader.GetOrdinal("UserTypeCode");
            if (!reader.IsDBNull(userTypeCode))
            {
                rs_e_CoursewareExpandInfo.UserTypeCode = reader.GetString(userTypeCode);
            }

            int userLevelCode = reader.GetOrdinal("UserLevelCode");
            if (!reader.IsDBNull(userLevelCode))
            {
                rs_e_CoursewareExpandInfo.UserLevelCode = reader.GetString(userLevelCode);
            }

            int difficultyCode = reader.GetOrdinal("DifficultyCode");
            if (!reader.IsDBNull(difficultyCode))
            {
                rs_e_CoursewareExpandInfo.DifficultyCode = reader.GetString(difficultyCode);
            }

            int makeTime = reader.GetOrdinal("MakeTime");
            if (!reader.IsDBNull(makeTime))
            {
                // A non-NULL MakeTime is read as a DateTime. A NULL one is skipped, leaving the
                // entity's starting value, which Add and Save send as NULL again only if that
                // value is DateTime.MinValue.
                rs_e_CoursewareExpandInfo.MakeTime = reader.GetDateTime(makeTime);
            }

            int otherRequire = reader.GetOrdinal("OtherRequire");
            if (!reader.IsDBNull(otherRequire))
            {
                rs_e_CoursewareExpandInfo.OtherRequire = reader.GetString(otherRequire);
            }

            int courseFee = reader.GetOrdinal("CourseFee");
            if (!reader.IsDBNull(courseFee))
            {
                rs_e_CoursewareExpandInfo.CourseFee = reader.GetString(courseFee);
            }

            int introduce = reader.GetOrdinal("Introduce");
            if (!reader.IsDBNull(introduce))
            {
                rs_e_CoursewareExpandInfo.Introduce = reader.GetString(introduce);
            }

            int version = reader.GetOrdinal("Version");
            if (!reader.IsDBNull(version))
            {
                rs_e_CoursewareExpandInfo.Version = reader.GetString(version);
            }

            int keyword = reader.GetOrdinal("Keyword");
            if (!reader.IsDBNull(keyword))
            {
                rs_e_CoursewareExpandInfo.Keyword = reader.GetString(keyword);
            }
            // From here the reads follow a different order from the parameter arrays in Add and
            // Save. This is harmless because every column is located by name.
            int resourceCreater = reader.GetOrdinal("ResourceCreater");
            if (!reader.IsDBNull(resourceCreater))
            {
                rs_e_CoursewareExpandInfo.ResourceCreater = reader.GetString(resourceCreater);
            }
            int responsibilityPerson = reader.GetOrdinal("ResponsibilityPerson");
            if (!reader.IsDBNull(responsibilityPerson))
            {
                rs_e_CoursewareExpandInfo.ResponsibilityPerson = reader.GetString(responsibilityPerson);
            }
            int cooperator = reader.GetOrdinal("Cooperator");
            if (!reader.IsDBNull(cooperator))
            {
                rs_e_CoursewareExpandInfo.Cooperator = reader.GetString(cooperator);
            }

            int coveredScope = reader.GetOrdinal("CoveredScope");
            if (!reader.IsDBNull(coveredScope))
            {
                rs_e_CoursewareExpandInfo.CoveredScope = reader.GetString(coveredScope);
            }

            int coursewareSize = reader.GetOrdinal("CoursewareSize");
            if (!reader.IsDBNull(coursewareSize))
            {
                // CoursewareSize is the third column read with GetInt32, so it also needs a SQL
                // int column.
                rs_e_CoursewareExpandInfo.CoursewareSize = reader.GetInt32(coursewareSize);
            }
            int userAgeCode = reader.GetOrdinal("UserAgeCode");
            if (!reader.IsDBNull(userAgeCode))
            {
                rs_e_CoursewareExpandInfo.UserAgeCode = reader.GetString(userAgeCode);
            }

            int interactLevelCode = reader.GetOrdinal("InteractLevelCode");
            if (!reader.IsDBNull(interactLevelCode))
            {
                rs_e_CoursewareExpandInfo.InteractLevelCode = reader.GetString(interactLevelCode);
            }

            int targetCode = reader.GetOrdinal("TargetCode");
            if (!reader.IsDBNull(targetCode))
            {
                rs_e_CoursewareExpandInfo.TargetCode = reader.GetString(targetCode);
            }

            int emotionTypeCode = reader.GetOrdinal("EmotionTypeCode");
            if (!reader.IsDBNull(emotionTypeCode))
            {
                rs_e_CoursewareExpandInfo.EmotionTypeCode = reader.GetString(emotionTypeCode);
            }

            int resolutionCode = reader.GetOrdinal("ResolutionCode");
            if (!reader.IsDBNull(resolutionCode))
            {
                rs_e_CoursewareExpandInfo.ResolutionCode = reader.GetString(resolutionCode);
            }

            int sketchLocation = reader.GetOrdinal("SketchLocation");
            if (!reader.IsDBNull(sketchLocation))
            {
                rs_e_CoursewareExpandInfo.SketchLocation = reader.GetString(sketchLocation);
            }
            // PrelectorName and LanguageCode are read last, after SketchLocation, though they sit
            // at indexes 14 and 13 in the parameter arrays.
            int prelectorName = reader.GetOrdinal("PrelectorName");
            if (!reader.IsDBNull(prelectorName))
            {
                rs_e_CoursewareExpandInfo.PrelectorName = reader.GetString(prelectorName);
            }
            int languageCode = reader.GetOrdinal("LanguageCode");
            if (!reader.IsDBNull(languageCode))
            {
                rs_e_CoursewareExpandInfo.LanguageCode = reader.GetString(languageCode);
            }
            // Returns the filled entity to GetById or GetByCoursewareId, which call this helper
            // only after Read has returned true.
            return rs_e_CoursewareExpandInfo;
        }

        #endregion
    }
}
