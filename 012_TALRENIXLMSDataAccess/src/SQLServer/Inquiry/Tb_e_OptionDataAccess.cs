/*
 * Maps rows of the option table to Tb_e_Option entities through stored procedures. Inserts,
 * updates and deletes go over LMSWrite, and all reads go over LMSRead. Each method takes its
 * parameter array from SqlHelperParameterCache for its connection string and procedure, building
 * and caching it on first use, and then assigns values by position and calls SqlHelper. Add and
 * Save turn a null OptionName into DBNull, and PopulateTb_e_OptionFromDataReader skips NULL
 * columns, so an absent name is never read into the entity.
 */
#region

using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using Open.Foundation.Utils;

#endregion

namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
    public class Tb_e_OptionDataAccess
    {
        public void Add(Tb_e_Option tb_e_Option)
        {
            const string sproc = "dbo.Pr_tb_e_Option_Insert";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sproc);

            if (commandParameters == null)
            {
                // Positions matter: index 0 is the output key, 1 is TitleID, 2 is OptionName as
                // VarChar sized 100 and 3 is OtherLength. The assignments below rely on this
                // order, and once cached, this layout is what every later call gets.
                commandParameters = new[]
                {
                    new SqlParameter("@OptionID", SqlDbType.Int, 4,
                        ParameterDirection.Output, false, 0, 0, string.Empty,
                        DataRowVersion.Default, null),
                    new SqlParameter("@TitleID", SqlDbType.Int),
                    new SqlParameter("@OptionName", SqlDbType.VarChar, 100),
                    new SqlParameter("@OtherLength", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sproc,
                    commandParameters);
            }

            commandParameters[1].Value = tb_e_Option.TitleID;

            // A null string would leave the parameter without a value, which ADO.NET treats as not
            // supplied; DBNull.Value sends an explicit SQL NULL instead.
            if (tb_e_Option.OptionName != null)
            {
                commandParameters[2].Value = tb_e_Option.OptionName;
            }
            else
            {
                commandParameters[2].Value = System.DBNull.Value;
            }

            commandParameters[3].Value = tb_e_Option.OtherLength;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,
                CommandType.StoredProcedure, sproc, commandParameters);

            // This is taken after execution; the cast needs the procedure to have set the output,
            // since a DBNull value would throw.
            tb_e_Option.OptionID = (int) commandParameters[0].Value;
        }

        /// <summary>
        /// Deletes by OptionID alone; the outcome of the delete is not checked.
        /// </summary>
        public void Remove(int optionID)
        {
            const string sproc = "dbo.Pr_tb_e_Option_Delete";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sproc);

            if (commandParameters == null)
            {
                commandParameters = new[]
                {
                    new SqlParameter("@OptionID", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sproc,
                    commandParameters);
            }

            commandParameters[0].Value = optionID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,
                CommandType.StoredProcedure, sproc, commandParameters);
        }

        public void Save(Tb_e_Option tb_e_Option)
        {
            const string sproc = "dbo.Pr_tb_e_Option_Update";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sproc);

            if (commandParameters == null)
            {
                commandParameters = new[]
                {
                    new SqlParameter("@OptionID", SqlDbType.Int),
                    new SqlParameter("@TitleID", SqlDbType.Int),
                    new SqlParameter("@OptionName", SqlDbType.VarChar, 100),
                    new SqlParameter("@OtherLength", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sproc,
                    commandParameters);
            }

            commandParameters[0].Value = tb_e_Option.OptionID;
            commandParameters[1].Value = tb_e_Option.TitleID;

            // Follows the same null-to-DBNull rule as Add, so clearing OptionName on the entity
            // stores NULL.
            if (tb_e_Option.OptionName != null)
            {
                commandParameters[2].Value = tb_e_Option.OptionName;
            }
            else
            {
                commandParameters[2].Value = System.DBNull.Value;
            }

            commandParameters[3].Value = tb_e_Option.OtherLength;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,
                CommandType.StoredProcedure, sproc, commandParameters);
        }

        /// <summary>
        /// Returns null when no option has this key; only the first returned row is mapped.
        /// </summary>
        public Tb_e_Option GetById(int optionID)
        {
            Tb_e_Option tb_e_Option = null;

            const string sproc = "dbo.Pr_tb_e_Option_GetByPK";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sproc);

            if (commandParameters == null)
            {
                commandParameters = new[]
                {
                    new SqlParameter("@OptionID", SqlDbType.Int)
                };


                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sproc,
                    commandParameters);
            }

            commandParameters[0].Value = optionID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,
                CommandType.StoredProcedure, sproc, commandParameters))
            {
                if (reader.Read())
                {
                    tb_e_Option = PopulateTb_e_OptionFromDataReader(reader);
                }
            }

            return tb_e_Option;
        }

        /// <summary>
        /// No parameters are cached for this call; it returns an empty list rather than null when
        /// there are no rows.
        /// </summary>
        public List<Tb_e_Option> GetAll()
        {
            const string sproc = "dbo.Pr_tb_e_Option_GetAll";

            List<Tb_e_Option> tb_e_OptionCollection = new List<Tb_e_Option>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,
                CommandType.StoredProcedure, sproc))
            {
                while (reader.Read())
                {
                    tb_e_OptionCollection.Add(PopulateTb_e_OptionFromDataReader(reader));
                }
            }

            return tb_e_OptionCollection;
        }

        /// <summary>
        /// The procedure does all paging, sorting and filtering from the four inputs; this method
        /// only collects the rows and the total.
        /// </summary>
        public List<Tb_e_Option> GetPagedList(int startRowIndex, int maximumRows,
            string sortExpression, string criteria, out int totalRecords)
        {
            List<Tb_e_Option> tb_e_OptionCollection = new List<Tb_e_Option>();

            const string sproc = "dbo.Pr_tb_e_Option_GetPagedList";

            SqlParameter[] commandParameters =
                SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sproc);

            if (commandParameters == null)
            {
                // Index 4 is a ReturnValue parameter, so the procedure's RETURN value carries the
                // total row count.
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
                    tb_e_OptionCollection.Add(PopulateTb_e_OptionFromDataReader(reader));
                }
            }

            // The return value becomes available only after the using block has disposed the
            // reader, which is why this read comes after it.
            totalRecords = (int) commandParameters[4].Value;

            return tb_e_OptionCollection;
        }

        /// <summary>
        /// Reads each column by name; a missing column throws from GetOrdinal, and a NULL column is
        /// skipped so the property keeps its default from the new Tb_e_Option.
        /// </summary>
        private Tb_e_Option PopulateTb_e_OptionFromDataReader(SqlDataReader reader)
        {
            Tb_e_Option tb_e_Option = new Tb_e_Option();

            int optionIDIndex = reader.GetOrdinal("OptionID");
            if (!reader.IsDBNull(optionIDIndex))
            {
                tb_e_Option.OptionID = reader.GetInt32(optionIDIndex);
            }

            int titleIDIndex = reader.GetOrdinal("TitleID");
            if (!reader.IsDBNull(titleIDIndex))
            {
                tb_e_Option.TitleID = reader.GetInt32(titleIDIndex);
            }

            int optionNameIndex = reader.GetOrdinal("OptionName");
            if (!reader.IsDBNull(optionNameIndex))
            {
                // GetString is used here, so the OptionName column must come back as a character
                // type.
                tb_e_Option.OptionName = reader.GetString(optionNameIndex);
            }

            int otherLengthIndex = reader.GetOrdinal("OtherLength");
            if (!reader.IsDBNull(otherLengthIndex))
            {
                tb_e_Option.OtherLength = reader.GetInt32(otherLengthIndex);
            }

            return tb_e_Option;
        }
    }
}
