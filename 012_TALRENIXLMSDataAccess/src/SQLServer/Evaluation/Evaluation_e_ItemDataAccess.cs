/*
 * Maps evaluation items to and from SQL Server stored procedures. Add, Save, Remove, AddList and
 * UpdateList execute commands, while GetById, GetAll, GetPagedList and GetByPlate read rows and
 * pass each one to PopulateEvaluation_e_ItemFromDataReader. The methods that take parameters share
 * one pattern: they fetch the parameter array cached under the connection string and procedure
 * name, build and cache it on first use, then fill values by array index. The index used for each
 * value therefore depends on the order in which the array was built. Output and return-value
 * parameters are read back after execution to report a new ID, a status or a total count.
 */
using TALRENIX.LMS.BusinessEntities.Evaluation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Evaluation
{
    public class Evaluation_e_ItemDataAccess
    {
        /// <summary>
        /// Inserts one item and writes the ItemID produced by the procedure back onto the passed
        /// entity. Index 0 is the output slot, so the input values start at index 1.
        /// </summary>
        public void Add(Evaluation_e_Item evaluation_e_Item)
        {
            const string procName = "dbo.Pr_evaluation_e_Item_Insert";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            
            // GetCachedParameterSet gives null the first time this procedure is used with this
            // connection string. The array built here fixes the index order that every later call
            // relies on.
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@ItemID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                new SqlParameter("@PlateID", SqlDbType.Int),
                new SqlParameter("@ItemName", SqlDbType.VarChar, 500),
                new SqlParameter("@Score", SqlDbType.Int),
                new SqlParameter("@Creator", SqlDbType.VarChar, 20),
                new SqlParameter("@CreateTime", SqlDbType.DateTime)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, procParameters);
            }
            
            procParameters[1].Value = evaluation_e_Item.PlateID;
            // A null string is sent as DBNull.Value because ADO.NET treats a parameter whose Value
            // is null as not supplied, rather than as SQL NULL.
            if (evaluation_e_Item.ItemName != null)
            {
                procParameters[2].Value = evaluation_e_Item.ItemName;
            }
            else
            {
                procParameters[2].Value = DBNull.Value;
            }
            procParameters[3].Value = evaluation_e_Item.Score;
            if (evaluation_e_Item.Creator != null)
            {
                procParameters[4].Value = evaluation_e_Item.Creator;
            }
            else
            {
                procParameters[4].Value = DBNull.Value;
            }
            // CreateTime is a DateTime and is always sent. An unset value (year 1) is outside the
            // range of SQL datetime, so the call fails.
            procParameters[5].Value = evaluation_e_Item.CreateTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, procParameters);
            // The output value exists only after execution. If the procedure leaves @ItemID NULL,
            // it comes back as DBNull and this cast throws.
            evaluation_e_Item.ItemID = (int)procParameters[0].Value;
        }
        
        
        /// <summary>
        /// Deletes one item by ID and returns the integer the procedure RETURNs, read from the
        /// ReturnValue slot at index 1 after execution.
        /// </summary>
        public int Remove(int itemID)
        {
            const string procName = "dbo.Pr_evaluation_e_Item_Delete";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@ItemID", SqlDbType.Int),
                new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, procParameters);
            }
            
            procParameters[0].Value = itemID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, procParameters);
            return (int)procParameters[1].Value;
        }
        
        
        /// <summary>
        /// Updates the row matching the entity's ItemID, using the same null-to-DBNull mapping as
        /// Add. It returns the procedure's RETURN value from index 6.
        /// </summary>
        public int Save(Evaluation_e_Item evaluation_e_Item)
        {
            const string procName = "dbo.Pr_evaluation_e_Item_Update";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@ItemID", SqlDbType.Int),
                new SqlParameter("@PlateID", SqlDbType.Int),
                new SqlParameter("@ItemName", SqlDbType.VarChar, 500),
                new SqlParameter("@Score", SqlDbType.Int),
                new SqlParameter("@Creator", SqlDbType.VarChar, 20),
                new SqlParameter("@CreateTime", SqlDbType.DateTime),
                new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, procParameters);
            }
            
            // ItemID here is an input that selects the row. The remaining values use the same
            // indexes as in Add, where index 0 held the output instead.
            procParameters[0].Value = evaluation_e_Item.ItemID;
            procParameters[1].Value = evaluation_e_Item.PlateID;
            if (evaluation_e_Item.ItemName != null)
            {
                procParameters[2].Value = evaluation_e_Item.ItemName;
            }
            else
            {
                procParameters[2].Value = DBNull.Value;
            }
            procParameters[3].Value = evaluation_e_Item.Score;
            if (evaluation_e_Item.Creator != null)
            {
                procParameters[4].Value = evaluation_e_Item.Creator;
            }
            else
            {
                procParameters[4].Value = DBNull.Value;
            }
            procParameters[5].Value = evaluation_e_Item.CreateTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, procParameters);
            return (int)procParameters[6].Value;
        }
        
        
        /// <summary>
        /// Returns null when no row matches. Only the first row of the result is read, so any
        /// further rows are ignored.
        /// </summary>
        public Evaluation_e_Item GetById(int itemID)
        {
            Evaluation_e_Item evaluation_e_Item = null;
            const string procName = "dbo.Pr_evaluation_e_Item_GetByPK";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@ItemID", SqlDbType.Int)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, procParameters);
            }
            
            procParameters[0].Value = itemID;
            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, procParameters))
            {
                if (reader.Read())
                {
                    evaluation_e_Item = PopulateEvaluation_e_ItemFromDataReader(reader);
                }
            }
            
            return evaluation_e_Item;
        }
        
        
        public List<Evaluation_e_Item> GetAll()
        {
            const string procName = "dbo.Pr_evaluation_e_Item_GetAll";
            var evaluation_e_ItemCollection = new List<Evaluation_e_Item>();
            // GetAll takes no parameters, so it skips the parameter cache and passes a null array.
            // An empty table yields an empty list.
            const SqlParameter[] procParameters = null;
            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, procParameters))
            {
                while (reader.Read())
                {
                    evaluation_e_ItemCollection.Add(PopulateEvaluation_e_ItemFromDataReader(reader));
                }
            }
            
            return evaluation_e_ItemCollection;
        }
        
        
        /// <summary>
        /// Fills one page of items and reports the total record count through totalRecords, taken
        /// from the procedure's RETURN value. The four inputs are passed unchanged, so the
        /// procedure decides how paging, sorting and filtering are applied.
        /// </summary>
        public List<Evaluation_e_Item> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            var evaluation_e_ItemCollection = new List<Evaluation_e_Item>();
            const string procName = "dbo.Pr_evaluation_e_Item_GetPagedList";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@StartRowIndex", SqlDbType.Int),
                new SqlParameter("@MaximumRows", SqlDbType.Int),
                new SqlParameter("@SortExpression", SqlDbType.VarChar),
                new SqlParameter("@Criteria", SqlDbType.VarChar),
                new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, procParameters);
            }
            
            procParameters[0].Value = startRowIndex;
            procParameters[1].Value = maximumRows;
            procParameters[2].Value = sortExpression;
            procParameters[3].Value = criteria;
            // The RETURN value is not set until the reader is closed, because SQL Server delivers
            // return and output parameters after the result rows. That is why totalRecords is read
            // after this using block and not inside it.
            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, procParameters))
            {
                while (reader.Read())
                {
                    evaluation_e_ItemCollection.Add(PopulateEvaluation_e_ItemFromDataReader(reader));
                }
            }
            
            totalRecords = (int)procParameters[4].Value;
            return evaluation_e_ItemCollection;
        }
        
        
        /// <summary>
        /// Returns every item the procedure yields for plateID, in the order the rows arrive. No
        /// match gives an empty list.
        /// </summary>
        public List<Evaluation_e_Item> GetByPlate(int plateID)
        {
            var evaluation_e_ItemCollection = new List<Evaluation_e_Item>();
            const string procName = "dbo.Pr_evaluation_e_Item_GetByPlate";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@PlateID", SqlDbType.Int)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, procParameters);
            }
            
            procParameters[0].Value = plateID;
            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, procParameters))
            {
                while (reader.Read())
                {
                    evaluation_e_ItemCollection.Add(PopulateEvaluation_e_ItemFromDataReader(reader));
                }
            }
            
            return evaluation_e_ItemCollection;
        }
        
        
        /// <summary>
        /// Sends a whole item list for one plate as a single string parameter, with one shared
        /// creator and creation time. The string is passed as-is for the procedure to handle, and
        /// nothing is read back.
        /// </summary>
        public void AddList(int plateID, string itemList, string creator, DateTime createTime)
        {
            const string procName = "dbo.Pr_evaluation_e_Item_AddList";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@PlateID", SqlDbType.Int),
                new SqlParameter("@ItemList", SqlDbType.VarChar),
                new SqlParameter("@Creator", SqlDbType.VarChar),
                new SqlParameter("@CreateTIme", SqlDbType.DateTime)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, procParameters);
            }
            
            procParameters[0].Value = plateID;
            procParameters[1].Value = itemList;
            procParameters[2].Value = creator;
            procParameters[3].Value = createTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, procParameters);
        }
        
        
        /// <summary>
        /// Takes the same inputs as AddList, plus a RETURN value slot at index 4 whose integer is
        /// returned after execution.
        /// </summary>
        public int UpdateList(int plateID, string itemList, string creator, DateTime createTime)
        {
            const string procName = "dbo.Pr_evaluation_e_Item_UpdateList";
            var procParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            
            if (procParameters == null)
            {
              procParameters = new []
              {
                new SqlParameter("@PlateID", SqlDbType.Int),
                new SqlParameter("@ItemList", SqlDbType.VarChar),
                new SqlParameter("@Creator", SqlDbType.VarChar),
                new SqlParameter("@CreateTime", SqlDbType.DateTime),
                new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
              };

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, procParameters);
            }
            
            procParameters[0].Value = plateID;
            procParameters[1].Value = itemList;
            procParameters[2].Value = creator;
            procParameters[3].Value = createTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, procParameters);
            return (int)procParameters[4].Value;
        }
        
        
        /// <summary>
        /// Copies six columns by name into a new entity. A NULL column leaves that property at its
        /// default, such as 0 for Score or null for ItemName. GetOrdinal throws if a column is
        /// absent, so every read procedure used here must return all six columns.
        /// </summary>
        private Evaluation_e_Item PopulateEvaluation_e_ItemFromDataReader(SqlDataReader reader)
        {
            Evaluation_e_Item evaluation_e_Item = new Evaluation_e_Item();
            
            var ordinal = reader.GetOrdinal("ItemID");
            if (!reader.IsDBNull(ordinal))
            {
                evaluation_e_Item.ItemID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("PlateID");
            if (!reader.IsDBNull(ordinal))
            {
                evaluation_e_Item.PlateID = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("ItemName");
            if (!reader.IsDBNull(ordinal))
            {
                evaluation_e_Item.ItemName = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Score");
            if (!reader.IsDBNull(ordinal))
            {
                evaluation_e_Item.Score = reader.GetInt32(ordinal);
            }
            
            ordinal = reader.GetOrdinal("Creator");
            if (!reader.IsDBNull(ordinal))
            {
                evaluation_e_Item.Creator = reader.GetString(ordinal);
            }
            
            ordinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordinal))
            {
                evaluation_e_Item.CreateTime = reader.GetDateTime(ordinal);
            }
            
            return evaluation_e_Item;
        }
    }
}
