/*
 * Maps the TitleType lookup table between Tb_b_TitleType objects and SQL Server stored procedures,
 * one procedure per operation. Add, Save and Remove run on the LMSWrite connection string, while
 * GetById, GetAll and GetPagedList run on LMSRead. Each parameterised method takes its
 * SqlParameter array from SqlHelperParameterCache, building and caching it on the first call, then
 * fills the values by position and runs the procedure through SqlHelper. The read methods map
 * every row through PopulateTb_b_TitleTypeFromDataReader, so every row-returning procedure must
 * expose the TitleTypeID and TitleTypeName columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using log4net;

using Microsoft.ApplicationBlocks.Data;

using TALRENIX.LMS.BusinessEntities.Inquiry;

namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
    public class Tb_b_TitleTypeDataAccess
    {
        public void Add(Tb_b_TitleType tb_b_TitleType)
        {
            const string sqlCmd = "dbo.Pr_tb_b_TitleType_Insert";
            #region Parameters definition

            // The cache key pairs LMSWrite with the procedure name. A set cached here is therefore
            // kept apart from any set a read method caches under LMSRead.
            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCmd);
            if (param == null)
            {
                // This branch runs only when nothing is cached for the key. The array order fixes
                // the indexes used below, so @TitleTypeID must stay at 0 and @TitleTypeName at 1.
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@TitleTypeID", SqlDbType.Int),
                                new SqlParameter("@TitleTypeName", SqlDbType.VarChar, 50)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            // The caller supplies TitleTypeID directly, and nothing is read back after the insert.
            param[0].Value = tb_b_TitleType.TitleTypeID;
            // A null name is sent as DBNull.Value so the procedure receives SQL NULL. A plain null
            // Value would make SqlClient leave the argument out, and the procedure would then use
            // its default or fail.
            if (tb_b_TitleType.TitleTypeName != null)
            {
                param[1].Value = tb_b_TitleType.TitleTypeName;
            }
            else
            {
                param[1].Value = System.DBNull.Value;
            }
            #endregion
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCmd, param);

        }

        /// <summary>
        /// Deletes by key alone. The affected-row count that ExecuteNonQuery returns is discarded,
        /// so an ID with no matching row gives no sign.
        /// </summary>
        public void Remove(
            int titleTypeID
            )
        {
            const string sqlCmd = "dbo.Pr_tb_b_TitleType_Delete";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCmd);
            if (param == null)
            {
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@TitleTypeID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            param[0].Value = titleTypeID;
            #endregion
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCmd, param);
        }

        /// <summary>
        /// Sends both columns, keyed by TitleTypeID, so the update receives the entity's whole
        /// state. A null name is sent as NULL.
        /// </summary>
        public void Save(Tb_b_TitleType tb_b_TitleType)
        {
            const string sqlCmd = "dbo.Pr_tb_b_TitleType_Update";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCmd);
            if (param == null)
            {
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@TitleTypeID", SqlDbType.Int),
                                new SqlParameter("@TitleTypeName", SqlDbType.VarChar, 50)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            param[0].Value = tb_b_TitleType.TitleTypeID;
            if (tb_b_TitleType.TitleTypeName != null)
            {
                param[1].Value = tb_b_TitleType.TitleTypeName;
            }
            else
            {
                param[1].Value = System.DBNull.Value;
            }

            #endregion

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCmd, param);
        }

        /// <summary>
        /// Returns null when the procedure yields no row. If it yields several rows, only the first
        /// is mapped.
        /// </summary>
        public Tb_b_TitleType GetById(
            int titleTypeID
            )
        {
            const string sqlCmd = "dbo.Pr_tb_b_TitleType_GetByPK";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sqlCmd);
            if (param == null)
            {
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@TitleTypeID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            param[0].Value = titleTypeID;
            #endregion
            Tb_b_TitleType result = null;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCmd, param))
            {
                if (reader.Read())
                {
                    result = PopulateTb_b_TitleTypeFromDataReader(reader);
                }
            }

            return result;
        }

        /// <summary>
        /// This procedure takes no parameters, so nothing is cached. An empty result gives an empty
        /// list, never null.
        /// </summary>
        public List<Tb_b_TitleType> GetAll()
        {
            const string sqlCmd = "dbo.Pr_tb_b_TitleType_GetAll";
            List<Tb_b_TitleType> result = new List<Tb_b_TitleType>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCmd))
            {
                while (reader.Read())
                {
                    result.Add(
                        PopulateTb_b_TitleTypeFromDataReader(reader)
                        );
                }
            }

            return result;
        }

        /// <summary>
        /// Passes the four arguments to the procedure unchanged and returns every row it yields.
        /// totalRecords comes from the procedure's RETURN value, not from the list's count, so a
        /// page of 10 rows can come with a total of 57.
        /// </summary>
        public List<Tb_b_TitleType> GetPagedList(
            int startRowIndex,
            int maximumRows,
            string sortExpression,
            string criteria,
            out int totalRecords
            )
        {
            List<Tb_b_TitleType> result = new List<Tb_b_TitleType>();
            const string sqlCmd = "dbo.Pr_tb_b_TitleType_GetPagedList";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sqlCmd);
            if (param == null)
            {
                // The last entry has direction ReturnValue, so it sends nothing and instead
                // receives the procedure's integer RETURN. It sits at index 4 for the read after
                // the query.
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@StartRowIndex", SqlDbType.Int),
                                           new SqlParameter("@MaximumRows", SqlDbType.Int),
                                           new SqlParameter("@SortExpression", SqlDbType.VarChar),
                                           new SqlParameter("@Criteria", SqlDbType.VarChar),
                                           new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            param[0].Value = startRowIndex;
            param[1].Value = maximumRows;
            param[2].Value = sortExpression;
            param[3].Value = criteria;
            #endregion
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCmd, param))
            {
                while (reader.Read())
                {
                    result.Add(
                        PopulateTb_b_TitleTypeFromDataReader(reader)
                        );
                }
            }

            #region Parameters out value assignment

            // SqlClient fills return and output parameters only once the reader is closed. This
            // read must therefore stay after the using block; inside it, the value would not be
            // set yet.
            totalRecords = (int)param[4].Value;
            #endregion
            return result;
        }

        /// <summary>
        /// GetOrdinal looks columns up by name, so their order in the result does not matter, but a
        /// missing column throws.
        /// </summary>
        private Tb_b_TitleType PopulateTb_b_TitleTypeFromDataReader(SqlDataReader reader)
        {
            Tb_b_TitleType tb_b_TitleType = new Tb_b_TitleType();
            int fieldIndex;
            #region Simple fields

            fieldIndex = reader.GetOrdinal("TitleTypeID");
            // A NULL column leaves the property as the Tb_b_TitleType constructor set it, and no
            // error is raised.
            if (!reader.IsDBNull(fieldIndex)) tb_b_TitleType.TitleTypeID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("TitleTypeName");
            if (!reader.IsDBNull(fieldIndex)) tb_b_TitleType.TitleTypeName = reader.GetString(fieldIndex);
            #endregion

            return tb_b_TitleType;
        }
    }
}
