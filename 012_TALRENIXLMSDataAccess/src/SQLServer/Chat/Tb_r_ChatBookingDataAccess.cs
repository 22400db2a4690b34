/*
 * Maps chat booking rows to and from stored procedures through the SqlHelper application block.
 * Writes and the booked-teacher query use the LMSWrite connection string, and the other reads use
 * LMSRead. Most methods follow one pattern: fetch a parameter array cached under the connection
 * string and procedure name, build and cache it on first use, fill its values by array position,
 * then execute. Every method that returns Tb_r_ChatBooking objects passes each reader row to
 * PopulateTb_r_ChatBookingFromDataReader, so each procedure they call must return that method's
 * seven columns. The teacher booking, booked-teacher and teacher-sub methods skip the entity and
 * pass raw values or return DataTable and DataSet results.
 */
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
	/// Data access (DA) class for Tb_r_ChatBooking.
	/// </summary>	
	public class Tb_r_ChatBookingDataAccess 
	{
        /// <summary>
        /// Persists a newly created Tb_r_ChatBooking instance
        /// </summary>
        ///<param name="tb_r_ChatBooking">The Tb_r_ChatBooking Businees Entity instance</param>
		public void Add(Tb_r_ChatBooking tb_r_ChatBooking)
		{
			const string spName = "dbo.Pr_tb_r_ChatBooking_Insert";
			
			// The cache key is the connection string plus the procedure name, so the array built
			// below is reused by later Add calls, and its positions fix the indices used when
			// values are set.
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParams == null)
			{
				// ChatBookingID and IsEnter are not insert parameters, so any values the entity
				// holds for them are not sent. The order here must match the index assignments
				// below.
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatPlanID", SqlDbType.Int),
						new SqlParameter("@UserID", SqlDbType.Int),
						new SqlParameter("@CreateTime", SqlDbType.DateTime),
						new SqlParameter("@UserType", SqlDbType.VarChar, 20),
						new SqlParameter("@PowerForBooking", SqlDbType.Int)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}
			
			// Values are set by position, so reordering the array above without changing these
			// indices would send each value under the wrong parameter name.
			spParams[0].Value = tb_r_ChatBooking.ChatPlanID;
			spParams[1].Value = tb_r_ChatBooking.UserID;
			spParams[2].Value = tb_r_ChatBooking.CreateTime;
			// Only UserType is checked for null. A null becomes DBNull so SQL NULL is sent, while
			// an empty string is sent unchanged.
			if (tb_r_ChatBooking.UserType != null)
			{
				spParams[3].Value = tb_r_ChatBooking.UserType;
			}
			else
			{
				spParams[3].Value = DBNull.Value;
			}
			
			// PowerForBooking is sent on insert but not by the entity Save below, which sends
			// IsEnter in its place.
			spParams[4].Value = tb_r_ChatBooking.PowerForBooking;
			
			// Nothing is read back, so the new row's ChatBookingID is neither returned nor written
			// onto the entity.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
		}
		
		/// <summary>
        /// Removes a Tb_r_ChatBooking from the database
		/// </summary>
		/// <param name="chatBookingID">The ChatBooking id</param>
		public void Remove(int chatBookingID)
		{
			const string spName = "dbo.Pr_tb_r_ChatBooking_Delete";
			
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatBookingID", SqlDbType.Int)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}
			
			// Only the key is sent; this method does not check whether a row with that ID exists
			// before the delete runs.
			spParams[0].Value = chatBookingID;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
		}
		
		/// <summary>
        /// Updates a Tb_r_ChatBooking
		/// </summary>
        ///<param name="tb_r_ChatBooking">The Tb_r_ChatBooking Businees Entity instance</param>
		public void Save(Tb_r_ChatBooking tb_r_ChatBooking)
		{
			const string spName = "dbo.Pr_tb_r_ChatBooking_Update";
			
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParams == null)
			{
				// Unlike Add, this array starts with the ChatBookingID key and ends with IsEnter,
				// so each shared field sits one index later than in Add, e.g. ChatPlanID at 1
				// instead of 0.
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatBookingID", SqlDbType.Int),
						new SqlParameter("@ChatPlanID", SqlDbType.Int),
						new SqlParameter("@UserID", SqlDbType.Int),
						new SqlParameter("@CreateTime", SqlDbType.DateTime),
						new SqlParameter("@UserType", SqlDbType.VarChar, 20),
						new SqlParameter("@IsEnter", SqlDbType.Int)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}
			
			spParams[0].Value = tb_r_ChatBooking.ChatBookingID;
			spParams[1].Value = tb_r_ChatBooking.ChatPlanID;
			spParams[2].Value = tb_r_ChatBooking.UserID;
			spParams[3].Value = tb_r_ChatBooking.CreateTime;
			if (tb_r_ChatBooking.UserType != null)
			{
				spParams[4].Value = tb_r_ChatBooking.UserType;
			}
			else
			{
				spParams[4].Value = DBNull.Value;
			}
			
			// IsEnter fills the last slot; the entity's PowerForBooking is not part of this
			// update.
			spParams[5].Value = tb_r_ChatBooking.IsEnter;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
		}

        public void Save(int chatPlanID, int masterUserID, string teacherIDs, string smsMessage , string emailMessage)
        {
            // The bracketed name is a different string from the unbracketed style used elsewhere,
            // so it forms its own key in the parameter cache.
            string spName = "[dbo].[Pr_tb_r_ChatBooking_SaveTeacherBooking]";

            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[] {
						new SqlParameter("@ChatPlanID", SqlDbType.Int),
						new SqlParameter("@MasterTeacherID", SqlDbType.Int),
						new SqlParameter("@TeacherIDs", SqlDbType.VarChar,1000),
						new SqlParameter("@SmsMessage", SqlDbType.VarChar,1000),
						new SqlParameter("@EmailMessage", SqlDbType.VarChar,1000)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
            }

            spParams[0].Value = chatPlanID;
            spParams[1].Value = masterUserID;
            spParams[2].Value = teacherIDs;
            spParams[3].Value = smsMessage;
            spParams[4].Value = emailMessage;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
        }

        /// <summary>
        /// Unlike the other getters, this runs on LMSWrite and caches its parameters under that
        /// connection string.
        /// </summary>
        public DataTable GetBookedTeacherList(int chatPlanID)
        {
            string spName = "[dbo].[Pr_tb_r_ChatBooking_GetBookedTeacherList]";

            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[] {
						new SqlParameter("@ChatPlanID", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
            }

            spParams[0].Value = chatPlanID;

            // Only the first table of the dataset is returned; if the procedure yields no result
            // set, indexing Tables[0] throws.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams).Tables[0];
        }
		
		/// <summary>
        /// Gets a Tb_r_ChatBooking object from the database for a given ID
		/// </summary>
		/// <param name="chatBookingID">The ChatBooking id</param>
        /// <returns>A Tb_r_ChatBooking Busisness Entity object</returns>
		public Tb_r_ChatBooking GetById(int chatBookingID)
		{
			// Stays null when the procedure returns no row, so callers get null rather than an
			// exception for an unknown ID.
			Tb_r_ChatBooking tb_r_ChatBooking = null;
			const string spName = "dbo.Pr_tb_r_ChatBooking_GetByPK";
			
			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (spParams == null)
			{
				spParams = new SqlParameter[] {
						new SqlParameter("@ChatBookingID", SqlDbType.Int)
				};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
			}
			
			spParams[0].Value = chatBookingID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                // Only the first row is read; any further rows the procedure returns are ignored.
                if (reader.Read())
                {
                    tb_r_ChatBooking = PopulateTb_r_ChatBookingFromDataReader(reader);
                }
            }

			
			return tb_r_ChatBooking;
		}

        /// <summary>
        /// Gets a Tb_r_ChatBooking object from the database for a given chat plan and user
        /// </summary>
        /// <param name="chatPlanID">The ChatPlan id</param>
        /// <param name="UserID">The User id</param>
        /// <returns>A Tb_r_ChatBooking Busisness Entity object</returns>
        public Tb_r_ChatBooking GetById(int chatPlanID, int UserID)
        {
            Tb_r_ChatBooking tb_r_ChatBooking = null;
            // Looks up a booking by plan and user pair. As in the key lookup, the first row wins
            // and null is returned when no row matches.
            const string spName = "dbo.Pr_tb_r_ChatBooking_GetByUserID";

            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[] {
						new SqlParameter("@chatPlanID", SqlDbType.Int)
						,new SqlParameter("@UserID", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
            }

            spParams[0].Value = chatPlanID;
            spParams[1].Value = UserID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                if (reader.Read())
                {
                    tb_r_ChatBooking = PopulateTb_r_ChatBookingFromDataReader(reader);
                }
            }


            return tb_r_ChatBooking;
        }

        /// <summary>
        /// Gets all Tb_r_ChatBooking 
        /// </summary>
        /// <returns>A list of Tb_r_ChatBooking Busisness Entity objects</returns>
        public List<Tb_r_ChatBooking> GetAll()
        {
            const string spName = "dbo.Pr_tb_r_ChatBooking_GetAll";
            // An empty table gives an empty list, never null.
            List<Tb_r_ChatBooking> tb_r_ChatBookingList = new List<Tb_r_ChatBooking>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (reader.Read())
                {
                    tb_r_ChatBookingList.Add(PopulateTb_r_ChatBookingFromDataReader(reader));
                }
            }
            return tb_r_ChatBookingList;
        }

        /// <summary>
        /// Gets all Tb_r_ChatBooking by ChatPlanID
        /// </summary>
        /// <returns>A list of Tb_r_ChatBooking Busisness Entity objects</returns>
        public List<Tb_r_ChatBooking> GetAll(int ChatPlanID)
        {
            const string spName = "dbo.Pr_tb_r_ChatBooking_GetAllByChatPlan";
            List<Tb_r_ChatBooking> tb_r_ChatBookingList = new List<Tb_r_ChatBooking>();


            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (spParams == null)
            {
                // The plan ID is sent under the name @ChatPlan, not @ChatPlanID.
                spParams = new SqlParameter[] {
						new SqlParameter("@ChatPlan", SqlDbType.Int)
				};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
            }

            spParams[0].Value = ChatPlanID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                while (reader.Read())
                {
                    tb_r_ChatBookingList.Add(PopulateTb_r_ChatBookingFromDataReader(reader));
                }
            }
            return tb_r_ChatBookingList;
        }
		
        /// <summary>
        /// Gets a paginated data source of Tb_r_ChatBooking
        /// </summary>
        /// <param name="startRowIndex">The start row index</param>
        /// <param name="maximumRows">The max number of rows</param>
        /// <param name="sortExpression">The sort expression as a comma separated column names and directions - column1 [direction], column2[direction]</param>
        /// <param name="criteria">The criteria to apply when filtering</param>
        /// <returns>A List of Tb_r_ChatBooking</returns>
		public List<Tb_r_ChatBooking> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
            List<Tb_r_ChatBooking> tb_r_ChatBookingList = new List<Tb_r_ChatBooking>();
            const string spName = "dbo.Pr_tb_r_ChatBooking_GetPagedList";
            
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (spParams == null)
            {
                // The fifth entry receives the procedure's RETURN value rather than a result
                // column; it becomes totalRecords after the rows are read.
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
            // SortExpression and Criteria go to the procedure as plain text, e.g. "CreateTime
            // DESC"; how they filter and order rows is decided inside
            // Pr_tb_r_ChatBooking_GetPagedList.
            spParams[2].Value = sortExpression;
            spParams[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
            {
                while (reader.Read())
                {
                    tb_r_ChatBookingList.Add(PopulateTb_r_ChatBookingFromDataReader(reader));
                }
            }
            // Read only after the using block has closed the reader, because ADO.NET fills return
            // parameters once the reader is closed. Read earlier, the Value would still be null
            // and the int cast would throw.
            totalRecords = (int)spParams[4].Value;
            return tb_r_ChatBookingList;

		}

        /// <summary>
        /// This method takes in a SqlDataReader that is pointing to the current 
        /// row, extracts the columns from the row and populates the 
        /// Tb_r_ChatBooking object,
        /// </summary>
        /// <param name="reader">A SqlDataReader pointing to the current row</param>
        /// <returns>A Tb_r_ChatBooking object</returns>
        private Tb_r_ChatBooking PopulateTb_r_ChatBookingFromDataReader(SqlDataReader reader)
		{
			// Any property whose column is DBNull keeps the value a new Tb_r_ChatBooking starts
			// with.
			Tb_r_ChatBooking tb_r_ChatBooking = new Tb_r_ChatBooking();
			
		        // GetOrdinal throws IndexOutOfRangeException for a missing column name, so each
		        // procedure feeding this method must return all seven columns, including
		        // PowerForBooking and IsEnter, even when they are NULL.
		        int iChatBookingID = reader.GetOrdinal("ChatBookingID");
		        if (!reader.IsDBNull(iChatBookingID))
		            tb_r_ChatBooking.ChatBookingID = reader.GetInt32(iChatBookingID);
		
		        int iChatPlanID = reader.GetOrdinal("ChatPlanID");
		        if (!reader.IsDBNull(iChatPlanID))
		            tb_r_ChatBooking.ChatPlanID = reader.GetInt32(iChatPlanID);
		
		        int iUserID = reader.GetOrdinal("UserID");
		        if (!reader.IsDBNull(iUserID))
		            tb_r_ChatBooking.UserID = reader.GetInt32(iUserID);
		
		        int iCreateTime = reader.GetOrdinal("CreateTime");
		        // GetDateTime throws InvalidCastException if the column holds a non-date type, so
		        // CreateTime must come back as a date/time column.
		        if (!reader.IsDBNull(iCreateTime))
		            tb_r_ChatBooking.CreateTime = reader.GetDateTime(iCreateTime);
		
		        int iUserType = reader.GetOrdinal("UserType");
		        if (!reader.IsDBNull(iUserType))
		            tb_r_ChatBooking.UserType = reader.GetString(iUserType);
		
		        int iPowerForBooking = reader.GetOrdinal("PowerForBooking");
		        if (!reader.IsDBNull(iPowerForBooking))
		            tb_r_ChatBooking.PowerForBooking = reader.GetInt32(iPowerForBooking);
		
		        // IsEnter is read as Int32, matching the Int parameter the update sends for it.
		        int iIsEnter = reader.GetOrdinal("IsEnter");
		        if (!reader.IsDBNull(iIsEnter))
		            tb_r_ChatBooking.IsEnter = reader.GetInt32(iIsEnter);
		
			
			return tb_r_ChatBooking;
		}

        /// <summary>
        /// This method Get Chat Booking List.
        /// </summary>
        /// <param name="iChatPlanID">chatplan id</param>
        /// <returns>A Dateset object</returns>
        public DataSet ChatBookingTeacherSubList(int iChatPlanID)
        {
            const string spName = "dbo.Pr_tb_r_ChatBooking_GetTeacherSub";
            // Unlike the other methods, this builds a fresh parameter array on every call and
            // never caches it.
            SqlParameter[] sParams = new SqlParameter[] { 
            new SqlParameter("@ChatPlanID",SqlDbType.Int)
            };
            sParams[0].Value = iChatPlanID;
            // Returns the whole DataSet over LMSRead, so callers receive every result set the
            // procedure produces, not only the first.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, sParams);
        }
	}
	
	
} //end of namespace TALRENIX.LMS.DataAccess.SQLServer.Chat
