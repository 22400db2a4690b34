/*
 * Stores and reads links between articles and learning-center codes in SQL Server, and runs paged
 * article, bulletin and offline-job queries through stored procedures. Writes use the LMSWrite
 * connection and reads use LMSRead. The insert and the lookup build their parameter sets once per
 * procedure and connection, keep them in the SqlHelper parameter cache, and fill values by
 * position on each call. The list queries build fresh arrays every time. The paged queries return
 * their total row count through the procedure's return value, which is read after the data set has
 * been filled.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Collections;

using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
    public class Gp_e_SendObject_LCenterDataAccess
    {
        public void Add(Gp_e_SendObject_LCenter gp_e_SendObject_LCenter)
        {
            string procName = "dbo.Pr_gp_e_SendObject_LCenter_Insert";

            // The cache is keyed by connection string and procedure name. Only the first call
            // builds the array below and stores it; later calls take the set from the cache.
            SqlParameter[] paramSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (null == paramSet)
            {
                // The array order is fixed: the value assignments below and the read of the new ID
                // use indexes 0 to 3. Adding or moving a parameter here means changing those
                // indexes too.
                paramSet = new SqlParameter[]{
					new SqlParameter("@SendObjectID", SqlDbType.Int, 4, ParameterDirection.Output , false, 0, 0, string.Empty , DataRowVersion.Default , null ),
					new SqlParameter("@ArticleID", SqlDbType.Int),
					new SqlParameter("@LcenterCode", SqlDbType.VarChar, 10),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, paramSet);
            }

            paramSet[1].Value = gp_e_SendObject_LCenter.ArticleID;
            // A null code is swapped for DBNull.Value because a parameter whose Value is null is
            // not sent at all; DBNull.Value passes SQL NULL instead.
            if (null != gp_e_SendObject_LCenter.LcenterCode)
            {
                paramSet[2].Value = gp_e_SendObject_LCenter.LcenterCode;
            }
            else
            {
                paramSet[2].Value = System.DBNull.Value;
            }
            // CreateTime is sent without a check, so it must lie inside the SQL Server datetime
            // range, which starts in the year 1753. An unset DateTime.MinValue would be rejected.
            paramSet[3].Value = gp_e_SendObject_LCenter.CreateTime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, paramSet);
            // The new ID comes back through the output parameter at index 0. The cast needs the
            // procedure to set it, because a DBNull left there cannot be unboxed to int.
            gp_e_SendObject_LCenter.SendObjectID = (int)paramSet[0].Value;
        }

        /// <summary>
        /// Looks up the link for one article ID and maps only the first row the procedure yields.
        /// When there is no row, the result stays null.
        /// </summary>
        public Gp_e_SendObject_LCenter GetById(int articleID)
        {
            Gp_e_SendObject_LCenter gp_e_SendObject_LCenter = null;
            string procName = "dbo.Pr_gp_e_SendObject_LCenter_GetByArticleID";
            SqlParameter[] paramSet = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
            if (null == paramSet)
            {
                paramSet = new SqlParameter[]{
					new SqlParameter("@ArticleID", SqlDbType.Int)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, paramSet);
            }

            paramSet[0].Value = articleID;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, paramSet))
            {
                if (reader.Read())
                {
                    gp_e_SendObject_LCenter = PopulateGp_e_SendObject_LCenterFromDataReader(reader);
                }
            }
            return gp_e_SendObject_LCenter;
        }

        private Gp_e_SendObject_LCenter PopulateGp_e_SendObject_LCenterFromDataReader(SqlDataReader reader)
        {
            Gp_e_SendObject_LCenter gp_e_SendObject_LCenter = new Gp_e_SendObject_LCenter();
            // Columns are found by name, so their order in the result does not matter, but a
            // missing column makes GetOrdinal throw. A NULL column is skipped and leaves that
            // property at the value the new object starts with.
            int SendObjectIDIndex = reader.GetOrdinal("SendObjectID");
            if (!reader.IsDBNull(SendObjectIDIndex))
            {
                gp_e_SendObject_LCenter.SendObjectID = reader.GetInt32(SendObjectIDIndex);
            }

            int ArticleIDIndex = reader.GetOrdinal("ArticleID");
            if (!reader.IsDBNull(ArticleIDIndex))
            {
                gp_e_SendObject_LCenter.ArticleID = reader.GetInt32(ArticleIDIndex);
            }

            int LcenterCodeIndex = reader.GetOrdinal("LcenterCode");
            if (!reader.IsDBNull(LcenterCodeIndex))
            {
                gp_e_SendObject_LCenter.LcenterCode = reader.GetString(LcenterCodeIndex);
            }

            int CreateTimeIndex = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(CreateTimeIndex))
            {
                gp_e_SendObject_LCenter.CreateTime = reader.GetDateTime(CreateTimeIndex);
            }

            return gp_e_SendObject_LCenter;
        }

        /// <summary>
        /// 获得文章列表
        /// </summary>
        /// <param name="htArticle"></param>
        /// <returns></returns>
        public DataSet getArticleList(Hashtable htArticle)
        {
            String procName = "[dbo].[Pr_gp_e_SendObject_Lcenter_GetArticles]";
            SqlParameter[] prams = {
                                        new SqlParameter("@ColumnCode",SqlDbType.VarChar,6),
                                        new SqlParameter("@MainHead",SqlDbType.VarChar,100),
                                        new SqlParameter("@KeyValue",SqlDbType.VarChar,100),
                                        new SqlParameter("@BeginDate",SqlDbType.DateTime),
                                        new SqlParameter("@EndDate",SqlDbType.DateTime),
                                        new SqlParameter("@CreateMan",SqlDbType.VarChar,20),
                                        new SqlParameter("@IsOpen",SqlDbType.Int),
                                        new SqlParameter("@ArticleTypeID",SqlDbType.Int)};

            // Every key read below must be present in the table. A missing date key makes the
            // unboxing cast throw, and a missing string key makes ToString throw on null.
            DateTime beginDate = (DateTime)htArticle["BeginDate"];
            DateTime endDate = (DateTime)htArticle["EndDate"];
            prams[0].Value = htArticle["ColumnCode"].ToString();
            prams[1].Value = htArticle["MainHead"].ToString();
            prams[2].Value = htArticle["KeyValue"].ToString();
            // DateTime.MinValue is out of the SQL Server datetime range, so it is replaced by
            // SqlDateTime.MinValue: 0001-01-01 goes out as 1753-01-01. Any other date is converted
            // as it is.
            prams[3].Value = beginDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : (System.Data.SqlTypes.SqlDateTime)beginDate;
            prams[4].Value = endDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : (System.Data.SqlTypes.SqlDateTime)endDate;
            prams[5].Value = htArticle["CreateMan"].ToString();
            // IsOpen and ArticleTypeID are passed on as the stored objects without conversion, so
            // they must hold values the Int parameters accept.
            prams[6].Value = htArticle["IsOpen"];
            prams[7].Value = htArticle["ArticleTypeID"];

            // Disposing the DataSet at the end of the using block does not clear its tables, so
            // the caller still receives the filled rows.
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, prams))
            {
                return ds;
            }
        }


        /// <summary>
        /// 获得发送项目中的文章
        /// </summary>
        /// <param name="lcenterCode">学习中心编号</param>
        /// <param name="columnCode">栏目编号</param> 
        /// <param name="startRowIndex">起始索引</param> 
        /// <param name="maximumRows">分页最大记录</param> 
        /// <param name="totalRecords">总记录数</param> 
        /// <returns>文章数据源</returns>
        public DataSet getArticleByLCenterCode(string lcenterCode, string columnCode, int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            String procName = "[dbo].[Pr_gp_e_SendObject_Lcenter_getArticleByLCenterCode]";
            // SortExpression and Criteria have no size, so ADO.NET sizes them from the values
            // given. The last parameter receives the procedure's RETURN value, which serves as the
            // total row count for paging.
            SqlParameter[] prams = {  
                                        new SqlParameter("@LCenterCode",SqlDbType.VarChar,15),
                                        new SqlParameter("@ColumnCode",SqlDbType.VarChar,6),
                                        new SqlParameter("@StartRowIndex",SqlDbType.Int),
                                        new SqlParameter("@MaximumRows",SqlDbType.Int),
                                        new SqlParameter("@SortExpression",SqlDbType.VarChar),
                                        new SqlParameter("@Criteria",SqlDbType.VarChar),
                                        new SqlParameter("@ReturnValue", SqlDbType.Int, 10, ParameterDirection.ReturnValue, false, 0, 0, string.Empty ,DataRowVersion.Default, null )
                                    };

            prams[0].Value = lcenterCode;
            prams[1].Value = columnCode;
            prams[2].Value = startRowIndex;
            prams[3].Value = maximumRows;
            prams[4].Value = sortExpression;
            prams[5].Value = criteria;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, prams))
            {
                // The return value is set only once the procedure has run and its results have
                // been read, so it is taken after ExecuteDataset. The cast needs the procedure to
                // return a value, since a null there cannot be unboxed.
                totalRecords = (int)prams[6].Value;
                return ds;
            }

        }

        /// <summary>
        /// 获得学习中心中的公告或文章
        /// </summary>
        /// <param name="provinceCode">省份编号</param>
        /// <param name="lcenterCode">学习中心编号</param>
        /// <param name="columnCode">栏目编号</param>
        /// <param name="startRowIndex">起始索引</param>
        /// <param name="maximumRows">分页最大记录</param>
        /// <param name="totalRecords">输出总记录数</param>
        /// <returns>文章或公告数据源</returns>
        public DataSet GetBulletinOrArticleByProvinceCodeLCenterCode(string provinceCode, string lcenterCode, string columnCode, int startRowIndex, int maximumRows, out int totalRecords)
        {
            // Follows the same pattern as getArticleByLCenterCode, without sort or filter
            // arguments. The return value at index 5 carries the total number of matching records.
            String procName = "[dbo].[Pr_gp_e_GetBulletinOrArticle]";
            SqlParameter[] prams = {  
                                        new SqlParameter("@ProvinceCode",SqlDbType.VarChar,100),
                                        new SqlParameter("@LCenterCode",SqlDbType.VarChar,15),
                                        new SqlParameter("@ColumnCode",SqlDbType.VarChar,6),
                                        new SqlParameter("@StartRowIndex",SqlDbType.Int),
                                        new SqlParameter("@MaximumRows",SqlDbType.Int),
                                        new SqlParameter("@ReturnValue", SqlDbType.Int, 10, ParameterDirection.ReturnValue, false, 0, 0, string.Empty ,DataRowVersion.Default, null )

                                    };

            prams[0].Value = provinceCode;
            prams[1].Value = lcenterCode;
            prams[2].Value = columnCode;
            prams[3].Value = startRowIndex;
            prams[4].Value = maximumRows;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, prams))
            {
                // Index 5 is the return-value parameter, so this index must follow it if
                // parameters are added to the array.
                totalRecords = (int)prams[5].Value;
                return ds;
            }
        }

        /// <summary>
        /// 获得离线作业
        /// </summary>
        /// <param name="provinceCode">省份</param>
        /// <param name="lcenterCode">学习中心</param>
        /// <param name="classify">类别</param>
        /// <param name="isExcellent">是否优秀</param>
        /// <param name="startRowIndex">起始行索引</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="totalRecords">总记录数</param>
        /// <returns>离线作业列表</returns>
        public DataSet GetOffLineJobByProvinceCodeLCenterCode(string provinceCode, string lcenterCode, int classify, int isExcellent, int startRowIndex, int maximumRows, out int totalRecords)
        {
            // Uses the same paged pattern, with the category and excellence filters passed as
            // integers. Here the return value sits at index 6.
            String procName = "[dbo].[Pr_gp_e_GetOffLineJob]";
            SqlParameter[] prams = {  
                                        new SqlParameter("@ProvinceCode",SqlDbType.VarChar,100),
                                        new SqlParameter("@LCenterCode",SqlDbType.VarChar,15),
                                        new SqlParameter("@Classify", SqlDbType.Int),
                                        new SqlParameter("@IsExcellent", SqlDbType.Int),
                                        new SqlParameter("@StartRowIndex",SqlDbType.Int),
                                        new SqlParameter("@MaximumRows",SqlDbType.Int),
                                        new SqlParameter("@ReturnValue", SqlDbType.Int, 10, ParameterDirection.ReturnValue, false, 0, 0, string.Empty ,DataRowVersion.Default, null )
                                    };

            prams[0].Value = provinceCode;
            prams[1].Value = lcenterCode;
            prams[2].Value = classify;
            prams[3].Value = isExcellent;
            prams[4].Value = startRowIndex;
            prams[5].Value = maximumRows;

            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, prams))
            {
                // This is read after the data set is filled, because the return value is set only
                // when the procedure completes.
                totalRecords = (int)prams[6].Value;
                return ds;
            }
        }
    }
}
