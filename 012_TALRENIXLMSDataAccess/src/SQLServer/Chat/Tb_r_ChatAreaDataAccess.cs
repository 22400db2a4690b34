/*
 * Reads, deletes and saves chat area rows through three stored procedures. The read goes through
 * the LMSRead connection and the writes through LMSWrite, each using parameters cached per
 * connection string and procedure name and filled by position. The read streams rows from a
 * SqlDataReader and hands each row to a private mapper that copies columns into a Tb_r_ChatArea by
 * column name. Save sends only AreaType, AreaCode and ChatID, so the object's ID is not passed
 * when saving.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient; 
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Chat;

namespace TALRENIX.LMS.DataAccess.SQLServer.Chat
{
    public class Tb_r_ChatAreaDataAccess
    {
        /// <summary>
        /// 根据ChatID获得区域对象集合
        /// </summary>
        /// <returns>对象集合</returns>
        public List<Tb_r_ChatArea> GetChatAreaByChatIDForManagerMode(int ChatID)
        { 
            // Returns one Tb_r_ChatArea per row of the procedure's result; a ChatID with no rows
            // gives an empty list, not null.
            string spName = "dbo.Pr_tb_r_ChatArea_GetByChatID";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@ChatID", SqlDbType.Int)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, sqlParams);
            }

            sqlParams[0].Value = ChatID;

            List<Tb_r_ChatArea> list = new List<Tb_r_ChatArea>();
            // The using block disposes the reader whether the loop finishes or a row mapping
            // throws partway, and in that case the partly filled list is lost with the exception.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, sqlParams))
            {
                while (reader.Read())
                {
                    list.Add(PopulateTb_r_ChatAreaFromDataReader(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// 删除一个Tb_r_ChatArea记录
        /// </summary>
        public void Remove(int id)
        { 
            // Deletes by the row ID, the same value the mapper reads from the ID column.
            string spName = "dbo.Pr_tb_r_ChatArea_Remove";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@ID", SqlDbType.Int)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = id;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, sqlParams); 
        }

        /// <summary>
        /// 保存一个Tb_r_ChatArea对象
        /// </summary>
        public void Save(Tb_r_ChatArea tb_r_ChatArea)
        { 
            // Parameter order is AreaType, AreaCode, ChatID at indexes 0 to 2; an AreaType over 20
            // characters or an AreaCode over 50 is truncated to the declared size when sent.
            string spName = "dbo.Pr_tb_r_ChatArea_Save";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@AreaType",SqlDbType.VarChar,20),
                                                    new SqlParameter("@AreaCode",SqlDbType.VarChar,50),
                                                    new SqlParameter("@ChatID",SqlDbType.Int)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }
           
            sqlParams[0].Value = tb_r_ChatArea.AreaType;

            sqlParams[1].Value = tb_r_ChatArea.AreaCode;

            sqlParams[2].Value = tb_r_ChatArea.ChatID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, sqlParams);            
        }

        /// <summary>
        ///  Populates a Tb_r_ChatArea object from a SqlDataReader.
        /// </summary>
        /// <param name="reader">
        /// 数据读取器, 按列名取值.
        /// </param>
        /// <returns>An Tb_r_ChatArea object.</returns>
        private Tb_r_ChatArea PopulateTb_r_ChatAreaFromDataReader(SqlDataReader reader)
        {
            // Each column is found with GetOrdinal, which throws if the result set has no column
            // of that name; a column holding NULL is skipped and leaves the property at the value
            // a new Tb_r_ChatArea starts with.
            Tb_r_ChatArea tb_r_ChatArea = new Tb_r_ChatArea();

            int indexID = reader.GetOrdinal("ID");
            if (!reader.IsDBNull(indexID))
            {
                // GetInt32 and GetString do not convert, so ID and ChatID must come back as int
                // columns and AreaType and AreaCode as string columns, or the read throws
                // InvalidCastException.
                tb_r_ChatArea.ID = reader.GetInt32(indexID);
            }

            int indexAreaType = reader.GetOrdinal("AreaType");
            if (!reader.IsDBNull(indexAreaType))
            {
               tb_r_ChatArea.AreaType = reader.GetString(indexAreaType);
            }

            int indexAreaCode = reader.GetOrdinal("AreaCode");
            if (!reader.IsDBNull(indexAreaCode))
            {
                tb_r_ChatArea.AreaCode = reader.GetString(indexAreaCode);
            }

            int indexChatID = reader.GetOrdinal("ChatID");
            if (!reader.IsDBNull(indexChatID))
            {
                tb_r_ChatArea.ChatID = reader.GetInt32(indexChatID);
            } 
            return tb_r_ChatArea;
			
        }
    }
}
