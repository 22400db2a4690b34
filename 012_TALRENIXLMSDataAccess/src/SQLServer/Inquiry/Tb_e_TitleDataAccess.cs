/*
 * Maps Title rows between Tb_e_Title objects and stored procedures in the same way as the
 * title-type access class: writes go through LMSWrite, reads go through LMSRead, and parameter
 * arrays are cached per connection string and procedure name. Add differs because the key comes
 * back from the insert procedure through an output parameter and is written into the entity that
 * was passed in. A caller holding that object therefore sees its TitleID once Add returns. All
 * reads share PopulateTb_e_TitleFromDataReader, which expects the seven columns TitleID, ColumnID,
 * TitleName, TitleTypeID, TitleNo, CreateTime and ScopeType by name.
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
    public class Tb_e_TitleDataAccess
    {
        public void Add(Tb_e_Title tb_e_Title)
        {
            const string sqlCmd = "dbo.Pr_tb_e_Title_Insert";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCmd);
            if (param == null)
            {
                // @TitleID is declared Output, so it carries nothing in and receives the key set
                // by the procedure. The six inputs sit at indexes 1 to 6, and the assignments
                // below depend on that order.
                param = new SqlParameter[]    
                {
                                new SqlParameter("@TitleID", SqlDbType.Int,4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                                           new SqlParameter("@ColumnID", SqlDbType.Int),
                                new SqlParameter("@TitleName", SqlDbType.VarChar, 200),
                                           new SqlParameter("@TitleTypeID", SqlDbType.Int),
                                           new SqlParameter("@TitleNo", SqlDbType.Int),
                                new SqlParameter("@CreateTime", SqlDbType.DateTime),
                                           new SqlParameter("@ScopeType", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            // Assignment starts at index 1 because index 0 is the output. Any TitleID already on
            // the entity plays no part in the insert.
            param[1].Value = tb_e_Title.ColumnID;
            // TitleName is the only field mapped to DBNull.Value when null. Every other field is
            // assigned directly.
            if (tb_e_Title.TitleName != null)
            {
                param[2].Value = tb_e_Title.TitleName;
            }
            else
            {
                param[2].Value = System.DBNull.Value;
            }
            param[3].Value = tb_e_Title.TitleTypeID;
            param[4].Value = tb_e_Title.TitleNo;
            // CreateTime must lie within the SQL datetime range, which starts in 1753. A value
            // outside it, such as DateTime.MinValue, makes the call fail with an overflow error.
            param[5].Value = tb_e_Title.CreateTime;
            param[6].Value = tb_e_Title.ScopeType;
            #endregion
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCmd, param);

            // The output value is available only after ExecuteNonQuery. If the procedure leaves it
            // NULL, the value is DBNull and this cast throws.
            tb_e_Title.TitleID = (int)param[0].Value; 
        }

        /// <summary>
        /// Deletes by TitleID alone. The affected-row count is discarded, so an ID with no matching
        /// row passes without notice.
        /// </summary>
        public void Remove(
            int titleID
            )
        {
            const string sqlCmd = "dbo.Pr_tb_e_Title_Delete";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCmd);
            if (param == null)
            {
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@TitleID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            param[0].Value = titleID;
            #endregion
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCmd, param);
        }

        public void Save(Tb_e_Title tb_e_Title)
        {
            const string sqlCmd = "dbo.Pr_tb_e_Title_Update";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sqlCmd);
            if (param == null)
            {
                // This array is cached under the update procedure's name. The output direction
                // that Add gives @TitleID therefore never applies here, even though the name is
                // the same.
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@TitleID", SqlDbType.Int),
                                           new SqlParameter("@ColumnID", SqlDbType.Int),
                                new SqlParameter("@TitleName", SqlDbType.VarChar, 200),
                                           new SqlParameter("@TitleTypeID", SqlDbType.Int),
                                           new SqlParameter("@TitleNo", SqlDbType.Int),
                                new SqlParameter("@CreateTime", SqlDbType.DateTime),
                                           new SqlParameter("@ScopeType", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            param[0].Value = tb_e_Title.TitleID; 
            param[1].Value = tb_e_Title.ColumnID;
            if (tb_e_Title.TitleName != null)
            {
                param[2].Value = tb_e_Title.TitleName;
            }
            else
            {
                param[2].Value = System.DBNull.Value;
            }
            param[3].Value = tb_e_Title.TitleTypeID;
            param[4].Value = tb_e_Title.TitleNo;
            param[5].Value = tb_e_Title.CreateTime;
            param[6].Value = tb_e_Title.ScopeType;
            #endregion
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sqlCmd, param);
        }

        public Tb_e_Title GetById(
            int titleID
            )
        {
            // Returns null when no row matches. Only the first row returned is mapped.
            const string sqlCmd = "dbo.Pr_tb_e_Title_GetByPK";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sqlCmd);
            if (param == null)
            {
                param = new SqlParameter[]    
                {
                                           new SqlParameter("@TitleID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sqlCmd, param);
            }
            #endregion
            #region Parameters value assignment

            param[0].Value = titleID;
            #endregion
            Tb_e_Title result = null;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCmd, param))
            {
                if (reader.Read())
                {
                    result = PopulateTb_e_TitleFromDataReader(reader);
                }
            }

            return result;
        }

        /// <summary>
        /// No parameters are passed, so nothing is cached. With no rows, the result is an empty
        /// list.
        /// </summary>
        public List<Tb_e_Title> GetAll()
        {
            const string sqlCmd = "dbo.Pr_tb_e_Title_GetAll";
            List<Tb_e_Title> result = new List<Tb_e_Title>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sqlCmd))
            {
                while (reader.Read())
                {
                    result.Add(
                        PopulateTb_e_TitleFromDataReader(reader)
                        );
                }
            }

            return result;
        }

        /// <summary>
        /// The arguments reach the procedure unchanged. totalRecords is the procedure's RETURN
        /// value rather than the number of rows placed in the list.
        /// </summary>
        public List<Tb_e_Title> GetPagedList(
            int startRowIndex,
            int maximumRows,
            string sortExpression,
            string criteria,
            out int totalRecords
            )
        {
            List<Tb_e_Title> result = new List<Tb_e_Title>();
            const string sqlCmd = "dbo.Pr_tb_e_Title_GetPagedList";
            #region Parameters definition

            SqlParameter[] param = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sqlCmd);
            if (param == null)
            {
                // @ReturnValue must stay at index 4, where the read after the query expects it.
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
                        PopulateTb_e_TitleFromDataReader(reader)
                        );
                }
            }

            #region Parameters out value assignment

            // Read after the reader is disposed, because SqlClient sets the return value only when
            // the reader closes.
            totalRecords = (int)param[4].Value;
            #endregion
            return result;
        }

        /// <summary>
        /// A new entity is built for each row, and only the named columns are read.
        /// </summary>
        private Tb_e_Title PopulateTb_e_TitleFromDataReader(SqlDataReader reader)
        {
            Tb_e_Title tb_e_Title = new Tb_e_Title();
            int fieldIndex;
            #region Simple fields

            fieldIndex = reader.GetOrdinal("TitleID");
            // Each of the seven fields follows the same rule: a NULL column leaves the
            // constructor's value in place instead of raising an error.
            if (!reader.IsDBNull(fieldIndex)) tb_e_Title.TitleID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("ColumnID");
            if (!reader.IsDBNull(fieldIndex)) tb_e_Title.ColumnID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("TitleName");
            if (!reader.IsDBNull(fieldIndex)) tb_e_Title.TitleName = reader.GetString(fieldIndex);

            fieldIndex = reader.GetOrdinal("TitleTypeID");
            if (!reader.IsDBNull(fieldIndex)) tb_e_Title.TitleTypeID = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("TitleNo");
            if (!reader.IsDBNull(fieldIndex)) tb_e_Title.TitleNo = reader.GetInt32(fieldIndex);

            fieldIndex = reader.GetOrdinal("CreateTime");
            // GetDateTime throws unless the column holds a SQL date or time type, so the
            // procedures must return CreateTime as one.
            if (!reader.IsDBNull(fieldIndex)) tb_e_Title.CreateTime = reader.GetDateTime(fieldIndex);

            fieldIndex = reader.GetOrdinal("ScopeType");
            if (!reader.IsDBNull(fieldIndex)) tb_e_Title.ScopeType = reader.GetInt32(fieldIndex);
            #endregion

            return tb_e_Title;
        }
    }
}
