/*
 * Reads and writes query-area rows through SQL Server stored procedures, with reads on the LMSRead
 * connection string and writes on LMSWrite. The query-by-ID method and the full-list method both
 * pass a procedure name and parameters to GetList. GetList reads every row and turns each one into
 * an entity through PopulateTb_r_QueryAreaFromDataReader. For procedures that take arguments, the
 * parameter array is cached per connection string and procedure name, and the values are then set
 * by array position.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Inquiry;

namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
    /// <summary>
    /// Keeps the areas a query is open to, each recorded as an area type and area code against a
    /// query ID, like Tb_r_ChatAreaDataAccess does for chats.
    /// </summary>
    public class Tb_r_QueryAreaDataAccess
    {
        /// <summary>
        /// 根据问卷编号和资源类型获得区域对象集合
        /// </summary>
        public List<Tb_r_QueryArea> GetQueryAreaByQueryIDForManagerMode(int queryID, string resourceType)
        {
            // The procedure name is also the cache key, together with the read connection string.
            string spName = "dbo.Pr_tb_r_QueryArea_GetByQueryID";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            // A null means no set has been cached yet for this connection and procedure, so the
            // array is built and stored here. Later calls get it from the cache and skip this
            // block.
            if (sqlParams == null)
            {
                sqlParams = new SqlParameter[]{
                    new SqlParameter("@QueryID", SqlDbType.Int),
                    new SqlParameter("@ResourceType", SqlDbType.VarChar, 20)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, sqlParams);
            }

            // Values are assigned by position, so index 0 must stay @QueryID and index 1 must stay
            // @ResourceType. Reordering the array above without changing these lines would swap
            // the values.
            sqlParams[0].Value = queryID;
            sqlParams[1].Value = resourceType;

            return GetList(spName, sqlParams);
        }

        /// <summary>
        /// 获得全部区域对象
        /// </summary>
        public List<Tb_r_QueryArea> GetAll()
        {
            // This procedure takes no parameters, so null is passed straight through to GetList.
            return GetList("dbo.Pr_tb_r_QueryArea_GetAll", null);
        }

        /// <summary>
        /// 删除一个Tb_r_QueryArea记录
        /// </summary>
        public void Remove(int id)
        {
            string spName = "dbo.Pr_tb_r_QueryArea_Remove";

            // Writes use the LMSWrite connection string, so their cached sets are kept under a
            // different key from the read ones.
            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (sqlParams == null)
            {
                sqlParams = new SqlParameter[]{
                    new SqlParameter("@ID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = id;

            // No rows-affected count is read back, so removing an ID that does not exist raises no
            // error here.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, sqlParams);
        }

        /// <summary>
        /// 保存一个Tb_r_QueryArea对象
        /// </summary>
        public void Save(Tb_r_QueryArea tb_r_QueryArea)
        {
            string spName = "dbo.Pr_tb_r_QueryArea_Save";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (sqlParams == null)
            {
                // Only area type, area code and query ID are sent; the entity's ID is not passed
                // to the procedure.
                sqlParams = new SqlParameter[]{
                    new SqlParameter("@AreaType", SqlDbType.VarChar, 20),
                    new SqlParameter("@AreaCode", SqlDbType.VarChar, 50),
                    new SqlParameter("@QueryID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = tb_r_QueryArea.AreaType;
            sqlParams[1].Value = tb_r_QueryArea.AreaCode;
            sqlParams[2].Value = tb_r_QueryArea.QueryID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, sqlParams);
        }

        private List<Tb_r_QueryArea> GetList(string spName, SqlParameter[] sqlParams)
        {
            List<Tb_r_QueryArea> list = new List<Tb_r_QueryArea>();
            // The using block disposes the reader even if populating a row throws. An empty result
            // gives an empty list rather than null.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, sqlParams))
            {
                while (reader.Read())
                {
                    list.Add(PopulateTb_r_QueryAreaFromDataReader(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// Columns are found by name; a NULL column leaves the property at its default.
        /// </summary>
        private Tb_r_QueryArea PopulateTb_r_QueryAreaFromDataReader(SqlDataReader reader)
        {
            Tb_r_QueryArea tb_r_QueryArea = new Tb_r_QueryArea();

            // GetOrdinal throws if the result set has no column with this name, so the procedure
            // must return all four columns.
            int index = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(index))
            {
                tb_r_QueryArea.ID = reader.GetInt32(index);
            }

            index = reader.GetOrdinal("AreaType");
            if (!reader.IsDBNull(index))
            {
                tb_r_QueryArea.AreaType = reader.GetString(index);
            }

            index = reader.GetOrdinal("AreaCode");
            if (!reader.IsDBNull(index))
            {
                tb_r_QueryArea.AreaCode = reader.GetString(index);
            }

            index = reader.GetOrdinal("QueryID");
            if (!reader.IsDBNull(index))
            {
                tb_r_QueryArea.QueryID = reader.GetInt32(index);
            }
            return tb_r_QueryArea;
        }
    }
}
