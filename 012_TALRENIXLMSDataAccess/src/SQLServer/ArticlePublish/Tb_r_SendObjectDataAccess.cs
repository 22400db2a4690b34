/*
 * Maps rows of the send-object table to Tb_r_SendObject entities through stored procedures.
 * Inserts, updates and deletes go over the LMSWrite connection, and single, full and paged reads
 * go over LMSRead. Each method asks SqlHelperParameterCache for a parameter array keyed by
 * connection string and procedure name. On the first call it builds and caches that array, then it
 * fills values by array position and runs the procedure through SqlHelper. Every read path sends
 * each reader row through PopulateTb_r_SendObjectFromDataReader, so the column mapping lives in
 * one place.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using Open.Foundation.Utils;

#endregion

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
    public class Tb_r_SendObjectDataAccess
    {
        public void Add(Tb_r_SendObject tb_r_SendObject)
        {
            const string sproc = "dbo.Pr_tb_r_SendObject_Insert";

            // Null means no set is cached yet for this connection string and procedure; later
            // calls reuse the cached set, so the order built below fixes the indexes used for
            // every call.
            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sproc);

            if (commandParameters == null)
            {
                // Index 0 is an output and takes no value from the entity; indexes 1 and 2 must
                // keep this order because values are assigned by position, not by name.
                commandParameters = new[]
                {
                    new SqlParameter("@SentObjectID", SqlDbType.Int, 4,
                        ParameterDirection.Output, false, 0, 0, string.Empty,
                        DataRowVersion.Default, null),
                    new SqlParameter("@ArticleID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sproc,
                    commandParameters);
            }

            commandParameters[1].Value = tb_r_SendObject.ArticleID;
            commandParameters[2].Value = tb_r_SendObject.CourseID;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,
                CommandType.StoredProcedure, sproc, commandParameters);

            // This is read only after execution; the cast expects the procedure to set the output
            // and would throw if it came back as DBNull.
            tb_r_SendObject.SentObjectID = (int) commandParameters[0].Value;
        }

        /// <summary>
        /// Deletes by key alone; nothing reports whether a row matched.
        /// </summary>
        public void Remove(int sentObjectID)
        {
            const string sproc = "dbo.Pr_tb_r_SendObject_Delete";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sproc);

            if (commandParameters == null)
            {
                commandParameters = new[]
                {
                    new SqlParameter("@SentObjectID", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sproc,
                    commandParameters);
            }

            commandParameters[0].Value = sentObjectID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,
                CommandType.StoredProcedure, sproc, commandParameters);
        }

        public void Save(Tb_r_SendObject tb_r_SendObject)
        {
            const string sproc = "dbo.Pr_tb_r_SendObject_Update";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sproc);

            if (commandParameters == null)
            {
                commandParameters = new[]
                {
                    new SqlParameter("@SentObjectID", SqlDbType.Int),
                    new SqlParameter("@ArticleID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sproc,
                    commandParameters);
            }

            commandParameters[0].Value = tb_r_SendObject.SentObjectID;
            commandParameters[1].Value = tb_r_SendObject.ArticleID;
            commandParameters[2].Value = tb_r_SendObject.CourseID;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,
                CommandType.StoredProcedure, sproc, commandParameters);
        }

        /// <summary>
        /// Returns null when the procedure yields no row; if several come back, only the first is
        /// mapped.
        /// </summary>
        public Tb_r_SendObject GetById(int sentObjectID)
        {
            Tb_r_SendObject tb_r_SendObject = null;

            const string sproc = "dbo.Pr_tb_r_SendObject_GetByPK";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sproc);

            if (commandParameters == null)
            {
                commandParameters = new[]
                {
                    new SqlParameter("@SentObjectID", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sproc,
                    commandParameters);
            }

            commandParameters[0].Value = sentObjectID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,
                CommandType.StoredProcedure, sproc, commandParameters))
            {
                if (reader.Read())
                {
                    tb_r_SendObject = PopulateTb_r_SendObjectFromDataReader(reader);
                }
            }

            return tb_r_SendObject;
        }

        /// <summary>
        /// Runs with no parameters, so nothing is cached; an empty result gives an empty list,
        /// never null.
        /// </summary>
        public List<Tb_r_SendObject> GetAll()
        {
            const string sproc = "dbo.Pr_tb_r_SendObject_GetAll";

            List<Tb_r_SendObject> tb_r_SendObjectCollection = new List<Tb_r_SendObject>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,
                CommandType.StoredProcedure, sproc))
            {
                while (reader.Read())
                {
                    tb_r_SendObjectCollection.Add(PopulateTb_r_SendObjectFromDataReader(reader));
                }
            }

            return tb_r_SendObjectCollection;
        }

        /// <summary>
        /// The four inputs pass unchanged to the procedure, which alone decides how to page, sort
        /// and filter; totalRecords comes from the procedure's return value.
        /// </summary>
        public List<Tb_r_SendObject> GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria, out int totalRecords)
        {
            List<Tb_r_SendObject> tb_r_SendObjectCollection = new List<Tb_r_SendObject>();

            const string sproc = "dbo.Pr_tb_r_SendObject_GetPagedList";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sproc);

            if (commandParameters == null)
            {
                // The fifth entry captures the procedure's RETURN value rather than a column, and
                // it is read back as the total count.
                commandParameters = new[]
                {
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4,
                        ParameterDirection.ReturnValue, false, 0, 0, string.Empty,
                        DataRowVersion.Default, null)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sproc,
                    commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,
                CommandType.StoredProcedure, sproc, commandParameters))
            {
                while (reader.Read())
                {
                    tb_r_SendObjectCollection.Add(PopulateTb_r_SendObjectFromDataReader(reader));
                }
            }

            // This read sits after the using block because SQL Server fills return values in only
            // once the reader has been closed.
            totalRecords = (int) commandParameters[4].Value;

            return tb_r_SendObjectCollection;
        }

        /// <summary>
        /// Finds each column by name, so column order does not matter, but a missing column makes
        /// GetOrdinal throw; a NULL column leaves that property at the value a new Tb_r_SendObject
        /// starts with.
        /// </summary>
        private Tb_r_SendObject PopulateTb_r_SendObjectFromDataReader(SqlDataReader reader)
        {
            Tb_r_SendObject tb_r_SendObject = new Tb_r_SendObject();

            int sentObjectIDIndex = reader.GetOrdinal("SentObjectID");
            if (!reader.IsDBNull(sentObjectIDIndex))
            {
                tb_r_SendObject.SentObjectID = reader.GetInt32(sentObjectIDIndex);
            }

            int articleIDIndex = reader.GetOrdinal("ArticleID");
            if (!reader.IsDBNull(articleIDIndex))
            {
                tb_r_SendObject.ArticleID = reader.GetInt32(articleIDIndex);
            }

            int courseIDIndex = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(courseIDIndex))
            {
                tb_r_SendObject.CourseID = reader.GetInt32(courseIDIndex);
            }

            return tb_r_SendObject;
        }
    }
}
