using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;

using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
	/// <summary>
	/// Data access for per-user message read status. Every call goes through a stored procedure,
	/// with writes on the Interactive write connection and reads on the Interactive read
	/// connection.
	/// </summary>
	public class MessageStatusDataAccess
	{
        /// <summary>
        /// Batch update MessageStatus
        /// </summary>
        /// <param name="messageIDs"></param>
        /// <param name="messageStatusEnum"></param>
        public void BatchAddMessageStatus(string messageIDs, MessageStatusEnum messageStatusEnum)
        {

            const string spName = "dbo.Pr_FI_MessageStatus_BatchUpdate";
            // Parameter sets are cached per connection string and procedure name. The array built
            // below fixes the positions that the Value assignments rely on, so reordering it
            // breaks every caller.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            // Only the first call for this procedure builds and caches the set. Later calls reuse
            // it and only overwrite the values.
            if (commandParameters == null)
            {
                // @MessageIDs carries all IDs in one string so that a single round trip updates
                // many rows. Its format is whatever the procedure parses.
                commandParameters = new SqlParameter[]{
					new SqlParameter("@MessageIDs",SqlDbType.VarChar),
					new SqlParameter("@Status",SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
            }

            // Set up parameters values
            commandParameters[0].Value = messageIDs;
            // The status goes as an Int here, while the single-row Insert and Update send TinyInt.
            // The enum's numeric value is what reaches the procedure.
            commandParameters[1].Value = (int)messageStatusEnum;

            // Call Sql Server
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);

        }

		/// <summary>
		/// Add an instance of MessageStatus.
		/// </summary>
		/// <param name="messageStatus">(Optional) The object to add.</param>
		public void Add(MessageStatus messageStatus)
		{
			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_MessageStatus_Insert";

			 // Get cached parameter collection.
			 SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

			 // If not cached.
			 if (commandParameters == null)
			 {
				 // Build parameter collection.
				 commandParameters = new SqlParameter[]{
					new SqlParameter("@MessageID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.TinyInt)};

				 // Cache parameter collection.
				 SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
			 }

			 // Set up parameters values
			 commandParameters[0].Value = messageStatus.MessageID;
			 // Values are assigned by index, so index 1 must stay @UserID to match the cached
			 // array order.
			 commandParameters[1].Value = messageStatus.UserID;
			 // Status is sent as TinyInt, so the value must fit 0-255 or the call fails.
			 commandParameters[2].Value = messageStatus.Status;

			 // Call Sql Server
			 SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);

		}

		/// <summary>
		/// Delete the MessageStatus with the provided serial number.
		/// </summary>
		/// <param name="messageID">(Required) The number of the MessageStatus to remove.</param>
		/// <param name="userID">(Required) The number of the MessageStatus to remove.</param>
		public void Remove(int messageID, int userID)
		{
			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_MessageStatus_Delete";

			 // Get cached parameter collection.
			 SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);
			 // If not cached.
			 if (commandParameters == null)
			 {
				 // Build parameter collection.
				 commandParameters = new SqlParameter[]{
					new SqlParameter("@MessageID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int)};

				 // Cache parameter collection.
				 SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
			 }

			 // Set up parameters values
			 commandParameters[0].Value = messageID;
			 // A status row is identified by the pair of message ID and user ID. Both values are
			 // needed to hit a single row.
			 commandParameters[1].Value = userID;

			 // Call Sql Server
			 SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);

		}

		/// <summary>
		/// Update an instance of MessageStatus 
		/// </summary>
		/// <param name="messageStatus">(Required) The object to save.</param>
		public void Save(MessageStatus messageStatus)
		{
			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_MessageStatus_Update";

			 // Get cached parameter collection.
			 SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

			 // If not cached.
			 if (commandParameters == null)
			 {
				 // Build parameter collection.
				 commandParameters = new SqlParameter[]{
					new SqlParameter("@MessageID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.TinyInt)};

				 // Cache parameter collection.
				 SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
			 }

			 // Set up parameters values
			 commandParameters[0].Value = messageStatus.MessageID;
			 // Uses the same composite key as Remove. Only Status is the value being changed.
			 commandParameters[1].Value = messageStatus.UserID;
			 // Status must fit the TinyInt range of 0-255.
			 commandParameters[2].Value = messageStatus.Status;

			 // Call Sql Server
			 SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);

		}

		/// <summary>
		/// Gets an instance of MessageStatus.
		/// </summary>
		/// <param name="messageID">(Required) The number of the MessageStatus to fetch.</param>
		/// <param name="userID">(Required) The number of the MessageStatus to fetch.</param>
		/// <returns>A MessageStatus entity.</returns>
		public MessageStatus GetById(int messageID, int userID)
		{
			// Initialize instance of entity.
			MessageStatus messageStatus = null;

			// Set up Stored Procedure name string
			const string spName = "dbo.Pr_FI_MessageStatus_GetByPk";

			// Get cached parameter collection.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

			// If not cached.
			if (commandParameters == null)
			{
				// Build parameter collection.
				commandParameters = new SqlParameter[]{
					new SqlParameter("@MessageID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int)};

				// Cache parameter collection.
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
			}

			// Set up parameters values
			commandParameters[0].Value = messageID;
			// The read connection is used, so a lookup made right after a write depends on that
			// connection seeing the write.
			commandParameters[1].Value = userID;

			// The using block disposes the reader even when population throws, which releases the
			// connection.
			using (
				SqlDataReader reader =
					SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
			{
				// Only the first row is read. If no row matches, the method returns null rather
				// than throwing, so callers must check for null.
				if (reader.Read())
				{
					// The mapper throws if the result set lacks any of MessageID, UserID or
					// Status.
					messageStatus = PopulateMessageStatusFromDataReader(reader);
				}
			};

			// Return entity if reader has data
			return messageStatus;

		}

		/// <summary>
		/// Get all instances of MessageStatus.
		/// </summary>
		/// <returns>List of all MessageStatus entities.</returns>
		public List<MessageStatus> GetAll()
		{
			// Set up Stored Procedure name string
			const string spName = "dbo.Pr_FI_MessageStatus_GetAll";

			// Initialize list collection.
			List<MessageStatus> messageStatusList = new List<MessageStatus>();

			// This overload takes no parameters, so no parameter set is cached for this procedure.
			using (
				SqlDataReader reader =
					SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName))
			{
				// An empty result gives an empty list, never null.
				while (reader.Read())
				{
					// Add instance to list collection.
					messageStatusList.Add(PopulateMessageStatusFromDataReader(reader));
				}
			};

			// Return collection.
			return messageStatusList;

		}

		/// <summary>
		/// Gets a pagable, sortable and filterable list of MessageStatus entities.
		/// </summary>
		/// <remarks>
		/// Returns a filtered set of records from the entire unfiltered list of records that match the startRowIndex and pageSize values.
		/// </remarks>
		/// <param name="startRowIndex">Indicates the starting row index. </param>
		/// <param name="maximumRows">The number of rows to return. </param>
		/// <param name="sortExpression">A string specifying the sort column and direction (e.g. "Price DESC, Title")</param>
		/// <param name="criteria">Represents a WHERE clause (e.g.  "Name LIKE 'Chai%' AND SupplierID IN (1,2,3) AND UnitPrice >= 25 ").</param>
		/// <param name="totalRecords">(Output Parameter) Number of total records represented by this query.</param>
		/// <returns>A list of MessageStatus entities.</returns>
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
		public List<MessageStatus> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			// Initialize output parameter.
			List<MessageStatus> messageStatusList = new List<MessageStatus>();

			// Set up Stored Procedure name string
			 const string spName = "dbo.Pr_FI_MessageStatus_GetPagedList";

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
			 // MaximumRows is the page size, not an end index. For example, startRowIndex 50 with
			 // maximumRows 25 asks for rows 50-74 under the procedure's own numbering.
			 commandParameters[1].Value = maximumRows;
			 // The sort expression and criteria are passed as text to the procedure, which defines
			 // what syntax it accepts.
			 commandParameters[2].Value = sortExpression;
			 // Criteria is sent as VarChar, so characters outside the server's code page can be
			 // altered.
			 commandParameters[3].Value = criteria;

			 // Execute reader.
			 using (
				 SqlDataReader reader = 	SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
			 {
				 // Read in rows from results.
				 while (reader.Read())
				 {
					 // Add entity collection.
					 messageStatusList.Add(PopulateMessageStatusFromDataReader(reader));
				 }
			 }

			 // Output paramter value.
			 totalRecords = (int)commandParameters[4].Value;

			 // Return entity collection.
			 return messageStatusList;

		}

		/// <summary>
		/// Utility function to read the current row in a DataReader.
		/// </summary>
		/// <param name="reader">(Required) An instance of <see cref="SqlDataReader"/>.</param>
		/// <returns>An instance of <see cref="MessageStatus"/> populated from the DataReader.</returns>
		private MessageStatus PopulateMessageStatusFromDataReader(SqlDataReader reader)
		{
			// Create entity.
			MessageStatus messageStatus = new MessageStatus();

			// Get ordinals from reader.
			int messageIDOrdinal = reader.GetOrdinal("MessageID");
			// Ordinals are looked up by name on every row. A missing column throws
			// IndexOutOfRangeException, while column order in the result set does not matter.
			int userIDOrdinal = reader.GetOrdinal("UserID");
			// Status has to be a tinyint column because it is read below with GetByte.
			int statusOrdinal = reader.GetOrdinal("Status");

			// Populate properties from record.
			if (!reader.IsDBNull(messageIDOrdinal))
			{
				// A NULL column leaves the property at its default value, which for these ints is
				// 0.
				messageStatus.MessageID = reader.GetInt32(messageIDOrdinal);
			}

			if (!reader.IsDBNull(userIDOrdinal))
			{
				// A NULL UserID leaves 0, which cannot be told apart from a stored 0.
				messageStatus.UserID = reader.GetInt32(userIDOrdinal);
			}

			if (!reader.IsDBNull(statusOrdinal))
			{
				// GetByte throws InvalidCastException if the column comes back as any type other
				// than tinyint.
				messageStatus.Status = reader.GetByte(statusOrdinal);
			}

			// Return entity.
			return messageStatus;

		}
	}
}
