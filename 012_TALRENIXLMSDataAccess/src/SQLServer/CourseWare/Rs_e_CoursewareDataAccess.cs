/*
 * Maps courseware records and related lookups onto SQL Server stored procedures through the data
 * application block's SqlHelper. Nearly every method follows one pattern: get a parameter array
 * for the procedure, assign values by array index, then run the procedure as a non-query, reader,
 * scalar or dataset call. Most methods take that array from SqlHelperParameterCache, building and
 * caching it on the first call, while the later methods build a fresh array each time. Add and
 * Save send the thirty Rs_e_Courseware columns, and PopulateRs_e_CoursewareFromDataReader maps the
 * same columns back for GetById. The import methods create a batch whose number is then passed as
 * batchID to the check and import procedures, and OleDb rows are read into CoursewareForImport
 * along the way.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
    /// <summary>
    /// The class has no fields, so its methods share no instance state. What they do share is
    /// SqlHelperParameterCache, which is keyed by connection string plus procedure name. Two
    /// methods that use the same procedure on the same connection must therefore declare identical
    /// parameter arrays.
    /// </summary>
    public class Rs_e_CoursewareDataAccess
    {
        /// <summary>
        /// Inserts a courseware row and writes the new identity back into the passed entity. On
        /// return, rs_e_Courseware.CoursewareID holds the database key, so a caller can pass the
        /// same object straight to Save or Remove.
        /// </summary>
        public void Add(Rs_e_Courseware rs_e_Courseware)
        {
            string procName = "dbo.Pr_rs_e_Courseware_Insert";
            // This returns null when nothing is cached yet for this connection string and
            // procedure name. That happens on the first call in the process, and only then is the
            // array below built and stored.
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                // Every value below is assigned by position, not by name. Index 0 is the output
                // @CoursewareID, and indexes 1 to 29 follow the entity properties in this exact
                // order. Inserting or reordering a parameter means renumbering every assignment,
                // and the cached array keeps the old shape until the process restarts.
                spParameters = new SqlParameter[]
				{
                    new SqlParameter("@CoursewareID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@CoursewareName", SqlDbType.NVarChar, 50),
					new SqlParameter("@CoursewareState", SqlDbType.Int), 
					new SqlParameter("@TypeCode", SqlDbType.NVarChar, 50), 
					new SqlParameter("@LocationType", SqlDbType.Int), 
					new SqlParameter("@Location", SqlDbType.NVarChar, 200), 
					new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5), 
					new SqlParameter("@Duration", SqlDbType.Int), 
					new SqlParameter("@Copyright", SqlDbType.Int), 
					new SqlParameter("@CreatorID", SqlDbType.Int), 
					new SqlParameter("@CreatorName", SqlDbType.NVarChar, 50), 
					new SqlParameter("@CreateTime", SqlDbType.DateTime), 
					new SqlParameter("@ModifierID", SqlDbType.Int), 
					new SqlParameter("@ModifierName", SqlDbType.NVarChar, 50), 
					new SqlParameter("@ModifyTime", SqlDbType.DateTime), 
					new SqlParameter("@DeleteTime", SqlDbType.DateTime), 
					new SqlParameter("@CoursewareCode", SqlDbType.NVarChar, 50),
					new SqlParameter("@FromCode", SqlDbType.NVarChar, 50), 
					new SqlParameter("@IsNeedTranCode", SqlDbType.Int), 
					new SqlParameter("@TransCodeState", SqlDbType.Int), 
					new SqlParameter("@TransCodeDesc", SqlDbType.VarChar, 500), 
					new SqlParameter("@CourseWareUrl", SqlDbType.VarChar, 500), 
					new SqlParameter("@TransFormatCode", SqlDbType.VarChar, 500),
					new SqlParameter("@encodetype", SqlDbType.VarChar, 20),
					new SqlParameter("@watermark", SqlDbType.Int), 
					new SqlParameter("@encodescreenwidth", SqlDbType.BigInt), 
					new SqlParameter("@encodestream", SqlDbType.Int),
                    new SqlParameter("@playtime", SqlDbType.Int),
                    new SqlParameter("@PilotLength", SqlDbType.Int),
                    new SqlParameter("@PassScore", SqlDbType.Int)
				};

                // The cache is filled before any values are set. Later calls therefore start from
                // the same parameter definitions, and they overwrite every input Value before
                // executing.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }

            // Reference-typed properties are sent as DBNull when they are null, so the column is
            // stored as NULL rather than the call failing on an unset parameter value. The same
            // null-to-DBNull rule is repeated for every optional text field that follows.
            if (rs_e_Courseware.CoursewareName != null) { spParameters[1].Value = rs_e_Courseware.CoursewareName; }
            else { spParameters[1].Value = DBNull.Value; }
            spParameters[2].Value = rs_e_Courseware.CoursewareState;
            if (rs_e_Courseware.TypeCode != null) { spParameters[3].Value = rs_e_Courseware.TypeCode; }
            else { spParameters[3].Value = DBNull.Value; }
            spParameters[4].Value = rs_e_Courseware.LocationType;
            if (rs_e_Courseware.Location != null) { spParameters[5].Value = rs_e_Courseware.Location; }
            else { spParameters[5].Value = DBNull.Value; }
            if (rs_e_Courseware.UniversityCode != null) { spParameters[6].Value = rs_e_Courseware.UniversityCode; }
            else { spParameters[6].Value = DBNull.Value; }
            // Duration is compared with null like a string, so it is treated as optional.
            // Playtime, PilotLength and PassScore follow the same rule, and a missing value
            // reaches the procedure as DBNull.
            if (rs_e_Courseware.Duration != null) { spParameters[7].Value = rs_e_Courseware.Duration; }
            else { spParameters[7].Value = DBNull.Value; }
            spParameters[8].Value = rs_e_Courseware.Copyright;
            spParameters[9].Value = rs_e_Courseware.CreatorID;
            if (rs_e_Courseware.CreatorName != null) { spParameters[10].Value = rs_e_Courseware.CreatorName; }
            else { spParameters[10].Value = DBNull.Value; }
            // DateTime.MinValue counts as "not set" and becomes DBNull. This matters because SQL
            // Server's datetime type starts in 1753 and cannot store year 1. ModifyTime and
            // DeleteTime use the same rule, so an entity with no DeleteTime inserts NULL there.
            if (rs_e_Courseware.CreateTime != DateTime.MinValue) { spParameters[11].Value = rs_e_Courseware.CreateTime; }
            else { spParameters[11].Value = DBNull.Value; }
            spParameters[12].Value = rs_e_Courseware.ModifierID;
            if (rs_e_Courseware.ModifierName != null) { spParameters[13].Value = rs_e_Courseware.ModifierName; }
            else { spParameters[13].Value = DBNull.Value; }
            if (rs_e_Courseware.ModifyTime != DateTime.MinValue) { spParameters[14].Value = rs_e_Courseware.ModifyTime; }
            else { spParameters[14].Value = DBNull.Value; }
            if (rs_e_Courseware.DeleteTime != DateTime.MinValue) { spParameters[15].Value = rs_e_Courseware.DeleteTime; }
            else { spParameters[15].Value = DBNull.Value; }
            if (rs_e_Courseware.CoursewareCode != null) { spParameters[16].Value = rs_e_Courseware.CoursewareCode; }
            else { spParameters[16].Value = DBNull.Value; }
            if (rs_e_Courseware.FromCode != null) { spParameters[17].Value = rs_e_Courseware.FromCode; }
            else { spParameters[17].Value = DBNull.Value; }
            spParameters[18].Value = rs_e_Courseware.IsNeedTranCode;
            spParameters[19].Value = rs_e_Courseware.TransCodeState;
            if (rs_e_Courseware.TransCodeDesc != null) { spParameters[20].Value = rs_e_Courseware.TransCodeDesc; }
            else { spParameters[20].Value = DBNull.Value; }
            if (rs_e_Courseware.CourseWareUrl != null) { spParameters[21].Value = rs_e_Courseware.CourseWareUrl; }
            else { spParameters[21].Value = DBNull.Value; }
            if (rs_e_Courseware.TransFormatCode != null) { spParameters[22].Value = rs_e_Courseware.TransFormatCode; }
            else { spParameters[22].Value = DBNull.Value; }
            if (rs_e_Courseware.Encodetype != null) { spParameters[23].Value = rs_e_Courseware.Encodetype; }
            else { spParameters[23].Value = DBNull.Value; }
            spParameters[24].Value = rs_e_Courseware.Watermark;
            // Encodescreenwidth is declared BigInt, unlike the other numeric columns, and the
            // reader side matches it with GetInt64.
            spParameters[25].Value = rs_e_Courseware.Encodescreenwidth;
            spParameters[26].Value = rs_e_Courseware.Encodestream;
            if (rs_e_Courseware.Playtime != null) { spParameters[27].Value = rs_e_Courseware.Playtime; }
            else { spParameters[27].Value = DBNull.Value; }
            if (rs_e_Courseware.PilotLength != null) { spParameters[28].Value = rs_e_Courseware.PilotLength; }
            else { spParameters[28].Value = DBNull.Value; }
            if (rs_e_Courseware.PassScore != null) { spParameters[29].Value = rs_e_Courseware.PassScore; }
            else { spParameters[29].Value = DBNull.Value; }
            // The procedure runs on the LMSWrite connection. Any SQL error, such as a string
            // longer than its declared size being rejected by the procedure, surfaces here as an
            // exception before the identity is read.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite
							, CommandType.StoredProcedure, procName, spParameters);

            // The output parameter is only filled after ExecuteNonQuery returns. If the procedure
            // leaves it unset, its Value is DBNull and this unboxing cast throws
            // InvalidCastException.
            rs_e_Courseware.CoursewareID = (int)spParameters[0].Value;
        }

        /// <summary>
        /// Deletes by primary key through the delete procedure. Whether a missing ID raises an
        /// error is left entirely to that procedure, because this method ignores any rows-affected
        /// count.
        /// </summary>
        public void Remove(int coursewareID)
        {
            string procName = "dbo.Pr_rs_e_Courseware_Delete";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }

            spParameters[0].Value = coursewareID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite
							, CommandType.StoredProcedure, procName, spParameters);
        }

        /// <summary>
        /// Updates an existing row using the same thirty-column layout as Add. Here index 0 is an
        /// ordinary input that selects the row instead of returning a key. Because every column is
        /// sent, a property left null or at MinValue overwrites the stored value with NULL.
        /// </summary>
        public void Save(Rs_e_Courseware rs_e_Courseware)
        {
            string procName = "dbo.Pr_rs_e_Courseware_Update";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int), 
					new SqlParameter("@CoursewareName", SqlDbType.NVarChar, 50), 
					new SqlParameter("@CoursewareState", SqlDbType.Int), 
					new SqlParameter("@TypeCode", SqlDbType.NVarChar, 50), 
					new SqlParameter("@LocationType", SqlDbType.Int), 
					new SqlParameter("@Location", SqlDbType.NVarChar, 200), 
					new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5), 
					new SqlParameter("@Duration", SqlDbType.Int), 
					new SqlParameter("@Copyright", SqlDbType.Int), 
					new SqlParameter("@CreatorID", SqlDbType.Int), 
					new SqlParameter("@CreatorName", SqlDbType.NVarChar, 50), 
					new SqlParameter("@CreateTime", SqlDbType.DateTime), 
					new SqlParameter("@ModifierID", SqlDbType.Int), 
					new SqlParameter("@ModifierName", SqlDbType.NVarChar, 50), 
					new SqlParameter("@ModifyTime", SqlDbType.DateTime), 
					new SqlParameter("@DeleteTime", SqlDbType.DateTime), 
					new SqlParameter("@CoursewareCode", SqlDbType.NVarChar, 50),
					new SqlParameter("@FromCode", SqlDbType.NVarChar, 50), 
					new SqlParameter("@IsNeedTranCode", SqlDbType.Int), 
					new SqlParameter("@TransCodeState", SqlDbType.Int), 
					new SqlParameter("@TransCodeDesc", SqlDbType.VarChar, 500), 
					new SqlParameter("@CourseWareUrl", SqlDbType.VarChar, 500), 
					new SqlParameter("@TransFormatCode", SqlDbType.VarChar, 500),
					new SqlParameter("@encodetype", SqlDbType.VarChar, 20),
					new SqlParameter("@watermark", SqlDbType.Int), 
					new SqlParameter("@encodescreenwidth", SqlDbType.BigInt), 
					new SqlParameter("@encodestream", SqlDbType.Int),
                    new SqlParameter("@playtime", SqlDbType.Int),
                    new SqlParameter("@PilotLength", SqlDbType.Int),
                    new SqlParameter("@PassScore", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }

            // The key must be set on the entity beforehand, typically by Add or GetById. Left at
            // 0, it sends 0 as @CoursewareID.
            spParameters[0].Value = rs_e_Courseware.CoursewareID;
            if (rs_e_Courseware.CoursewareName != null) { spParameters[1].Value = rs_e_Courseware.CoursewareName; }
            else { spParameters[1].Value = DBNull.Value; }
            spParameters[2].Value = rs_e_Courseware.CoursewareState;
            if (rs_e_Courseware.TypeCode != null) { spParameters[3].Value = rs_e_Courseware.TypeCode; }
            else { spParameters[3].Value = DBNull.Value; }
            spParameters[4].Value = rs_e_Courseware.LocationType;
            if (rs_e_Courseware.Location != null) { spParameters[5].Value = rs_e_Courseware.Location; }
            else { spParameters[5].Value = DBNull.Value; }
            if (rs_e_Courseware.UniversityCode != null) { spParameters[6].Value = rs_e_Courseware.UniversityCode; }
            else { spParameters[6].Value = DBNull.Value; }
            if (rs_e_Courseware.Duration != null) { spParameters[7].Value = rs_e_Courseware.Duration; }
            else { spParameters[7].Value = DBNull.Value; }
            spParameters[8].Value = rs_e_Courseware.Copyright;
            spParameters[9].Value = rs_e_Courseware.CreatorID;
            if (rs_e_Courseware.CreatorName != null) { spParameters[10].Value = rs_e_Courseware.CreatorName; }
            else { spParameters[10].Value = DBNull.Value; }
            if (rs_e_Courseware.CreateTime != DateTime.MinValue) { spParameters[11].Value = rs_e_Courseware.CreateTime; }
            else { spParameters[11].Value = DBNull.Value; }
            spParameters[12].Value = rs_e_Courseware.ModifierID;
            if (rs_e_Courseware.ModifierName != null) { spParameters[13].Value = rs_e_Courseware.ModifierName; }
            else { spParameters[13].Value = DBNull.Value; }
            if (rs_e_Courseware.ModifyTime != DateTime.MinValue) { spParameters[14].Value = rs_e_Courseware.ModifyTime; }
            else { spParameters[14].Value = DBNull.Value; }
            if (rs_e_Courseware.DeleteTime != DateTime.MinValue) { spParameters[15].Value = rs_e_Courseware.DeleteTime; }
            else { spParameters[15].Value = DBNull.Value; }
            if (rs_e_Courseware.CoursewareCode != null) { spParameters[16].Value = rs_e_Courseware.CoursewareCode; }
            else { spParameters[16].Value = DBNull.Value; }
            if (rs_e_Courseware.FromCode != null) { spParameters[17].Value = rs_e_Courseware.FromCode; }
            else { spParameters[17].Value = DBNull.Value; }
            spParameters[18].Value = rs_e_Courseware.IsNeedTranCode;
            spParameters[19].Value = rs_e_Courseware.TransCodeState;
            if (rs_e_Courseware.TransCodeDesc != null) { spParameters[20].Value = rs_e_Courseware.TransCodeDesc; }
            else { spParameters[20].Value = DBNull.Value; }
            if (rs_e_Courseware.CourseWareUrl != null) { spParameters[21].Value = rs_e_Courseware.CourseWareUrl; }
            else { spParameters[21].Value = DBNull.Value; }
            if (rs_e_Courseware.TransFormatCode != null) { spParameters[22].Value = rs_e_Courseware.TransFormatCode; }
            else { spParameters[22].Value = DBNull.Value; }
            if (rs_e_Courseware.Encodetype != null) { spParameters[23].Value = rs_e_Courseware.Encodetype; }
            else { spParameters[23].Value = DBNull.Value; }
            spParameters[24].Value = rs_e_Courseware.Watermark;
            spParameters[25].Value = rs_e_Courseware.Encodescreenwidth;
            spParameters[26].Value = rs_e_Courseware.Encodestream;
            if (rs_e_Courseware.Playtime != null) { spParameters[27].Value = rs_e_Courseware.Playtime; }
            else { spParameters[27].Value = DBNull.Value; }
            if (rs_e_Courseware.PilotLength != null) { spParameters[28].Value = rs_e_Courseware.PilotLength; }
            else { spParameters[28].Value = DBNull.Value; }
            if (rs_e_Courseware.PassScore != null) { spParameters[29].Value = rs_e_Courseware.PassScore; }
            else { spParameters[29].Value = DBNull.Value; }

            // Unlike Add, nothing is read back after execution. The entity's in-memory fields stay
            // exactly as the caller set them.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite
							, CommandType.StoredProcedure, procName, spParameters);
        }

        /// <summary>
        /// Loads one courseware by key into a new Rs_e_Courseware. It returns null when the
        /// procedure yields no row, so callers must check for null before using the result.
        /// </summary>
        public Rs_e_Courseware GetById(int coursewareID)
        {
            Rs_e_Courseware rs_e_Courseware = null;

            string procName = "dbo.Pr_rs_e_Courseware_GetByPk";
            // Reads use the LMSRead connection string. Because the cache key includes it, a read
            // procedure's array is cached separately from any array cached under LMSWrite.
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }

            spParameters[0].Value = coursewareID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead
							, CommandType.StoredProcedure, procName, spParameters))
            {
                // Only the first row is mapped. If the procedure returned several rows, the rest
                // are discarded when the using block disposes the reader.
                if (reader.Read())
                {
                    rs_e_Courseware = PopulateRs_e_CoursewareFromDataReader(reader);
                }
            }

            // The result is still null here when Read returned false.
            return rs_e_Courseware;
        }

        /// <summary>
        /// Returns the first result table from the detail procedure, or null when the procedure
        /// produced no result set at all. An empty table, rather than null, means the set existed
        /// but held no rows.
        /// </summary>
        public DataTable GetDetailById(int coursewareID)
        {
            DataTable dtResult = null;

            string procName = "dbo.Pr_rs_e_Courseware_GetDetailByPk";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }

            spParameters[0].Value = coursewareID;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead
							, CommandType.StoredProcedure, procName, spParameters))
            {
                // Checking Tables.Count avoids the IndexOutOfRangeException that Tables[0] would
                // throw when the procedure returns no result sets. Most other dataset methods here
                // do index Tables[0] directly.
                if (ds.Tables.Count > 0)
                {
                    dtResult = ds.Tables[0];
                }
            }
            return dtResult;
        }

        /// <summary>
        /// Reads the stored format codes for one courseware as a single string, returned through an
        /// output parameter rather than a result set. GetCoursewareFormat and SaveCoursewareFormat
        /// use the same two-parameter layout, but on different connections and procedures.
        /// </summary>
        public string GetCoursewareFormat(int coursewareID)
        {
            string result = string.Empty;
            string procName = "dbo.Pr_rs_r_CoursewareFormat_GetByID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int),
					new SqlParameter("@CheckedFormatCode", SqlDbType.VarChar, 500)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }

            // The array is declared with the default Input direction, so the direction is forced
            // to Output after every lookup. This holds whether the array was just built or came
            // from the cache, and without it no value would come back.
            spParameters[1].Direction = ParameterDirection.Output;
            spParameters[0].Value = coursewareID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead
                            , CommandType.StoredProcedure, procName, spParameters);
            // If the procedure leaves the output NULL, the Value is DBNull, and DBNull.ToString()
            // gives an empty string. A courseware with no stored format therefore yields "", not
            // null.
            result = spParameters[1].Value.ToString();

            return result;
        }

        /// <summary>
        /// Writes the format string for one courseware. It is the write counterpart of
        /// GetCoursewareFormat, and the string is sent through the same 500-character VarChar
        /// parameter.
        /// </summary>
        public void SaveCoursewareFormat(int coursewareID, string coursewareFormat)
        {
            string procName = "dbo.Pr_rs_r_CoursewareFormat_UpdateByID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int),
					new SqlParameter("@CheckedFormatCode", SqlDbType.VarChar, 500)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }

            spParameters[0].Value = coursewareID;
            // There is no null-to-DBNull mapping here, unlike Add, so the string is passed exactly
            // as the caller gives it.
            spParameters[1].Value = coursewareFormat;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite
                                , CommandType.StoredProcedure, procName, spParameters);
        }

        /// <summary>
        /// Reads the category codes for one courseware through an output parameter. It mirrors
        /// GetCoursewareFormat exactly, including the empty-string result when the procedure
        /// returns NULL.
        /// </summary>
        public string GetCoursewareCategory(int coursewareID)
        {
            string result = string.Empty;
            string procName = "dbo.Pr_rs_r_CoursewareCategory_GetByID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int),
					new SqlParameter("@CheckedCategoryCode", SqlDbType.VarChar, 500)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }

            // As in GetCoursewareFormat, the Output direction is set on every call so that a
            // freshly built array and a cached one behave the same.
            spParameters[1].Direction = ParameterDirection.Output;
            spParameters[0].Value = coursewareID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead
                                , CommandType.StoredProcedure, procName, spParameters);
            // A DBNull output becomes "" here through DBNull.ToString().
            result = spParameters[1].Value.ToString();
            
            return result;
        }

        /// <summary>
        /// Writes the category string for one courseware. It is the write counterpart of
        /// GetCoursewareCategory and uses the same 500-character VarChar parameter.
        /// </summary>
        public void SaveCoursewareCategory(int coursewareID, string coursewareCategory)
        {
            string procName = "dbo.Pr_rs_r_CoursewareCategory_UpdateByID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CoursewareID", SqlDbType.Int),
					new SqlParameter("@CheckedCategoryCode", SqlDbType.VarChar, 500)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }

            spParameters[0].Value = coursewareID;
            spParameters[1].Value = coursewareCategory;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite
                                , CommandType.StoredProcedure, procName, spParameters);
            
        }

        /// <summary>
        /// Returns one page of courseware rows. The procedure's return value becomes the total
        /// count through the out parameter. For example, startRowIndex 20 with maximumRows 10 asks
        /// the procedure for the window after the first 20 rows, and paging controls use
        /// totalRecords to work out the number of pages.
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            string procName = "dbo.Pr_rs_e_Courseware_GetPagedList";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                // The two VarChar parameters have no fixed size, so their length follows each
                // value that is assigned. The last entry is the procedure's RETURN value, not a
                // result-set column.
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@StartRowIndex", SqlDbType.Int), 
					new SqlParameter("@MaximumRows", SqlDbType.Int), 
					new SqlParameter("@SortExpression", SqlDbType.VarChar),  
					new SqlParameter("@Criteria", SqlDbType.VarChar),  
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }

            spParameters[0].Value = startRowIndex;
            spParameters[1].Value = maximumRows;
            spParameters[2].Value = sortExpression;
            spParameters[3].Value = criteria;

            // The first table is taken without a count check. If the procedure returned no result
            // set, Tables[0] throws IndexOutOfRangeException.
            DataTable dtResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
            // The RETURN value is available once ExecuteDataset has read all results, and it is
            // unboxed straight to int as the total row count.
            totalRecords = (int)spParameters[4].Value;
            return dtResult;
        }

        /// <summary>
        /// A paged search driven by a search-parameter object instead of a raw criteria string. It
        /// calls a different procedure with separate fields for name, university, type, format,
        /// course and whether question courseware is shown. The total count again comes from the
        /// RETURN value at index 9.
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, CoursewareParmBase searchParam, out int totalRecords)
        {
            string procName = "dbo.Pr_rs_e_Courseware_GetPagedList_BaseCond";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@StartRowIndex", SqlDbType.Int), 
					new SqlParameter("@MaximumRows", SqlDbType.Int), 
					new SqlParameter("@SortExpression", SqlDbType.VarChar),  
					new SqlParameter("@CoursewareName", SqlDbType.VarChar),  
					new SqlParameter("@UniversityCode", SqlDbType.VarChar),  
					new SqlParameter("@TypeCode", SqlDbType.VarChar),  
					new SqlParameter("@FormatCode", SqlDbType.VarChar),  
					new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@ShowQuestionCourseware", SqlDbType.Int),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }

            spParameters[0].Value = startRowIndex;
            spParameters[1].Value = maximumRows;
            spParameters[2].Value = sortExpression;
            // searchParam is dereferenced without a check, so passing null throws
            // NullReferenceException before any database call is made.
            spParameters[3].Value = searchParam.CoursewareName;
            spParameters[4].Value = searchParam.UniversityCode;
            spParameters[5].Value = searchParam.TypeCode;
            spParameters[6].Value = searchParam.FormatCode;
            // The comparison is on the exact runtime type name, so only an instance whose class is
            // exactly CoursewareParmCourse supplies a course filter. For example, a
            // CoursewareParmCourse with CourseID 37 sends 37, while any other CoursewareParmBase,
            // including a subclass of CoursewareParmCourse, goes to the else branch.
            if (searchParam.GetType().ToString() == "TALRENIX.LMS.BusinessEntities.CourseWare.CoursewareParmCourse")
            {
                spParameters[7].Value = ((CoursewareParmCourse)searchParam).CourseID;
            }
            else
            {
                // Without a course-specific parameter object, 0 is sent for @CourseID.
                spParameters[7].Value = 0;
            }
            // ShowQuestionCourseware is passed through unchanged as an int.
            spParameters[8].Value = searchParam.ShowQuestionCourseware;
            DataTable dtResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
            // The count comes from index 9, the RETURN entry. Adding a filter parameter before it
            // would shift this index.
            totalRecords = (int)spParameters[9].Value;
            return dtResult;
        }

        /// <summary>
        /// Lists courseware for a course, filtered by promulgate state and university code, and
        /// returns the first result table. A RETURN parameter is declared in the array, but no
        /// value is assigned to it before the call.
        /// </summary>
        public DataTable GetCoursewareByCourse(int courseID, int promulgateState, string universityCode)
        {
            string procName = "dbo.Pr_rs_e_Courseware_GetByCourse";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@PromulgateState", SqlDbType.Int),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
						false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = courseID;
            spParameters[1].Value = promulgateState;
            spParameters[2].Value = universityCode;
            // The dataset's first table is returned directly, so the call fails with
            // IndexOutOfRangeException if the procedure returns no result set.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// Passes a row limit, a course and a terminal type to the experience procedure, and
        /// returns its first table. The terminal type goes through a 50-character VarChar.
        /// </summary>
        public DataTable GetCoursewareExperienceByCourse(int topCount, int courseID, string terminalType)
        {
            string procName = "dbo.pr_Courseware_getExperienceByCourseID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@TopCount", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@TerminalType", SqlDbType.VarChar,50)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = topCount;
            spParameters[1].Value = courseID;
            spParameters[2].Value = terminalType;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// Lists courseware for a course and terminal type through a procedure separate from
        /// GetCoursewareByCourse. The two differ in parameters and procedure, not just in name.
        /// </summary>
        public DataTable GetCoursewareListByCourse(int courseID, string terminalType)
        {
            string procName = "dbo.pr_Courseware_getListByCourseID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@TerminalType", SqlDbType.VarChar,50)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = courseID;
            spParameters[1].Value = terminalType;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        public DataTable GetCoursewareListByCourseIDUserID(int UserID, int courseID, string terminalType)
        {
            string procName = "dbo.pr_Courseware_getListByCourseIDUserID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@TerminalType", SqlDbType.VarChar,50),
                    new SqlParameter("@UserID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = courseID;
            spParameters[1].Value = terminalType;
            spParameters[2].Value = UserID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// Passes a table name to a column-listing procedure and returns its first result table.
        /// The name travels as a parameter value, not as text spliced into SQL here.
        /// </summary>
        public DataTable GetCoursewareDetailColumns(string tableName)
        {
            string procName = "dbo.Pr_Courseware_GetColumns";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@tableName", SqlDbType.VarChar,200)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = tableName;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// Runs the export search with an all-courses flag, a column list and a condition string,
        /// all handed to the procedure unchanged. Both strings use unsized VarChar parameters, so
        /// any length the caller builds is sent.
        /// </summary>
        public DataTable GetCoursewareForExport(int bAllCourse ,string columns, string condition)
        {
            string procName = "dbo.Pr_Courseware_ExportSearch";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@bAllCourse", SqlDbType.Int), 
					new SqlParameter("@ColumnsToExport", SqlDbType.VarChar),  
					new SqlParameter("@Condition", SqlDbType.VarChar)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = bAllCourse;
            spParameters[1].Value = columns;
            spParameters[2].Value = condition;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        public DataTable GetDisagreeRelationCourseware(string universityCode, string courseID)
        {
            string procName = "dbo.Pr_Courseware_GetDisagreeRelation";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar),
                    new SqlParameter("@CourseID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = universityCode;
            // Convert.ToInt32 turns a null string into 0 and throws FormatException for
            // non-numeric text such as "abc". A bad courseID therefore fails here, before any
            // database call is made.
            spParameters[1].Value = Convert.ToInt32(courseID);

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// 获取所有与课程无关联的课件
        /// </summary>
        /// <param name="universityCode"></param>
        /// <returns></returns>
        public DataTable GetNoRelationCourseware(string universityCode)
        {
            // Sends only the university code to the no-relation procedure and returns its first
            // table.
            string procName = "dbo.Pr_Courseware_NoRelation";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = universityCode;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// 复制关联
        /// </summary>
        /// <param name="sourceCourseId">源课程</param>
        /// <param name="targetCourseId">目标课程</param>
        /// <param name="coursewareList">课件列表</param>
        /// <param name="promulgaterId">发布人Id</param>
        /// <param name="promulgaterName">发布人姓名</param>
        /// <param name="promulgateTime">发布时间</param>
        public void CopyRelation(
            int sourceCourseId, int targetCourseId, string coursewareList,
            int promulgaterId, string promulgaterName, DateTime promulgateTime)
        {
            // Runs as one procedure call, so whatever the procedure does with the list of
            // courseware for the source and target courses happens within a single execution.
            string procName = "dbo.Pr_Courseware_CopyRelation";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@SourceCourseID", SqlDbType.Int),
                    new SqlParameter("@TargetCourseID", SqlDbType.Int),
                    new SqlParameter("@CoursewareList", SqlDbType.VarChar),
                    new SqlParameter("@PromulgatorId", SqlDbType.Int),
                    new SqlParameter("@PromulgatorName", SqlDbType.VarChar),
                    new SqlParameter("@PromulgateTime", SqlDbType.DateTime),
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }
            spParameters[0].Value = sourceCourseId;
            spParameters[1].Value = targetCourseId;
            // The courseware list is a single string. Its format, for example how IDs are
            // separated, is defined by the procedure, not by this method.
            spParameters[2].Value = coursewareList;
            spParameters[3].Value = promulgaterId;
            spParameters[4].Value = promulgaterName;
            spParameters[5].Value = promulgateTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);

        }

        /// <summary>
        /// 根据CourseID取得课件列表
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public DataTable GetCoursewareByCourseID(int CourseID)
        {
            // Returns the first table of the GetByCourseID procedure. This is distinct from
            // GetCourseWareListByCourseID further down, which calls a different procedure on the
            // same connection with the same single argument.
            string procName = "dbo.Pr_rs_e_Courseware_GetByCourseID";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@CourseID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            spParameters[0].Value = CourseID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// Builds an Rs_e_Courseware from the reader's current row, looking up each column by name.
        /// It is used only by GetById. The column names must match the result set of the GetByPk
        /// procedure, and any NULL column leaves the property at its default: null, 0 or
        /// DateTime.MinValue.
        /// </summary>
        private Rs_e_Courseware PopulateRs_e_CoursewareFromDataReader(SqlDataReader reader)
        {
            Rs_e_Courseware rs_e_Courseware = new Rs_e_Courseware();

            // GetOrdinal throws IndexOutOfRangeException if the result set lacks a column, so a
            // procedure that drops or renames any of these thirty columns breaks every call.
            int ordinal = reader.GetOrdinal("CoursewareID");
            // The IsDBNull check comes before each typed getter because GetInt32, GetString and
            // GetDateTime throw on a NULL value.
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CoursewareID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("CoursewareName");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CoursewareName = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("CoursewareState");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CoursewareState = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("TypeCode");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.TypeCode = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("LocationType");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.LocationType = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("Location");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Location = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("UniversityCode");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.UniversityCode = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("Duration");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Duration = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("Copyright");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Copyright = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("CreatorID");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CreatorID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("CreatorName");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CreatorName = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CreateTime = reader.GetDateTime(ordinal); }
            ordinal = reader.GetOrdinal("ModifierID");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.ModifierID = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("ModifierName");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.ModifierName = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("ModifyTime");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.ModifyTime = reader.GetDateTime(ordinal); }
            ordinal = reader.GetOrdinal("DeleteTime");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.DeleteTime = reader.GetDateTime(ordinal); }
            ordinal = reader.GetOrdinal("CoursewareCode");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CoursewareCode = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("FromCode");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.FromCode = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("IsNeedTranCode");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.IsNeedTranCode = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("TransCodeState");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.TransCodeState = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("TransCodeDesc");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.TransCodeDesc = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("CourseWareUrl");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.CourseWareUrl = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("TransFormatCode");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.TransFormatCode = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("encodetype");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Encodetype = reader.GetString(ordinal); }
            ordinal = reader.GetOrdinal("watermark");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Watermark = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("encodescreenwidth");
            // A BigInt column must be read with GetInt64, since SqlDataReader getters do not
            // convert between numeric types. GetInt32 here would throw InvalidCastException.
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Encodescreenwidth = reader.GetInt64(ordinal); }
            ordinal = reader.GetOrdinal("encodestream");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Encodestream = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("playtime");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.Playtime = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("PilotLength");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.PilotLength = reader.GetInt32(ordinal); }
            ordinal = reader.GetOrdinal("PassScore");
            if (!reader.IsDBNull(ordinal)) { rs_e_Courseware.PassScore = reader.GetInt32(ordinal); }
            // For a row where only CoursewareID and CoursewareName are non-NULL, the returned
            // entity has those two set, every other string null, every other number 0 and every
            // date MinValue.
            return rs_e_Courseware;
        }

        /// <summary>
        /// Maps the current row of an OleDb reader, such as one over an uploaded sheet, into a
        /// CoursewareForImport by header name. The caller must already have advanced the reader
        /// with Read, because this method never moves it.
        /// </summary>
        public CoursewareForImport GetCoursewareInfoFromDataReader(System.Data.OleDb.OleDbDataReader reader)
        {
            CoursewareForImport coursewareImportInfo = new CoursewareForImport();
            // The try block covers every lookup, so a missing header and a value that cannot be
            // read are both turned into the same exception.
            try
            {
                // Columns are located by their header text. The uploaded sheet's first row must
                // carry these exact Chinese headers, or GetOrdinal throws.
                int ordinal=reader.GetOrdinal("序号");
                // Every cell is turned into text with ToString, whatever its type in the source.
                // Numeric cells therefore reach CoursewareForImport as strings, and a NULL cell
                // leaves that property at its default.
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.ImportID = reader[ordinal].ToString();
                ordinal=reader.GetOrdinal("课程名称");
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.CourseName = reader[ordinal].ToString();
                ordinal=reader.GetOrdinal("课件名称");
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.CoursewareName = reader[ordinal].ToString();
                ordinal=reader.GetOrdinal("课时");
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.Duration = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("所属院校");
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.CwUniversity = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("课件地址"); 
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.Location = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("课件地址类型");
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.LocationType = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("课件分类"); 
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.Category = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("课件类型"); 
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.CwType = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("媒体格式"); 
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.Format = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("课件状态"); 
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.State = reader[ordinal].ToString();
                ordinal = reader.GetOrdinal("课件来源");
                if (!reader.IsDBNull(ordinal)) coursewareImportInfo.From = reader[ordinal].ToString();
                return coursewareImportInfo;
            }
            catch( Exception )
            {
                // The original exception is replaced by a plain Exception with a fixed message and
                // is not kept as the inner exception. Callers see the same message for a wrong
                // header and for any other read failure.
                throw new Exception("模版错误");
            }
        }

        /// <summary>
        /// 插入课程导入信息
        /// </summary>
        /// <param name="coursewareImportInfo"></param>
        public void InsertCoursewareImportInfo(CoursewareForImport coursewareImportInfo)
        {
            // Stores one imported row through the import insert procedure, copying all thirteen
            // values in array order. Unlike Add, null properties are passed as-is, without a
            // DBNull mapping.
            string procName = "dbo.pr_rs_Courseware_Import_Insert";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@id", SqlDbType.Int), 
					new SqlParameter("@CourseName", SqlDbType.VarChar), 
					new SqlParameter("@CoursewareName", SqlDbType.VarChar),
                    new SqlParameter("@Duration", SqlDbType.VarChar),
                    new SqlParameter("@CwUniversity", SqlDbType.VarChar),
                    new SqlParameter("@Location", SqlDbType.VarChar),
                    new SqlParameter("@LocationType", SqlDbType.VarChar),
                    new SqlParameter("@Category", SqlDbType.VarChar),
                    new SqlParameter("@Type", SqlDbType.VarChar),
                    new SqlParameter("@Format", SqlDbType.VarChar),
                    new SqlParameter("@State", SqlDbType.VarChar),
                    new SqlParameter("@From", SqlDbType.VarChar),
                    new SqlParameter("@Guid", SqlDbType.VarChar)
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }
            // ImportID is text taken from the sheet, while @id is declared Int, so the value is
            // converted when the command runs. Non-numeric text fails at that point.
            spParameters[0].Value = coursewareImportInfo.ImportID;
            spParameters[1].Value = coursewareImportInfo.CourseName;
            spParameters[2].Value = coursewareImportInfo.CoursewareName;
            spParameters[3].Value = coursewareImportInfo.Duration;
            spParameters[4].Value = coursewareImportInfo.CwUniversity;
            spParameters[5].Value = coursewareImportInfo.Location;
            spParameters[6].Value = coursewareImportInfo.LocationType;
            spParameters[7].Value = coursewareImportInfo.Category;
            spParameters[8].Value = coursewareImportInfo.CwType;
            spParameters[9].Value = coursewareImportInfo.Format;
            spParameters[10].Value = coursewareImportInfo.State;
            spParameters[11].Value = coursewareImportInfo.From;
            // Guid is sent as an unsized VarChar. How it ties the row to a batch is decided by the
            // procedure.
            spParameters[12].Value = coursewareImportInfo.Guid;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);
        }

        /// <summary>
        /// 添加课程导入的批次，并得到批次号
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="universitycode"></param>
        /// <param name="filepath"></param>
        /// <param name="importTime"></param>
        /// <returns></returns>
        public int AddCoursewareImportBatch(int userid, string username, string universitycode, string filepath, DateTime importTime)
        {
            // Creates an import batch and returns its number. That number is what
            // CheckImportCourseware and ImportCourse later take as batchID. If the call fails, the
            // exception propagates and the initial 0 is never returned.
            int iBatchID = 0;
            string procName = "dbo.pr_rs_Courseware_ImportBatch_Insert";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
                    new SqlParameter("@id", SqlDbType.Int, 4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@UserID", SqlDbType.Int), 
					new SqlParameter("@RealName", SqlDbType.VarChar),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar),
                    new SqlParameter("@FilePath", SqlDbType.VarChar),
                    new SqlParameter("@ImportDate", SqlDbType.DateTime)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }
            // Index 0 is skipped because it is the output @id that the procedure fills. The inputs
            // start at index 1.
            spParameters[1].Value = userid;
            spParameters[2].Value = username;
            spParameters[3].Value = universitycode;
            spParameters[4].Value = filepath;
            spParameters[5].Value = importTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);
            // The new batch number is read from the output parameter after execution. A DBNull
            // there would make this int cast throw InvalidCastException.
            iBatchID = (int)spParameters[0].Value;
            return iBatchID;
        }

        /// <summary>
        /// 导入前检查课件数据的合法性
        /// </summary>
        /// <param name="batchID"></param>
        /// <param name="universityCode"></param>
        /// <returns></returns>
        public DataTable CheckImportCourseware(int batchID, string universityCode)
        {
            // Runs the import check for a batch and returns the first result table. Although it
            // only returns rows, it goes through the LMSWrite connection, and its array is cached
            // under that key.
            string procName = "dbo.Pr_rs_Courseware_Import_Check";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
					new SqlParameter("@GUID", SqlDbType.Int),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }
            // The batch number is sent as @GUID, declared Int, so the int from
            // AddCoursewareImportBatch passes through unchanged.
            spParameters[0].Value = batchID;
            spParameters[1].Value = universityCode;
            
            return SqlHelper.ExecuteDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// 导入课件
        /// </summary>
        /// <param name="batchID"></param>
        public void ImportCourse(int batchID, int userid, string username, string universitycode, DateTime importTime)
        {
            // Runs the import procedure for one batch, together with the importing user,
            // university and time. The batch number again travels in a parameter named @Guid.
            string procName = "dbo.Pr_Courseware_Import";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@Guid", SqlDbType.Int),
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@RealName", SqlDbType.VarChar),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar),
                    new SqlParameter("@ImportDate", SqlDbType.DateTime)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }
            // The five values follow the array order: batch, user ID, name, university code, date.
            // Reordering the array without the assignments would send them to the wrong
            // parameters.
            spParameters[0].Value = batchID;
            spParameters[1].Value = userid;
            spParameters[2].Value = username;
            spParameters[3].Value = universitycode;
            spParameters[4].Value = importTime;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);
        }
        

        /// <summary>
        /// LRM转码传送的课件清单
        /// </summary>
        /// <param name="TransCodeState">状态</param>
        /// <param name="RequestCount">数量</param>
        /// <returns></returns>
        public DataTable GetJallanorTransList(int TransCodeState, int RequestCount)
        {
            // Passes a transcode state and a request count to the list procedure and returns the
            // first table. The cache lookup uses the LMSWrite key, while the store and the
            // execution use LMSRead.
            string procName = "[dbo].[Pr_Courseware_GetJallanorTransList]";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@TransCodeState", SqlDbType.Int),
                    new SqlParameter("@RequestCount", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            // Both values are sent as plain ints. The meaning of each TransCodeState number is
            // defined in the procedure, not here.
            spParameters[0].Value = TransCodeState;
            spParameters[1].Value = RequestCount;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// LRM转码
        /// </summary>
        /// <param name="CoursewareID">课件ID</param>
        /// <param name="TransCodeState">状态</param>
        public void SetJallanorTransResult(int CoursewareID, int TransCodeState)
        {
            // Sets only the transcode state of one courseware. The six-argument overload below
            // also records the URL, description, duration and size through a different procedure.
            string procName = "[dbo].[Pr_Courseware_SetTransCodeState]";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@CoursewareID", SqlDbType.Int),
                    new SqlParameter("@TransCodeState", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }
            spParameters[0].Value = CoursewareID;
            spParameters[1].Value = TransCodeState;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);
        }

        /// <summary>
        /// LRM转码
        /// </summary>
        /// <param name="CoursewareID">课件ID</param>
        /// <param name="TransCodeState">状态</param>
        /// <param name="CourseWareUrl">url</param>
        /// <param name="TransCodeDesc">描述</param>
        /// <param name="duration">课件长度</param>
        /// <param name="size">课件大小</param>
        public void SetJallanorTransResult(int CoursewareID, int TransCodeState, string CourseWareUrl, string TransCodeDesc, long duration, long size)
        {
            // Records a full transcode result. The URL and description go through 500-character
            // VarChar parameters, and duration and size go as BigInt, matching the long arguments.
            string procName = "[dbo].[Pr_Courseware_SetTransResult]";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
                {
                    new SqlParameter("@CoursewareID", SqlDbType.Int),
                    new SqlParameter("@TransCodeState", SqlDbType.Int),
                    new SqlParameter("@CourseWareUrl", SqlDbType.VarChar,500),
                    new SqlParameter("@TransCodeDesc", SqlDbType.VarChar,500),
                    new SqlParameter("@duration", SqlDbType.BigInt),
                    new SqlParameter("@size", SqlDbType.BigInt)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, spParameters);
            }
            spParameters[0].Value = CoursewareID;
            spParameters[1].Value = TransCodeState;
            spParameters[2].Value = CourseWareUrl;
            spParameters[3].Value = TransCodeDesc;
            // Duration and size are passed as long, so values beyond the Int32 range are carried
            // without overflow.
            spParameters[4].Value = duration;
            spParameters[5].Value = size;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);
        }

        /// <summary>
        /// Sends one course ID to the course-info procedure and returns its first table.
        /// </summary>
        public DataTable GetCourseWareCourseInfo(int CourseID)
        {
           string procName = "[dbo].[Pr_rs_e_CourseWareCourseInfo]";
           SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
           if (spParameters == null)
           {
               spParameters = new SqlParameter[]
				{
					new SqlParameter("@CourseID", SqlDbType.Int)
				};

               SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
           }
           spParameters[0].Value = CourseID;
           return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// The procedure's first column of the first row is returned as text. A null scalar, which
        /// happens when there are no rows, comes back as an empty string.
        /// </summary>
        public string GetCourseWareCourseinfosByCourseIDs(string CourseIDs, string TerminalType)
        {
            string procName = "[dbo].[Pr_rs_e_CourseWare_Courseinfos]";
            SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (spParameters == null)
            {
                spParameters = new SqlParameter[]
				{
					new SqlParameter("@CourseIDs", SqlDbType.VarChar)
                    , new SqlParameter("@TerminalType", SqlDbType.VarChar,50)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, spParameters);
            }
            // CourseIDs is one string, possibly holding several IDs, sent through an unsized
            // VarChar. How the procedure splits it is not defined here.
            spParameters[0].Value = CourseIDs;
            spParameters[1].Value = TerminalType;

            return Convert.ToString(SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters));
        }

        /// <summary>
        /// 根据课件ID得到活动时间
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="coursewareID"></param>
        /// <returns></returns>
        public DataTable GetCoursewareSessionTimeByCoursewareID(int userID, int coursewareID)
        {
            // From here on, parameter arrays are built fresh on every call instead of going
            // through SqlHelperParameterCache. Changing these arrays therefore takes effect at
            // once, with no cached copy to get out of step.
            string procName = "dbo.Pr_rs_e_CoursewareSessionTimeByCoursewareID";
            SqlParameter[] spParameters = new SqlParameter[] 
            {
                new SqlParameter("@UserID",SqlDbType.Int),
                new SqlParameter("@CoursewareID",SqlDbType.Int)
            };

            spParameters[0].Value = userID;
            spParameters[1].Value = coursewareID;
            // This method alone reads through the LMSNewRead connection string, not LMSRead.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSNewRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// Runs the delete procedure with no parameters. Passing null as the parameter array makes
        /// SqlHelper execute the procedure without attaching any parameters.
        /// </summary>
        public void del_Z_ItemANDz_Resource()
        {
            string procName = "dbo.sp_z_ItemANDz_Resource_Del";
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, null);
        }

        public DataTable getCourseWareListByUniversitycode(string universitycode)
        {
            string procName = "dbo.sp_Rs_e_Courseware_GetList";
            SqlParameter[] spParameters = new SqlParameter[] 
            {
                new SqlParameter("@universitycode",SqlDbType.VarChar,5)
            };
            spParameters[0].Value = universitycode;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

        /// <summary>
        /// Inserts one item row through the item insert procedure. Its nine arguments map one to
        /// one, in order, onto the array below.
        /// </summary>
        public void Add_Z_Item(int courseNumber,string organizedID,string organizedName,string identifier,string identifierName,string identifierParent
            , string identifierref, int isvisible, int number)
        {
            string procName = "dbo.sp_z_Item_insert";
            SqlParameter[] spParameters = new SqlParameter[] 
            {
                new SqlParameter("@courseNumber",SqlDbType.Float),
                new SqlParameter("@organizedID",SqlDbType.VarChar,255),
                new SqlParameter("@organizedName",SqlDbType.VarChar,255),
                new SqlParameter("@identifier",SqlDbType.VarChar,255),
                new SqlParameter("@identifierName",SqlDbType.VarChar,255),
                new SqlParameter("@identifierParent",SqlDbType.VarChar,255),
                new SqlParameter("@identifierref",SqlDbType.VarChar,255),
                new SqlParameter("@isvisible",SqlDbType.Bit),
                new SqlParameter("@number",SqlDbType.Float)
            };

            // courseNumber and number are ints, but their parameters are declared Float, so they
            // are converted when the command runs.
            spParameters[0].Value = courseNumber;
            spParameters[1].Value = organizedID;
            spParameters[2].Value = organizedName;
            spParameters[3].Value = identifier;
            spParameters[4].Value = identifierName;
            spParameters[5].Value = identifierParent;
            spParameters[6].Value = identifierref;
            // isvisible is an int sent to a Bit parameter, so the int is converted to the bit type
            // when the command runs.
            spParameters[7].Value = isvisible;
            spParameters[8].Value = number;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);
        }
        /// <summary>
        /// Inserts one resource row. All four strings are sent through VarChar(255), with no
        /// null-to-DBNull mapping.
        /// </summary>
        public void Add_Z_Resource(string identifier,string scormtype,string href,string fileUrl)
        {
            string procName = "dbo.z_Resource_insert";
            SqlParameter[] spParameters = new SqlParameter[] 
            {
                new SqlParameter("@identifier",SqlDbType.VarChar,255),
                new SqlParameter("@scormtype",SqlDbType.VarChar,255),
                new SqlParameter("@href",SqlDbType.VarChar,255),
                new SqlParameter("@fileUrl",SqlDbType.VarChar,255)
            };

            spParameters[0].Value = identifier;
            spParameters[1].Value = scormtype;
            spParameters[2].Value = href;
            spParameters[3].Value = fileUrl;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, spParameters);

        }
        /// <summary>
        /// Runs the SCORM input procedure with no parameters, passing null as the parameter array
        /// in the same way as del_Z_ItemANDz_Resource.
        /// </summary>
        public void inputScorm()
        {
            string procName = "dbo.Pr_sco_InputScorm";
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, null);

        }
        /// <summary>
        /// 验证学员是否可查询课件成绩
        /// </summary>
        /// <param name="universityCode">地区代码</param>
        /// <param name="studentCode">学员学号</param>
        /// <returns></returns>
        public bool check_QueryResult(string universityCode,string studentCode)
        {
            // Starts false, so any path that does not reach the positive branch returns false.
            bool flag = false;
            string procName = "dbo.Pr_UserResourceQueryResult_GetQuery";
            SqlParameter[] spParameters = new SqlParameter[]{
                new SqlParameter("@AreaCode",SqlDbType.VarChar,50),
                new SqlParameter("@UserName",SqlDbType.VarChar,50)
            };
            spParameters[0].Value = universityCode;
            spParameters[1].Value = studentCode;

            // The first result table is indexed directly, so a procedure with no result set throws
            // IndexOutOfRangeException here.
            DataTable dtResult = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
            // An empty table means no matching record, and the method returns false.
            if (dtResult.Rows.Count > 0)
            {
                // Only the first row's QueryResult is read. For example, 2 gives true, while 0 or
                // -1 gives false. A DBNull in that column makes Convert.ToInt32 throw
                // InvalidCastException.
                if (Convert.ToInt32(dtResult.Rows[0]["QueryResult"]) > 0)
                {
                   flag = true;  
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the first table of the list procedure for a course, building a fresh
        /// single-parameter array on every call.
        /// </summary>
        public DataTable GetCourseWareListByCourseID(int CourseID)
        {
            string procName = "dbo.Pr_rs_e_CoursewareGetListByCourseID";
            SqlParameter[] spParameters = new SqlParameter[] 
            {
                new SqlParameter("@CourseID",SqlDbType.Int)
            };
            spParameters[0].Value = CourseID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }
        /// <summary>
        /// Passes a user and a courseware ID to the procedure and returns its first table. UserID
        /// comes first both in the signature and in the array.
        /// </summary>
        public DataTable GetCoursewareByCourseWearID(int UserID, int CoursewareID)
        {
            string procName = "dbo.Pr_rs_e_CoursewareByCourseWearID";
            SqlParameter[] spParameters = new SqlParameter[] 
            {
                new SqlParameter("@UserID",SqlDbType.Int),
                 new SqlParameter("@CoursewareID",SqlDbType.Int)
            };
            spParameters[0].Value = UserID;
            spParameters[1].Value = CoursewareID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }
        /// <summary>
        /// Returns the item list for a user and a courseware, building its two parameters in the
        /// same order as GetCoursewareByCourseWearID.
        /// </summary>
        public DataTable GetItemListByCoursewareID(int UserID, int CoursewareID)
        {
            string procName = "dbo.Pr_sco_e_ItemListByCoursewareID";
            SqlParameter[] spParameters = new SqlParameter[] 
            {
                new SqlParameter("@UserID",SqlDbType.Int),
                 new SqlParameter("@CoursewareID",SqlDbType.Int)
            };
            spParameters[0].Value = UserID;
            spParameters[1].Value = CoursewareID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, spParameters).Tables[0];
        }

    }
}
