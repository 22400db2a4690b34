/*
 * Moves chat type records between Tb_b_ChatType objects and SQL Server stored procedures. Add,
 * Save and Remove run on the LMSWrite connection, while GetById, GetAll, GetAllValid and
 * GetPagedList read from LMSRead. Each method that takes parameters first looks up an array in
 * SqlHelperParameterCache, keyed by its connection string and procedure name. It builds and stores
 * an array only when none is cached, then fills the values by position. Every read method passes
 * each row through PopulateTb_b_ChatTypeFromDataReader, so every read procedure must return the
 * four column names that method asks for.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Chat;

namespace TALRENIX.LMS.DataAccess.SQLServer.Chat
{
    public class Tb_b_ChatTypeDataAccess
    {
        /// <summary>
        /// Inserts one row through the insert procedure. Null string properties are sent as
        /// DBNull.Value, so the column receives SQL NULL; ADO.NET treats a parameter whose Value is
        /// null as omitted.
        /// </summary>
        public void Add(Tb_b_ChatType tb_b_ChatType) //直播类型添加
        {

            string spName = "dbo.Pr_tb_b_ChatType_Insert";

            // The cache key is the write connection string plus the procedure name, so the array
            // built below is reused on later calls to Add. The index assignments further down rely
            // on the order declared in that block, so changing one without the other sends values
            // to the wrong parameters.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                        					new SqlParameter("@ChatTypeCode",SqlDbType.VarChar,5),
					new SqlParameter("@ChatTypeName",SqlDbType.VarChar,200),
					new SqlParameter("@Status",SqlDbType.Int),
					new SqlParameter("@Remark",SqlDbType.VarChar,500)
                    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            if (tb_b_ChatType.ChatTypeCode != null)
            {
                parameterValues[0].Value = tb_b_ChatType.ChatTypeCode;
            }
            else
            {
                parameterValues[0].Value = System.DBNull.Value;
            }

            if (tb_b_ChatType.ChatTypeName != null)
            {
                parameterValues[1].Value = tb_b_ChatType.ChatTypeName;
            }
            else
            {
                parameterValues[1].Value = System.DBNull.Value;
            }

            // Status is written without a null check, so whatever value the object holds,
            // including its default, reaches the procedure.
            parameterValues[2].Value = tb_b_ChatType.Status;


            if (tb_b_ChatType.Remark != null)
            {
                parameterValues[3].Value = tb_b_ChatType.Remark;
            }
            else
            {
                parameterValues[3].Value = System.DBNull.Value;
            }

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }


        /// <summary>
        /// Deletes by code. Unlike Add, a null code is assigned as null rather than DBNull.Value,
        /// and ADO.NET treats a null Value as an omitted parameter.
        /// </summary>
        public void Remove(string chatTypeCode) //直播类型删除
        {

            string spName = "dbo.Pr_tb_b_ChatType_Delete";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                        					new SqlParameter("@ChatTypeCode",SqlDbType.VarChar,5)
                    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = chatTypeCode;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Sends all four fields to the update procedure with the same null handling as Add. The
        /// update procedure has its own cache entry, so its array is kept apart from Add's even
        /// though both are declared alike.
        /// </summary>
        public void Save(Tb_b_ChatType tb_b_ChatType) //直播类型更新
        {

            string spName = "dbo.Pr_tb_b_ChatType_Update";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
					new SqlParameter("@ChatTypeCode",SqlDbType.VarChar,5),
					new SqlParameter("@ChatTypeName",SqlDbType.VarChar,200),
					new SqlParameter("@Status",SqlDbType.Int),
					new SqlParameter("@Remark",SqlDbType.VarChar,500)
                    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            if (tb_b_ChatType.ChatTypeCode != null)
            {
                parameterValues[0].Value = tb_b_ChatType.ChatTypeCode;
            }
            else
            {
                parameterValues[0].Value = System.DBNull.Value;
            }

            if (tb_b_ChatType.ChatTypeName != null)
            {
                parameterValues[1].Value = tb_b_ChatType.ChatTypeName;
            }
            else
            {
                parameterValues[1].Value = System.DBNull.Value;
            }

            parameterValues[2].Value = tb_b_ChatType.Status;


            if (tb_b_ChatType.Remark != null)
            {
                parameterValues[3].Value = tb_b_ChatType.Remark;
            }
            else
            {
                parameterValues[3].Value = System.DBNull.Value;
            }
            

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }
        /// <summary>
        /// Returns an object built from the first row the procedure yields, or null when it yields
        /// none; any further rows are not read.
        /// </summary>
        public Tb_b_ChatType GetById(string chatTypeCode) //按Id查找直播类型
        {
            Tb_b_ChatType tb_b_ChatType = null;

            string spName = "dbo.Pr_tb_b_ChatType_GetByPK";


            // This array is cached under the read connection string, apart from the write-side
            // arrays used by Add, Save and Remove.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{					
                                                            new SqlParameter("@ChatTypeCode",SqlDbType.VarChar,5)
                    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = chatTypeCode;
            SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);
            // The using block disposes the reader even when populating the object throws.
            using (reader)
            {
                if (reader.Read())
                {
                    tb_b_ChatType = PopulateTb_b_ChatTypeFromDataReader(reader);
                }
            }
            return tb_b_ChatType;
        }

        /// <summary>
        /// Returns every row from the GetAll procedure as a list; with no rows the list is empty,
        /// not null.
        /// </summary>
        public List<Tb_b_ChatType> GetAll() //获得所有直播信息
        {

            string spName = "dbo.Pr_tb_b_ChatType_GetAll";

            List<Tb_b_ChatType> listChatType = new List<Tb_b_ChatType>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (reader.Read())
                {
                    listChatType.Add(PopulateTb_b_ChatTypeFromDataReader(reader));
                }
            }
            return listChatType;
        }

        /// <summary>
        /// Same shape as GetAll; which rows count as valid is decided inside the procedure, not in
        /// this code.
        /// </summary>
        public List<Tb_b_ChatType> GetAllValid() //获得所有有效的直播信息
        {

            string spName = "dbo.Pr_tb_b_ChatType_GetAllValid";

            List<Tb_b_ChatType> listChatType = new List<Tb_b_ChatType>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (reader.Read())
                {
                    listChatType.Add(PopulateTb_b_ChatTypeFromDataReader(reader));
                }
            }
            return listChatType;
        }







        /// <summary>
        /// Fills one page of objects and reports the overall row count through totalRecords.
        /// Paging, sorting and the criteria filter are all applied by the procedure from the four
        /// input values.
        /// </summary>
        public List<Tb_b_ChatType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords) 
        {
            List<Tb_b_ChatType> tb_b_ChatTypeList = new List<Tb_b_ChatType>();

            string spName = "dbo.Pr_tb_b_ChatType_GetPagedList";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                // The fifth entry is a ReturnValue parameter, not an input: it receives the
                // procedure's RETURN value, which the method hands back as totalRecords.
                parameterValues = new SqlParameter[]{
									new SqlParameter("@StartRowIndex",SqlDbType.Int),
									new SqlParameter("@MaximumRows",SqlDbType.Int),
                                    new SqlParameter("@SortExpression",SqlDbType.VarChar),
                                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)                    
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = criteria;

            SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);
            using (reader)
            {
                while (reader.Read())
                {
                    tb_b_ChatTypeList.Add(PopulateTb_b_ChatTypeFromDataReader(reader));
                }
                
            }
            // The return value is read only after the using block because SQL Server sends return
            // values after the result rows, and they are not filled in until the reader is closed.
            // The cast to int needs the procedure to return a value.
            totalRecords = (int)parameterValues[4].Value;
            return tb_b_ChatTypeList;
        }

        /// <summary>
        /// Builds one object from the reader's current row. A NULL column leaves the matching
        /// property at its default, and a column missing from the result makes GetOrdinal throw
        /// IndexOutOfRangeException. Status must be an int column for GetInt32 to succeed.
        /// </summary>
        private Tb_b_ChatType PopulateTb_b_ChatTypeFromDataReader(SqlDataReader reader)
        {
            Tb_b_ChatType tb_b_ChatType = new Tb_b_ChatType();
            
            int ChatTypeCodeOrdinal = reader.GetOrdinal("ChatTypeCode");
            if (!reader.IsDBNull(ChatTypeCodeOrdinal))
                tb_b_ChatType.ChatTypeCode = reader.GetString(ChatTypeCodeOrdinal);
            int ChatTypeNameOrdinal = reader.GetOrdinal("ChatTypeName");
            if (!reader.IsDBNull(ChatTypeNameOrdinal))
                tb_b_ChatType.ChatTypeName = reader.GetString(ChatTypeNameOrdinal);
            int StatusOrdinal = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(StatusOrdinal))
                tb_b_ChatType.Status = reader.GetInt32(StatusOrdinal);
            int RemarkOrdinal = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(RemarkOrdinal))
                tb_b_ChatType.Remark = reader.GetString(RemarkOrdinal);
            return tb_b_ChatType;
        }


}


}
