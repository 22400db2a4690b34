/*
 * Reads and writes courseware terminal transcoding records in SQL Server through stored
 * procedures, using the Data Access Application Block's SqlHelper. Each method fetches the
 * parameter array cached for its procedure and connection string, or builds and caches it on the
 * first call. It then fills the values by array index and executes. Writes go through the LMSWrite
 * connection string and reads through LMSRead. Every reader-based read maps rows with
 * PopulateRs_r_CoursewareTerminalFromDataReader, which fixes the column names and types those
 * procedures must return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

using Microsoft.ApplicationBlocks.Data;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare 
{
	/// <summary>
	/// Holds no state of its own; reuse between calls goes through the static parameter cache,
	/// keyed by connection string and procedure name.
	/// </summary>
	public class Rs_r_CoursewareTerminalDataAccess
	{

        /// <summary>
		/// 新增课件终端转码信息
		/// </summary>
		public void Add(TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal rs_r_CoursewareTerminal) 
		{
			// The procedure name, together with the connection string, is the cache key, so Add
			// and Save keep separate arrays even though their parameter lists look alike.
			string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_Insert";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);

			// Null means no array is cached yet for this procedure and connection string, as on
			// the first call; the array built here is stored so later calls skip building it.
			if (commandParameters == null) 
			{
				// The order of this array is a contract: the assignments below address parameters
				// by index, so inserting or moving an entry means renumbering every later index.
				// Index 0 is an output parameter that receives the new key.
				commandParameters = new SqlParameter[]{
					new SqlParameter("@CoursewareTerminalID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null), //SF_NULLABLE[false] PK[true] Position[0]   
                    new SqlParameter("@CoursewareID", SqlDbType.Int), //SF_NULLABLE[false] pk[false]  Position[0]    
                    new SqlParameter("@TerminalTypeCode", SqlDbType.VarChar, 50), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@TransCodeState", SqlDbType.Int), //SF_NULLABLE[false] pk[false]  Position[0]    
                    new SqlParameter("@TransCodeDesc", SqlDbType.VarChar, 500), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CourseWareUrl", SqlDbType.VarChar, 500), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@encodetype", SqlDbType.VarChar, 20), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@watermark", SqlDbType.Int), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@encodescreenwidth", SqlDbType.BigInt), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@encodestream", SqlDbType.Int), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@playtime", SqlDbType.BigInt), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CourseWareSize", SqlDbType.BigInt), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CreatorID", SqlDbType.Int), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CreateTime", SqlDbType.DateTime)};//SF_NULLABLE[true] pk[false]  Position[0]    
				
				// Cache the parameters set
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, commandParameters);
			}
			
			// Columns marked non-nullable are assigned directly; each nullable string below is
			// checked first.
			commandParameters[1].Value = rs_r_CoursewareTerminal.CoursewareID; //SF_NULLABLE[false] pk[false]  Position[0]
            if (rs_r_CoursewareTerminal.TerminalTypeCode != null)
            {
                commandParameters[2].Value = rs_r_CoursewareTerminal.TerminalTypeCode; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                // ADO.NET treats a parameter whose Value is null as not supplied, so DBNull.Value
                // is set to send an explicit SQL NULL instead.
                commandParameters[2].Value = DBNull.Value;
            }
            commandParameters[3].Value = rs_r_CoursewareTerminal.TransCodeState; //SF_NULLABLE[false] pk[false]  Position[0]
            if (rs_r_CoursewareTerminal.TransCodeDesc != null)
            {
                commandParameters[4].Value = rs_r_CoursewareTerminal.TransCodeDesc; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                commandParameters[4].Value = DBNull.Value;
            }
            if (rs_r_CoursewareTerminal.CourseWareUrl != null)
            {
                commandParameters[5].Value = rs_r_CoursewareTerminal.CourseWareUrl; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                commandParameters[5].Value = DBNull.Value;
            }
            if (rs_r_CoursewareTerminal.Encodetype != null)
            {
                commandParameters[6].Value = rs_r_CoursewareTerminal.Encodetype; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                commandParameters[6].Value = DBNull.Value;
            }
            commandParameters[7].Value = rs_r_CoursewareTerminal.Watermark; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[8].Value = rs_r_CoursewareTerminal.Encodescreenwidth; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[9].Value = rs_r_CoursewareTerminal.Encodestream; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[10].Value = rs_r_CoursewareTerminal.Playtime; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[11].Value = rs_r_CoursewareTerminal.CourseWareSize; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[12].Value = rs_r_CoursewareTerminal.CreatorID; //SF_NULLABLE[true] pk[false]  Position[0]
            // CreateTime is sent as the entity holds it; this method does not stamp the current
            // time.
            commandParameters[13].Value = rs_r_CoursewareTerminal.CreateTime; //SF_NULLABLE[true] pk[false]  Position[0]
			
            // The output parameter at index 0 only holds the procedure's value once this call has
            // returned.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, commandParameters);

            // Writes the generated key back into the caller's entity, so the same object can later
            // be passed to Save or Remove. The unboxing cast needs an int in the output; a DBNull
            // there would throw InvalidCastException.
            rs_r_CoursewareTerminal.CoursewareTerminalID = (int) commandParameters[0].Value;   
		}

		/// <summary>
		/// 删除课件终端转码信息
		/// </summary>
		public void Remove(int coursewareTerminalID) 
		{
			string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_Delete";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);

			// Same build-once pattern as Add; the one-element array is cached under the delete
			// procedure's name.
			if (commandParameters == null) 
			{
				commandParameters = new SqlParameter[]{
					new SqlParameter("@CoursewareTerminalID", SqlDbType.Int)}; //SF_NULLABLE[false] PK[true] Position[0]   
				
				// Cache the parameters set
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, commandParameters);
			}
			
			commandParameters[0].Value = coursewareTerminalID; //SF_NULLABLE[false] PK[true] Position[0]
			
			// The result of ExecuteNonQuery is discarded, so the caller cannot tell from this
			// method whether any row was removed.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, commandParameters);
		}

		/// <summary>
		/// 更新课件终端转码信息
		/// </summary>
		public void Save(TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal rs_r_CoursewareTerminal) 
		{
			string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_Update";
			
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procedureName);
			
			if (commandParameters == null) 
			{
				// Same fourteen parameters as Add, but @CoursewareTerminalID is a plain input here
				// because it identifies the row to update.
				commandParameters = new SqlParameter[]{
					new SqlParameter("@CoursewareTerminalID", SqlDbType.Int), //SF_NULLABLE[false] PK[true] Position[0]   
                    new SqlParameter("@CoursewareID", SqlDbType.Int), //SF_NULLABLE[false] pk[false]  Position[0]    
                    new SqlParameter("@TerminalTypeCode", SqlDbType.VarChar, 50), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@TransCodeState", SqlDbType.Int), //SF_NULLABLE[false] pk[false]  Position[0]    
                    new SqlParameter("@TransCodeDesc", SqlDbType.VarChar, 500), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CourseWareUrl", SqlDbType.VarChar, 500), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@encodetype", SqlDbType.VarChar, 20), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@watermark", SqlDbType.Int), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@encodescreenwidth", SqlDbType.BigInt), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@encodestream", SqlDbType.Int), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@playtime", SqlDbType.BigInt), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CourseWareSize", SqlDbType.BigInt), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CreatorID", SqlDbType.Int), //SF_NULLABLE[true] pk[false]  Position[0]    
                    new SqlParameter("@CreateTime", SqlDbType.DateTime)};//SF_NULLABLE[true] pk[false]  Position[0]    
				
				// Cache the parameters set
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procedureName, commandParameters);
			}

            // Taken from the entity, which holds the key Add wrote back if it came from Add.
            commandParameters[0].Value = rs_r_CoursewareTerminal.CoursewareTerminalID; //SF_NULLABLE[false] PK[true] Position[0]
			commandParameters[1].Value = rs_r_CoursewareTerminal.CoursewareID; //SF_NULLABLE[false] pk[false]  Position[0]
            if (rs_r_CoursewareTerminal.TerminalTypeCode != null)
            {
                commandParameters[2].Value = rs_r_CoursewareTerminal.TerminalTypeCode; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                commandParameters[2].Value = DBNull.Value;
            }
            commandParameters[3].Value = rs_r_CoursewareTerminal.TransCodeState; //SF_NULLABLE[false] pk[false]  Position[0]
            if (rs_r_CoursewareTerminal.TransCodeDesc != null)
            {
                commandParameters[4].Value = rs_r_CoursewareTerminal.TransCodeDesc; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                commandParameters[4].Value = DBNull.Value;
            }
            if (rs_r_CoursewareTerminal.CourseWareUrl != null)
            {
                commandParameters[5].Value = rs_r_CoursewareTerminal.CourseWareUrl; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                commandParameters[5].Value = DBNull.Value;
            }
            if (rs_r_CoursewareTerminal.Encodetype != null)
            {
                commandParameters[6].Value = rs_r_CoursewareTerminal.Encodetype; //SF_NULLABLE[true] pk[false]  Position[0]
            }
            else
            {
                commandParameters[6].Value = DBNull.Value;
            }
            commandParameters[7].Value = rs_r_CoursewareTerminal.Watermark; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[8].Value = rs_r_CoursewareTerminal.Encodescreenwidth; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[9].Value = rs_r_CoursewareTerminal.Encodestream; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[10].Value = rs_r_CoursewareTerminal.Playtime; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[11].Value = rs_r_CoursewareTerminal.CourseWareSize; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[12].Value = rs_r_CoursewareTerminal.CreatorID; //SF_NULLABLE[true] pk[false]  Position[0]
            commandParameters[13].Value = rs_r_CoursewareTerminal.CreateTime; //SF_NULLABLE[true] pk[false]  Position[0]
			
			// Unlike Add, nothing is read back after execution; the entity is left as it was
			// passed in.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procedureName, commandParameters);
		}

		/// <summary>
		/// Get a record with the specified Primary Key.
		/// </summary>
		public TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal GetById(int coursewareTerminalID) 
		{
			TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal objOf_rs_r_CoursewareTerminal = null;
			
			string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_GetByPK";
			
			// Reads use LMSRead for both the cache key and the execution, so their arrays are
			// cached apart from those of the write methods.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);
			
			if (commandParameters == null) 
			{
				commandParameters = new SqlParameter[]{
					new SqlParameter("@CoursewareTerminalID", SqlDbType.Int)};//SF_NULLABLE[false] PK[true] Position[0]   
				
				// Cache the parameters set
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, commandParameters);
			}
		
			commandParameters[0].Value = coursewareTerminalID; 
			
			// The using block disposes the reader before the method returns; the entity is fully
			// built by then, so nothing depends on the open reader.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters)) 
			{
				// Only the first row is mapped; if the procedure returns none, the method returns
				// null, so callers must check for it.
				if (reader.Read()) 
				{
					objOf_rs_r_CoursewareTerminal = PopulateRs_r_CoursewareTerminalFromDataReader(reader);
				}
			}
			
			return objOf_rs_r_CoursewareTerminal;
		}

		/// <summary>
		/// Get a record with the specified Foreign Key: CoursewareID, TerminalTypeCode
		/// </summary>
		public TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal GetByFK(int coursewareID, string terminalTypeCode) 
		{
			TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal objOf_rs_r_CoursewareTerminal = null;

			string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_GetByFK";
			
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);
			
			if (commandParameters == null) 
			{
                // @TerminalTypeCode is declared here without a size, unlike the 50 given in Add
                // and Save.
                commandParameters = new SqlParameter[]{
                    new SqlParameter("@CoursewareID", SqlDbType.Int), //SF_NULLABLE[false] pk[false]  Position[0]    
                    new SqlParameter("@TerminalTypeCode", SqlDbType.VarChar)};//SF_NULLABLE[true] pk[false]  Position[0]    

				
				// Cache the parameters set
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, commandParameters);
			}
		
            commandParameters[0].Value = coursewareID; //SF_NULLABLE[false] pk[false]  Position[0]
            commandParameters[1].Value = terminalTypeCode; //SF_NULLABLE[true] pk[false]  Position[0]
			
			// Only the first matching row is mapped, and null comes back when nothing matches the
			// key pair.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters)) 
			{
				if (reader.Read()) 
				{
					objOf_rs_r_CoursewareTerminal = PopulateRs_r_CoursewareTerminalFromDataReader(reader);
				}
			}
			
			return objOf_rs_r_CoursewareTerminal;
		}

		/// <summary>
		/// Get all records.
		/// </summary>
		public List<TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal> GetAll()
		{
			string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_GetAll";
			
			List<TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal> list = new List<TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal>();
			
			// This procedure takes no parameters, so nothing is cached and null is passed; an
			// empty result gives an empty list, not null.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, null)) 
			{
				// Rows are mapped in reader order, so the list keeps whatever order the procedure
				// returns.
				while (reader.Read()) 
				{
					list.Add(PopulateRs_r_CoursewareTerminalFromDataReader(reader));
				}
			}
			
			return list;
		}

		/// <summary>
		/// GetPagedList
		/// </summary>
		public List<TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal> list = new List<TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal>();
			
			string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_GetPagedList";
			
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);
			
			if (commandParameters == null) 
			{
				// @ReturnValue at index 4 is declared with ParameterDirection.ReturnValue, so it
				// receives the procedure's RETURN value rather than a result column; this method
				// reports it as the total record count.
				commandParameters = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
				};
				// Cache the parameters set
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, commandParameters);
			}
			// The meaning of startRowIndex, sortExpression and criteria is left to the procedure;
			// they are passed through unchanged.
			commandParameters[0].Value = startRowIndex;
			commandParameters[1].Value = maximumRows;
			commandParameters[2].Value = sortExpression;
			commandParameters[3].Value = criteria;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters)) 
			{
				// The list holds only the rows the procedure returns for this call, mapped as they
				// stream in.
				while (reader.Read()) 
				{
					list.Add(PopulateRs_r_CoursewareTerminalFromDataReader(reader));
				}
			}
			
			// Read only after the using block has disposed the reader, because ADO.NET fills
			// return and output parameters once the data reader is closed; read inside the loop,
			// it would not yet hold the procedure's value.
			totalRecords = (int) commandParameters[4].Value;
			
			return list;
		}

        /// <summary>
        /// GetAllTerminalByCourseware
        /// </summary>
        public DataTable GetAllTerminalByCourseware(int coursewareID) 
        {
            // Unlike the other reads, this one returns a raw DataTable instead of mapped entities,
            // so its columns are whatever the procedure selects.
            string procedureName = "dbo.Pr_rs_r_CoursewareTerminal_GetByCourseware";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procedureName);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]{
                    new SqlParameter("@CoursewareID", SqlDbType.Int)}; //SF_NULLABLE[false] pk[false]  Position[0]    

                // Cache the parameters set
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procedureName, commandParameters);
            }

            commandParameters[0].Value = coursewareID; //SF_NULLABLE[false] pk[false]  Position[0]

            // ExecuteDataset returns the whole DataSet; only its first table is handed back, so
            // any further result sets are dropped.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procedureName, commandParameters).Tables[0];
        }

		/// <summary>
		/// Fill a Rs_r_CoursewareTerminal object from a SqlDataReader.
		/// </summary>
		private TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal PopulateRs_r_CoursewareTerminalFromDataReader(SqlDataReader reader) 
		{
			// Properties whose column is NULL are not assigned, so they keep whatever default the
			// entity gives them.
			TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal objOf_rs_r_CoursewareTerminal = new TALRENIX.LMS.BusinessEntities.CourseWare.Rs_r_CoursewareTerminal();
			
			// GetOrdinal throws IndexOutOfRangeException when a column is missing, so every
			// procedure whose reader is mapped here must return all fourteen named columns,
			// whatever other columns it adds.
			int CoursewareTerminalIDColumnIndex = reader.GetOrdinal("CoursewareTerminalID");
			if (!reader.IsDBNull(CoursewareTerminalIDColumnIndex)) 
			{
				// The typed getters do no conversion: GetInt32 needs an SQL int column, and a
				// different type throws InvalidCastException.
				objOf_rs_r_CoursewareTerminal.CoursewareTerminalID = reader.GetInt32(CoursewareTerminalIDColumnIndex);
			}
			int CoursewareIDColumnIndex = reader.GetOrdinal("CoursewareID");
			if (!reader.IsDBNull(CoursewareIDColumnIndex)) 
			{
				objOf_rs_r_CoursewareTerminal.CoursewareID = reader.GetInt32(CoursewareIDColumnIndex);
			}
			// String columns are read with GetString, so they must be character types; a NULL
			// leaves the property unassigned rather than setting an empty string.
			int TerminalTypeCodeColumnIndex = reader.GetOrdinal("TerminalTypeCode");
			if (!reader.IsDBNull(TerminalTypeCodeColumnIndex)) 
			{
                objOf_rs_r_CoursewareTerminal.TerminalTypeCode = reader.GetString(TerminalTypeCodeColumnIndex);
			}
			int TransCodeStateColumnIndex = reader.GetOrdinal("TransCodeState");
			if (!reader.IsDBNull(TransCodeStateColumnIndex)) 
			{
				objOf_rs_r_CoursewareTerminal.TransCodeState = reader.GetInt32(TransCodeStateColumnIndex);
			}
			int TransCodeDescColumnIndex = reader.GetOrdinal("TransCodeDesc");
			if (!reader.IsDBNull(TransCodeDescColumnIndex)) 
			{
                objOf_rs_r_CoursewareTerminal.TransCodeDesc = reader.GetString(TransCodeDescColumnIndex);
			}
			int CourseWareUrlColumnIndex = reader.GetOrdinal("CourseWareUrl");
			if (!reader.IsDBNull(CourseWareUrlColumnIndex)) 
			{
                objOf_rs_r_CoursewareTerminal.CourseWareUrl = reader.GetString(CourseWareUrlColumnIndex);
			}
			int encodetypeColumnIndex = reader.GetOrdinal("encodetype");
			if (!reader.IsDBNull(encodetypeColumnIndex)) 
			{
                objOf_rs_r_CoursewareTerminal.Encodetype = reader.GetString(encodetypeColumnIndex);
			}
			int watermarkColumnIndex = reader.GetOrdinal("watermark");
			if (!reader.IsDBNull(watermarkColumnIndex)) 
			{
				objOf_rs_r_CoursewareTerminal.Watermark = reader.GetInt32(watermarkColumnIndex);
			}
			int encodescreenwidthColumnIndex = reader.GetOrdinal("encodescreenwidth");
			if (!reader.IsDBNull(encodescreenwidthColumnIndex)) 
			{
				// GetInt64 needs a bigint column, matching the BigInt parameter used for
				// encodescreenwidth in Add and Save; an int column here would throw
				// InvalidCastException.
				objOf_rs_r_CoursewareTerminal.Encodescreenwidth = reader.GetInt64(encodescreenwidthColumnIndex);
			}
			int encodestreamColumnIndex = reader.GetOrdinal("encodestream");
			if (!reader.IsDBNull(encodestreamColumnIndex)) 
			{
				objOf_rs_r_CoursewareTerminal.Encodestream = reader.GetInt32(encodestreamColumnIndex);
			}
			int playtimeColumnIndex = reader.GetOrdinal("playtime");
			if (!reader.IsDBNull(playtimeColumnIndex)) 
			{
				objOf_rs_r_CoursewareTerminal.Playtime = reader.GetInt64(playtimeColumnIndex);
			}
			int CourseWareSizeColumnIndex = reader.GetOrdinal("CourseWareSize");
			if (!reader.IsDBNull(CourseWareSizeColumnIndex)) 
			{
				objOf_rs_r_CoursewareTerminal.CourseWareSize = reader.GetInt64(CourseWareSizeColumnIndex);
			}
			int CreatorIDColumnIndex = reader.GetOrdinal("CreatorID");
			if (!reader.IsDBNull(CreatorIDColumnIndex)) 
			{
				objOf_rs_r_CoursewareTerminal.CreatorID = reader.GetInt32(CreatorIDColumnIndex);
			}
			int CreateTimeColumnIndex = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(CreateTimeColumnIndex)) 
			{
				// Read back with GetDateTime, the same type the DateTime parameter sends on the
				// write side.
				objOf_rs_r_CoursewareTerminal.CreateTime = reader.GetDateTime(CreateTimeColumnIndex);
			}
			
			// A new object is built for every row, so list results never share instances.
			return objOf_rs_r_CoursewareTerminal;
		}		
	}	
}
