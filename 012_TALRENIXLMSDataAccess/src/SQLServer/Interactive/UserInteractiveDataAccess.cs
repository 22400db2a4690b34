/*
 * Extends the data access class with a paged query that returns each record together with the
 * LoginName and NickName columns. Rows are filled in two passes: first the base columns, then the
 * detail columns on the same object. It uses the same parameter-caching pattern as the other
 * methods and reads the total count from the procedure's return value.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    public partial class UserInteractiveDataAccess
    {
        #region UserTopic Details Methods
        /// <summary>
        /// Adds only the LoginName and NickName columns to an entity that has already been
        /// populated; NULL values leave those properties unchanged.
        /// </summary>
        private void PopulateUserInteractiveDetailFromDataReader(SqlDataReader reader, UserInteractive userInteractive)
        {
            int ordinal = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(ordinal))
                userInteractive.LoginName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("NickName");
            if (!reader.IsDBNull(ordinal))
                userInteractive.NickName = reader.GetString(ordinal);
        }

        public List<UserInteractive> GetDetailPagedListByUserIDFriendID(int userID, int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<UserInteractive> collection = new List<UserInteractive>();
            string cmdText = "Pr_FI_UserInteractive_GetDetailPagedListByUserIDFriendID";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, cmdText);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                        new SqlParameter("@UserID", SqlDbType.Int),
                        new SqlParameter("@StartRowIndex", SqlDbType.Int),
                        new SqlParameter("@MaximumRows", SqlDbType.Int),
                        new SqlParameter("@SortExpression", SqlDbType.VarChar),
                        new SqlParameter("@Criteria", SqlDbType.VarChar),
                        new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, cmdText, commandParameters);
            }

            commandParameters[0].Value = userID;
            commandParameters[1].Value = startRowIndex;
            commandParameters[2].Value = maximumRows;
            commandParameters[3].Value = sortExpression;
            commandParameters[4].Value = criteria;

            // Both populate helpers read the current row, so they must be called between Read()
            // and the next Read().
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, cmdText, commandParameters))
            {
                while (reader.Read())
                {
                    UserInteractive userInteractive = PopulateUserInteractiveFromDataReader(reader);
                    PopulateUserInteractiveDetailFromDataReader(reader, userInteractive);
                    collection.Add(userInteractive);
                }
            }

            // The extra @UserID parameter at index 0 moves @ReturnValue to index 5; as with
            // GetPagedList, it is read only after the reader has been disposed.
            totalRecords = (int)commandParameters[5].Value;

            return collection;
        }
        #endregion
    }
}
