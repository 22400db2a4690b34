using System;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Text;

using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    /// <summary>
    /// Data access for group chat posts. Writes use the Interactive write connection and reads use
    /// the Interactive read connection, each through a stored procedure.
    /// </summary>
    public class GroupChatDataAccess
    {
        /// <summary>
        /// Returns every post that matches the criteria text, with no paging and no total count.
        /// </summary>
        public List<GroupChat> GetListByCriteria(string criteria)
        {
            // An empty result gives an empty list, never null.
            List<GroupChat> groupChatList = new List<GroupChat>();
            const string spName = "dbo.Pr_FI_GroupChat_GetListByCriteria";

            // The set is cached under the read connection string, so it is kept apart from any
            // write-side set of the same name.
            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(
                    ConnectionString.LMSRead_Interactive, spName);

            // Only the first call builds the set. Later calls reuse the cached array and only
            // overwrite index 0.
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]
                                        {
                                            new SqlParameter(
                                                "@Criteria", SqlDbType.VarChar),
                                           };
                SqlHelperParameterCache.CacheParameterSet(
                    ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            // Criteria is passed as it stands, and the procedure defines what it accepts.
            commandParameters[0].Value = criteria;

            // The using block disposes the reader and its connection even if mapping a row throws.
            using (
                SqlDataReader reader
                    = SqlHelper.ExecuteReader(
                        ConnectionString.LMSRead_Interactive,
                        CommandType.StoredProcedure, spName, commandParameters))

            {
                // The rows are mapped with only the base columns, so no sender or group names are
                // filled in.
                while (reader.Read())
                {
                    groupChatList.Add(
                        PopulateGroupChatFromDataReader(reader));
                }
            }

            // The list keeps the order in which the procedure returned the rows.
            return groupChatList;
        }


        /// <summary>
        /// Works like GetPagedList but also fills sender and group names from extra columns in each
        /// row.
        /// </summary>
        public List<GroupChat> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // An empty page gives an empty list.
            List<GroupChat> groupChatList = new List<GroupChat>();

            // This procedure has to return the base GroupChat columns plus SenderNickName, or
            // mapping fails.
            const string spName = "dbo.Pr_FI_GroupChat_GetDetailPagedList";

            // The set is cached per read connection and procedure name.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            // The array order below is fixed because the values are assigned by index.
            if (commandParameters == null)
            {
                // The return value is kept at index 4, and totalRecords is read from that slot.
                commandParameters = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                // Once cached, this array shape is reused for every later call.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            // For example, 0 and 25 ask for the first page of 25 rows under the procedure's
            // numbering.
            commandParameters[0].Value = startRowIndex;
            // MaximumRows is the page size, not the last row index.
            commandParameters[1].Value = maximumRows;
            // The sort expression goes to the procedure as text.
            commandParameters[2].Value = sortExpression;
            // The criteria go to the procedure as text.
            commandParameters[3].Value = criteria;

            // The return value is filled only once the reader is closed, which is why it is read
            // after the using block.
            using (
                SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Read in rows from results.
                while (reader.Read())
                {
                    // Both mappers read the same current row, so they must run before the next
                    // Read.
                    GroupChat groupChat = PopulateGroupChatFromDataReader(reader);
                    // Adds the name fields to the entity that the base mapper just built.
                    PopulateGroupChatDetailFromDataReader(reader, groupChat);
                    // The list follows the procedure's sort order.
                    groupChatList.Add(groupChat);
                }
            }

            // The cast needs the procedure to return an integer total. A procedure always returns
            // an int, which is 0 if no value is set.
            totalRecords = (int)commandParameters[4].Value;

            // The list holds only the requested page, while totalRecords counts all matching rows.
            return groupChatList;

        }

        /// <summary>
        /// Fills the name fields that only the detail procedure returns. SenderNickName is
        /// required, and the other two columns may be missing.
        /// </summary>
        private void PopulateGroupChatDetailFromDataReader(SqlDataReader reader, GroupChat groupChat)
        {
            // There is no try around this lookup, so a result set without SenderNickName throws.
            int senderNickNameOrdinal = reader.GetOrdinal("SenderNickName");

            // If the column is NULL, SenderNickName keeps the entity's default.
            if (!reader.IsDBNull(senderNickNameOrdinal))
            {
                groupChat.SenderNickName = reader.GetString(senderNickNameOrdinal);
            }

            // A missing SenderLoginName column makes GetOrdinal throw. The catch turns that into
            // an empty string, so the same mapper serves results with or without the column.
            try
            {
                // GetOrdinal throws here if the column is absent, and control moves to the catch.
                int senderLoginNameOrdinal = reader.GetOrdinal("SenderLoginName");
                // If the column exists but is NULL, the property is left unset rather than set to
                // an empty string.
                if (!reader.IsDBNull(senderLoginNameOrdinal))
                {
                    // GetString also throws inside the try if the column is not a string type,
                    // which likewise ends in an empty string.
                    groupChat.SenderLoginName = reader.GetString(senderLoginNameOrdinal);
                }
            }
            catch
            {
                // Any exception in the block gives an empty string, not null.
                groupChat.SenderLoginName = "";
            }

            // GroupName follows the same rule: a missing column gives an empty string and a NULL
            // leaves the default.
            try
            {
                // GetOrdinal throws here if the column is absent, and the catch handles it.
                int groupNameOrdinal = reader.GetOrdinal("GroupName");
                // A NULL GroupName leaves the property at its default.
                if (!reader.IsDBNull(groupNameOrdinal))
                {
                    // A non-string column type throws here and falls to the catch.
                    groupChat.GroupName = reader.GetString(groupNameOrdinal);
                }
            }
            catch
            {
                // Every failure in this block maps to an empty string.
                groupChat.GroupName = "";
            }
        }

        /// <summary>
        /// Sets one status on the chats named by chatID. The ID travels as text, and the procedure
        /// decides how it is read.
        /// </summary>
        public void UpdateStatus(string chatID, GroupChatStatusEnum status)
        {
            // Set up Stored Procedure name string
            const string spName = "dbo.Pr_FI_GroupChat_UpdateStatus";

            // Get cached parameter collection.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            // If not cached.
            if (commandParameters == null)
            {
                // Build parameter collection.
                commandParameters = new SqlParameter[]{
					new SqlParameter("@ChatID", SqlDbType.VarChar),
					new SqlParameter("@Status", SqlDbType.TinyInt)
                    };

                // Cache parameter collection.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
            }

            // chatID is sent as VarChar, unlike the Int ChatID used by the other methods.
            commandParameters[0].Value = chatID;
            // Convert.ToByte throws OverflowException for enum values outside 0-255, so the
            // TinyInt parameter never receives an out-of-range value.
            commandParameters[1].Value = Convert.ToByte(status);

            // Call Sql Server
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);
        }
		/// <summary>
		/// Add an instance of GroupChat.
		/// </summary>
		/// <param name="groupChat">(Optional) The object to add.</param>
		public void Add(GroupChat groupChat)
		{
			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_GroupChat_Insert";

			 // Get cached parameter collection.
			 SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

			 // If not cached.
			 if (commandParameters == null)
			 {
				 // Build parameter collection.
				 commandParameters = new SqlParameter[]{
					new SqlParameter("@ChatID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@GroupID", SqlDbType.Int),
					new SqlParameter("@SenderID", SqlDbType.Int),
					new SqlParameter("@Content", SqlDbType.NText),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.TinyInt)};

				 // Cache parameter collection.
				 SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
			 }

			 // Set up parameters values
			 commandParameters[1].Value = groupChat.GroupID;
			 // Index 0 is output-only, so inserts start filling values at index 1.
			 commandParameters[2].Value = groupChat.SenderID;
			 // A null Value on a SqlParameter would leave the parameter unsent, so a null Content
			 // is mapped to DBNull to store NULL.
			 if (groupChat.Content != null)
			 {
				 // NText has no length limit here, so long content is not cut short on the client.
				 commandParameters[3].Value = groupChat.Content;
			 }
			 else
			 {
				 // DBNull sends an explicit SQL NULL for Content.
				 commandParameters[3].Value = DBNull.Value;
			 }
			 // DateTime.MinValue means unset and is stored as NULL. It also lies below the
			 // earliest date that SQL Server datetime accepts, 1753.
			 if (groupChat.SendTime != DateTime.MinValue)
			 {
				 // The value has to fall within the SQL Server datetime range, or the call fails.
				 commandParameters[4].Value = groupChat.SendTime;
			 }
			 else
			 {
				 // The unset time is stored as NULL, not as a date.
				 commandParameters[4].Value = DBNull.Value;
			 }
			 // Status must fit the TinyInt range of 0-255.
			 commandParameters[5].Value = groupChat.Status;

			 // Call Sql Server
			 SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);

			// The new ID is available only after the procedure runs, and it is written back to the
			// passed entity. The cast throws if the procedure leaves @ChatID as NULL.
			groupChat.ChatID = (int) commandParameters[0].Value;

		}

		/// <summary>
		/// Delete the GroupChat with the provided serial number.
		/// </summary>
		/// <param name="chatID">(Required) The number of the GroupChat to remove.</param>
		public void Remove(int chatID)
		{
			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_GroupChat_Delete";

			 // Get cached parameter collection.
			 SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);
			 // If not cached.
			 if (commandParameters == null)
			 {
				 // Build parameter collection.
				 commandParameters = new SqlParameter[]{
					new SqlParameter("@ChatID", SqlDbType.Int)};

				 // Cache parameter collection.
				 SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
			 }

			 // Set up parameters values
			 commandParameters[0].Value = chatID;

			 // Call Sql Server
			 SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);

		}

		/// <summary>
		/// Update an instance of GroupChat 
		/// </summary>
		/// <param name="groupChat">(Required) The object to save.</param>
		public void Save(GroupChat groupChat)
		{
			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_GroupChat_Update";

			 // Get cached parameter collection.
			 SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

			 // If not cached.
			 if (commandParameters == null)
			 {
				 // Build parameter collection.
				 commandParameters = new SqlParameter[]{
					new SqlParameter("@ChatID", SqlDbType.Int),
					new SqlParameter("@GroupID", SqlDbType.Int),
					new SqlParameter("@SenderID", SqlDbType.Int),
					new SqlParameter("@Content", SqlDbType.NText),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.TinyInt)};

				 // Cache parameter collection.
				 SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
			 }

			 // Set up parameters values
			 commandParameters[0].Value = groupChat.ChatID;
			 // Index 0 is an input here, unlike the output slot used by Add. ChatID picks the row
			 // to update.
			 commandParameters[1].Value = groupChat.GroupID;
			 // Every column is rewritten, so fields left at their defaults overwrite the stored
			 // values.
			 commandParameters[2].Value = groupChat.SenderID;
			 // A null Content becomes DBNull, which stores NULL.
			 if (groupChat.Content != null)
			 {
				 // Non-null content is sent as NText.
				 commandParameters[3].Value = groupChat.Content;
			 }
			 else
			 {
				 // An explicit SQL NULL clears the stored content.
				 commandParameters[3].Value = DBNull.Value;
			 }
			 // DateTime.MinValue means unset and is stored as NULL, the same as in Add.
			 if (groupChat.SendTime != DateTime.MinValue)
			 {
				 // The value must fall within the SQL Server datetime range.
				 commandParameters[4].Value = groupChat.SendTime;
			 }
			 else
			 {
				 // An unset time clears the stored SendTime.
				 commandParameters[4].Value = DBNull.Value;
			 }
			 // Status must fit the TinyInt range of 0-255.
			 commandParameters[5].Value = groupChat.Status;

			 // Call Sql Server
			 SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);

		}

		/// <summary>
		/// Gets an instance of GroupChat.
		/// </summary>
		/// <param name="chatID">(Required) The number of the GroupChat to fetch.</param>
		/// <returns>A GroupChat entity.</returns>
		public GroupChat GetById(int chatID)
		{
			// Initialize instance of entity.
			GroupChat groupChat = null;

			// Set up Stored Procedure name string
			const string spName = "dbo.Pr_FI_GroupChat_GetByPk";

			// Get cached parameter collection.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

			// If not cached.
			if (commandParameters == null)
			{
				// Build parameter collection.
				commandParameters = new SqlParameter[]{
					new SqlParameter("@ChatID", SqlDbType.Int)};

				// Cache parameter collection.
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
			}

			// Set up parameters values
			commandParameters[0].Value = chatID;

			// The using block closes the reader and its connection whether or not a row is found.
			using (
				SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
			{
				// Only the first row is read. A missing ID returns null, so callers must check for
				// null.
				if (reader.Read())
				{
					// Only the base columns are mapped, so the sender and group names stay unset.
					groupChat = PopulateGroupChatFromDataReader(reader);
				}
			};

			// Return entity if reader has data
			return groupChat;

		}

		/// <summary>
		/// Get all instances of GroupChat.
		/// </summary>
		/// <returns>List of all GroupChat entities.</returns>
		public List<GroupChat> GetAll()
		{
			// Set up Stored Procedure name string
			const string spName = "dbo.Pr_FI_GroupChat_GetAll";

			// Initialize list collection.
			List<GroupChat> groupChatList = new List<GroupChat>();

			// No parameters are sent, so no set is cached for this procedure.
			using (
				SqlDataReader reader =
					SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName))
			{
				// An empty table gives an empty list.
				while (reader.Read())
				{
					// Add instance to list collection.
					groupChatList.Add(PopulateGroupChatFromDataReader(reader));
				}
			};

			// Return collection.
			return groupChatList;

		}

		/// <summary>
		/// Gets a pagable, sortable and filterable list of GroupChat entities.
		/// </summary>
		/// <remarks>
		/// Returns a filtered set of records from the entire unfiltered list of records that match the startRowIndex and pageSize values.
		/// </remarks>
		/// <param name="startRowIndex">Indicates the starting row index. </param>
		/// <param name="maximumRows">The number of rows to return. </param>
		/// <param name="sortExpression">A string specifying the sort column and direction (e.g. "Price DESC, Title")</param>
		/// <param name="criteria">Represents a WHERE clause (e.g.  "Name LIKE 'Chai%' AND SupplierID IN (1,2,3) AND UnitPrice >= 25 ").</param>
		/// <param name="totalRecords">(Output Parameter) Number of total records represented by this query.</param>
		/// <returns>A list of GroupChat entities.</returns>
		/// <remarks>
		/// Provides an example of fetching records by page.
		/// </remarks>
		/// <example>
		/// C#
		/// 
		/// <code>
		/// int startRowIndex = 0;
		/// int pageSize = 25;
		/// int totalRecords;
		/// 
		/// using (Entity1Collection entities 
		///         = DataAccessLayer.GetEntity1.GetPagedList(startRowIndex, 
		///                                                  pageSize,
		///                                                  Entity1Column.EntityId + " DESC, " + Entity1Column.MyBooleanValue
		///                                                  Entity1Column.EntityId + " >= 10 ", 
		///                                                  out totalRecords))
		/// {
		///     foreach (Entity1 entity in entities)
		///     {
		///         Console.WriteLine(entity.EntityId);
		///     }
		/// }
		/// </code>
		/// 
		/// VB
		/// 
		/// <code>
		/// Dim startRowIndex As Integer = 0
		/// Dim pageSize As Integer = 25
		/// Dim totalRecords As Integer
		/// 
		/// Using entities As Entity1Collection = _
		///         DataAccessLayer.GetEntity1.GetPagedList(startRowIndex, _
		///                                                 pageSize, _
		///                                                 Entity1Column.EntityId + " DESC, " + Entity1Column.MyBooleanValue _
		///                                                 Entity1Column.EntityId + " >= 10 ", _
		///                                                 totalRecords)
		/// 
		///     For Each entity As Entity1 In entities
		///         Console.WriteLine(entity.EntityId)
		///     Next
		/// End Using
		/// </code>
		/// </example>
		public List<GroupChat> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			// Initialize output parameter.
			List<GroupChat> groupChatList = new List<GroupChat>();

			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_GroupChat_GetPagedList";

			 // Get cached parameter collection.
			 SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

			 // If not cached.
			 if (commandParameters == null)
			 {
				 // Build parameter collection.
				 commandParameters = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};


				 // Cache parameter collection.
				 SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
			 }

			 // Set up parameters.
			 commandParameters[0].Value = startRowIndex;
			 // MaximumRows is the page size. For example, 25 and 25 ask for the second page of 25
			 // rows under the procedure's numbering.
			 commandParameters[1].Value = maximumRows;
			 // The sort expression goes to the procedure as text.
			 commandParameters[2].Value = sortExpression;
			 // The criteria go to the procedure as text.
			 commandParameters[3].Value = criteria;

			 // Execute reader.
			 using (
				 SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
			 {
				 // Read in rows from results.
				 while (reader.Read())
				 {
					 // Add entity collection.
					 groupChatList.Add(PopulateGroupChatFromDataReader(reader));
				 }
			 }

			 // Output paramter value.
			 totalRecords = (int)commandParameters[4].Value;

			 // Return entity collection.
			 return groupChatList;

		}

        /// <summary>
		/// Utility function to read the current row in a DataReader.
		/// </summary>
		/// <param name="reader">(Required) An instance of <see cref="SqlDataReader"/>.</param>
		/// <returns>An instance of <see cref="GroupChat"/> populated from the DataReader.</returns>
        protected GroupChat PopulateGroupChatFromDataReader(SqlDataReader reader)
        {
            // Create entity.
            GroupChat groupChat = new GroupChat();

            // Get ordinals from reader.
            int chatIDOrdinal = reader.GetOrdinal("ChatID");
            // A missing column throws IndexOutOfRangeException. Ordinals are looked up by name, so
            // column order does not matter.
            int groupIDOrdinal = reader.GetOrdinal("GroupID");
            // SenderID must be an int column because it is read with GetInt32.
            int senderIDOrdinal = reader.GetOrdinal("SenderID");
            // Content must be a string column because it is read with GetString.
            int contentOrdinal = reader.GetOrdinal("Content");
            // SendTime must be a datetime column because it is read with GetDateTime.
            int sendTimeOrdinal = reader.GetOrdinal("SendTime");
            // Status must be a tinyint column because it is read with GetByte.
            int statusOrdinal = reader.GetOrdinal("Status");

            // Populate properties from record.
            if (!reader.IsDBNull(chatIDOrdinal))
            {
                // A NULL ChatID leaves 0.
                groupChat.ChatID = reader.GetInt32(chatIDOrdinal);
            }
            if (!reader.IsDBNull(groupIDOrdinal))
            {
                // A NULL GroupID leaves 0.
                groupChat.GroupID = reader.GetInt32(groupIDOrdinal);
            }
            if (!reader.IsDBNull(senderIDOrdinal))
            {
                // A NULL SenderID leaves 0.
                groupChat.SenderID = reader.GetInt32(senderIDOrdinal);
            }
            if (!reader.IsDBNull(contentOrdinal))
            {
                // A NULL Content leaves the property at its default.
                groupChat.Content = reader.GetString(contentOrdinal);
            }
            if (!reader.IsDBNull(sendTimeOrdinal))
            {
                // A NULL SendTime leaves DateTime.MinValue, which Add and Save write back as NULL.
                groupChat.SendTime = reader.GetDateTime(sendTimeOrdinal);
            }
            if (!reader.IsDBNull(statusOrdinal))
            {
                // GetByte throws InvalidCastException if the column comes back as any type other
                // than tinyint.
                groupChat.Status = reader.GetByte(statusOrdinal);
            }

            // Return entity.
            return groupChat;
        }
	}
}
