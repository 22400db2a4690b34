/*
 * Maps evaluation result records to and from SQL Server stored procedures through the SqlHelper
 * helpers. Writes go over ConnectionString.LMSWrite and reads over ConnectionString.LMSRead. Each
 * method that takes arguments follows the same path: it looks up a parameter array for its
 * procedure in SqlHelperParameterCache, builds and caches the array when the lookup returns null,
 * fills the values by position, and then executes. GetById, GetAll, GetPagedList and
 * GetByStudentCw turn each row into an Evaluation_e_Result through
 * PopulateEvaluation_e_ResultFromDataReader, so all four procedures must return the columns that
 * method reads. The class has no fields; the only state it shares is the parameter cache, which is
 * looked up by connection string and procedure name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Evaluation
{
    
    /// <summary>
    /// Evaluation_e_Result数据.
    /// </summary>
    public class Evaluation_e_ResultDataAccess
    {
        /// <param name="evaluation_e_Result">Evaluation_e_Result对象</param>
        public void Add(Evaluation_e_Result evaluation_e_Result)
        {
            // Inserts one result and writes the key produced by the procedure back into the object
            // passed in.
            const string spName = "dbo.Pr_evaluation_e_Result_Insert";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            
            // A null lookup means nothing is cached yet for this connection and procedure, so the
            // array is built once and stored for later calls. Values are assigned by index below,
            // so the order here is a contract: index 0 must stay @ResultID and index 8
            // @CreateTime, and any reordering must be matched in the assignments.
            if (commandParameters == null)
            {
                // @ResultID is declared as an output parameter, so the caller's ResultID is never
                // sent. The declared sizes cap the strings: a 7-character UniversityCode against
                // VarChar size 5 is sent as its first 5 characters.
                commandParameters = new SqlParameter[] {                
					new SqlParameter("@ResultID", SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
					new SqlParameter("@StudentCode", SqlDbType.VarChar,30),
                    new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
					new SqlParameter("@CourseID", SqlDbType.Int),
					new SqlParameter("@CoursewareID", SqlDbType.Int),
					new SqlParameter("@PlateID", SqlDbType.Int),
					new SqlParameter("@ItemID", SqlDbType.Int),
					new SqlParameter("@Score", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }            
			
			// A null string is sent as DBNull.Value, so the column gets SQL NULL instead of the
			// parameter being dropped. The integer and date fields are sent as they are.
			if(evaluation_e_Result.StudentCode!= null)            
			{
				commandParameters[1].Value = evaluation_e_Result.StudentCode;
			}
			else
			{
				commandParameters[1].Value = DBNull.Value;
			}
			if(evaluation_e_Result.UniversityCode!= null)            
			{
				commandParameters[2].Value = evaluation_e_Result.UniversityCode;
			}
			else
			{
				commandParameters[2].Value = DBNull.Value;
			}
			commandParameters[3].Value = evaluation_e_Result.CourseID;
			commandParameters[4].Value = evaluation_e_Result.CoursewareID;
			commandParameters[5].Value = evaluation_e_Result.PlateID;
			commandParameters[6].Value = evaluation_e_Result.ItemID;
			commandParameters[7].Value = evaluation_e_Result.Score;
			// CreateTime is sent unchanged, so it must fall inside the SQL Server datetime range,
			// which starts in the year 1753; DateTime.MinValue would be rejected by the server.
			commandParameters[8].Value = evaluation_e_Result.CreateTime;
			
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
            // The output value can only be read after ExecuteNonQuery returns. The cast assumes
            // the procedure set @ResultID; if the procedure leaves it NULL, the value is DBNull
            // and the cast throws InvalidCastException.
            evaluation_e_Result.ResultID = (int)commandParameters[0].Value;
        }

        /// <summary>
        /// Inserts several results for one student, course, courseware and plate in a single call.
        /// ItemList and ScoreList are passed whole, and the procedure splits them.
        /// </summary>
        public void AddList(string StudentCode, string UniversityCode,
                            int CourseID, int CoursewareID, int PlateID,
                            string ItemList, string ScoreList, string Remark)
        {
            const string spName = "dbo.Pr_evaluation_e_Result_insertList";

             SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (commandParameters == null)
            {
                // This layout has no output key, so the IDs of the inserted rows are not returned.
                // Each list and Remark is limited to 2000 characters by its declared size.
                commandParameters = new SqlParameter[]{
                   new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
                   new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
                   new SqlParameter("@CourseID",SqlDbType.Int),
                   new SqlParameter("@CoursewareID",SqlDbType.Int),
                   new SqlParameter("@PlateID",SqlDbType.Int),
                   new SqlParameter("@ItemIDList",SqlDbType.VarChar,2000),
                   new SqlParameter("@ScoreList",SqlDbType.VarChar,2000),
                   new SqlParameter("@Remark",SqlDbType.VarChar,2000)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
           
                // Unlike Add, these strings are set without a null check. A parameter whose Value
                // is null is not sent as DBNull by ADO.NET, so the procedure then uses its own
                // default for it, or fails if it has none.
                commandParameters[0].Value = StudentCode;
                commandParameters[1].Value = UniversityCode;
                commandParameters[2].Value = CourseID;
                commandParameters[3].Value = CoursewareID;
                commandParameters[4].Value = PlateID;
                commandParameters[5].Value = ItemList;
                commandParameters[6].Value = ScoreList;
                commandParameters[7].Value = Remark;

                // Nothing is returned; the affected-row count from ExecuteNonQuery is discarded.
                SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
           
        }

        /// <param name="resultID">int类型的resultID</param>
        public void Remove(int resultID)
        {
            // Deletes one row by its key. The method does not report how many rows were removed,
            // so an unknown ID looks the same to the caller as a successful delete.
            const string spName = "dbo.Pr_evaluation_e_Result_Delete";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]{
					new SqlParameter("@ResultID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            
			commandParameters[0].Value = resultID;
			
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }
        
        /// <param name="evaluation_e_Result">Evaluation_e_Result对象</param>
        public void Save(Evaluation_e_Result evaluation_e_Result)
        {
            // Updates the row chosen by ResultID with every other field of the object. The layout
            // matches Add, except that @ResultID is an input here.
            const string spName = "dbo.Pr_evaluation_e_Result_Update";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            // This procedure has its own cache entry, so it does not reuse the output-direction
            // @ResultID built for the insert procedure.
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {                
					new SqlParameter("@ResultID", SqlDbType.Int),
					new SqlParameter("@StudentCode", SqlDbType.VarChar,30),
                    new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
					new SqlParameter("@CourseID", SqlDbType.Int),
					new SqlParameter("@CoursewareID", SqlDbType.Int),
					new SqlParameter("@PlateID", SqlDbType.Int),
					new SqlParameter("@ItemID", SqlDbType.Int),
					new SqlParameter("@Score", SqlDbType.Int),
					new SqlParameter("@CreateTime", SqlDbType.DateTime)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            
			commandParameters[0].Value = evaluation_e_Result.ResultID;
			// Null strings map to SQL NULL exactly as in Add, so clearing StudentCode or
			// UniversityCode in the object clears the column.
			if (evaluation_e_Result.StudentCode != null)            
			{
				commandParameters[1].Value = evaluation_e_Result.StudentCode;
			}
			else
			{
				commandParameters[1].Value = DBNull.Value;
			}
			if (evaluation_e_Result.UniversityCode != null)            
			{
				commandParameters[2].Value = evaluation_e_Result.UniversityCode;
			}
			else
			{
				commandParameters[2].Value = DBNull.Value;
			}
			commandParameters[3].Value = evaluation_e_Result.CourseID;
			commandParameters[4].Value = evaluation_e_Result.CoursewareID;
			commandParameters[5].Value = evaluation_e_Result.PlateID;
			commandParameters[6].Value = evaluation_e_Result.ItemID;
			commandParameters[7].Value = evaluation_e_Result.Score;
			commandParameters[8].Value = evaluation_e_Result.CreateTime;
			
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// Forwards a caller-built string, an ID and a remark to the update-list procedure. This
        /// method does not check or change sqlstr.
        /// </summary>
        public void SaveList(string sqlstr,
                             int ResultSubID , string Remark)
        {
            const string spName = "dbo.Pr_evaluation_e_Result_UpdateList";

             SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (commandParameters == null)
            {
                // Size -1 declares @sqlstr as varchar(max), so it has no length cap, while Remark
                // is capped at 2000 characters.
                commandParameters = new SqlParameter[]{
                   new SqlParameter("@sqlstr",SqlDbType.VarChar,-1),
                   new SqlParameter("@ResultSubID",SqlDbType.Int),
                   new SqlParameter("@Remark",SqlDbType.VarChar,2000)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            // As in AddList, there are no null checks, so a null argument is not sent as DBNull.
            commandParameters[0].Value = sqlstr;
            commandParameters[1].Value = ResultSubID;
            commandParameters[2].Value = Remark;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

        }        
        
        /// <summary>
        /// 显示测评结果
        /// </summary>
        public DataTable GetResultShow(int CourseID, int CoursewareID, int PlateID)
        {
            // Returns the show procedure's rows for one course, courseware and plate as an untyped
            // DataTable, without mapping them to entities.
            const string spName = "dbo.Pr_evaluation_e_Result_Show";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {                
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@CoursewareID", SqlDbType.Int),
                    new SqlParameter("@PlateID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = CourseID;
            commandParameters[1].Value = CoursewareID;
            commandParameters[2].Value = PlateID;
            // Tables[0] takes only the first result set. If the procedure returns no result set,
            // the index throws instead of giving an empty table.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }

        ///<summary>
        ///根据ID取得一条Evaluation_e_Result
        ///</summary>
        public Evaluation_e_Result GetById(int resultID)
        {
            // This value stays null when no row matches, so callers must check for null.
            Evaluation_e_Result evaluation_e_Result = null;
            const string spName = "dbo.Pr_evaluation_e_Result_GetByPK";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]{
					new SqlParameter("@ResultID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            
            commandParameters[0].Value = resultID;
            
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Only the first row is mapped; any further rows are ignored. The using block
                // disposes the reader afterwards, even if mapping throws.
                if (reader.Read())
                {
                    evaluation_e_Result = PopulateEvaluation_e_ResultFromDataReader(reader);
                }
            }

            return evaluation_e_Result;
        }
        
        ///<summary>
        ///取得所有Evaluation_e_Result记录
        ///</summary>
        ///<returns>List</returns>
        public List<Evaluation_e_Result> GetAll()
        {
            // There are no parameters, so the cache is skipped and the procedure is called by name
            // alone.
            const string spName = "dbo.Pr_evaluation_e_Result_GetAll";
            List<Evaluation_e_Result> list = new List<Evaluation_e_Result>();                       
        
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                // Reads until the reader is exhausted. With no rows, the list comes back empty,
                // never null.
                while (reader.Read())
                {
                    list.Add(PopulateEvaluation_e_ResultFromDataReader(reader));
                }
            }

            return list;
        }
        
        ///<summary>
        ///分页列表
        ///</summary>
        ///<param name="startRowIndex">开始行</param>
        ///<param name="maximumRows">最大页尺</param>
        ///<param name="sortExpression">排序(SQL语句的ORDER BY子句,不含ORDER BY)</param>
        ///<param name="criteria">过滤(SQL语句的WHERE子句,不含WHERE)</param>
        ///<param name="totalRecords">总记录</param>
        ///<returns>List</returns>
        public List<Evaluation_e_Result> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Evaluation_e_Result> list = new List<Evaluation_e_Result>();
            const string spName = "dbo.Pr_evaluation_e_Result_GetPagedList";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            
            if (commandParameters == null)
            {
                // SortExpression and Criteria have no declared size, so each takes its size from
                // the string assigned. @ReturnValue at index 4 receives the procedure's RETURN
                // value, which this method reports as the total record count.
                commandParameters = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, String.Empty, DataRowVersion.Default, null)
            };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            // These fragments go to the procedure only as parameter values. Per the comments
            // above, they are an ORDER BY and a WHERE clause without their keywords.
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;
            
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
                    list.Add(PopulateEvaluation_e_ResultFromDataReader(reader));
                }
            }

            // This is read after the using block ends, because a SqlDataReader fills return values
            // and output parameters only once it is closed. The cast throws if the value is
            // DBNull.
            totalRecords = (int)commandParameters[4].Value;
            return list;
        }

        /// <summary>
        /// Lists one student's results for a course, courseware and plate, mapping each row the
        /// same way as GetAll.
        /// </summary>
        public List<Evaluation_e_Result> GetByStudentCw(int courseID, int coursewareID, int plateID, string studentCode)
        {
            List<Evaluation_e_Result> list = new List<Evaluation_e_Result>();
            const string spName = "dbo.Pr_evaluation_e_Result_GetByStudentCw";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (commandParameters == null)
            {
                // StudentCode has no declared size here, unlike the VarChar 30 used by the write
                // methods, so its length comes from the value passed.
                commandParameters = new SqlParameter[]{
					new SqlParameter("@CourseID", SqlDbType.Int),
					new SqlParameter("@CoursewareID", SqlDbType.Int),
					new SqlParameter("@PlateID", SqlDbType.Int),
                    new SqlParameter("@StudentCode", SqlDbType.VarChar)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = courseID;
            commandParameters[1].Value = coursewareID;
            commandParameters[2].Value = plateID;
            commandParameters[3].Value = studentCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
                    list.Add(PopulateEvaluation_e_ResultFromDataReader(reader));
                }
            }

            return list;
        }

        /// <summary>
        /// Builds one entity from the reader's current row. Callers must already have called Read
        /// and received true.
        /// </summary>
        private Evaluation_e_Result PopulateEvaluation_e_ResultFromDataReader(SqlDataReader reader)
        {
            Evaluation_e_Result evaluation_e_Result = new Evaluation_e_Result();
            // GetOrdinal throws IndexOutOfRangeException when a column is missing, so every
            // procedure that feeds this method must return all nine named columns, in any order.
            int i_ResultID = reader.GetOrdinal("ResultID");
			// A NULL column is skipped, so the property keeps whatever value a new
			// Evaluation_e_Result starts with.
			if (!reader.IsDBNull(i_ResultID))
				evaluation_e_Result.ResultID = reader.GetInt32(i_ResultID);
			int i_StudentCode = reader.GetOrdinal("StudentCode");
			if (!reader.IsDBNull(i_StudentCode))
				evaluation_e_Result.StudentCode = reader.GetString(i_StudentCode);
            int i_UniversityCode = reader.GetOrdinal("UniversityCode");
			if (!reader.IsDBNull(i_UniversityCode))
				evaluation_e_Result.UniversityCode = reader.GetString(i_UniversityCode);
			// GetInt32 does not convert types. A column of another SQL type, such as bigint or
			// smallint, throws InvalidCastException instead of being widened or narrowed.
			int i_CourseID = reader.GetOrdinal("CourseID");
			if (!reader.IsDBNull(i_CourseID))
				evaluation_e_Result.CourseID = reader.GetInt32(i_CourseID);
			int i_CoursewareID = reader.GetOrdinal("CoursewareID");
			if (!reader.IsDBNull(i_CoursewareID))
				evaluation_e_Result.CoursewareID = reader.GetInt32(i_CoursewareID);
			int i_PlateID = reader.GetOrdinal("PlateID");
			if (!reader.IsDBNull(i_PlateID))
				evaluation_e_Result.PlateID = reader.GetInt32(i_PlateID);
			int i_ItemID = reader.GetOrdinal("ItemID");
			if (!reader.IsDBNull(i_ItemID))
				evaluation_e_Result.ItemID = reader.GetInt32(i_ItemID);
			int i_Score = reader.GetOrdinal("Score");
			if (!reader.IsDBNull(i_Score))
				evaluation_e_Result.Score = reader.GetInt32(i_Score);
			// GetDateTime likewise needs a date and time column; a text column holding a date
			// string throws here.
			int i_CreateTime = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(i_CreateTime))
				evaluation_e_Result.CreateTime = reader.GetDateTime(i_CreateTime);

            return evaluation_e_Result;
        }    }
}
