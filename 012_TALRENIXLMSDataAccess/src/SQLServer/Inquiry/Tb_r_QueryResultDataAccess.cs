/*
 * Stores and reads query-result rows through stored procedures, sending inserts, updates and
 * deletes over the LMSWrite connection and single, full and paged reads over LMSRead. All reads
 * share one mapper that turns a row into a Tb_r_QueryResult. Each call follows the same order:
 * fetch the parameter array cached for the connection and procedure, build and cache it on the
 * first call, fill values by position, execute, then read any output or return value. Three more
 * methods call temporary inquiry procedures on the write connection: one stores a question and
 * answer, one asks for an integer card flag and one draws a card string for a login name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Inquiry;
namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
    /// <summary>
	/// DataAccess for Tb_r_QueryResult
	/// </summary>
	public class Tb_r_QueryResultDataAccess
	{
		/// <summary>
        /// Insert a Tb_r_QueryResult record.
        /// </summary>
        /// <param name="tb_r_QueryResult">Tb_r_QueryResult</param>
        public void Add(Tb_r_QueryResult tb_r_QueryResult)
        {
            string procName = "dbo.Pr_tb_r_QueryResult_Insert";

            // The cache is keyed by connection string and procedure name, so the array built below
            // is reused by later calls, and its order fixes every index used to set values.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

		    // Null only when nothing is cached yet for this connection and procedure; after the
		    // first successful build this block is skipped.
		    if (parameterValues == null)
			{	
				// Index 0 is an output parameter that the procedure writes the new key into, and
				// the four inputs follow at indices 1 to 4. Reordering this list would shift every
				// index used below. OtherText is sized at 100 characters.
				parameterValues = new SqlParameter[] { new SqlParameter("@QueryResultID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null), 
														new SqlParameter("@BatchID", SqlDbType.Int), 
														new SqlParameter("@OptionID", SqlDbType.Int), 
														new SqlParameter("@HeadID", SqlDbType.Int), 
														new SqlParameter("@OtherText", SqlDbType.VarChar, 100)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameterValues);
            }
            
            parameterValues[1].Value = tb_r_QueryResult.BatchID;
            parameterValues[2].Value = tb_r_QueryResult.OptionID;
            parameterValues[3].Value = tb_r_QueryResult.HeadID;
            // A null string is sent as DBNull so the column receives SQL NULL.
            if (tb_r_QueryResult.OtherText != null)
            {	
				parameterValues[4].Value = tb_r_QueryResult.OtherText;
			}
            else
            {	
				parameterValues[4].Value = DBNull.Value;
			}

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameterValues);
            // Read after execution and written back onto the passed entity, so the caller's object
            // carries its new key. This relies on the procedure setting @QueryResultID, because a
            // NULL output would arrive as DBNull and the cast would throw.
            tb_r_QueryResult.QueryResultID = (int) parameterValues[0].Value;
        }

		/// <summary>
		/// 插入问题记录
		/// </summary>
		/// <param name="Question"></param>
		/// <param name="Answer"></param>
		public void AddTemporaryInquiry(string Question, string Answer,string Model,string LoginName,string StudentCode)
		{
			string procName="dbo.Pr_Temporary_e_Inquiry_Insert";

			SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,procName);

			if(parameterValues==null)
			{
				// The inputs start at index 1 because index 0 is the output slot. The sizes are
				// Question and Answer 5000, Model 50, LoginName 20 and StudentCode 30 characters.
				parameterValues=new SqlParameter[]{
					new SqlParameter("@InquiryID",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
					new SqlParameter("@Question",SqlDbType.VarChar,5000),
					new SqlParameter("@Answer",SqlDbType.VarChar,5000),
					new SqlParameter("@Model",SqlDbType.VarChar,50),
					new SqlParameter("@LoginName",SqlDbType.VarChar,20),
					new SqlParameter("@StudentCode",SqlDbType.VarChar,30)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,procName,parameterValues);
			}

			parameterValues[1].Value=Question;
			parameterValues[2].Value=Answer;
			parameterValues[3].Value=Model;
			parameterValues[4].Value=LoginName;
			parameterValues[5].Value=StudentCode;
			// The method returns nothing to the caller; only the insert itself takes effect.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,procName,parameterValues);

		}

		/// <summary>
		/// 检查是否有抽取试卷权限
		/// </summary>
		/// <param name="LoginName"></param>
		/// <returns></returns>
		public int InquiryCard_IsGet(string LoginName)
		{
			
			string procName="dbo.Pr_Temporary_e_InquiryCard_IsGet";

			SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,procName);

			if(parameterValues==null)
			{
				// The @IsGet output sits at index 0, and LoginName at index 1 is the only input.
				parameterValues=new SqlParameter[]{
					new SqlParameter("@IsGet",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
					new SqlParameter("@LoginName",SqlDbType.VarChar,20),
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,procName,parameterValues);
			}

			parameterValues[1].Value=LoginName;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,procName,parameterValues);
			// Returns whatever integer the procedure writes into @IsGet without interpreting it. A
			// NULL output would arrive as DBNull and make this cast throw.
			return (int)parameterValues[0].Value;
			
		}

		/// <summary>
		/// 抽取试卷
		/// </summary>
		/// <param name="LoginName"></param>
		public string InquiryCard_GetCard(string LoginName)
		{
			string procName="dbo.Pr_Temporary_e_InquiryCard_GetCard";

			SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,procName);

			if(parameterValues==null)
			{
				// @Card is a VarChar output of up to 110 characters, so its Size must be set for
				// the procedure to be able to return text.
				parameterValues=new SqlParameter[]{
					new SqlParameter("@Card",SqlDbType.VarChar,110,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
					new SqlParameter("@LoginName",SqlDbType.VarChar,20),
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,procName,parameterValues);
			}

			parameterValues[1].Value=LoginName;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure,procName,parameterValues);
			// A NULL output comes back as DBNull, and then null is returned.
			return parameterValues[0].Value as string;

		}

        /// <summary>
        /// Delete a Tb_r_QueryResult record.
        /// </summary>
        /// <param name="queryResultID">QueryResultID</param>
        public void Remove(int queryResultID)
        {
            string procName = "dbo.Pr_tb_r_QueryResult_Delete";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

		    if (parameterValues == null)
			{	
				// The row to delete is identified only by QueryResultID.
				parameterValues = new SqlParameter[] { new SqlParameter("@QueryResultID", SqlDbType.Int) };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameterValues);
            }
            
            parameterValues[0].Value = queryResultID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameterValues);
        }
        
        /// <summary>
        /// Update a Tb_r_QueryResult record.
        /// </summary>
        /// <param name="tb_r_QueryResult">Tb_r_QueryResult</param>
        public void Save(Tb_r_QueryResult tb_r_QueryResult)
        {
            string procName = "dbo.Pr_tb_r_QueryResult_Update";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

		    if (parameterValues == null)
			{	
				// Same layout as Add, except that @QueryResultID at index 0 is an input. Here the
				// key selects the row to update instead of being returned.
				parameterValues = new SqlParameter[] { new SqlParameter("@QueryResultID", SqlDbType.Int), 
														new SqlParameter("@BatchID", SqlDbType.Int), 
														new SqlParameter("@OptionID", SqlDbType.Int), 
														new SqlParameter("@HeadID", SqlDbType.Int), 
														new SqlParameter("@OtherText", SqlDbType.VarChar, 100)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameterValues);
            }
            
            parameterValues[0].Value = tb_r_QueryResult.QueryResultID;
            parameterValues[1].Value = tb_r_QueryResult.BatchID;
            parameterValues[2].Value = tb_r_QueryResult.OptionID;
            parameterValues[3].Value = tb_r_QueryResult.HeadID;
            // Same null handling as Add: a null OtherText becomes SQL NULL.
            if (tb_r_QueryResult.OtherText != null)
            {	
				parameterValues[4].Value = tb_r_QueryResult.OtherText;
			}
            else
            {	
				parameterValues[4].Value = DBNull.Value;
			}

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameterValues);
        }
        
        /// <summary>
        /// Get a Tb_r_QueryResult record.
        /// </summary>
        /// <param name="queryResultID">QueryResultID</param>
        public Tb_r_QueryResult GetById(int queryResultID)
        {
            // Stays null when the procedure returns no row, so callers must check for null.
            Tb_r_QueryResult tb_r_QueryResult = null;

            string procName = "dbo.Pr_tb_r_QueryResult_GetByPK";

            // Reads use the LMSRead connection, whose cache entries are separate from those kept
            // for LMSWrite.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

		    if (parameterValues == null)
			{	
				parameterValues = new SqlParameter[] { new SqlParameter("@QueryResultID", SqlDbType.Int) };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameterValues);
            }
            
            parameterValues[0].Value = queryResultID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameterValues))
            {
                // Only the first row is mapped; any further rows are ignored.
                if (reader.Read())
                {
                    tb_r_QueryResult = PopulateTb_r_QueryResultFromDataReader(reader);
                }
            }

            return tb_r_QueryResult;
        }
        
        /// <summary>
        /// Get all Tb_r_QueryResult records.
        /// </summary>
        public List<Tb_r_QueryResult> GetAll()
        {
            string procName = "dbo.Pr_tb_r_QueryResult_GetAll";

            List<Tb_r_QueryResult> listTb_r_QueryResult = new List<Tb_r_QueryResult>();
            // The procedure takes no parameters, so null is passed and nothing is cached. With no
            // rows the result is an empty list, never null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName,null))
            {
                while(reader.Read())
				{
					listTb_r_QueryResult.Add(PopulateTb_r_QueryResultFromDataReader(reader));
				}
            }

            return listTb_r_QueryResult;
        }
        
        /// <summary>
        /// Get paged Tb_r_QueryResult records.
        /// </summary>
        public List<Tb_r_QueryResult> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Tb_r_QueryResult> listTb_r_QueryResult = new List<Tb_r_QueryResult>();

            string procName = "dbo.Pr_tb_r_QueryResult_GetPagedList";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

		    if (parameterValues == null)
			{	
				// @ReturnValue at index 4 receives the procedure's RETURN value, which is read
				// back as the total record count.
				parameterValues = new SqlParameter[] { new SqlParameter("@StartRowIndex", SqlDbType.Int), 
														new SqlParameter("@MaximumRows", SqlDbType.Int), 
														new SqlParameter("@SortExpression", SqlDbType.VarChar), 
														new SqlParameter("@Criteria", SqlDbType.VarChar), 
														new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameterValues);
            }
            
            // The sort expression and criteria are passed through as unsized VarChar strings; how
            // they filter and order rows is up to the procedure.
            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameterValues))
            {
                while (reader.Read())
                {
                    listTb_r_QueryResult.Add(PopulateTb_r_QueryResultFromDataReader(reader));
                  }
            }
            // Read only after the using block has disposed the reader, because SqlClient fills
            // return and output values when the reader is closed. Read inside the loop, the count
            // would not yet be set. A page of 10 rows can therefore come back while totalRecords
            // reports the full matching count.
            totalRecords = (int)parameterValues[4].Value;
                
            return listTb_r_QueryResult;
        }
        
        /// <summary>
        /// Populate a Tb_r_QueryResult from a DataReader
        /// </summary>
        /// <param name="reader">A DataReader</param>
        /// <returns>Tb_r_QueryResult</returns>
        private Tb_r_QueryResult PopulateTb_r_QueryResultFromDataReader(SqlDataReader reader)
        {
            // Each column is looked up by name, so a result set missing one of these columns makes
            // GetOrdinal throw. A NULL column leaves its property at the entity's default value.
            Tb_r_QueryResult tb_r_QueryResult = new Tb_r_QueryResult();

			int iQueryResultID = reader.GetOrdinal("QueryResultID");            
			if (!reader.IsDBNull(iQueryResultID))
			{
				tb_r_QueryResult.QueryResultID = reader.GetInt32(iQueryResultID);
			}
			int iBatchID = reader.GetOrdinal("BatchID");            
			if (!reader.IsDBNull(iBatchID))
			{
				tb_r_QueryResult.BatchID = reader.GetInt32(iBatchID);
			}
			int iOptionID = reader.GetOrdinal("OptionID");            
			if (!reader.IsDBNull(iOptionID))
			{
				tb_r_QueryResult.OptionID = reader.GetInt32(iOptionID);
			}
			int iHeadID = reader.GetOrdinal("HeadID");            
			if (!reader.IsDBNull(iHeadID))
			{
				tb_r_QueryResult.HeadID = reader.GetInt32(iHeadID);
			}
			int iOtherText = reader.GetOrdinal("OtherText");            
			if (!reader.IsDBNull(iOtherText))
			{
				tb_r_QueryResult.OtherText = reader.GetString(iOtherText);
			}
			
            return tb_r_QueryResult;
        }		
    }
}
