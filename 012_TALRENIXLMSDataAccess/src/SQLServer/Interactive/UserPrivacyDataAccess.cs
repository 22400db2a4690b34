/*
 * Maps UserPrivacy entities to and from SQL Server stored procedures. Reads use the
 * LMSRead_Interactive connection string and writes use LMSWrite_Interactive. Each public method
 * gets its procedure's parameter set from the application block's cache, building and caching it
 * on the first call. It then assigns values by array position and runs the procedure through
 * SqlHelper. Read methods turn each result row into an entity with
 * PopulateUserPrivacyFromDataReader, and GetByUserID also reads a TemplateName column through
 * PopulateUserPrivacyDetailFromDataReader. Add writes the generated ID back onto the passed
 * entity, and GetPagedList passes back a total count taken from the procedure's return value.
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
    public class UserPrivacyDataAccess
    {
        #region public List<UserPrivacy> GetByUserID(int userID)

        /// <summary>
        /// Returns every privacy row for one user, each with TemplateName filled in; the list is
        /// empty when the procedure returns no rows.
        /// </summary>
        public List<UserPrivacy> GetByUserID(int userID)
        {
            List<UserPrivacy> userPrivacies = new List<UserPrivacy>();

            const string procName = "dbo.Pr_FI_UserPrivacy_GetByUserID";
            // The cache is keyed by connection string plus procedure name, so the null branch
            // below runs only until a set has been stored for this pair.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, procName);

            if (parameters == null)
            {
                parameters = new[] {
					new SqlParameter("@UserID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, procName, parameters);
            }

            // Values are set by array position, so index 0 must stay @UserID; reordering the array
            // without changing these indexes would send values to the wrong parameters.
            parameters[0].Value = userID;

            // The using block disposes the reader when the loop ends, and also when mapping a row
            // throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName, parameters))
            {
                while (reader.Read())
                {
                    UserPrivacy userPrivacy = PopulateUserPrivacyFromDataReader(reader);
                    // Runs after the base mapping because it fills a property on the entity that
                    // call created. Rows from this procedure must carry a TemplateName column, or
                    // GetOrdinal throws.
                    PopulateUserPrivacyDetailFromDataReader(reader, userPrivacy);
                    userPrivacies.Add(userPrivacy);
                }
            }
            return userPrivacies;
        }

        /// <summary>
        /// Adds the TemplateName column to an already mapped entity, and a NULL value leaves
        /// TemplateName unchanged. Only GetByUserID calls this, so entities from the other read
        /// methods keep TemplateName at its default.
        /// </summary>
        void PopulateUserPrivacyDetailFromDataReader(SqlDataReader reader, UserPrivacy userPrivacy)
        {
            int i = reader.GetOrdinal("TemplateName");
            if (!reader.IsDBNull(i))
            {
                userPrivacy.TemplateName = reader.GetString(i);
            }
        }
        #endregion



        /// <summary>
        /// Add a UserPrivacy. 
        /// </summary>
        /// <param name="userPrivacy">The UserPrivacy instance</param>
        public void Add(UserPrivacy userPrivacy)
        {
            const string procName = "dbo.Pr_FI_UserPrivacy_Insert";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

            if (parameters == null)
            {
                // @ID is declared as an output parameter, so no input value is assigned to it
                // below; the procedure fills it in.
                parameters = new[] {
					new SqlParameter("@ID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@TemplateID", SqlDbType.Int),
					new SqlParameter("@IsPublic", SqlDbType.TinyInt)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameters);
            }

            // Index 0 is skipped because @ID carries no input value for an insert.
            parameters[1].Value = userPrivacy.UserID;
            parameters[2].Value = userPrivacy.TemplateID;
            parameters[3].Value = userPrivacy.IsPublic;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameters);
            // Read only after ExecuteNonQuery, since output values are filled in once the
            // procedure has run; the new key is then copied onto the caller's entity.
            userPrivacy.ID = (int)parameters[0].Value;
        }
        /// <summary>
        /// Removes a UserPrivacy.
        /// </summary>
        /// <param name="iD">the ID</param>
        public void Remove(int iD)
        {
            const string procName = "dbo.Pr_FI_UserPrivacy_Delete";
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
        /// Updates a UserPrivacy.
        /// </summary>
        /// <param name="userPrivacy">The UserPrivacy instance</param>
        public void Save(UserPrivacy userPrivacy)
        {
            const string procName = "dbo.Pr_FI_UserPrivacy_Update";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, procName);

            if (parameters == null)
            {
                parameters = new[] {
					new SqlParameter("@ID", SqlDbType.Int),
					new SqlParameter("@UserID", SqlDbType.Int),
					new SqlParameter("@TemplateID", SqlDbType.Int),
					new SqlParameter("@IsPublic", SqlDbType.TinyInt)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, procName, parameters);
            }

            // Unlike in Add, @ID is an input here and selects the row to update, so the entity
            // must already carry the ID assigned by Add or by a read.
            parameters[0].Value = userPrivacy.ID;
            parameters[1].Value = userPrivacy.UserID;
            parameters[2].Value = userPrivacy.TemplateID;
            parameters[3].Value = userPrivacy.IsPublic;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, procName, parameters);
        }
        /// <summary>
        /// Gets a UserPrivacy.
        /// </summary>
        /// <param name="iD">the ID</param>
        public UserPrivacy GetById(int iD)
        {
            // Stays null when no row matches, so callers must check the result for null.
            UserPrivacy item = null;
            const string procName = "dbo.Pr_FI_UserPrivacy_GetByPk";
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
                // Only the first row is mapped and any further rows are ignored; TemplateName is
                // not read on this path.
                if (reader.Read())
                {
                    item = PopulateUserPrivacyFromDataReader(reader);
                }
            }

            return item;
        }
        /// <summary>
        /// Returns a List of UserPrivacy instances
        /// </summary>
        public List<UserPrivacy> GetAll()
        {
            const string procName = "dbo.Pr_FI_UserPrivacy_GetAll";
            List<UserPrivacy> items = new List<UserPrivacy>();

            // The procedure takes no parameters, so null is passed and no parameter set is cached
            // for it.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, procName, null))
            {
                while (reader.Read())
                {
                    items.Add(PopulateUserPrivacyFromDataReader(reader));
                }
            }
            return items;
        }
        /// <summary>
        /// Returns a page of UserPrivacy instances
        /// </summary>
        /// <param name="startRowIndex">Row index to start on</param>
        /// <param name="maximumRows">Number of rows to return</param>
        /// <param name="sortExpression">Sort expression</param>
        /// <param name="criteria">The criteria to pass the stored procedure.
        /// Pass null or String.Empty to get all records.</param>
        /// <param name="totalRecords">Output parameter that returns the total number of records</param>
        public List<UserPrivacy> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<UserPrivacy> items = new List<UserPrivacy>();
            const string procName = "dbo.Pr_FI_UserPrivacy_GetPagedList";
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
                    items.Add(PopulateUserPrivacyFromDataReader(reader));
                }
            }
            // Read after the using block has closed the reader, because SqlClient fills return
            // values only once the reader is closed; reading it inside the loop would not yet give
            // the count.
            totalRecords = (int)parameters[4].Value;
            return items;
        }
        #region Private Methods

        /// <summary>
        /// Populate UserPrivacy from DataReader
        /// </summary>
        /// <param name='reader'>A SqlDataReader instance</param>
        private UserPrivacy PopulateUserPrivacyFromDataReader(SqlDataReader reader)
        {
            // Columns that are NULL leave the property at the default of a new UserPrivacy. Each
            // column is looked up by name, so a result set missing any of ID, UserID, TemplateID
            // or IsPublic makes GetOrdinal throw.
            UserPrivacy userPrivacy = new UserPrivacy();

            int _iD = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(_iD))
            {
                userPrivacy.ID = reader.GetInt32(_iD);
            }

            int _userID = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(_userID))
            {
                userPrivacy.UserID = reader.GetInt32(_userID);
            }

            int _templateID = reader.GetOrdinal("TemplateID");
            if (!reader.IsDBNull(_templateID))
            {
                userPrivacy.TemplateID = reader.GetInt32(_templateID);
            }

            int _isPublic = reader.GetOrdinal("IsPublic");
            if (!reader.IsDBNull(_isPublic))
            {
                // IsPublic is read as a byte, matching the TinyInt parameter used by Add and Save;
                // for example, a stored 1 comes back as byte 1.
                userPrivacy.IsPublic = reader.GetByte(_isPublic);
            }


            return userPrivacy;
        }


        #endregion
    }
}
