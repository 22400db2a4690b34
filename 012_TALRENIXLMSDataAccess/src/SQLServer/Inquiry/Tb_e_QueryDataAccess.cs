/*
 * Reads and writes query records through stored procedures, using the Microsoft Data Access
 * Application Block's SqlHelper with separate read and write connection strings. Every method
 * follows the same pattern: fetch a SqlParameter array cached under the connection string and
 * procedure name, build and cache it on first use, fill its values by position, then execute. The
 * five XML methods all go through one private method, which picks a procedure by a numeric request
 * code and returns the first column of the first row as a string. Entity reads pass every row
 * through one shared mapper, and the two paged reads get their total count from the procedure's
 * return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities;
using Microsoft.ApplicationBlocks.Data;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Inquiry;


namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
    /// <summary>
    /// Holds no fields, so each call works only from its arguments and the shared parameter cache;
    /// reads go to ConnectionString.LMSRead and inserts, updates and deletes go to
    /// ConnectionString.LMSWrite.
    /// </summary>
    public class Tb_e_QueryDataAccess
    {
        #region 创建XML

        /// <summary>
        /// 根据条件封装成XML
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public string CreateXMLByQueryID(int queryID)
        {
            // Request code 1 takes no resource filter, so both resource arguments are null; unlike
            // codes 2 and 5, no XML declaration is put in front of the procedure's text.
            return CreateXMLByQueryID(queryID, 1, null, null);
        }

        /// <summary>
        /// 创建出XML格式的数据
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public string CreateAnswerXMLByQueryID(int queryID)
        {
            // Request code 2 puts an XML declaration in front of whatever the answer procedure
            // returns for this query.
            return CreateXMLByQueryID(queryID, 2, null, null);
        }

        /// <summary>
        /// 创建出XML格式的数据
        /// </summary>
        /// <param name="batchID"></param>
        /// <returns></returns>
        public string CreateAnswerXMLOfUserByQueryID(int batchID)
        {
            // The private method calls its first argument queryID, but for code 5 that value is
            // bound to @BatchID, so a batch identifier is what is passed here.
            return CreateXMLByQueryID(batchID, 5, null, null);
        }

        /// <summary>
        /// 创建出统计XML格式的数据
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public string CreateStatResultXMLByQueryID(int queryID, string resourceType, string resourceCode)
        {
            // Request code 3 passes the resource type and code on to the procedure, and the
            // private method also derives @UserType from the resource type.
            return CreateXMLByQueryID(queryID, 3, resourceType, resourceCode);
        }

        /// <summary>
        /// 创建出统计XML格式的数据为导出excel服务的
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public string CreateStatResultXMLExportByQueryID(int queryID, string resourceType, string resourceCode)
        {
            // Request code 4 uses the same four-parameter layout as code 3 but calls the export
            // procedure.
            return CreateXMLByQueryID(queryID, 4, resourceType, resourceCode);
        }

        /// <summary>
        /// Picks the procedure and parameter layout from requstType (1 to 5, one value per public
        /// wrapper), optionally starts the builder with an XML declaration, then adds the first
        /// column of the first result row. If no row comes back, codes 1, 3 and 4 return an empty
        /// string and codes 2 and 5 return only the declaration.
        /// </summary>
        private string CreateXMLByQueryID(int queryID, int requstType, string resourceType, string resourceCode)
        {
            StringBuilder strbuilder = new StringBuilder();
           
            SqlParameter[] spc = null;
            string strProc = "";
            
            if (requstType == 1)
            {
                strProc = "dbo.Pr_tb_e_Query_CreateXMLByQueryID";;
                
                // On the first call for a procedure the cache returns null, so the array is built
                // and stored once; later calls reuse the cached set under the same
                // connection-string and procedure key.
                spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
                if (spc == null)
                {
                    SqlParameter[] Parameter = new SqlParameter[]
                    {
                        new SqlParameter("@QueryID",SqlDbType.Int)
                    };
                    spc = Parameter;
                    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
                }
                // Values are set on every call, after the cache lookup, because the parameter set
                // itself is kept between calls and only its values change.
                spc[0].Value = queryID;
            }
            else if (requstType == 2)
            {
                strProc = "dbo.Pr_tb_e_Query_CreateAnswerXMLByQueryID";
                // The declaration is added before the query runs, so the procedure's text follows
                // it directly in the same builder.
                strbuilder.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

                spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
                if (spc == null)
                {
                    SqlParameter[] Parameter = new SqlParameter[]
                    {
                        new SqlParameter("@QueryID",SqlDbType.Int)
                    };
                    spc = Parameter;
                    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
                }
                spc[0].Value = queryID;
            }
            else if (requstType == 3)
            {
                strProc = "dbo.Pr_tb_e_Query_CreateStatXMLByQueryID";

                spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
                if (spc == null)
                {
                    SqlParameter[] Parameter = new SqlParameter[]
                    {
                        new SqlParameter("@QueryID",SqlDbType.Int),
                        new SqlParameter("@ResourceType",SqlDbType.VarChar),
                        new SqlParameter("@ResourceCode",SqlDbType.VarChar),
                        new SqlParameter("@UserType",SqlDbType.VarChar)
                    };
                    spc = Parameter;
                    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
                }
                // Values are assigned by index, so they must follow the order in which the four
                // parameters were declared above.
                spc[0].Value = queryID;
                spc[1].Value = resourceType;
                spc[2].Value = resourceCode;
                // @UserType is "student" only when resourceType is exactly "R2"; any other value,
                // including null, sends an empty string. Example: ("R2", code) gives "student",
                // and ("R1", code) gives "".
                spc[3].Value = (resourceType == "R2") ? "student" : "";
            }
            else if (requstType == 4)
            {
                strProc = "dbo.Pr_tb_e_Query_CreateStatXMLExportByQueryID";
                
                // Cached separately from code 3 because the key includes the procedure name, even
                // though both use the same four-parameter layout.
                spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
                if (spc == null)
                {
                    SqlParameter[] Parameter = new SqlParameter[]
                    {
                        new SqlParameter("@QueryID",SqlDbType.Int),
                        new SqlParameter("@ResourceType",SqlDbType.VarChar),
                        new SqlParameter("@ResourceCode",SqlDbType.VarChar),
                        new SqlParameter("@UserType",SqlDbType.VarChar)
                    };
                    spc = Parameter;
                    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
                }
                spc[0].Value = queryID;
                spc[1].Value = resourceType;
                spc[2].Value = resourceCode;
                // Uses the same @UserType rule as code 3, so the statistics and export calls
                // filter the same way for a given resource type.
                spc[3].Value = (resourceType == "R2") ? "student" : "";
            }
            else if (requstType == 5)
            {
                strProc = "dbo.Pr_tb_e_Query_CreateAnswerXMLOfUserByBatchID";
                // Like code 2, the per-user answer output starts with an XML declaration.
                strbuilder.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>");

                spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
                if (spc == null)
                {
                    SqlParameter[] Parameter = new SqlParameter[]
                    {
                        new SqlParameter("@BatchID",SqlDbType.Int)
                    };
                    spc = Parameter;
                    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
                }
                // queryID here carries the batch identifier passed in by
                // CreateAnswerXMLOfUserByQueryID.
                spc[0].Value = queryID;
            }
            // The using block closes the reader after at most one row is read; only column 0 of
            // that row is used, and a NULL in that column makes GetString throw instead of
            // returning empty text.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, strProc, spc))
            {
                if (reader.Read())
                {

                    strbuilder.Append(reader.GetString(0));
                }
            }
            return strbuilder.ToString();
        }
       
        #endregion

        #region 维护

        /// <summary>
        /// Inserts a query record and then writes the identifier produced by the procedure back
        /// into the passed entity's QueryID, so callers can use the same object after the insert.
        /// </summary>
        public void Add(Tb_e_Query tb_e_Query)
        {
            string strProc = "dbo.Pr_tb_e_Query_Insert";
            SqlParameter[] spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, strProc);
            if (spc == null)
            {
                // @QueryID is declared as an Output parameter of size 4 and is never given a value
                // before the call; positions 1 to 17 must stay in this order because the code
                // below fills them by index.
                SqlParameter[] Parameter = new SqlParameter[]
                {
                    new SqlParameter("@QueryID",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
					new SqlParameter("@QueryName",SqlDbType.VarChar,100),
					new SqlParameter("@Header",SqlDbType.VarChar,1000),
					new SqlParameter("@IsTitleNoSort",SqlDbType.Int),
					new SqlParameter("@TitlePrefix",SqlDbType.VarChar,10),
					new SqlParameter("@isDisplayColumn",SqlDbType.Int),
					new SqlParameter("@Location",SqlDbType.Int),
					new SqlParameter("@Status",SqlDbType.Int),
					new SqlParameter("@QueryMoney",SqlDbType.Int),
					new SqlParameter("@IsAllSave",SqlDbType.Int),
					new SqlParameter("@BeginTime",SqlDbType.DateTime),
					new SqlParameter("@EndTime",SqlDbType.DateTime),
					new SqlParameter("@Footer",SqlDbType.VarChar,500),
					new SqlParameter("@IsRepeat",SqlDbType.Int),
                    new SqlParameter("@IsDisplayResult",SqlDbType.Int),
					new SqlParameter("@CreateTime",SqlDbType.DateTime),
					new SqlParameter("@CreateMan",SqlDbType.VarChar,20),
					new SqlParameter("@IsDelete",SqlDbType.Int)
                };
                spc = Parameter;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, strProc, spc);
            }

            // A null SqlParameter.Value does not send SQL NULL, so each nullable string is changed
            // to DBNull.Value explicitly; the same check is repeated for Header, TitlePrefix,
            // Footer and CreateMan.
            if (tb_e_Query.QueryName != null)
            {
                spc[1].Value = tb_e_Query.QueryName;
            }
            else
            {
                spc[1].Value = System.DBNull.Value;
            }

            if (tb_e_Query.Header != null)
            {
                spc[2].Value = tb_e_Query.Header;
            }
            else
            {
                spc[2].Value = System.DBNull.Value;
            }
            // The integer and date fields are assigned directly with no null handling, so whatever
            // the entity holds is sent as it is.
            spc[3].Value = tb_e_Query.IsTitleNoSort;

            if (tb_e_Query.TitlePrefix != null)
            {
                spc[4].Value = tb_e_Query.TitlePrefix;
            }
            else
            {
                spc[4].Value = System.DBNull.Value;
            }
            spc[5].Value = tb_e_Query.IsDisplayColumn;
            spc[6].Value = tb_e_Query.Location;
            spc[7].Value = tb_e_Query.Status;
            spc[8].Value = tb_e_Query.QueryMoney;
            spc[9].Value = tb_e_Query.IsAllSave;
            // BeginTime and EndTime go to DateTime parameters, so they must fall within SQL
            // Server's datetime range or the call fails.
            spc[10].Value = tb_e_Query.BeginTime;
            spc[11].Value = tb_e_Query.EndTime;

            if (tb_e_Query.Footer != null)
            {
                spc[12].Value = tb_e_Query.Footer;
            }
            else
            {
                spc[12].Value = System.DBNull.Value;
            }
            spc[13].Value = tb_e_Query.IsRepeat;
            spc[14].Value = tb_e_Query.IsDisplayResult;
            spc[15].Value = tb_e_Query.CreateTime;

            if (tb_e_Query.CreateMan != null)
            {
                spc[16].Value = tb_e_Query.CreateMan;
            }
            else
            {
                spc[16].Value = System.DBNull.Value;
            }
            spc[17].Value = tb_e_Query.IsDelete;

            // ExecuteNonQuery must finish before index 0 is read, because the output value is
            // filled in only once the command has run.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strProc, spc);
            // Reads the generated identifier from the output parameter and casts it to int. For
            // example, if the procedure sets @QueryID to 42, the entity's QueryID becomes 42.
            tb_e_Query.QueryID = (int)spc[0].Value;
        }

        /// <summary>
        /// Deletes by identifier through the write connection; no result or affected-row count is
        /// returned to the caller.
        /// </summary>
        public void Remove(int queryID)
        {
            string strProc = "dbo.Pr_tb_e_Query_Delete";
            SqlParameter[] spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, strProc);
            if (spc == null)
            {
                SqlParameter[] Parameter = new SqlParameter[]
                {
                    new SqlParameter("@QueryID",SqlDbType.Int)
                };
                spc = Parameter;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, strProc, spc);
            }
            spc[0].Value = queryID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strProc, spc);
        }

        public void Save(Tb_e_Query tb_e_Query)
        {
            string strProc = "dbo.Pr_tb_e_Query_Update";
            SqlParameter[] spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, strProc);
            if (spc == null)
            {
                SqlParameter[] Parameter = new SqlParameter[]
                {
                    new SqlParameter("@QueryID",SqlDbType.Int),
					new SqlParameter("@QueryName",SqlDbType.VarChar,100),
					new SqlParameter("@Header",SqlDbType.VarChar,1000),
					new SqlParameter("@IsTitleNoSort",SqlDbType.Int),
					new SqlParameter("@TitlePrefix",SqlDbType.VarChar,10),
					new SqlParameter("@isDisplayColumn",SqlDbType.Int),
					new SqlParameter("@Location",SqlDbType.Int),
					new SqlParameter("@Status",SqlDbType.Int),
					new SqlParameter("@QueryMoney",SqlDbType.Int),
					new SqlParameter("@IsAllSave",SqlDbType.Int),
					new SqlParameter("@BeginTime",SqlDbType.DateTime),
					new SqlParameter("@EndTime",SqlDbType.DateTime),
					new SqlParameter("@Footer",SqlDbType.VarChar,500),
					new SqlParameter("@IsRepeat",SqlDbType.Int),
                    new SqlParameter("@IsDisplayResult",SqlDbType.Int),
					new SqlParameter("@CreateTime",SqlDbType.DateTime),
					new SqlParameter("@CreateMan",SqlDbType.VarChar,20),
					new SqlParameter("@IsDelete",SqlDbType.Int)
                };
                spc = Parameter;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, strProc, spc);
            }

            // QueryID is the key of the row to update, so it must be set on the entity before
            // calling.
            spc[0].Value = tb_e_Query.QueryID;

            if (tb_e_Query.QueryName != null)
            {
                spc[1].Value = tb_e_Query.QueryName;
            }
            else
            {
                spc[1].Value = System.DBNull.Value;
            }

            if (tb_e_Query.Header != null)
            {
                spc[2].Value = tb_e_Query.Header;
            }
            else
            {
                spc[2].Value = System.DBNull.Value;
            }
            spc[3].Value = tb_e_Query.IsTitleNoSort;

            if (tb_e_Query.TitlePrefix != null)
            {
                spc[4].Value = tb_e_Query.TitlePrefix;
            }
            else
            {
                spc[4].Value = System.DBNull.Value;
            }
            spc[5].Value = tb_e_Query.IsDisplayColumn;
            spc[6].Value = tb_e_Query.Location;
            spc[7].Value = tb_e_Query.Status;
            spc[8].Value = tb_e_Query.QueryMoney;
            spc[9].Value = tb_e_Query.IsAllSave;
            spc[10].Value = tb_e_Query.BeginTime;
            spc[11].Value = tb_e_Query.EndTime;

            if (tb_e_Query.Footer != null)
            {
                spc[12].Value = tb_e_Query.Footer;
            }
            else
            {
                spc[12].Value = System.DBNull.Value;
            }
            spc[13].Value = tb_e_Query.IsRepeat;
            spc[14].Value = tb_e_Query.IsDisplayResult;
            spc[15].Value = tb_e_Query.CreateTime;

            if (tb_e_Query.CreateMan != null)
            {
                spc[16].Value = tb_e_Query.CreateMan;
            }
            else
            {
                spc[16].Value = System.DBNull.Value;
            }

            // IsDelete is sent like any other field, so clearing it on the entity and saving
            // writes that value back.
            spc[17].Value = tb_e_Query.IsDelete;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, strProc, spc);
        }

        /// <summary>
        /// Returns the mapped entity for the first row from the primary-key procedure, or null when
        /// no row matches.
        /// </summary>
        public Tb_e_Query GetById(int queryID)
        {
            Tb_e_Query tb_e_Query = null;
            string strProc = "dbo.Pr_tb_e_Query_GetByPK";
            SqlParameter[] spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
            if (spc == null)
            {
                SqlParameter[] Parameter = new SqlParameter[]
                {
                    new SqlParameter("@QueryID",SqlDbType.Int)
                };
                spc = Parameter;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
            }
            spc[0].Value = queryID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, strProc, spc))
            {
                if (reader.Read())
                {
                    tb_e_Query = PopulateTb_e_QueryFromDataReader(reader);
                }
            }
            return tb_e_Query;
        }

        /// <summary>
        /// Runs the procedure with no parameters (null is passed) and maps every row; the result is
        /// an empty list, never null, when the table has no rows.
        /// </summary>
        public List<Tb_e_Query> GetAll()
        {
            string strProc = "dbo.Pr_tb_e_Query_GetAll";
            List<Tb_e_Query> entityList = new List<Tb_e_Query>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, strProc, null))
            {
                while (reader.Read())
                {
                    entityList.Add(PopulateTb_e_QueryFromDataReader(reader));
                }
            }

            return entityList;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Passes topCount to the procedure and returns only the first table of the resulting
        /// DataSet, as raw rows and not as entities.
        /// </summary>
        public DataTable GetPagedListByCount(int topCount)
        {
            string strProc = "dbo.Pr_tb_e_Query_GetListByCount";
            SqlParameter[] spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
            if (spc == null)
            {
                SqlParameter[] Parameter = new SqlParameter[]
                {
                    new SqlParameter("@topCount",SqlDbType.Int)
                };
                spc = Parameter;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
            }
            spc[0].Value = topCount;

            // Indexing Tables[0] assumes the procedure returns at least one result set; if none
            // comes back, the access throws.
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strProc, spc);

            return ds.Tables[0];
        }
        #endregion

        #region 分页

        /// <summary>
        /// Returns one page of raw rows for the inquiry list; the paging, sort and filter values
        /// are given to the procedure unchanged, and the procedure's return value comes back
        /// through totalRecords.
        /// </summary>
        public DataTable GetInquiryPageList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            string strProc = "dbo.Pr_tb_e_Query_GetInquiryPageList";
            SqlParameter[] spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
            if (spc == null)
            {
                // The fifth parameter has ParameterDirection.ReturnValue, so it holds the
                // procedure's RETURN value, which this method reads as the total record count.
                SqlParameter[] Parameter = new SqlParameter[]
                {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),                    
					new SqlParameter("@ReturnValue", SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null)
                };
                spc = Parameter;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
            }
            spc[0].Value = startRowIndex;
            spc[1].Value = maximumRows;
            spc[2].Value = sortExpression;
            spc[3].Value = criteria;

            DataTable dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, strProc, spc).Tables[0];
            // Safe to read here because ExecuteDataset has already consumed all results; ADO.NET
            // fills return values only after the results are fully read.
            totalRecords = (int)spc[4].Value;
            return dt;
        }

        /// <summary>
        /// Same procedure signature and paging contract as GetInquiryPageList, but calls a
        /// different procedure and maps each row into a Tb_e_Query through the shared mapper.
        /// </summary>
        public List<Tb_e_Query> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Tb_e_Query> entityList = new List<Tb_e_Query>();

            string strProc = "dbo.Pr_tb_e_Query_GetPagedList";
            SqlParameter[] spc = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, strProc);
            if (spc == null)
            {
                SqlParameter[] Parameter = new SqlParameter[]
                {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),                    
					new SqlParameter("@ReturnValue", SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null)
                };
                spc = Parameter;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, strProc, spc);
            }
            spc[0].Value = startRowIndex;
            spc[1].Value = maximumRows;
            spc[2].Value = sortExpression;
            spc[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, strProc, spc))
            {
                while (reader.Read())
                {
                    entityList.Add(PopulateTb_e_QueryFromDataReader(reader));
                }
            }
            // Has to stay after the using block: the return value is filled in only once the
            // reader is closed, so reading it inside the loop would not give the count.
            totalRecords = (int)spc[4].Value;
            return entityList;
        }

        #endregion

        #region 数据转换

        /// <summary>
        /// Builds one entity from the reader's current row, looking up each column by name; a
        /// column missing from the result set makes GetOrdinal throw, and a NULL column leaves that
        /// property at the default the Tb_e_Query constructor gives it.
        /// </summary>
        private Tb_e_Query PopulateTb_e_QueryFromDataReader(SqlDataReader reader)
        {
            Tb_e_Query tb_e_Query = new Tb_e_Query();

            // The ordinals are looked up again for every row, so the procedures that feed this
            // mapper may return the columns in any order as long as the names match.
            int ordQueryID = reader.GetOrdinal("QueryID");
            if (!reader.IsDBNull(ordQueryID))
            {
                tb_e_Query.QueryID = reader.GetInt32(ordQueryID);
            }
            int ordQueryName = reader.GetOrdinal("QueryName");
            if (!reader.IsDBNull(ordQueryName))
            {
                tb_e_Query.QueryName = reader.GetString(ordQueryName);
            }
            int ordHeader = reader.GetOrdinal("Header");
            if (!reader.IsDBNull(ordHeader))
            {
                tb_e_Query.Header = reader.GetString(ordHeader);
            }
            int ordIsTitleNoSort = reader.GetOrdinal("IsTitleNoSort");
            if (!reader.IsDBNull(ordIsTitleNoSort))
            {
                tb_e_Query.IsTitleNoSort = reader.GetInt32(ordIsTitleNoSort);
            }
            int ordTitlePrefix = reader.GetOrdinal("TitlePrefix");
            if (!reader.IsDBNull(ordTitlePrefix))
            {
                tb_e_Query.TitlePrefix = reader.GetString(ordTitlePrefix);
            }
            // The column is looked up as "isDisplayColumn", matching the lower-case spelling used
            // for the @isDisplayColumn parameter in Add and Save.
            int ordIsDisplayColumn = reader.GetOrdinal("isDisplayColumn");
            if (!reader.IsDBNull(ordIsDisplayColumn))
            {
                tb_e_Query.IsDisplayColumn = reader.GetInt32(ordIsDisplayColumn);
            }
            int ordLocation = reader.GetOrdinal("Location");
            if (!reader.IsDBNull(ordLocation))
            {
                tb_e_Query.Location = reader.GetInt32(ordLocation);
            }
            int ordStatus = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ordStatus))
            {
                tb_e_Query.Status = reader.GetInt32(ordStatus);
            }
            int ordQueryMoney = reader.GetOrdinal("QueryMoney");
            if (!reader.IsDBNull(ordQueryMoney))
            {
                tb_e_Query.QueryMoney = reader.GetInt32(ordQueryMoney);
            }
            int ordIsAllSave = reader.GetOrdinal("IsAllSave");
            if (!reader.IsDBNull(ordIsAllSave))
            {
                tb_e_Query.IsAllSave = reader.GetInt32(ordIsAllSave);
            }
            int ordBeginTime = reader.GetOrdinal("BeginTime");
            if (!reader.IsDBNull(ordBeginTime))
            {
                // The date columns are read with GetDateTime, so the procedures must return them
                // as date/time types and not as text.
                tb_e_Query.BeginTime = reader.GetDateTime(ordBeginTime);
            }
            int ordEndTime = reader.GetOrdinal("EndTime");
            if (!reader.IsDBNull(ordEndTime))
            {
                tb_e_Query.EndTime = reader.GetDateTime(ordEndTime);
            }
            int ordFooter = reader.GetOrdinal("Footer");
            if (!reader.IsDBNull(ordFooter))
            {
                tb_e_Query.Footer = reader.GetString(ordFooter);
            }
            int ordIsRepeat = reader.GetOrdinal("IsRepeat");
            if (!reader.IsDBNull(ordIsRepeat))
            {
                tb_e_Query.IsRepeat = reader.GetInt32(ordIsRepeat);
            }
            int ordIsDisplayResult = reader.GetOrdinal("IsDisplayResult");
            if (!reader.IsDBNull(ordIsDisplayResult))
            {
                tb_e_Query.IsDisplayResult = reader.GetInt32(ordIsDisplayResult);
            }
            int ordCreateTime = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordCreateTime))
            {
                tb_e_Query.CreateTime = reader.GetDateTime(ordCreateTime);
            }
            int ordCreateMan = reader.GetOrdinal("CreateMan");
            if (!reader.IsDBNull(ordCreateMan))
            {
                tb_e_Query.CreateMan = reader.GetString(ordCreateMan);
            }
            int ordIsDelete = reader.GetOrdinal("IsDelete");
            if (!reader.IsDBNull(ordIsDelete))
            {
                tb_e_Query.IsDelete = reader.GetInt32(ordIsDelete);
            }
            
            // The mapper only reads and does not move the reader, so callers decide whether to map
            // one row or loop over all of them.
            return tb_e_Query;
        }
        #endregion

    }
}
