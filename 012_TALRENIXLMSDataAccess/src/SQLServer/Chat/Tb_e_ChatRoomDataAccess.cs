using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.DataAccess;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Chat;

namespace TALRENIX.LMS.DataAccess.SQLServer.Chat
{	
	/// <summary>
	/// Data access (DA) class for Tb_e_ChatRoom.
	/// </summary>	
	public class Tb_e_ChatRoomDataAccess 
	{
        /// <summary>
        /// Persists a newly created Tb_e_ChatRoom instance
        /// </summary>
        ///<param name="tb_e_ChatRoom">The Tb_e_ChatRoom Businees Entity instance</param>
		public void Add(Tb_e_ChatRoom tb_e_ChatRoom)
		{
			const string spName = "dbo.Pr_tb_e_ChatRoom_Insert";
			
			// The parameter set is cached per connection string and procedure name; values are
			// reassigned on each call, so index order here must match the assignments below.
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParams == null)
			{
				// ChatRoomCode is VarChar of 5 and is the key used by Remove, Save and GetById.
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatRoomCode", SqlDbType.VarChar, 5),
						new SqlParameter("@ChatRoomName", SqlDbType.NVarChar, 50),
						new SqlParameter("@Capacity", SqlDbType.Int),
						new SqlParameter("@Status", SqlDbType.Int)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}
			
			// A null code is sent as SQL NULL; ChatRoomName has no such check.
			if (tb_e_ChatRoom.ChatRoomCode != null)
			{
				spParams[0].Value = tb_e_ChatRoom.ChatRoomCode;
			}
			else
			{
				spParams[0].Value = DBNull.Value;
			}
			
			spParams[1].Value = tb_e_ChatRoom.ChatRoomName;
			spParams[2].Value = tb_e_ChatRoom.Capacity;
			spParams[3].Value = tb_e_ChatRoom.Status;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
		}
		
		/// <summary>
        /// Removes a Tb_e_ChatRoom from the database
		/// </summary>
		/// <param name="chatRoomCode">The ChatRoom code</param>
		public void Remove(string chatRoomCode)
		{
			const string spName = "dbo.Pr_tb_e_ChatRoom_Delete";
			
			// Deletes by room code, sent as VarChar of 5.
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatRoomCode", SqlDbType.VarChar, 5)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}
			
			spParams[0].Value = chatRoomCode;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
		}
		
		/// <summary>
        /// Updates a Tb_e_ChatRoom
		/// </summary>
        ///<param name="tb_e_ChatRoom">The Tb_e_ChatRoom Businees Entity instance</param>
		public void Save(Tb_e_ChatRoom tb_e_ChatRoom)
		{
			const string spName = "dbo.Pr_tb_e_ChatRoom_Update";
			
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			// Save updates the row found by ChatRoomCode, so the code itself cannot be changed
			// through this method.
			if (spParams == null)
			{
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatRoomCode", SqlDbType.VarChar, 5),
						new SqlParameter("@ChatRoomName", SqlDbType.NVarChar, 50),
						new SqlParameter("@Capacity", SqlDbType.Int),
						new SqlParameter("@Status", SqlDbType.Int)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}
			
			if (tb_e_ChatRoom.ChatRoomCode != null)
			{
				spParams[0].Value = tb_e_ChatRoom.ChatRoomCode;
			}
			else
			{
				spParams[0].Value = DBNull.Value;
			}
			
			spParams[1].Value = tb_e_ChatRoom.ChatRoomName;
			spParams[2].Value = tb_e_ChatRoom.Capacity;
			spParams[3].Value = tb_e_ChatRoom.Status;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
		}
		
		/// <summary>
        /// Gets a Tb_e_ChatRoom object from the database for a given ID
		/// </summary>
		/// <param name="chatRoomCode">The ChatRoom code</param>
        /// <returns>A Tb_e_ChatRoom Busisness Entity object</returns>
		public Tb_e_ChatRoom GetById(string chatRoomCode)
		{
			Tb_e_ChatRoom tb_e_ChatRoom = null;
			const string spName = "dbo.Pr_tb_e_ChatRoom_GetByPK";
			
			// Reads use the read database, so a room just added or updated may not show yet if the
			// two are not in step.
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatRoomCode", SqlDbType.VarChar, 5)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
			}
			
			spParams[0].Value = chatRoomCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                // Only the first row is used; returns null when no room has this code.
                if (reader.Read())
                {
                    tb_e_ChatRoom = PopulateTb_e_ChatRoomFromDataReader(reader);
                }
            }
			
			return tb_e_ChatRoom;
		}

        /// <summary>
        /// Gets all Tb_e_ChatRoom 
        /// </summary>
        /// <returns>A list of Tb_e_ChatRoom Busisness Entity objects</returns>
        public List<Tb_e_ChatRoom> GetAll()
        {
            const string spName = "dbo.Pr_tb_e_ChatRoom_GetAll";
            List<Tb_e_ChatRoom> tb_e_ChatRoomList = new List<Tb_e_ChatRoom>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (reader.Read())
                {
                    tb_e_ChatRoomList.Add(PopulateTb_e_ChatRoomFromDataReader(reader));
                }
            }
            return tb_e_ChatRoomList;
        }
		
        /// <summary>
        /// Gets a paginated data source of Tb_e_ChatRoom
        /// </summary>
        /// <param name="startRowIndex">The start row index</param>
        /// <param name="maximumRows">The max number of rows</param>
        /// <param name="sortExpression">The sort expression as a comma separated column names and directions - column1 [direction], column2[direction]</param>
        /// <param name="criteria">The criteria to apply when filtering</param>
        /// <returns>A List of Tb_e_ChatRoom</returns>
		public List<Tb_e_ChatRoom> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
            List<Tb_e_ChatRoom> tb_e_ChatRoomList = new List<Tb_e_ChatRoom>();
            const string spName = "dbo.Pr_tb_e_ChatRoom_GetPagedList";
            
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (spParams == null)
            {
                // Index 4 is the procedure's return value holding the total row count for paging.
                spParams = new SqlParameter[] {
                        new SqlParameter("@StartRowIndex", SqlDbType.Int),
						new SqlParameter("@MaximumRows", SqlDbType.Int),
						new SqlParameter("@SortExpression", SqlDbType.VarChar),
						new SqlParameter("@Criteria", SqlDbType.VarChar),
                        new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
            }

            spParams[0].Value = startRowIndex;
            spParams[1].Value = maximumRows;
            spParams[2].Value = sortExpression;
            spParams[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                while (reader.Read())
                {
                    tb_e_ChatRoomList.Add(PopulateTb_e_ChatRoomFromDataReader(reader));
                }
            }
            // Read after the reader is disposed, because the return value is only set once the
            // result set has been consumed.
            totalRecords = (int)spParams[4].Value;
            return tb_e_ChatRoomList;

		}

        /// <summary>
        /// This method takes in a SqlDataReader that is pointing to the current 
        /// row, extracts the columns from the row and populates the 
        /// Tb_e_ChatRoom object,
        /// </summary>
        /// <param name="reader">A SqlDataReader pointing to the current row</param>
        /// <returns>A Tb_e_ChatRoom object</returns>
        private Tb_e_ChatRoom PopulateTb_e_ChatRoomFromDataReader(SqlDataReader reader)
		{
			// NULL columns leave the property at its default; all four column names must be
			// present in each result set passed in.
			Tb_e_ChatRoom tb_e_ChatRoom = new Tb_e_ChatRoom();
			
		        int iChatRoomCode = reader.GetOrdinal("ChatRoomCode");
		        if (!reader.IsDBNull(iChatRoomCode))
		            tb_e_ChatRoom.ChatRoomCode = reader.GetString(iChatRoomCode);
		
		        int iChatRoomName = reader.GetOrdinal("ChatRoomName");
		        if (!reader.IsDBNull(iChatRoomName))
		            tb_e_ChatRoom.ChatRoomName = reader.GetString(iChatRoomName);
		
		        int iCapacity = reader.GetOrdinal("Capacity");
		        if (!reader.IsDBNull(iCapacity))
		            tb_e_ChatRoom.Capacity = reader.GetInt32(iCapacity);
		
		        int iStatus = reader.GetOrdinal("Status");
		        if (!reader.IsDBNull(iStatus))
		            tb_e_ChatRoom.Status = reader.GetInt32(iStatus);
		
			
			return tb_e_ChatRoom;
		}
	}
	
	
} //end of namespace TALRENIX.LMS.DataAccess.SQLServer.Chat
