/*
 * Maps plate entities to and from the database through stored procedures, writing through LMSWrite
 * and reading through LMSRead. Each method that takes parameters builds its array once, caches it
 * under the connection string and procedure name, and then fills it by index. The reader-based
 * queries share one populate method that copies each named column onto a new entity and skips
 * NULLs. The paged queries pass the total row count back through the procedure's return value,
 * which is read only after all the rows have been consumed.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Evaluation;
#endregion
namespace TALRENIX.LMS.DataAccess.SQLServer.Evaluation
{
	/// <summary>
	/// This class is responsible for all of the database access related operations
	/// on the Evaluation_e_Plate table.
	/// </summary>
	
	public class Evaluation_e_PlateDataAccess
	{
         /// <summary>
		/// Adds a new Evaluation_e_Plate record in the database.
		/// </summary>
        public void Add(BusinessEntities.Evaluation.Evaluation_e_Plate evaluation_e_Plate)
        {
             // Set up the parameters
             string SPName = "dbo.Pr_evaluation_e_Plate_Insert";
             // Cached per procedure name, so this insert layout, with the key as an output at
             // index 0, is kept apart from the update layout, where the key is an input at index
             // 0.
             SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SPName);
             if (parameterArray==null)
             {
                  // Index 0 receives the new key as an output; indexes 1 through 9 are inputs in
                  // the order the assignments below fill them.
                  parameterArray = new SqlParameter[]{
                          new SqlParameter("@PlateID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                          new SqlParameter("@PlateName", SqlDbType.VarChar, 500),
                          new SqlParameter("@ObjTypeCode", SqlDbType.VarChar, 4),
                          new SqlParameter("@Status", SqlDbType.Int, 4),
                          new SqlParameter("@Repeat", SqlDbType.Int, 4),
                          new SqlParameter("@ViewResult", SqlDbType.Int, 4),
                          new SqlParameter("@Other", SqlDbType.Int, 4),
                          new SqlParameter("@OtherTitle", SqlDbType.VarChar, 200),
                          new SqlParameter("@Creator", SqlDbType.VarChar, 20),
                          new SqlParameter("@CreateTime", SqlDbType.DateTime, 8)};
	             SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SPName, parameterArray);
             }
        
             // Set up the parameter values
			if (evaluation_e_Plate.PlateName != null)
			{
				parameterArray[1].Value = evaluation_e_Plate.PlateName;
			}
			else
			{
				// A null string is sent as DBNull.Value so the column is stored as SQL NULL;
				// ObjTypeCode, OtherTitle and Creator follow the same pattern.
				parameterArray[1].Value = System.DBNull.Value;				
			}
			if (evaluation_e_Plate.ObjTypeCode != null)
			{
				parameterArray[2].Value = evaluation_e_Plate.ObjTypeCode;
			}
			else
			{
				parameterArray[2].Value = System.DBNull.Value;				
			}
			// Status, Repeat, ViewResult and Other are assigned directly, with no NULL mapping.
			parameterArray[3].Value = evaluation_e_Plate.Status;
			parameterArray[4].Value = evaluation_e_Plate.Repeat;
			parameterArray[5].Value = evaluation_e_Plate.ViewResult;
			parameterArray[6].Value = evaluation_e_Plate.Other;
			if (evaluation_e_Plate.OtherTitle != null)
			{
				parameterArray[7].Value = evaluation_e_Plate.OtherTitle;
			}
			else
			{
				parameterArray[7].Value = System.DBNull.Value;				
			}
			if (evaluation_e_Plate.Creator != null)
			{
				parameterArray[8].Value = evaluation_e_Plate.Creator;
			}
			else
			{
				parameterArray[8].Value = System.DBNull.Value;				
			}
			// CreateTime is passed as held on the entity, through a DateTime parameter of size 8.
			parameterArray[9].Value = evaluation_e_Plate.CreateTime;

             SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SPName, parameterArray);
             // This layout has no return-value parameter, so the output key is read and written
             // onto the entity without any success check.
             evaluation_e_Plate.PlateID = (int) parameterArray[0].Value;
        }
      
		/// <summary>
		/// Removes a Evaluation_e_Plate record from database.
		/// </summary>
		/// <param name="plateID">Evaluation_e_Plate plateID</param>
		/// <returns>The return value of the stored procedure.</returns>
		public int Remove(int plateID)
		{
             // Set up the parameters
             string SPName = "dbo.Pr_evaluation_e_Plate_Delete";
             SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SPName);
			 if (parameterArray==null)
			 {
                 // Index 1 receives the procedure's RETURN value, which is what Remove hands back
                 // to its caller.
                 parameterArray = new SqlParameter[]{
                        		new SqlParameter("@PlateID", SqlDbType.Int, 4),
                        		new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
		         SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SPName, parameterArray); 
		     }
        
             // Set up the parameter values
             parameterArray[0].Value = plateID;

             SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SPName, parameterArray);
             // The integer is returned unchanged; what each value means is decided by the
             // procedure.
             return (int) parameterArray[1].Value;
		}
      
		/// <summary>
		/// Updates a Evaluation_e_Plate record in the database.
		/// </summary>
		/// <param name="evaluation_e_Plate">Evaluation_e_Plate evaluation_e_Plate</param>
		public void Save(TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate evaluation_e_Plate)
		{
            // Set up the parameters
            string SPName = "dbo.Pr_evaluation_e_Plate_Update";
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SPName);
			if (parameterArray == null)
			{
             // Same ten fields as the insert, but here PlateID at index 0 is an input that selects
             // the row to update.
             parameterArray = new SqlParameter[]{
                        		new SqlParameter("@PlateID", SqlDbType.Int, 4),
                        		new SqlParameter("@PlateName", SqlDbType.VarChar, 500),
                        		new SqlParameter("@ObjTypeCode", SqlDbType.VarChar, 4),
                        		new SqlParameter("@Status", SqlDbType.Int, 4),
                        		new SqlParameter("@Repeat", SqlDbType.Int, 4),
                        		new SqlParameter("@ViewResult", SqlDbType.Int, 4),
                        		new SqlParameter("@Other", SqlDbType.Int, 4),
                        		new SqlParameter("@OtherTitle", SqlDbType.VarChar, 200),
                        		new SqlParameter("@Creator", SqlDbType.VarChar, 20),
                        		new SqlParameter("@CreateTime", SqlDbType.DateTime, 8)};
		     SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SPName, parameterArray ); 
		    }
        
            // Set up the parameter values
        	parameterArray[0].Value = evaluation_e_Plate.PlateID;
			if (evaluation_e_Plate.PlateName != null)
			{
				parameterArray[1].Value = evaluation_e_Plate.PlateName;
			}
			else
			{
				// NULL mapping for the string fields matches Add, so a null property clears the
				// stored column.
				parameterArray[1].Value = System.DBNull.Value;				
			}
			if (evaluation_e_Plate.ObjTypeCode != null)
			{
				parameterArray[2].Value = evaluation_e_Plate.ObjTypeCode;
			}
			else
			{
				parameterArray[2].Value = System.DBNull.Value;				
			}
			parameterArray[3].Value = evaluation_e_Plate.Status;
			parameterArray[4].Value = evaluation_e_Plate.Repeat;
			parameterArray[5].Value = evaluation_e_Plate.ViewResult;
			parameterArray[6].Value = evaluation_e_Plate.Other;
			if (evaluation_e_Plate.OtherTitle != null)
			{
				parameterArray[7].Value = evaluation_e_Plate.OtherTitle;
			}
			else
			{
				parameterArray[7].Value = System.DBNull.Value;			
			}
			if (evaluation_e_Plate.Creator != null)
			{
				parameterArray[8].Value = evaluation_e_Plate.Creator;
			}
			else
			{
				parameterArray[8].Value = System.DBNull.Value;			
			}
			parameterArray[9].Value = evaluation_e_Plate.CreateTime;

            // No output or return value is read, so the caller is not told whether any row matched
            // PlateID.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SPName, parameterArray);
		}
      
		/// <summary>
		/// Gets a Evaluation_e_Plate record from the database.
		/// </summary>
		/// <param name="plateID">Evaluation_e_Plate plateID</param>
		/// <returns>A Evaluation_e_Plate object.</returns>
		public TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate GetById(int plateID)
		{
	       // Stays null when the procedure returns no row, so an unknown plateID gives the caller
	       // null rather than an exception.
	       TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate evaluation_e_Plate = null;
           // Set up the parameters
           string SPName = "dbo.Pr_evaluation_e_Plate_GetByPK";
           SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SPName);
			 if (parameterArray==null)
			 {
                  parameterArray = new SqlParameter[]{
                          new SqlParameter("@PlateID", SqlDbType.Int, 4)};
	              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SPName, parameterArray);
	         }
        
            // Set up the parameter values
            parameterArray[0].Value = plateID;				

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, SPName, parameterArray))
             {
                  // Only the first row is mapped; any further rows are ignored.
                  if (reader.Read())
                  {
                  	evaluation_e_Plate = PopulateEvaluation_e_PlateFromDataReader(reader);
                  }
             }
             return evaluation_e_Plate;
		}
      
		/// <summary>
		/// Gets a collection of Evaluation_e_Plate records from the database.
		/// </summary>
		/// <returns>A List containing Evaluation_e_Plate objects.</returns>
		public List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate> GetAll()
		{
           // Set up the parameters
           string SPName = "dbo.Pr_evaluation_e_Plate_GetAll";
           // Starts empty, so the method returns an empty list rather than null when there are no
           // rows.
           List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate> evaluation_e_PlateList = new List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate>();  

			// Execute the query
           using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, SPName))
           {
              // Each row becomes a new entity through the shared populate method, kept in the
              // order the procedure returns them.
              while (reader.Read())
              {
                  evaluation_e_PlateList.Add(PopulateEvaluation_e_PlateFromDataReader(reader));
              }
           }
		   return evaluation_e_PlateList;		   

		}
      
		/// <summary>
		/// Gets a page collection of BusinessEntities.Evaluation.Evaluation_e_Plate records from the database.
		/// </summary>
		public List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
	       List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate> evaluation_e_PlateList = new List<TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate>();
            // Set up the parameters
            string SPName = "dbo.Pr_evaluation_e_Plate_GetPagedList";
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SPName);
			 if (parameterArray==null)
			 {
                  // Sort expression and criteria go to VarChar parameters with no fixed size, and
                  // index 4 holds the RETURN value that becomes the total count.
                  parameterArray = new SqlParameter[]{
                        		new SqlParameter("@StartRowIndex", SqlDbType.Int, 4),
                        		new SqlParameter("@MaximumRows", SqlDbType.Int, 4),
                        		new SqlParameter("@SortExpression", SqlDbType.VarChar ),
                        		new SqlParameter("@Criteria", SqlDbType.VarChar ),
                        		new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
		         SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SPName, parameterArray);
		     }
        
            // Set up the parameter values
            parameterArray[0].Value = startRowIndex;
            parameterArray[1].Value = maximumRows;
            // sortExpression and criteria are passed through unchanged; the format they must take
            // is set by the procedure.
            parameterArray[2].Value = sortExpression;
            parameterArray[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, SPName, parameterArray))
              {
                 while (reader.Read())
                 {
                     evaluation_e_PlateList.Add(PopulateEvaluation_e_PlateFromDataReader(reader));
                 }
              }
			 // Read after the using block because a command's return value is only available once
			 // its reader has been closed. For example, a page of 10 rows out of 47 matches gives
			 // a list of 10 and totalRecords of 47.
			 totalRecords = (int) parameterArray[4].Value;
		     return evaluation_e_PlateList;		   
		}

        /// <summary>
        /// Gets a page collection of BusinessEntities.Evaluation.Evaluation_e_Plate records from the database by conditions.
        /// </summary>
        public System.Data.DataTable GetPagedListByCond(int startRowIndex, int maximumRows, string sortExpression, string objType, int status, string plateName, out int totalRecords)
        {
            // Set up the parameters
            string SPName = "dbo.Pr_evaluation_e_Plate_GetPagedListByCond";
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SPName);
            if (parameterArray == null)
            {
                // Status is declared as VarChar, so the int status argument is sent as text: a
                // status of 2 goes as "2". Index 6 receives the RETURN value used as the total.
                parameterArray = new SqlParameter[]{
                        		new SqlParameter("@StartRowIndex", SqlDbType.Int, 4),
                        		new SqlParameter("@MaximumRows", SqlDbType.Int, 4),
                        		new SqlParameter("@SortExpression", SqlDbType.VarChar ),
                        		new SqlParameter("@ObjTypeCode", SqlDbType.VarChar ),
                        		new SqlParameter("@Status", SqlDbType.VarChar ),
                        		new SqlParameter("@PlateName", SqlDbType.VarChar ),
                        		new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SPName, parameterArray);
            }

            // Set up the parameter values
            parameterArray[0].Value = startRowIndex;
            parameterArray[1].Value = maximumRows;
            parameterArray[2].Value = sortExpression;
            parameterArray[3].Value = objType;
            parameterArray[4].Value = status;
            parameterArray[5].Value = plateName;

            // ExecuteDataset reads the whole first result set into a table before returning, so
            // the return value at index 6 is already set when it is read on the next line.
            DataTable result = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, SPName, parameterArray).Tables[0];
            // If the procedure reports a total of 120 and the page holds 10 rows, the table has 10
            // rows and totalRecords is 120.
            totalRecords = (int)parameterArray[6].Value;
            return result;
        }

        /// <summary>
        /// Populate an Evaluation_e_Plate entity from DB result.
        /// </summary>
        private TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate PopulateEvaluation_e_PlateFromDataReader(SqlDataReader reader)
        {
            // Starts from a default entity; any column that is NULL leaves the matching property
            // at its default.
            TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate evaluation_e_Plate = new TALRENIX.LMS.BusinessEntities.Evaluation.Evaluation_e_Plate();
            // Columns are found by name, so every procedure feeding this method must return
            // columns with these names; GetOrdinal throws if one is missing.
            int PlateIDColumn = reader.GetOrdinal("PlateID");
            if (!reader.IsDBNull(PlateIDColumn))
                {
                	// GetInt32 reads the value without converting it, so a column of any other
                	// type, such as bigint, throws instead of being narrowed.
                	evaluation_e_Plate.PlateID = reader.GetInt32(PlateIDColumn);
                }
            int PlateNameColumn = reader.GetOrdinal("PlateName");
            if (!reader.IsDBNull(PlateNameColumn))
                {
                	// GetString likewise needs a character column and does not convert other
                	// types.
                	evaluation_e_Plate.PlateName = reader.GetString(PlateNameColumn);
                }
            int ObjTypeCodeColumn = reader.GetOrdinal("ObjTypeCode");
            if (!reader.IsDBNull(ObjTypeCodeColumn))
                {
                	evaluation_e_Plate.ObjTypeCode = reader.GetString(ObjTypeCodeColumn);
                }
            int StatusColumn = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(StatusColumn))
                {
                	evaluation_e_Plate.Status = reader.GetInt32(StatusColumn);
                }
            int RepeatColumn = reader.GetOrdinal("Repeat");
            if (!reader.IsDBNull(RepeatColumn))
                {
                	evaluation_e_Plate.Repeat = reader.GetInt32(RepeatColumn);
                }
            int ViewResultColumn = reader.GetOrdinal("ViewResult");
            if (!reader.IsDBNull(ViewResultColumn))
                {
                	evaluation_e_Plate.ViewResult = reader.GetInt32(ViewResultColumn);
                }
            int OtherColumn = reader.GetOrdinal("Other");
            if (!reader.IsDBNull(OtherColumn))
                {
                	evaluation_e_Plate.Other = reader.GetInt32(OtherColumn);
                }
            int OtherTitleColumn = reader.GetOrdinal("OtherTitle");
            if (!reader.IsDBNull(OtherTitleColumn))
                {
                	evaluation_e_Plate.OtherTitle = reader.GetString(OtherTitleColumn);
                }
            int CreatorColumn = reader.GetOrdinal("Creator");
            if (!reader.IsDBNull(CreatorColumn))
                {
                	evaluation_e_Plate.Creator = reader.GetString(CreatorColumn);
                }
            int CreateTimeColumn = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(CreateTimeColumn))
                {
                	// GetDateTime needs a date or time column; a NULL here leaves CreateTime at
                	// its default value.
                	evaluation_e_Plate.CreateTime = reader.GetDateTime(CreateTimeColumn);
                }
            return evaluation_e_Plate;
        }

	}
}
