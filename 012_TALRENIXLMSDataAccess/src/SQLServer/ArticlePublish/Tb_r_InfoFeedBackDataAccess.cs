/*
 * Reads and writes feedback records through stored procedures, with one method per operation. Add,
 * Save and Remove use the write connection string, while GetById, GetAll and GetPagedList use the
 * read one. Each parameterised call first asks SqlHelperParameterCache for a set stored under the
 * same connection string and procedure name, and builds and stores one only when none is found. It
 * then fills values by array position. Every read path turns rows into entities through
 * PopulateTb_r_InfoFeedBackFromDataReader, so the column names it looks up must match what all
 * three read procedures return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using System.Data.SqlClient;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
    /// <summary>
    /// Holds no fields, so instances keep no state between calls; the only state shared across
    /// calls is the parameter cache, keyed by connection string and procedure name.
    /// </summary>
    public class Tb_r_InfoFeedBackDataAccess
    {
        #region 插入
        /// <summary>
        /// Inserts the entity and writes the new key back onto it; the method never reads the
        /// entity's FeedBackID, because that slot is an output parameter.
        /// </summary>
        public void Add(Tb_r_InfoFeedBack tb_r_InfoFeedBack)
        {
            string procName = "dbo.Pr_tb_r_InfoFeedBack_Insert";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            const string parameterPrefix = "@";
            if (parameters == null)
            {
                // Values are set by index below, so this order (key, Proposal, CreateTime,
                // CreateMan, SendObjectID) is a contract: inserting a parameter in the middle
                // would shift every index that follows it.
                parameters = new SqlParameter[]{
					new SqlParameter(parameterPrefix + "FeedBackID",SqlDbType.Int, 4, ParameterDirection.Output,false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null),
					new SqlParameter(parameterPrefix + "Proposal",SqlDbType.VarChar, 2000),
					new SqlParameter(parameterPrefix + "CreateTime",SqlDbType.DateTime),
					new SqlParameter(parameterPrefix + "CreateMan",SqlDbType.VarChar, 20),
					new SqlParameter(parameterPrefix + "SendObjectID",SqlDbType.Int)};
                // Storing the freshly built set lets later calls for this procedure on the same
                // connection string skip the construction branch.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
            }

            // A null string is mapped to DBNull.Value so the procedure receives SQL NULL; leaving
            // Value as null would make ADO.NET omit the parameter, so the procedure would fall
            // back to its default.
            if (tb_r_InfoFeedBack.Proposal != null)
            {
                parameters[1].Value = tb_r_InfoFeedBack.Proposal;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }

            parameters[2].Value = tb_r_InfoFeedBack.CreateTime;
            if (tb_r_InfoFeedBack.CreateMan != null)
            {
                parameters[3].Value = tb_r_InfoFeedBack.CreateMan;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }

            parameters[4].Value = tb_r_InfoFeedBack.SendObjectID;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
            // Output values are filled once ExecuteNonQuery returns, so this copies the key the
            // procedure assigned onto the caller's object, and the caller can use FeedBackID right
            // after Add.
            tb_r_InfoFeedBack.FeedBackID = (int)parameters[0].Value;

        }
        #endregion

        #region 删除
        /// <summary>
        /// Deletes by key only; the affected row count from ExecuteNonQuery is discarded, so a key
        /// that matches no row is not reported to the caller.
        /// </summary>
        public void Remove(int feedBackID)
        {
            string procName = "dbo.Pr_tb_r_InfoFeedBack_Delete";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            const string parameterPrefix = "@";

            if (parameters == null)
            {
                parameters = new SqlParameter[]{
					new SqlParameter(parameterPrefix + "FeedBackID",SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
            }


            parameters[0].Value = feedBackID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);

        }
        #endregion

        #region 更新
        /// <summary>
        /// Sends every field, key included, to the update procedure; unlike Add, FeedBackID is an
        /// input here that selects the row, and nothing is read back onto the entity.
        /// </summary>
        public void Save(Tb_r_InfoFeedBack tb_r_InfoFeedBack)
        {
            string procName = "dbo.Pr_tb_r_InfoFeedBack_Update";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            const string parameterPrefix = "@";
            if (parameters == null)
            {
                parameters = new SqlParameter[]{
					new SqlParameter(parameterPrefix + "FeedBackID",SqlDbType.Int),
					new SqlParameter(parameterPrefix + "Proposal",SqlDbType.VarChar, 2000),
					new SqlParameter(parameterPrefix + "CreateTime",SqlDbType.DateTime),
					new SqlParameter(parameterPrefix + "CreateMan",SqlDbType.VarChar, 20),
					new SqlParameter(parameterPrefix + "SendObjectID",SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
            }

            parameters[0].Value = tb_r_InfoFeedBack.FeedBackID;
            if (tb_r_InfoFeedBack.Proposal != null)
            {
                parameters[1].Value = tb_r_InfoFeedBack.Proposal;
            }
            else
            {
                parameters[1].Value = DBNull.Value;
            }

            parameters[2].Value = tb_r_InfoFeedBack.CreateTime;
            if (tb_r_InfoFeedBack.CreateMan != null)
            {
                parameters[3].Value = tb_r_InfoFeedBack.CreateMan;
            }
            else
            {
                parameters[3].Value = DBNull.Value;
            }


            parameters[4].Value = tb_r_InfoFeedBack.SendObjectID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);

        }
        #endregion

        #region 查询单个
        /// <summary>
        /// Returns null when the procedure yields no row; if it yields several, only the first is
        /// mapped and the rest are dropped when the reader is disposed.
        /// </summary>
        public Tb_r_InfoFeedBack GetById(int feedBackID)
        {
            Tb_r_InfoFeedBack tb_r_InfoFeedBack = null;
            string procName = "dbo.Pr_tb_r_InfoFeedBack_GetByPK";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            const string parameterPrefix = "@";

            if (parameters == null)
            {
                parameters = new SqlParameter[]{
					new SqlParameter(parameterPrefix + "FeedBackID",SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }


            parameters[0].Value = feedBackID;
            // The using block closes the reader, and with it the connection SqlHelper opened for
            // it, even if mapping throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
            {
                if (reader.Read())
                {
                    tb_r_InfoFeedBack = PopulateTb_r_InfoFeedBackFromDataReader(reader);
                }
            }
            return tb_r_InfoFeedBack;
        }
        #endregion

        #region 查询全部
        /// <summary>
        /// Takes no parameters, so there is no cache lookup; the result is an empty list, not null,
        /// when the procedure returns no rows.
        /// </summary>
        public List<Tb_r_InfoFeedBack> GetAll()
        {
            string procName = "dbo.Pr_tb_r_InfoFeedBack_GetAll";
            List<Tb_r_InfoFeedBack> tb_r_InfoFeedBackList = new List<Tb_r_InfoFeedBack>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName))
            {
                while (reader.Read())
                {
                    tb_r_InfoFeedBackList.Add(PopulateTb_r_InfoFeedBackFromDataReader(reader));
                }
            }
            return tb_r_InfoFeedBackList;
        }
        #endregion

        /// <summary>
        /// 查询分页列表
        /// </summary>
        #region 查询分页列表
        public List<Tb_r_InfoFeedBack> GetPagedList(int startRowIndex,
                                                    int maximumRows,
                                                    string sortExpression,
                                                    string criteria,  //在这里做查询条件
                                                    out int totalRecords)
        {
            // The four inputs are passed to the procedure unchanged; this method does no checking
            // or rewriting of the start index, page size, sort text or criteria.
            List<Tb_r_InfoFeedBack> tb_r_InfoFeedBackList = new List<Tb_r_InfoFeedBack>();


            string procName = "dbo.Pr_tb_r_InfoFeedBack_GetPagedList";

            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

            if (parameters == null)
            {
                // @ReturnValue at index 4 receives the procedure's RETURN value, which this method
                // hands back as totalRecords, separately from the rows of the current page.
                parameters = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), String.Empty, DataRowVersion.Default, null)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }

            parameters[0].Value = startRowIndex;
            parameters[1].Value = maximumRows;
            parameters[2].Value = sortExpression;
            parameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
            {
                while (reader.Read())
                {
                    tb_r_InfoFeedBackList.Add(PopulateTb_r_InfoFeedBackFromDataReader(reader));
                }
            }

            // Read only after the using block, because ADO.NET fills return and output parameters
            // once the reader is closed. For example, if the procedure matches 45 rows and
            // maximumRows is 10, the list holds at most 10 entries while totalRecords is 45.
            totalRecords = (int)parameters[4].Value;

            return tb_r_InfoFeedBackList;

        }

        #endregion

        #region 从DataReader对象中获取Tb_r_InfoFeedBack对象
        /// <summary>
        /// Maps the reader's current row, so the caller must already have called Read and got true.
        /// GetOrdinal throws if a named column is absent. A NULL column leaves that property at
        /// whatever a new Tb_r_InfoFeedBack holds by default.
        /// </summary>
        private Tb_r_InfoFeedBack PopulateTb_r_InfoFeedBackFromDataReader(SqlDataReader reader)
        {
            Tb_r_InfoFeedBack tb_r_InfoFeedBack = new Tb_r_InfoFeedBack();

            int fieldIndex = reader.GetOrdinal("FeedBackID");
            if (!reader.IsDBNull(fieldIndex))
            {
                tb_r_InfoFeedBack.FeedBackID = reader.GetInt32(fieldIndex);
            }

            fieldIndex = reader.GetOrdinal("Proposal");
            if (!reader.IsDBNull(fieldIndex))
                tb_r_InfoFeedBack.Proposal = reader.GetString(fieldIndex);

            fieldIndex = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(fieldIndex))
                tb_r_InfoFeedBack.CreateTime = reader.GetDateTime(fieldIndex);

            fieldIndex = reader.GetOrdinal("CreateMan");
            if (!reader.IsDBNull(fieldIndex))
                tb_r_InfoFeedBack.CreateMan = reader.GetString(fieldIndex);

            fieldIndex = reader.GetOrdinal("SendObjectID");
            if (!reader.IsDBNull(fieldIndex))
                tb_r_InfoFeedBack.SendObjectID = reader.GetInt32(fieldIndex);

            return tb_r_InfoFeedBack;
        }
        #endregion
    }
}
