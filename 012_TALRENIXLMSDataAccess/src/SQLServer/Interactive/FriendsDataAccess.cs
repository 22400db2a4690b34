/*
 * Reads and writes friend records in SQL Server through stored procedures, using the Data Access
 * Application Block helpers. Writes go through the LMSWrite_Interactive connection string and
 * reads through LMSRead_Interactive. Each call first asks SqlHelperParameterCache for a parameter
 * array stored under its connection string and procedure name; on a miss it builds the array and
 * stores it. It then fills the values by fixed index and runs the procedure. Rows are mapped to
 * Friends objects by PopulateFriendsFromDataReader, and the detail queries also apply
 * PopulateFriendsDetailFromDataReader to the same row. The search methods build a FriendsCriteria
 * and pass its ToCriteria() text to GetDetailPagedList.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
  public  class FriendsDataAccess
  {
        /// <summary>
        /// Inserts a friend row and writes the generated key back into friends.ID, so the caller's
        /// object identifies the new row once the call returns.
        /// </summary>
        public void Add(Friends friends)
      {
            const string sqlStoredProc = "dbo.Pr_FI_Friends_Insert";

          // The cache key is the connection string plus the procedure name, so this write-side
          // entry is separate from any read-side entry. It is null until the array below has been
          // stored once.
          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc);
            
          if (spParameterSet == null)
          {
                // The position of each parameter fixes the index used to fill it below, so a
                // reorder here must be matched in every spParameterSet[n] assignment. @ID is an
                // output parameter, which means the caller's ID is not sent.
                spParameterSet = new[]{
                   new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0,string.Empty, DataRowVersion.Default, null),
                   new SqlParameter("@UserID", SqlDbType.Int),
                   new SqlParameter("@FriendsID", SqlDbType.Int),
                   new SqlParameter("@FriendsGroupID", SqlDbType.Int),
                   new SqlParameter("@AddingTime", SqlDbType.DateTime),
                   new SqlParameter("@Remark", SqlDbType.NVarChar, 50),
                   new SqlParameter("@Status", SqlDbType.TinyInt)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc , spParameterSet);
            }
           
           
          spParameterSet[1].Value = friends.UserID;
          spParameterSet[2].Value = friends.FriendsID;
          spParameterSet[3].Value = friends.FriendsGroupID;
            // DateTime.MinValue is treated as "not set" and sent as NULL. SqlDbType.DateTime
            // cannot hold year 1, because its range starts in 1753.
            if (friends.AddingTime!=DateTime.MinValue)
               {
                  spParameterSet[4].Value = friends.AddingTime;
               }
            else
               {
                  spParameterSet[4].Value = DBNull.Value;
               }
            // A null Remark becomes DBNull, because an input parameter whose Value is null is not
            // sent as NULL.
            if (friends.Remark != null)
               {
                  spParameterSet[5].Value = friends.Remark;
               }
            else
               {
                  spParameterSet[5].Value = DBNull.Value;
               }
         
          spParameterSet[6].Value = friends.Status;


             SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet);
             // This is read only after ExecuteNonQuery because output values are filled in when
             // the command completes. The procedure must assign @ID, since casting DBNull to int
             // throws.
             friends.ID = (int)spParameterSet[0].Value;
      }

       
        /// <summary>
        /// Deletes the row whose key is iD through the delete procedure, using the same
        /// cache-then-fill pattern as Add.
        /// </summary>
        public void Remove(int  iD)
      {
          const string sqlStoredProc = "dbo.Pr_FI_Friends_Delete";


          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc);

          if (spParameterSet == null)
          {
              spParameterSet = new[]{
                    new SqlParameter("@ID", SqlDbType.Int)
                    };


              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc, spParameterSet);
          }

          spParameterSet[0].Value = iD;
          

          SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet);
      }

        /// <summary>
        /// Updates an existing row keyed by friends.ID, which is an input here rather than an
        /// output as in Add. It follows the same MinValue and null rules as Add, so a row read with
        /// a NULL AddingTime or Remark is written back as NULL.
        /// </summary>
        public void Save(Friends friends)
      {
          const string sqlStoredProc = "dbo.Pr_FI_Friends_Update";

          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc);

          if (spParameterSet == null)
          {
              spParameterSet = new[]{
                    new SqlParameter("@ID", SqlDbType.Int),
                    new SqlParameter("@UserID", SqlDbType.Int),
                   new SqlParameter("@FriendsID", SqlDbType.Int),
                   new SqlParameter("@FriendsGroupID", SqlDbType.Int),
                    new SqlParameter("@AddingTime", SqlDbType.DateTime),
                   new SqlParameter("@Remark", SqlDbType.NVarChar, 50),
                    new SqlParameter("@Status", SqlDbType.TinyInt)
                    };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc, spParameterSet);
          }

          spParameterSet[0].Value = friends.ID;
          spParameterSet[1].Value = friends.UserID;
          spParameterSet[2].Value = friends.FriendsID;
          spParameterSet[3].Value = friends.FriendsGroupID;
          if (friends.AddingTime!=DateTime.MinValue)
              {
                 spParameterSet[4].Value = friends.AddingTime;
              }
          else
              {
                 spParameterSet[4].Value = DBNull.Value;
              }
          if (friends.Remark != null)
              {
                 spParameterSet[5].Value = friends.Remark;
              }
          else
              {
                 spParameterSet[5].Value = DBNull.Value;
              }
         
          spParameterSet[6].Value = friends.Status;

          SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet);
      }

        /// <summary>
        /// Returns the single row for iD mapped to Friends, or null when the procedure returns no
        /// row.
        /// </summary>
        public Friends GetById(int  iD)
      {
         Friends friends = null;

          const string sqlStoredProc = "dbo.Pr_FI_Friends_GetByPk";


          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc);

          if (spParameterSet == null)
          {
              spParameterSet = new[]{
                    new SqlParameter("@ID", SqlDbType.Int)
                    };


              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc, spParameterSet);
          }

          spParameterSet[0].Value = iD;

          
          // The using block disposes the reader as soon as the row is mapped.
          using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet))
          {
              // Only the first row is mapped, and any further rows are ignored.
              if(reader.Read())
              {
                  friends = PopulateFriendsFromDataReader(reader);
              }
          }
          return friends;
      }

        /// <summary>
        /// Returns every row the procedure yields; the list is empty, not null, when there are
        /// none. No parameters are needed, so the parameter cache is not touched.
        /// </summary>
        public List<Friends> GetAll()
      {
         const string sqlStoredProc = "dbo.Pr_FI_Friends_GetAll";

          List<Friends> friendsList = new List<Friends>();

          using (SqlDataReader reader=SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc))
          {
              while(reader.Read())
              {
                  friendsList.Add(PopulateFriendsFromDataReader(reader));
              }
          }
          return friendsList;
      }

        /// <summary>
        /// Returns one page of rows and reports the overall count through totalRecords. The count
        /// is taken from the procedure's return value.
        /// </summary>
        public List<Friends> GetPagedList(int  startRowIndex, int  maximumRows, string sortExpression, string criteria, out int totalRecords)
      {
         List<Friends> friendsList = new List<Friends>();

         const string sqlStoredProc = "dbo.Pr_FI_Friends_GetPagedList";
          
         
          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc);
            
          if (spParameterSet == null)
          {
                // @ReturnValue sits at index 4 with direction ReturnValue. It carries the
                // procedure's RETURN code, which this method treats as the total record count.
                spParameterSet = new[]{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0,string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc, spParameterSet);
            }
           
          spParameterSet[0].Value = startRowIndex;
          spParameterSet[1].Value = maximumRows;
          spParameterSet[2].Value = sortExpression;
          spParameterSet[3].Value = criteria;


          // The rows must be fully read and the reader disposed before index 4 is read, because
          // SqlClient fills return and output values only after the reader closes.
          using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet))
          {
              while(reader.Read())
              {
                  friendsList.Add(PopulateFriendsFromDataReader(reader));
              }
          }

          // This read happens after the using block for the reason above. Reading it inside the
          // loop would give a value that is not yet set.
          totalRecords = (int)spParameterSet[4].Value;
          return friendsList;
      }
      
        /// <summary>
        /// Builds a Friends from the current reader row by looking up each column by name.
        /// GetOrdinal throws if a column is missing from the result set. A NULL column is skipped,
        /// leaving that property as the new Friends instance initialises it.
        /// </summary>
        private Friends PopulateFriendsFromDataReader(SqlDataReader reader)
      {
              Friends friends = new Friends();
              int fieldIndex;
              
              fieldIndex = reader.GetOrdinal("ID");
              if (!reader.IsDBNull(fieldIndex))
              {
                    friends.ID = reader.GetInt32(fieldIndex);
              }
              
              fieldIndex = reader.GetOrdinal("UserID");
              if (!reader.IsDBNull(fieldIndex))
              {
                  friends.UserID = reader.GetInt32(fieldIndex);
              }
              
              fieldIndex = reader.GetOrdinal("FriendsID");
              if (!reader.IsDBNull(fieldIndex))
              {
                  friends.FriendsID = reader.GetInt32(fieldIndex);
              }
              
              fieldIndex = reader.GetOrdinal("FriendsGroupID");
              if (!reader.IsDBNull(fieldIndex))
              {
                  friends.FriendsGroupID = reader.GetInt32(fieldIndex);
              }
              
              fieldIndex = reader.GetOrdinal("AddingTime");
              if (!reader.IsDBNull(fieldIndex))
              {
                  friends.AddingTime = reader.GetDateTime(fieldIndex);
              }
              
              fieldIndex = reader.GetOrdinal("Remark");
              if (!reader.IsDBNull(fieldIndex))
              {
                  friends.Remark = reader.GetString(fieldIndex);
              }
              
              fieldIndex = reader.GetOrdinal("Status");
              if (!reader.IsDBNull(fieldIndex))
              {
                  // Status is read with GetByte, matching the TinyInt type used when writing it.
                  friends.Status = reader.GetByte(fieldIndex);
              }
           return friends;
      }

       //Search
       public List<Friends> GetPagedListByUserIDAndFriendsGroupID(int startRowIndex,
                                                                 int maximumRows,
                                                                 string sortExpression,
                                                                 int userID,
                                                                 int friendGroupID,
                                                                 int status,
                                                                 string friendsNickName,
                                                                 out int totalRecords)
       {

           // Collects the four filters into a FriendsCriteria; its ToCriteria() result becomes the
           // @Criteria text for GetDetailPagedList.
           FriendsCriteria c = new FriendsCriteria();
           c.UserID = userID;
           c.FriendsGroupID = friendGroupID;
           c.Status = status;
           c.FriendsNickName = friendsNickName;

           // Delegates to GetDetailPagedList, so these results include FriendsNickName and Avatar,
           // and totalRecords comes from that procedure's return value.
           return GetDetailPagedList(startRowIndex,
                                      maximumRows,
                                      sortExpression,
                                      c.ToCriteria(),
                                     out totalRecords);

       }

       /// <summary>
       /// This is the paged query behind all three search helpers. Each row is mapped twice: once
       /// for the base columns and once for the detail columns.
       /// </summary>
       public List<Friends> GetDetailPagedList(int startRowIndex,
                                                int maximumRows,
                                                string sortExpression,
                                                string criteria,
                                               out int totalRecords)
       {
           List<Friends> friendsList = new List<Friends>();

           const string sqlStoredProc = "dbo.Pr_FI_Friends_GetDetailPagedList";


           // GetFIFriendsPagedList uses the same procedure and connection string, so both methods
           // share one cache entry. Their arrays must keep identical layouts, or whichever method
           // runs second would fill the other's layout.
           SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc);

           if (spParameterSet == null)
           {
               spParameterSet = new[]{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0,string.Empty, DataRowVersion.Default, null)
                };

               SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc, spParameterSet);
           }

           spParameterSet[0].Value = startRowIndex;
           spParameterSet[1].Value = maximumRows;
           spParameterSet[2].Value = sortExpression;
           spParameterSet[3].Value = criteria;


           using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet))
           {
               while (reader.Read())
               {
                   // The result set must carry every base column as well as FriendsNickName and
                   // Avatar, because both mappers read from this same row.
                   Friends friends = PopulateFriendsFromDataReader(reader);
                   PopulateFriendsDetailFromDataReader(reader, friends);
                   friendsList.Add(friends);
               }
           }

           // This is read after the reader is disposed, because return values are only filled in
           // once the reader closes.
           totalRecords = (int)spParameterSet[4].Value;
           return friendsList;
       }

       /// <summary>
       /// Runs the same detail procedure as GetDetailPagedList but returns the raw DataSet instead
       /// of mapped objects, with the same parameter layout.
       /// </summary>
       public DataSet GetFIFriendsPagedList(int startRowIndex,
                                              int maximumRows,
                                              string sortExpression,
                                              string criteria,
                                              out int totalRecords)
       {
           List<Friends> friendsList = new List<Friends>();

           const string sqlStoredProc = "dbo.Pr_FI_Friends_GetDetailPagedList";

           SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc);

           if (spParameterSet == null)
           {
               spParameterSet = new[]{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0,string.Empty, DataRowVersion.Default, null)
                };

               SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc, spParameterSet);
           }

           spParameterSet[0].Value = startRowIndex;
           spParameterSet[1].Value = maximumRows;
           spParameterSet[2].Value = sortExpression;
           spParameterSet[3].Value = criteria;

           // ExecuteDataset reads all results before returning, so the return value at index 4 can
           // be read straight away.
           DataSet dsFriends = SqlHelper.ExecuteDataset(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet);

           totalRecords = (int)spParameterSet[4].Value;
           return dsFriends;
       }

       /// <summary>
       /// Adds the nickname and avatar columns to a Friends that has already been built from the
       /// same row. NULL columns leave those properties untouched.
       /// </summary>
       private void PopulateFriendsDetailFromDataReader(SqlDataReader reader,Friends friends)
       {
           int fieldIndex;

           fieldIndex = reader.GetOrdinal("FriendsNickName");
           if (!reader.IsDBNull(fieldIndex))
           {
               friends.FriendsNickName = reader.GetString(fieldIndex);
           }

           fieldIndex = reader.GetOrdinal("Avatar");
           if (!reader.IsDBNull(fieldIndex))
           {
               friends.Avatar = reader.GetString(fieldIndex);
           }
       }


        /// <summary>
        /// Looks up the row for a user and friend pair, using the first row only, and returns null
        /// when there is none.
        /// </summary>
        public Friends GetByUserIDFriendID(int  userID, int  friendID)
      {
         Friends friends = null;

          const string sqlStoredProc = "dbo.Pr_FI_Friends_GetByUserIDFriendID";


          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc);
            
          if (spParameterSet == null)
          {
                // Index 0 is @UserID and index 1 is @FriendID; the values below rely on this
                // order.
                spParameterSet = new[]{
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@FriendID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc, spParameterSet);
            }
           
          spParameterSet[0].Value = userID;
          spParameterSet[1].Value = friendID;

          
          using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet))
          {
              if(reader.Read())
              {
                  friends = PopulateFriendsFromDataReader(reader);
              }
          }
          return friends;
      }


       /// <summary>
       /// Filters only by user and status. The group and nickname fields of FriendsCriteria stay at
       /// whatever the new instance holds.
       /// </summary>
       public List<Friends> GetPagedListByUserID(int startRowIndex,
                                                int maximumRows,
                                                string sortExpression,
                                                int userID,
                                                int status,
                                                out int totalRecords)
       {

           FriendsCriteria c = new FriendsCriteria();
           c.UserID = userID;
           c.Status = status;

           return GetDetailPagedList(startRowIndex,
                                      maximumRows,
                                      sortExpression,
                                      c.ToCriteria(),
                                     out totalRecords);

       }

       /// <summary>
       /// Filters by user, status and nickname, leaving the group field of FriendsCriteria unset,
       /// then pages through GetDetailPagedList.
       /// </summary>
       public List<Friends> GetPageListByFriendsNickName(int startRowIndex,
                                               int maximumRows,
                                               string sortExpression,
                                               int userID,
                                               int status,
                                               string friendsNickName ,
                                              out int totalRecords)
       {

           FriendsCriteria c = new FriendsCriteria();
           c.UserID = userID;
           c.Status = status;
           c.FriendsNickName = friendsNickName;

           return GetDetailPagedList(startRowIndex,
                                      maximumRows,
                                      sortExpression,
                                      c.ToCriteria(),
                                     out totalRecords);

       }


   }
}
