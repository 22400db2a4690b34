/*
 * Reads and writes group type records through stored procedures, with writes on
 * LMSWrite_Interactive and reads on LMSRead_Interactive. Each call fetches a parameter array from
 * SqlHelperParameterCache under its connection string and procedure name, or builds and stores it
 * on a miss, then fills it by index and executes. Rows become GroupType objects in
 * PopulateGroupTypeFromDataReader.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
  public  class GroupTypeDataAccess
  {
        /// <summary>
        /// Inserts a group type and writes the generated key back into groupType.GroupTypeID.
        /// </summary>
        public void Add(GroupType groupType)
      {
            const string sqlStoredProc = "dbo.Pr_FI_GroupType_Insert";

          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc);
            
          if (spParameterSet == null)
          {
                // @GroupTypeID at index 0 is an output parameter, so nothing is assigned to it
                // before execution. Only index 1 is filled below.
                spParameterSet = new[]{
                   new SqlParameter("@GroupTypeID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0,string.Empty, DataRowVersion.Default, null),
                   new SqlParameter("@GroupTypeName", SqlDbType.NVarChar, 50)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc , spParameterSet);
            }
           
            // A null name is sent as DBNull; a null Value would leave the parameter unsent.
            if (groupType.GroupTypeName != null)
               {
                  spParameterSet[1].Value = groupType.GroupTypeName;
               }
            else
               {
                  spParameterSet[1].Value = DBNull.Value;
               }

             SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet);
             // The output value is available only after ExecuteNonQuery completes. The procedure
             // must set @GroupTypeID, since casting DBNull to int throws.
             groupType.GroupTypeID = (int)spParameterSet[0].Value;
      }

       
        /// <summary>
        /// Deletes the group type with this key through the delete procedure.
        /// </summary>
        public void Remove(int  groupTypeID)
      {
          const string sqlStoredProc = "dbo.Pr_FI_GroupType_Delete";


          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc);

          if (spParameterSet == null)
          {
              spParameterSet = new[]{
                    new SqlParameter("@GroupTypeID", SqlDbType.Int)
                    };


              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc, spParameterSet);
          }

          spParameterSet[0].Value = groupTypeID;
          

          SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet);
      }

        /// <summary>
        /// Updates the row keyed by groupType.GroupTypeID, sending the key as an input parameter
        /// and a null name as NULL.
        /// </summary>
        public void Save(GroupType groupType)
      {
          const string sqlStoredProc = "dbo.Pr_FI_GroupType_Update";

          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc);

          if (spParameterSet == null)
          {
              spParameterSet = new[]{
                    new SqlParameter("@GroupTypeID", SqlDbType.Int),
                    new SqlParameter("@GroupTypeName", SqlDbType.NVarChar, 50)
                    };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, sqlStoredProc, spParameterSet);
          }

          spParameterSet[0].Value = groupType.GroupTypeID;
          if (groupType.GroupTypeName != null)
              {
                 spParameterSet[1].Value = groupType.GroupTypeName;
              }
          else
              {
                 spParameterSet[1].Value = DBNull.Value;
              }
         

          SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet);
      }

        /// <summary>
        /// Returns the group type for this key, or null when the procedure yields no row; only the
        /// first row is used.
        /// </summary>
        public GroupType GetById(int  groupTypeID)
      {
         GroupType groupType = null;

          const string sqlStoredProc = "dbo.Pr_FI_GroupType_GetByPk";


          SqlParameter[] spParameterSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc);

          if (spParameterSet == null)
          {
              spParameterSet = new[]{
                    new SqlParameter("@GroupTypeID", SqlDbType.Int)
                    };


              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, sqlStoredProc, spParameterSet);
          }

          spParameterSet[0].Value = groupTypeID;

          
          using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc, spParameterSet))
          {
              if(reader.Read())
              {
                  groupType = PopulateGroupTypeFromDataReader(reader);
              }
          }
          return groupType;
      }

        /// <summary>
        /// Returns all rows as a list, which is empty when there are none. No parameters are
        /// passed, so the cache is not used.
        /// </summary>
        public List<GroupType> GetAll()
      {
         const string sqlStoredProc = "dbo.Pr_FI_GroupType_GetAll";

          List<GroupType> groupTypeList = new List<GroupType>();

          using (SqlDataReader reader=SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, sqlStoredProc))
          {
              while(reader.Read())
              {
                  groupTypeList.Add(PopulateGroupTypeFromDataReader(reader));
              }
          }
          return groupTypeList;
      }

        /// <summary>
        /// Returns one page of group types. totalRecords comes from the procedure's RETURN value at
        /// index 4.
        /// </summary>
        public List<GroupType> GetPagedList(int  startRowIndex, int  maximumRows, string sortExpression, string criteria, out int totalRecords)
      {
         List<GroupType> groupTypeList = new List<GroupType>();

         const string sqlStoredProc = "dbo.Pr_FI_GroupType_GetPagedList";
          
         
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
              while(reader.Read())
              {
                  groupTypeList.Add(PopulateGroupTypeFromDataReader(reader));
              }
          }

          // This is read after the reader is disposed, because SqlClient fills return values only
          // once the reader closes.
          totalRecords = (int)spParameterSet[4].Value;
          return groupTypeList;
      }
      
        /// <summary>
        /// Maps the current row by column name. GetOrdinal throws if a column is absent, and NULL
        /// columns leave the property as the new GroupType holds it.
        /// </summary>
        private GroupType PopulateGroupTypeFromDataReader(SqlDataReader reader)
      {
              GroupType groupType = new GroupType();
              int fieldIndex;
              
              fieldIndex = reader.GetOrdinal("GroupTypeID");
              if (!reader.IsDBNull(fieldIndex))
              {
                    groupType.GroupTypeID = reader.GetInt32(fieldIndex);
              }
              
              fieldIndex = reader.GetOrdinal("GroupTypeName");
              if (!reader.IsDBNull(fieldIndex))
              {
                    groupType.GroupTypeName = reader.GetString(fieldIndex);
              }
           return groupType;
      }

     
      
   }
}
