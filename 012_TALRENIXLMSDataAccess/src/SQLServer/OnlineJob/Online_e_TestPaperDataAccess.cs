/*
 * Stores, deletes and reads test-paper records linked to an exercise through stored procedures.
 * Writes go over the LMSWrite connection and reads over LMSRead. Each method fetches a parameter
 * array cached by connection string and procedure name, builds and caches it only if none is
 * cached yet, then fills values by position and executes. The read methods that return entities
 * turn each reader row into an Online_e_TestPaper through one shared private mapper, so their
 * procedures must return the column names that mapper looks up. The paged read also reports a
 * total count through the procedure's return value.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BusinessEntity = TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using SqlHelper = Microsoft.ApplicationBlocks.Data.SqlHelper;
using SqlHelperParameterCache = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache;
namespace TALRENIX.LMS.DataAccess.SQLServer.OnlineJob
{    
	public class Online_e_TestPaperDataAccess
	{
		
		/// <summary>
		/// Inserts one test paper and links it to ExerciseID, which is passed separately rather
		/// than taken from the entity. Mode, DisplayCount, DisplayTime and CreatorId are assigned
		/// without any null check, and CreateTime is not sent.
		/// </summary>
		public void  Add(Online_e_TestPaper online_e_TestPaper, Guid ExerciseID)
		{            
      		const string spName = "dbo.Pr_online_e_TestPaper_Insert";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]{
					          new SqlParameter("@TestPaperId", SqlDbType.UniqueIdentifier),
					          new SqlParameter("@TestPaperName", SqlDbType.VarChar,200),
					          new SqlParameter("@Mode", SqlDbType.Int),
					          new SqlParameter("@TestPaperContent", SqlDbType.Xml),
					          new SqlParameter("@DisplayCount", SqlDbType.Int),
					          new SqlParameter("@DisplayTime", SqlDbType.SmallDateTime),
					          new SqlParameter("@CreatorId", SqlDbType.Int),
					          new SqlParameter("@Creator", SqlDbType.VarChar,20),
                              new SqlParameter("@ExerciseId",SqlDbType.UniqueIdentifier)
		                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            commandParameters[0].Value = online_e_TestPaper.TestPaperId;
            // The same null-to-DBNull.Value test is repeated for TestPaperContent and Creator.
            // Assigning a null reference directly would make ADO.NET treat the parameter as not
            // supplied instead of sending SQL NULL.
            if (online_e_TestPaper.TestPaperName != null)
            {
                commandParameters[1].Value = online_e_TestPaper.TestPaperName;
            }
            else
            {
                commandParameters[1].Value = DBNull.Value;
            }
            commandParameters[2].Value = online_e_TestPaper.Mode;
            if (online_e_TestPaper.TestPaperContent != null)
            {
                // TestPaperContent travels as an Xml parameter, so the string has to parse as XML
                // on the server.
                commandParameters[3].Value = online_e_TestPaper.TestPaperContent;
            }
            else
            {
                commandParameters[3].Value = DBNull.Value;
            }
            commandParameters[4].Value = online_e_TestPaper.DisplayCount;
            // @DisplayTime is SmallDateTime, so a DateTime outside that type's range, such as
            // DateTime.MinValue, is rejected when the command runs.
            commandParameters[5].Value = online_e_TestPaper.DisplayTime;
            commandParameters[6].Value = online_e_TestPaper.CreatorId;
            if (online_e_TestPaper.Creator != null)
            {
                commandParameters[7].Value = online_e_TestPaper.Creator;
            }
            else
            {
                commandParameters[7].Value = DBNull.Value;
            }
            commandParameters[8].Value = ExerciseID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
		}
        
      		
		/// <summary>
		/// Deletes by ExerciseID rather than TestPaperId, so whatever rows the procedure matches
		/// for that exercise are removed in one call, and no count is returned.
		/// </summary>
		public void  Remove(Guid ExerciseID )
		{            
      		const string spName = "dbo.Pr_online_e_TestPaper_Delete";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]{
					          new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier)
		                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            commandParameters[0].Value = ExerciseID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
		}
        
          
        /// <summary>
		/// 根据记录ID取得一条记录
		/// </summary>
		/// <param name="testPaperId">记录ID</param>
		/// <returns></returns>
		public BusinessEntity.OnlineJob.Online_e_TestPaper GetById(Guid testPaperId)
		{            
			// Stays null when the procedure returns no row, so callers must check for null.
			BusinessEntity.OnlineJob.Online_e_TestPaper online_e_TestPaper = null; 
			const string spName = "dbo.Pr_online_e_TestPaper_GetByPk";
			
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]{                                          
                                                        new SqlParameter("@TestPaperId",SqlDbType.UniqueIdentifier)

			                                        };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = testPaperId;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
			{
				// Only the first row is mapped; any further rows from the procedure are ignored.
				if(reader.Read())
				{
					online_e_TestPaper = PopulateOnline_e_TestPaperFromDataReader(reader);
				}
			}
			return online_e_TestPaper;
		}
		
		
		/// <summary>
		/// 根据作业编码取得记录列表(分页)
        /// </summary>   
		/// <param name="startRowIndex">开始记录索引</param>
		/// <param name="maximumRows">记录数</param>
		/// <param name="ExerciseID">作业编码</param>
		/// <param name="totalRecords">总记录数</param>
		/// <returns></returns>
       public List<BusinessEntity.OnlineJob.Online_e_TestPaper> GetPagedList(int startRowIndex, int maximumRows, Guid ExerciseID, out int totalRecords)
        {
            // The list starts empty and is returned empty, not null, when no rows come back.
            List<BusinessEntity.OnlineJob.Online_e_TestPaper> online_e_TestPaperList = new List<BusinessEntity.OnlineJob.Online_e_TestPaper>();
		    const string spName = "dbo.Pr_online_e_TestPaper_GetPagedList";
		    
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // The fourth entry is declared as a ReturnValue parameter, so it receives the
                // integer the procedure returns. The method reads it later, at index 3, as the
                // total record count.
                commandParameters = new SqlParameter[]{                                          
                                                        new SqlParameter("@StartRowIndex",SqlDbType.Int), 
                                                        new SqlParameter("@MaximumRows",SqlDbType.Int),
                                                        new SqlParameter("@ExerciseID",SqlDbType.UniqueIdentifier),
                                                        new SqlParameter("@ReturnValue",SqlDbType.Int,4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                                                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            
		    // startRowIndex and maximumRows are passed through unchanged. For example, 20 and 10
		    // are sent as-is, and how they select rows is decided by the procedure.
		    commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = ExerciseID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
			        online_e_TestPaperList.Add(PopulateOnline_e_TestPaperFromDataReader(reader));
                }
            }
            
            // Read only after the using block has closed the reader, because SqlClient fills
            // return and output parameters once the reader is closed. If the value is still null,
            // the cast to int throws.
            totalRecords = (int)commandParameters[3].Value;
			return online_e_TestPaperList;
		}

        /// <summary>
        /// 根据作业编码(作业、考试ID)获取试卷列表
        /// </summary>
        /// <param name="ExerciseID"></param>
        /// <returns></returns>
        public System.Data.DataTable GetTestPaperListByExerciseID(Guid ExerciseID)
        {
            const string spName = "dbo.Pr_online_TestPaper_GetPaperListByExerciseID";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[]{
                                                        new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier)
                                                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = ExerciseID;

            // Returns only the first table of the DataSet and drops any further result sets. Its
            // columns are whatever the procedure returns, with no mapping to Online_e_TestPaper.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
            
        }
		
		
        /// <summary>
		/// 读取记录值填充到记录类
		/// </summary>
		/// <param name="reader">记录集</param>		
		/// <returns>记录类</returns>
        private BusinessEntity.OnlineJob.Online_e_TestPaper PopulateOnline_e_TestPaperFromDataReader(SqlDataReader reader)
        {
            // Finds each column by name with GetOrdinal, which throws IndexOutOfRangeException if
            // the result set lacks it, and copies the value only when it is not DBNull. A NULL
            // column leaves the entity's default value in place. The typed getters need matching
            // SQL types: for example, GetInt32 on Mode needs an int column and GetGuid on
            // TestPaperId needs a uniqueidentifier, or they throw InvalidCastException.
            BusinessEntity.OnlineJob.Online_e_TestPaper online_e_TestPaper = new BusinessEntity.OnlineJob.Online_e_TestPaper();
            int TestPaperId = reader.GetOrdinal("TestPaperId"); 
            if (!reader.IsDBNull(TestPaperId))
            {    
                online_e_TestPaper.TestPaperId = reader.GetGuid(TestPaperId);    
            }
            int TestPaperName = reader.GetOrdinal("TestPaperName"); 
            if (!reader.IsDBNull(TestPaperName))
            {    
                online_e_TestPaper.TestPaperName = reader.GetString(TestPaperName);    
            }
            int Mode = reader.GetOrdinal("Mode"); 
            if (!reader.IsDBNull(Mode))
            {    
                online_e_TestPaper.Mode = reader.GetInt32(Mode);    
            }
            int TestPaperContent = reader.GetOrdinal("TestPaperContent"); 
            if (!reader.IsDBNull(TestPaperContent))
            {    
                // GetString on an xml column returns the XML as text, so the entity holds the same
                // string form that Add sends.
                online_e_TestPaper.TestPaperContent = reader.GetString(TestPaperContent);    
            }
            int DisplayCount = reader.GetOrdinal("DisplayCount"); 
            if (!reader.IsDBNull(DisplayCount))
            {    
                online_e_TestPaper.DisplayCount = reader.GetInt32(DisplayCount);    
            }
            int DisplayTime = reader.GetOrdinal("DisplayTime"); 
            if (!reader.IsDBNull(DisplayTime))
            {    
                online_e_TestPaper.DisplayTime = reader.GetDateTime(DisplayTime);    
            }
            int CreatorId = reader.GetOrdinal("CreatorId"); 
            if (!reader.IsDBNull(CreatorId))
            {    
                online_e_TestPaper.CreatorId = reader.GetInt32(CreatorId);    
            }
            int CreateTime = reader.GetOrdinal("CreateTime"); 
            if (!reader.IsDBNull(CreateTime))
            {    
                // CreateTime is read here although Add never supplies it.
                online_e_TestPaper.CreateTime = reader.GetDateTime(CreateTime);    
            }
            int Creator = reader.GetOrdinal("Creator"); 
            if (!reader.IsDBNull(Creator))
            {    
                online_e_TestPaper.Creator = reader.GetString(Creator);    
            }

            
            return online_e_TestPaper;
        }
    }
}
