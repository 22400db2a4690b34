/*
 * Stores and reads InteractiveTemplate records through stored procedures, writing over
 * LMSWrite_Interactive and reading over LMSRead_Interactive. Each method fetches the parameter
 * array cached for its connection and procedure, builds and caches it on the first call, fills
 * values by position, then executes. Read methods pass every row through one shared mapper that
 * builds InteractiveTemplate objects. Add sends TemplateID as an ordinary input and reads nothing
 * back, so the key comes from the caller. The paged read returns its total count through the
 * procedure's return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;
namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    /// <summary>
	/// DataAccess for InteractiveTemplate
	/// </summary>
	public class InteractiveTemplateDataAccess
	{
		/// <summary>
        /// Insert a InteractiveTemplate record.
        /// </summary>
        /// <param name="interactiveTemplate">InteractiveTemplate</param>
        public void Add(InteractiveTemplate interactiveTemplate)
        {
            string procName = "dbo.Pr_FI_InteractiveTemplate_Insert";

            // Writes use LMSWrite_Interactive; the cache entry is per connection string and
            // procedure name, so it is distinct from the read connection's.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

		    if (parameterValues == null)
			{	
				// All six parameters are inputs, with TemplateID at index 0 supplied by the
				// caller. TemplateName is capped at 50 characters, TemplateContent at 200 and
				// TemplateIcon at 100, while AllowConfig and Sort are TinyInt and hold 0 to 255.
				parameterValues = new SqlParameter[] { new SqlParameter("@TemplateID", SqlDbType.Int), 
														new SqlParameter("@TemplateName", SqlDbType.NVarChar, 50), 
														new SqlParameter("@TemplateContent", SqlDbType.NVarChar, 200), 
														new SqlParameter("@TemplateIcon", SqlDbType.NVarChar, 100), 
														new SqlParameter("@AllowConfig", SqlDbType.TinyInt), 
														new SqlParameter("@Sort", SqlDbType.TinyInt)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameterValues);
            }
            
            parameterValues[0].Value = interactiveTemplate.TemplateID;
            // Each string is sent as DBNull when it is null, so the column receives SQL NULL.
            if (interactiveTemplate.TemplateName != null)
            {	
				parameterValues[1].Value = interactiveTemplate.TemplateName;
			}
            else
            {	
				parameterValues[1].Value = DBNull.Value;
			}
            if (interactiveTemplate.TemplateContent != null)
            {	
				parameterValues[2].Value = interactiveTemplate.TemplateContent;
			}
            else
            {	
				parameterValues[2].Value = DBNull.Value;
			}
            if (interactiveTemplate.TemplateIcon != null)
            {	
				parameterValues[3].Value = interactiveTemplate.TemplateIcon;
			}
            else
            {	
				parameterValues[3].Value = DBNull.Value;
			}
            // AllowConfig and Sort are set without null checks, and their values must fit
            // TinyInt's 0 to 255 range.
            parameterValues[4].Value = interactiveTemplate.AllowConfig;
            parameterValues[5].Value = interactiveTemplate.Sort;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameterValues);
        }
        
        /// <summary>
        /// Delete a InteractiveTemplate record.
        /// </summary>
        /// <param name="templateID">TemplateID</param>
        public void Remove(int templateID)
        {
            string procName = "dbo.Pr_FI_InteractiveTemplate_Delete";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

		    if (parameterValues == null)
			{	
				// The template to delete is identified only by TemplateID.
				parameterValues = new SqlParameter[] { new SqlParameter("@TemplateID", SqlDbType.Int) };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameterValues);
            }
            
            parameterValues[0].Value = templateID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameterValues);
        }
        
        /// <summary>
        /// Update a InteractiveTemplate record.
        /// </summary>
        /// <param name="interactiveTemplate">InteractiveTemplate</param>
        public void Save(InteractiveTemplate interactiveTemplate)
        {
            string procName = "dbo.Pr_FI_InteractiveTemplate_Update";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

		    if (parameterValues == null)
			{	
				// The layout is identical to Add, so the same indices apply. Here TemplateID
				// selects the row to update.
				parameterValues = new SqlParameter[] { new SqlParameter("@TemplateID", SqlDbType.Int), 
														new SqlParameter("@TemplateName", SqlDbType.NVarChar, 50), 
														new SqlParameter("@TemplateContent", SqlDbType.NVarChar, 200), 
														new SqlParameter("@TemplateIcon", SqlDbType.NVarChar, 100), 
														new SqlParameter("@AllowConfig", SqlDbType.TinyInt), 
														new SqlParameter("@Sort", SqlDbType.TinyInt)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameterValues);
            }
            
            parameterValues[0].Value = interactiveTemplate.TemplateID;
            if (interactiveTemplate.TemplateName != null)
            {	
				parameterValues[1].Value = interactiveTemplate.TemplateName;
			}
            else
            {	
				parameterValues[1].Value = DBNull.Value;
			}
            if (interactiveTemplate.TemplateContent != null)
            {	
				parameterValues[2].Value = interactiveTemplate.TemplateContent;
			}
            else
            {	
				parameterValues[2].Value = DBNull.Value;
			}
            if (interactiveTemplate.TemplateIcon != null)
            {	
				parameterValues[3].Value = interactiveTemplate.TemplateIcon;
			}
            else
            {	
				parameterValues[3].Value = DBNull.Value;
			}
            parameterValues[4].Value = interactiveTemplate.AllowConfig;
            parameterValues[5].Value = interactiveTemplate.Sort;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameterValues);
        }
        
        /// <summary>
        /// Get a InteractiveTemplate record.
        /// </summary>
        /// <param name="templateID">TemplateID</param>
        public InteractiveTemplate GetById(int templateID)
        {
            // Stays null when no row matches, so callers must check for null.
            InteractiveTemplate interactiveTemplate = null;

            string procName = "dbo.Pr_FI_InteractiveTemplate_GetByPk";

            // Reads use LMSRead_Interactive, with their own cached parameter sets separate from
            // those kept for writes.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, procName);

		    if (parameterValues == null)
			{	
				parameterValues = new SqlParameter[] { new SqlParameter("@TemplateID", SqlDbType.Int) };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, procName, parameterValues);
            }
            
            parameterValues[0].Value = templateID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName, parameterValues))
            {
                // Only the first row returned is mapped.
                if (reader.Read())
                {
                    interactiveTemplate = PopulateInteractiveTemplateFromDataReader(reader);
                }
            }

            return interactiveTemplate;
        }
        
        /// <summary>
        /// Get all InteractiveTemplate records.
        /// </summary>
        public List<InteractiveTemplate> GetAll()
        {
            string procName = "dbo.Pr_FI_InteractiveTemplate_GetAll";

            List<InteractiveTemplate> listInteractiveTemplate = new List<InteractiveTemplate>();
            // The procedure takes no parameters, so null is passed and nothing is cached. With no
            // rows the result is an empty list rather than null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName,null))
            {
                while(reader.Read())
				{
					listInteractiveTemplate.Add(PopulateInteractiveTemplateFromDataReader(reader));
				}
            }

            return listInteractiveTemplate;
        }
        
        /// <summary>
        /// Get paged InteractiveTemplate records.
        /// </summary>
        public List<InteractiveTemplate> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<InteractiveTemplate> listInteractiveTemplate = new List<InteractiveTemplate>();

            string procName = "dbo.Pr_FI_InteractiveTemplate_GetPagedList";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, procName);

		    if (parameterValues == null)
			{	
				// @ReturnValue at index 4 carries the procedure's RETURN value, which is used as
				// the total record count.
				parameterValues = new SqlParameter[] { new SqlParameter("@StartRowIndex", SqlDbType.Int), 
														new SqlParameter("@MaximumRows", SqlDbType.Int), 
														new SqlParameter("@SortExpression", SqlDbType.VarChar), 
														new SqlParameter("@Criteria", SqlDbType.VarChar), 
														new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, procName, parameterValues);
            }
            
            // The paging bounds, sort expression and criteria are passed unchanged; the procedure
            // decides which rows form the page.
            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName, parameterValues))
            {
                while (reader.Read())
                {
                    listInteractiveTemplate.Add(PopulateInteractiveTemplateFromDataReader(reader));
                  }
            }
            // Read after the reader is disposed, because the return value is only filled in once
            // the reader has been closed.
            totalRecords = (int)parameterValues[4].Value;
                
            return listInteractiveTemplate;
        }
        
        /// <summary>
        /// Populate a InteractiveTemplate from a DataReader
        /// </summary>
        /// <param name="reader">A DataReader</param>
        /// <returns>InteractiveTemplate</returns>
        private InteractiveTemplate PopulateInteractiveTemplateFromDataReader(SqlDataReader reader)
        {
            // Columns are resolved by name for every row. A missing column makes GetOrdinal throw,
            // and a NULL column leaves its property at its default value.
            InteractiveTemplate interactiveTemplate = new InteractiveTemplate();

			int iTemplateID = reader.GetOrdinal("TemplateID");            
			if (!reader.IsDBNull(iTemplateID))
			{
				interactiveTemplate.TemplateID = reader.GetInt32(iTemplateID);
			}
			int iTemplateName = reader.GetOrdinal("TemplateName");            
			if (!reader.IsDBNull(iTemplateName))
			{
				interactiveTemplate.TemplateName = reader.GetString(iTemplateName);
			}
			int iTemplateContent = reader.GetOrdinal("TemplateContent");            
			if (!reader.IsDBNull(iTemplateContent))
			{
				interactiveTemplate.TemplateContent = reader.GetString(iTemplateContent);
			}
			int iTemplateIcon = reader.GetOrdinal("TemplateIcon");            
			if (!reader.IsDBNull(iTemplateIcon))
			{
				interactiveTemplate.TemplateIcon = reader.GetString(iTemplateIcon);
			}
			int iAllowConfig = reader.GetOrdinal("AllowConfig");            
			if (!reader.IsDBNull(iAllowConfig))
			{
				// GetByte matches the TinyInt column; a column of any other type would make this
				// call throw.
				interactiveTemplate.AllowConfig = reader.GetByte(iAllowConfig);
			}
			int iSort = reader.GetOrdinal("Sort");            
			if (!reader.IsDBNull(iSort))
			{
				interactiveTemplate.Sort = reader.GetByte(iSort);
			}
			
            return interactiveTemplate;
        }		
    }
}
