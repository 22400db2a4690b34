/*
 * Maps UserSignature entities to and from SQL Server stored procedures. Reads use
 * LMSRead_Interactive and writes use LMSWrite_Interactive. Each public method gets its procedure's
 * parameter set from the application block's cache, creating and caching it on the first call,
 * then assigns values by array position and runs the procedure through SqlHelper. Add and Save
 * turn a null Content and a DateTime.MinValue ModifyTime into database NULL.
 * PopulateUserSignatureFromDataReader does the reverse, leaving those properties untouched when a
 * column is NULL. Add copies the generated ID back onto the entity, and GetPagedList reports a
 * total count taken from the procedure's return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;
using System.Collections.Generic;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    /// <summary>
    /// Holds no instance state, so each call depends only on its arguments and on the parameter
    /// cache keyed by connection string and procedure name.
    /// </summary>
    public class UserSignatureDataAccess
    {
        /// <summary>
        /// Add a UserSignature. 
        /// </summary>
        /// <param name="userSignature">The UserSignature instance</param>
        public void Add(UserSignature userSignature)
        {
            const string procName = "dbo.Pr_FI_UserSignature_Insert";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

            if (parameters == null)
            {
                // Array order fixes the indexes used below: 0 is @ID (output), 1 is @UserID, 2 is
                // @Content (NVarChar, size 50) and 3 is @ModifyTime.
                parameters = new[] {
					new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@Content", SqlDbType.NVarChar, 50),
					new SqlParameter("@ModifyTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameters);
            }

            parameters[1].Value = userSignature.UserID;
            // A null Content is sent as DBNull.Value because a C# null parameter value is not
            // passed to SQL Server as NULL.
            if (userSignature.Content != null)
            {
                parameters[2].Value = userSignature.Content;
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }

            // DateTime.MinValue, the default of an unset DateTime, is treated as "no time" and
            // stored as NULL. It also lies outside the range of SQL Server's datetime type, so it
            // cannot be sent as a value.
            if (userSignature.ModifyTime != DateTime.MinValue)
            {
                parameters[3].Value = userSignature.ModifyTime;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameters);
            // Read only after execution, since the output value is filled in once the procedure
            // has run; the key is then copied onto the caller's entity.
            userSignature.ID = (int)parameters[0].Value;
        }
        /// <summary>
        /// Removes a UserSignature.
        /// </summary>
        /// <param name="iD">the ID</param>
        public void Remove(int iD)
        {
            const string procName = "dbo.Pr_FI_UserSignature_Delete";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

            if (parameters == null)
            {
                parameters = new[] {
					new SqlParameter("@ID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameters);
            }

            parameters[0].Value = iD;
            // The affected-row count returned by ExecuteNonQuery is discarded, so a caller cannot
            // tell from here whether any row matched the ID.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameters);
        }
        /// <summary>
        /// Updates a UserSignature.
        /// </summary>
        /// <param name="userSignature">The UserSignature instance</param>
        public void Save(UserSignature userSignature)
        {
            const string procName = "dbo.Pr_FI_UserSignature_Update";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

            if (parameters == null)
            {
                parameters = new[] {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@Content", SqlDbType.NVarChar, 50),
					new SqlParameter("@ModifyTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameters);
            }

            // Here @ID is an input that selects the row to update, so the entity must already
            // carry the ID assigned by Add or by a read.
            parameters[0].Value = userSignature.ID;
            parameters[1].Value = userSignature.UserID;
            // Uses the same null and MinValue translation as Add, so both write paths store
            // missing values the same way.
            if (userSignature.Content != null)
            {
                parameters[2].Value = userSignature.Content;
            }
            else
            {
                parameters[2].Value = DBNull.Value;
            }

            if (userSignature.ModifyTime != DateTime.MinValue)
            {
                parameters[3].Value = userSignature.ModifyTime;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameters);
        }
        /// <summary>
        /// Gets a UserSignature.
        /// </summary>
        /// <param name="iD">the ID</param>
        public UserSignature GetById(int iD)
        {
            // Stays null when no row matches, so callers must check the result for null.
            UserSignature item = null;
            const string procName = "dbo.Pr_FI_UserSignature_GetByPk";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, procName);

            if (parameters == null)
            {
                parameters = new[] {
					new SqlParameter("@ID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, procName, parameters);
            }

            parameters[0].Value = iD;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName, parameters))
            {
                // Only the first row is mapped and any further rows are ignored.
                if (reader.Read())
                {
                    item = PopulateUserSignatureFromDataReader(reader);
                }
            }

            return item;
        }
        /// <summary>
        /// Returns a List of UserSignature instances
        /// </summary>
        public List<UserSignature> GetAll()
        {
            const string procName = "dbo.Pr_FI_UserSignature_GetAll";
            List<UserSignature> items = new List<UserSignature>();

            // The procedure takes no parameters, so null is passed and no parameter set is cached
            // for it.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName, null))
            {
                while (reader.Read())
                {
                    items.Add(PopulateUserSignatureFromDataReader(reader));
                }
            }
            return items;
        }
        /// <summary>
        /// Returns a page of UserSignature instances
        /// </summary>
        /// <param name="startRowIndex">Row index to start on</param>
        /// <param name="maximumRows">Number of rows to return</param>
        /// <param name="sortExpression">Sort expression</param>
        /// <param name="criteria">The criteria to pass the stored procedure.
        /// Pass null or String.Empty to get all records.</param>
        /// <param name="totalRecords">Output parameter that returns the total number of records</param>
        public List<UserSignature> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<UserSignature> items = new List<UserSignature>();
            const string procName = "dbo.Pr_FI_UserSignature_GetPagedList";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, procName);

            if (parameters == null)
            {
                // Index 4, @ReturnValue, receives the procedure's RETURN value, which this method
                // hands back as the total record count.
                parameters = new[] {
					new SqlParameter("@StartRowIndex",  SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, procName, parameters);
            }

            parameters[0].Value = startRowIndex;
            parameters[1].Value = maximumRows;
            parameters[2].Value = sortExpression;
            parameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName, parameters))
            {
                while (reader.Read())
                {
                    items.Add(PopulateUserSignatureFromDataReader(reader));
                }
            }
            // Read after the using block has closed the reader, because SqlClient fills return
            // values only once the reader is closed.
            totalRecords = (int)parameters[4].Value;
            return items;
        }
        #region Private Methods

        /// <summary>
        /// Populate UserSignature from DataReader
        /// </summary>
        /// <param name='reader'>A SqlDataReader instance</param>
        private UserSignature PopulateUserSignatureFromDataReader(SqlDataReader reader)
        {
            // Columns that are NULL leave the property at the default of a new UserSignature. If
            // ModifyTime defaults to DateTime.MinValue, a NULL read back is the same value Add and
            // Save map to NULL. Each column is looked up by name, so a missing column makes
            // GetOrdinal throw.
            UserSignature userSignature = new UserSignature();

            int _iD = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(_iD))
            {
                userSignature.ID = reader.GetInt32(_iD);
            }

            int _userID = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(_userID))
            {
                userSignature.UserID = reader.GetInt32(_userID);
            }

            int _content = reader.GetOrdinal("Content");
            if (!reader.IsDBNull(_content))
            {
                userSignature.Content = reader.GetString(_content);
            }

            int _modifyTime = reader.GetOrdinal("ModifyTime");
            if (!reader.IsDBNull(_modifyTime))
            {
                userSignature.ModifyTime = reader.GetDateTime(_modifyTime);
            }


            return userSignature;
        }


        #endregion
    }
}
