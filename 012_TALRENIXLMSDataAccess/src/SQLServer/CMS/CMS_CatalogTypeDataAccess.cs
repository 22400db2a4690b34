/*
 * Maps catalog type records between CMS_CatalogType objects and SQL Server stored procedures, with
 * one procedure each for insert, delete, update, lookup by key, full listing and paging. Each
 * method that takes parameters asks SqlHelperParameterCache for an array stored under its
 * connection string and procedure name. On the first call it builds and caches that array, then
 * fills the values by position. Writes go through ConnectionString.LMSWrite and reads through
 * ConnectionString.LMSRead. Every reader row becomes an object through
 * PopulateCMS_CatalogTypeFromDataReader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using TALRENIX.LMS.BusinessEntities.CMS;


namespace TALRENIX.LMS.DataAccess.SQLServer.CMS
{
    /// <summary>
    /// Has no fields, and each call passes a connection string to SqlHelper, so an instance keeps
    /// no state between calls.
    /// </summary>
    public class CMS_CatalogTypeDataAccess
    {

        public void Add(CMS_CatalogType cMS_CatalogType) {

                    const string spName = "dbo.Pr_CMS_CatalogType_Insert";

        // Returns null on the first call for this procedure and connection string; later calls get
        // the set that CacheParameterSet stored below.
        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

        if (parameterValues == null)
        {
            // Index 0 is the output key, 1 the name and 2 the description. The code below fills
            // and reads these slots by position, so reordering this array would send values to the
            // wrong parameters.
            SqlParameter[] spParameters = {
				new SqlParameter("@TypeID", SqlDbType.Int, 4, ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
				new SqlParameter("@TypeName", SqlDbType.VarChar,50),
				new SqlParameter("@Description", SqlDbType.VarChar,200)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
        }

        if (cMS_CatalogType.TypeName != null)
            {
               parameterValues[1].Value = cMS_CatalogType.TypeName;
        }
        else {
                // DBNull.Value sends SQL NULL, whereas a null Value would make SqlClient treat the
                // parameter as not supplied.
                parameterValues[1].Value = DBNull.Value;
        }
            
    
        if (cMS_CatalogType.Description != null)
            {
               parameterValues[2].Value = cMS_CatalogType.Description;
        }
        else {
                parameterValues[2].Value = DBNull.Value;
        }
            
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        // If the insert produces key 7, for example, the caller's object holds TypeID 7 once this
        // returns.
        cMS_CatalogType.TypeID = (int)parameterValues[0].Value;

        }



        /// <summary>
        /// Deletes by key through the write connection. No row count is read, so a key that matches
        /// nothing gives no signal here.
        /// </summary>
        public void Remove(int typeID) {

                    const string spName = "dbo.Pr_CMS_CatalogType_Delete";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

        if (parameterValues == null)
        {
            SqlParameter[] spParameters = {
				new SqlParameter("@TypeID", SqlDbType.Int)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
        }
            
                    parameterValues[0].Value = typeID;
                    SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

        }



        public void Save(CMS_CatalogType cMS_CatalogType) {

                    const string spName = "dbo.Pr_CMS_CatalogType_Update";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

        if (parameterValues == null)
        {
            SqlParameter[] spParameters = {
				new SqlParameter("@TypeID", SqlDbType.Int),
				new SqlParameter("@TypeName", SqlDbType.VarChar,50),
				new SqlParameter("@Description", SqlDbType.VarChar,200)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
        }

                    parameterValues[0].Value = cMS_CatalogType.TypeID;

        if (cMS_CatalogType.TypeName != null)
            {
               parameterValues[1].Value = cMS_CatalogType.TypeName;
        }
        else {
                parameterValues[1].Value = DBNull.Value;
        }
            
    
        if (cMS_CatalogType.Description != null)
            {
               parameterValues[2].Value = cMS_CatalogType.Description;
        }
        else {
                parameterValues[2].Value = DBNull.Value;
        }
            
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

        }



        /// <summary>
        /// Returns the first row for the key as a new object, or null when the reader yields no
        /// rows.
        /// </summary>
        public CMS_CatalogType GetById(int typeID) {

                    CMS_CatalogType cMS_CatalogType = null;

                    const string spName = "dbo.Pr_CMS_CatalogType_GetByPK";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

        if (parameterValues == null)
        {
            SqlParameter[] spParameters = {
				new SqlParameter("@TypeID", SqlDbType.Int)};
                parameterValues = spParameters;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
        }
            
                    parameterValues[0].Value = typeID;
                    using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues)) {
                    if (reader.Read()) {
					cMS_CatalogType = PopulateCMS_CatalogTypeFromDataReader(reader);
                    }
                    }
                    return cMS_CatalogType;

        }

         /// <summary>
         /// Takes no parameters, so it bypasses the parameter cache. It returns an empty list, not
         /// null, when there are no rows.
         /// </summary>
         public List<CMS_CatalogType> GetAll() {
                const string spName = "dbo.Pr_CMS_CatalogType_GetAll";
                List<CMS_CatalogType> cMS_CatalogTypeList = new List<CMS_CatalogType>();
               using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName)){
                while (reader.Read()) {
                    cMS_CatalogTypeList.Add(PopulateCMS_CatalogTypeFromDataReader(reader));
                }
                }
                return cMS_CatalogTypeList;
        }

        /// <summary>
        /// Passes paging, sort and filter values through unchanged and returns one page, with
        /// totalRecords taken from the procedure's return value.
        /// </summary>
        public List<CMS_CatalogType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords) {

        List<CMS_CatalogType> cMS_CatalogTypeList = new List<CMS_CatalogType>();

        const string spName = "dbo.Pr_CMS_CatalogType_GetPagedList";

        SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

        if (parameterValues == null) {
            // The fifth slot, index 4, receives the procedure's RETURN value rather than a result
            // column.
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
        cMS_CatalogTypeList.Add(PopulateCMS_CatalogTypeFromDataReader(reader));
        }
        }
        // Read after the using block has closed the reader, because SqlClient fills return values
        // only once the reader is closed.
        totalRecords = (int)parameterValues[4].Value;
        return cMS_CatalogTypeList;

        }

        /// <summary>
        /// Looks columns up by name, so their order is free, but TypeID, TypeName and Description
        /// must all be present or GetOrdinal throws. A NULL column leaves its property at the new
        /// object's starting value.
        /// </summary>
        private CMS_CatalogType PopulateCMS_CatalogTypeFromDataReader(SqlDataReader reader) {

                    CMS_CatalogType cMS_CatalogType = new CMS_CatalogType();
                    int TypeIDColumnIndex = reader.GetOrdinal("TypeID");
                    if (!reader.IsDBNull(TypeIDColumnIndex)) {
                    cMS_CatalogType.TypeID = reader.GetInt32(TypeIDColumnIndex);
                    }
                    int TypeNameColumnIndex = reader.GetOrdinal("TypeName");
                    if (!reader.IsDBNull(TypeNameColumnIndex)) {
                    cMS_CatalogType.TypeName = reader.GetString(TypeNameColumnIndex);
                    }
                    int DescriptionColumnIndex = reader.GetOrdinal("Description");
                    if (!reader.IsDBNull(DescriptionColumnIndex)) {
                    cMS_CatalogType.Description = reader.GetString(DescriptionColumnIndex);
                    }
                    return cMS_CatalogType;

        }
    }
}
