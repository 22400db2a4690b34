/*
 * Moves video ad records between Rs_e_VideoAds objects and SQL Server stored procedures for
 * insert, delete, update, lookup by key, searches by title or by content, full listing and paging.
 * Methods that take parameters follow one pattern. Each fetches the array cached under its
 * connection string and procedure name, builds and caches it on the first call, and then fills
 * slots by index in declaration order. Writes use ConnectionString.LMSWrite and reads use
 * ConnectionString.LMSRead. Every result row passes through PopulateRs_e_VideoAdsFromDataReader,
 * so all read methods depend on the same column names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;


namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
    /// <summary>
    /// Has no fields. Every method gets its connection from a connection string passed to
    /// SqlHelper, so calls share nothing but the static parameter cache.
    /// </summary>
    public class Rs_e_VideoAdsDataAccess
    {

        public void Add(Rs_e_VideoAds rs_e_VideoAds) {

                    const string spName = "dbo.Pr_rs_e_VideoAds_Insert";

        // A null result means this procedure has no cached set yet for the write connection
        // string, and the block below creates one.
        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

        if (parameterValues == null)
        {
            // Slots 0 to 8 are key, title, content, link, type, status, remark, creator and create
            // time. Every index assignment below relies on this order, and Save declares the same
            // order with the key as an input.
            SqlParameter[] spParameters = {
				new SqlParameter("@VideoAdsID", SqlDbType.Int, 4, ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
				new SqlParameter("@VideoAdsTile", SqlDbType.VarChar,100),
				new SqlParameter("@VideoAdsContent", SqlDbType.VarChar,500),
				new SqlParameter("@AdsLink", SqlDbType.VarChar,500),
				new SqlParameter("@VideoAdsType", SqlDbType.Int),
				new SqlParameter("@Status", SqlDbType.Int),
				new SqlParameter("@remark", SqlDbType.VarChar,1000),
				new SqlParameter("@Creator", SqlDbType.Int),
				new SqlParameter("@CreateTime", SqlDbType.DateTime)};
                parameterValues = spParameters;
                // After this, later calls skip the block above and go straight to filling values.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
        }

        if (rs_e_VideoAds.VideoAdsTile != null)
            {
               parameterValues[1].Value = rs_e_VideoAds.VideoAdsTile;
        }
        else {
                // Null strings become DBNull.Value so the procedure gets SQL NULL; a null Value
                // would count as a parameter not supplied.
                parameterValues[1].Value = DBNull.Value;
        }
            
    
        if (rs_e_VideoAds.VideoAdsContent != null)
            {
               parameterValues[2].Value = rs_e_VideoAds.VideoAdsContent;
        }
        else {
                parameterValues[2].Value = DBNull.Value;
        }
            
    
        if (rs_e_VideoAds.AdsLink != null)
            {
               parameterValues[3].Value = rs_e_VideoAds.AdsLink;
        }
        else {
                parameterValues[3].Value = DBNull.Value;
        }
            
    
                // Type, status, creator and create time are assigned directly, with none of the
                // null mapping used for the four string fields.
                parameterValues[4].Value = rs_e_VideoAds.VideoAdsType;
            
    
                parameterValues[5].Value = rs_e_VideoAds.Status;
            
    
        if (rs_e_VideoAds.Remark != null)
            {
               parameterValues[6].Value = rs_e_VideoAds.Remark;
        }
        else {
                parameterValues[6].Value = DBNull.Value;
        }
            
    
                parameterValues[7].Value = rs_e_VideoAds.Creator;
            
    
                parameterValues[8].Value = rs_e_VideoAds.CreateTime;
                    
            
            // Must run before the key is read below, because the output slot holds no value until
            // the procedure has executed.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        // If the procedure sets @VideoAdsID to 42, for example, the caller's object holds
        // VideoAdsID 42 after this line.
        rs_e_VideoAds.VideoAdsID = (int)parameterValues[0].Value;

        }



        /// <summary>
        /// Deletes by key over the write connection. No row count is read, so a key that matches no
        /// row returns silently from this method.
        /// </summary>
        public void Remove(int videoAdsID) {

                    const string spName = "dbo.Pr_rs_e_VideoAds_Delete";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

        if (parameterValues == null)
        {
            SqlParameter[] spParameters = {
				new SqlParameter("@VideoAdsID", SqlDbType.Int)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
        }
            
                    parameterValues[0].Value = videoAdsID;
                    SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

        }



        /// <summary>
        /// Sends every field of the object, with the key in slot 0 as an input, to the update
        /// procedure. Nothing is read back, so the object is left as it was passed.
        /// </summary>
        public void Save(Rs_e_VideoAds rs_e_VideoAds) {

                    const string spName = "dbo.Pr_rs_e_VideoAds_Update";

        // Save caches its array under its own procedure name, separate from the set Add uses even
        // though the two hold the same parameter names.
        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

        if (parameterValues == null)
        {
            SqlParameter[] spParameters = {
				new SqlParameter("@VideoAdsID", SqlDbType.Int),
				new SqlParameter("@VideoAdsTile", SqlDbType.VarChar,100),
				new SqlParameter("@VideoAdsContent", SqlDbType.VarChar,500),
				new SqlParameter("@AdsLink", SqlDbType.VarChar,500),
				new SqlParameter("@VideoAdsType", SqlDbType.Int),
				new SqlParameter("@Status", SqlDbType.Int),
				new SqlParameter("@remark", SqlDbType.VarChar,1000),
				new SqlParameter("@Creator", SqlDbType.Int),
				new SqlParameter("@CreateTime", SqlDbType.DateTime)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
        }

                    // The key selects the row to update. Unlike in Add, it is supplied by the
                    // caller rather than produced by the procedure.
                    parameterValues[0].Value = rs_e_VideoAds.VideoAdsID;

        if (rs_e_VideoAds.VideoAdsTile != null)
            {
               parameterValues[1].Value = rs_e_VideoAds.VideoAdsTile;
        }
        else {
                parameterValues[1].Value = DBNull.Value;
        }
            
    
        if (rs_e_VideoAds.VideoAdsContent != null)
            {
               parameterValues[2].Value = rs_e_VideoAds.VideoAdsContent;
        }
        else {
                parameterValues[2].Value = DBNull.Value;
        }
            
    
        if (rs_e_VideoAds.AdsLink != null)
            {
               parameterValues[3].Value = rs_e_VideoAds.AdsLink;
        }
        else {
                parameterValues[3].Value = DBNull.Value;
        }
            
    
                parameterValues[4].Value = rs_e_VideoAds.VideoAdsType;
            
    
                parameterValues[5].Value = rs_e_VideoAds.Status;
            
    
        if (rs_e_VideoAds.Remark != null)
            {
               parameterValues[6].Value = rs_e_VideoAds.Remark;
        }
        else {
                // A null Remark is stored as SQL NULL, matching the other string fields.
                parameterValues[6].Value = DBNull.Value;
        }
            
    
                parameterValues[7].Value = rs_e_VideoAds.Creator;
            
    
                parameterValues[8].Value = rs_e_VideoAds.CreateTime;
                    
            
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

        }



        /// <summary>
        /// Returns the first row the procedure yields for the key as a new object, or null when
        /// there is no row.
        /// </summary>
        public Rs_e_VideoAds GetById(int videoAdsID) {

                    Rs_e_VideoAds rs_e_VideoAds = null;

                    const string spName = "dbo.Pr_rs_e_VideoAds_GetByPK";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

        if (parameterValues == null)
        {
            SqlParameter[] spParameters = {
				new SqlParameter("@VideoAdsID", SqlDbType.Int)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
        }
            
                    parameterValues[0].Value = videoAdsID;
                    // The using block disposes the reader even if mapping a row throws.
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues)) {
                    if (reader.Read()) {
					rs_e_VideoAds = PopulateRs_e_VideoAdsFromDataReader(reader);
                    }
                    }
                    return rs_e_VideoAds;

        }

        public List<Rs_e_VideoAds> GetByTitle(int videoAdsID, string videoAdsTitle) {

                    List<Rs_e_VideoAds> rs_e_VideoAdsList = new List<Rs_e_VideoAds>();

                    const string spName = "dbo.Pr_rs_e_VideoAds_GetByTitle";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

        if (parameterValues == null)
        {
            // The VarChar parameter here has no declared size, so SqlClient takes the size from
            // the assigned value on each call.
            SqlParameter[] spParameters = {
				new SqlParameter("@VideoAdsID", SqlDbType.Int),
				new SqlParameter("@VideoAdsTile", SqlDbType.VarChar)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
        }
            
                    parameterValues[0].Value = videoAdsID;
                    parameterValues[1].Value = videoAdsTitle;
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues)) {
                    while (reader.Read()) {
                    rs_e_VideoAdsList.Add(PopulateRs_e_VideoAdsFromDataReader(reader));
                    }
                    }
                    return rs_e_VideoAdsList;

        }

        public List<Rs_e_VideoAds> GetByContent(int videoAdsID, string videoAdsContent) {

                    List<Rs_e_VideoAds> rs_e_VideoAdsList = new List<Rs_e_VideoAds>();

                    const string spName = "dbo.Pr_rs_e_VideoAds_GetByContent";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

        if (parameterValues == null)
        {
            SqlParameter[] spParameters = {
				new SqlParameter("@VideoAdsID", SqlDbType.Int),
				new SqlParameter("@VideoAdsContent", SqlDbType.VarChar)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
        }
            
                    parameterValues[0].Value = videoAdsID;
                    parameterValues[1].Value = videoAdsContent;
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues)) {
                    while (reader.Read()) {
                    rs_e_VideoAdsList.Add(PopulateRs_e_VideoAdsFromDataReader(reader));
                    }
                    }
                    return rs_e_VideoAdsList;

        }

         /// <summary>
         /// Runs with no parameters, so it never touches the parameter cache, and returns an empty
         /// list when the table yields no rows.
         /// </summary>
         public List<Rs_e_VideoAds> GetAll() {
                const string spName = "dbo.Pr_rs_e_VideoAds_GetAll";
                List<Rs_e_VideoAds> rs_e_VideoAdsList = new List<Rs_e_VideoAds>();
               using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName)){
                while (reader.Read()) {
                    rs_e_VideoAdsList.Add(PopulateRs_e_VideoAdsFromDataReader(reader));
                }
                }
                return rs_e_VideoAdsList;
        }

        /// <summary>
        /// Forwards start row, page size, sort expression and criteria unchanged and returns one
        /// page. The procedure's RETURN value comes back through totalRecords.
        /// </summary>
        public List<Rs_e_VideoAds> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords) {

        List<Rs_e_VideoAds> rs_e_VideoAdsList = new List<Rs_e_VideoAds>();

        const string spName = "dbo.Pr_rs_e_VideoAds_GetPagedList";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

        if (parameterValues == null) {
            // @ReturnValue sits in slot 4 with direction ReturnValue, so it receives the
            // procedure's RETURN value rather than a column.
            SqlParameter[] spParameters = {
				new SqlParameter("@StartRowIndex", SqlDbType.Int),
				new SqlParameter("@MaximumRows", SqlDbType.Int),
				new SqlParameter("@SortExpression", SqlDbType.VarChar),
				new SqlParameter("@Criteria", SqlDbType.VarChar),
				new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null)};
            parameterValues = spParameters;
            SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
        }
            
        parameterValues[0].Value = startRowIndex;
        parameterValues[1].Value = maximumRows;
        parameterValues[2].Value = sortExpression;
        parameterValues[3].Value = criteria;
        using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName,parameterValues)){
        while (reader.Read()) {
        rs_e_VideoAdsList.Add(PopulateRs_e_VideoAdsFromDataReader(reader));
        }
        }
        // Read only after the using block closes the reader, since SqlClient fills return values
        // once the reader is closed.
        totalRecords = (int)parameterValues[4].Value;
        return rs_e_VideoAdsList;

        }

        /// <summary>
        /// Looks up all nine columns by name, including the lowercase "remark", so column order in
        /// the result set does not matter but a missing column makes GetOrdinal throw. Any NULL
        /// column leaves that property at the value a new Rs_e_VideoAds starts with.
        /// </summary>
        private Rs_e_VideoAds PopulateRs_e_VideoAdsFromDataReader(SqlDataReader reader) {

                    Rs_e_VideoAds rs_e_VideoAds = new Rs_e_VideoAds();
                    int VideoAdsIDColumnIndex = reader.GetOrdinal("VideoAdsID");
                    if (!reader.IsDBNull(VideoAdsIDColumnIndex)) {
                    rs_e_VideoAds.VideoAdsID = reader.GetInt32(VideoAdsIDColumnIndex);
                    }
                    int VideoAdsTileColumnIndex = reader.GetOrdinal("VideoAdsTile");
                    if (!reader.IsDBNull(VideoAdsTileColumnIndex)) {
                    rs_e_VideoAds.VideoAdsTile = reader.GetString(VideoAdsTileColumnIndex);
                    }
                    int VideoAdsContentColumnIndex = reader.GetOrdinal("VideoAdsContent");
                    if (!reader.IsDBNull(VideoAdsContentColumnIndex)) {
                    rs_e_VideoAds.VideoAdsContent = reader.GetString(VideoAdsContentColumnIndex);
                    }
                    int AdsLinkColumnIndex = reader.GetOrdinal("AdsLink");
                    if (!reader.IsDBNull(AdsLinkColumnIndex)) {
                    rs_e_VideoAds.AdsLink = reader.GetString(AdsLinkColumnIndex);
                    }
                    int VideoAdsTypeColumnIndex = reader.GetOrdinal("VideoAdsType");
                    if (!reader.IsDBNull(VideoAdsTypeColumnIndex)) {
                    rs_e_VideoAds.VideoAdsType = reader.GetInt32(VideoAdsTypeColumnIndex);
                    }
                    int StatusColumnIndex = reader.GetOrdinal("Status");
                    if (!reader.IsDBNull(StatusColumnIndex)) {
                    rs_e_VideoAds.Status = reader.GetInt32(StatusColumnIndex);
                    }
                    int remarkColumnIndex = reader.GetOrdinal("remark");
                    if (!reader.IsDBNull(remarkColumnIndex)) {
                    rs_e_VideoAds.Remark = reader.GetString(remarkColumnIndex);
                    }
                    int CreatorColumnIndex = reader.GetOrdinal("Creator");
                    if (!reader.IsDBNull(CreatorColumnIndex)) {
                    rs_e_VideoAds.Creator = reader.GetInt32(CreatorColumnIndex);
                    }
                    int CreateTimeColumnIndex = reader.GetOrdinal("CreateTime");
                    if (!reader.IsDBNull(CreateTimeColumnIndex)) {
                    // CreateTime is read with GetDateTime, so the column must come back as a SQL
                    // date and time type.
                    rs_e_VideoAds.CreateTime = reader.GetDateTime(CreateTimeColumnIndex);
                    }
                    return rs_e_VideoAds;

        }
    }
}
