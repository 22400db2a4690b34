/*
 * Reads and writes one course-ware view record through four stored procedures: insert, delete,
 * update and fetch by key. Each public method first asks SqlHelperParameterCache for the parameter
 * array stored under its connection string and procedure name. On a miss it builds and caches that
 * array, then fills values by fixed position and runs the procedure through SqlHelper. Insert,
 * update and delete use the LMSWrite connection string, while the fetch uses the separate LMSRead
 * setting. Null strings and DateTime.MinValue dates are sent as database NULL, and GetById skips
 * NULL columns, so a date left unset is written as NULL and not as MinValue.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
	/// <summary>
	/// 课件查看记录(Rs_e_CourseWareViewLog)数据访问类
	/// </summary>
	public class Rs_e_CourseWareViewLogDataAccess
	{
		/// <summary>
		/// 添加课件查看记录(Rs_e_CourseWareViewLog)实体
		/// </summary>
        public void Add( Rs_e_CourseWareViewLog rs_e_CourseWareViewLog )
		{			
			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_e_CourseWareViewLog_Insert";
             // The cache is keyed by connection string plus procedure name; a null result means
             // this pair has not been built and stored yet.
             SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,storedProcName);
             if ( parameterValues == null )
             {
                    // Order matters here: every assignment below addresses these parameters by
                    // index, so inserting or reordering an entry shifts later values onto the
                    // wrong parameter. Index 0 is declared Output so the procedure can hand back
                    // the new key.
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CourseWareViewID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null),
 					new SqlParameter("@StudentCode", SqlDbType.VarChar,30),

 					new SqlParameter("@UserName", SqlDbType.VarChar,20),

 					new SqlParameter("@CourseID", SqlDbType.Int),

 					new SqlParameter("@CoursewareID", SqlDbType.Int),

 					new SqlParameter("@UserType", SqlDbType.VarChar,20),

 					new SqlParameter("@LoadDate", SqlDbType.DateTime),

 					new SqlParameter("@UnloadDate", SqlDbType.DateTime),

 					new SqlParameter("@OnlineTime", SqlDbType.Int),

 					new SqlParameter("@ClientIP", SqlDbType.VarChar,200)
			    };
                // Stores this array so later calls skip the construction above; an edit to this
                // parameter list only takes effect once the cache holds no entry for this key.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,storedProcName,parameterValues);
             }
			//创建Parameter数组

			// Set up our parameters
 			if (rs_e_CourseWareViewLog.StudentCode != null)
 			{
 				parameterValues[1].Value = rs_e_CourseWareViewLog.StudentCode;
 			}
 			else
 			{
 				// A null string is sent as DBNull.Value, which the provider passes as SQL NULL;
 				// the same rule holds for UserName, UserType and ClientIP below.
 				parameterValues[1].Value = DBNull.Value;
 			}
 			if (rs_e_CourseWareViewLog.UserName != null)
 			{
 				parameterValues[2].Value = rs_e_CourseWareViewLog.UserName;
 			}
 			else
 			{
 				parameterValues[2].Value = DBNull.Value;
 			}
 			// Integer fields have no null sentinel: whatever value the entity holds, 0 included,
 			// is sent as is.
 			parameterValues[3].Value = rs_e_CourseWareViewLog.CourseID;
 			parameterValues[4].Value = rs_e_CourseWareViewLog.CoursewareID;
 			if (rs_e_CourseWareViewLog.UserType != null)
 			{
 				parameterValues[5].Value = rs_e_CourseWareViewLog.UserType;
 			}
 			else
 			{
 				parameterValues[5].Value = DBNull.Value;
 			}
 			// DateTime.MinValue marks an unset date and becomes NULL; for example, an entity with
 			// only LoadDate set stores a NULL UnloadDate.
 			if (rs_e_CourseWareViewLog.LoadDate != DateTime.MinValue)
 			{
 				parameterValues[6].Value = rs_e_CourseWareViewLog.LoadDate;
 			}
 			else
 			{
 				parameterValues[6].Value = DBNull.Value;
 			}
 			if (rs_e_CourseWareViewLog.UnloadDate != DateTime.MinValue)
 			{
 				parameterValues[7].Value = rs_e_CourseWareViewLog.UnloadDate;
 			}
 			else
 			{
 				parameterValues[7].Value = DBNull.Value;
 			}
 			// OnlineTime is sent unchecked, so an unset value of 0 is stored as 0, not NULL.
 			parameterValues[8].Value = rs_e_CourseWareViewLog.OnlineTime;
 			if (rs_e_CourseWareViewLog.ClientIP != null)
 			{
 				parameterValues[9].Value = rs_e_CourseWareViewLog.ClientIP;
 			}
 			else
 			{
 				parameterValues[9].Value = DBNull.Value;
 			}
			// Runs the insert on LMSWrite; once it returns, index 0 holds whatever the procedure
			// assigned to its output.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parameterValues);
			// Copies the generated key back onto the caller's entity; the unboxing cast requires
			// that output to hold an int value.
			rs_e_CourseWareViewLog.CourseWareViewID = (int)parameterValues[0].Value;
		}

		/// <summary>
		/// 删除课件查看记录(Rs_e_CourseWareViewLog)实体
		/// </summary>
		public void Remove(int courseWareViewID )
		{
			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_e_CourseWareViewLog_Delete";
             // Delete needs only the key, so its cached array holds a single input parameter.
             SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,storedProcName);
             if ( parameterValues == null )
             {
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CourseWareViewID", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,storedProcName,parameterValues);
             }
			//创建Parameter数组

			// Set up our parameters
			parameterValues[0].Value = courseWareViewID;
			// The affected-row count is not read, so the caller cannot tell from this call whether
			// any row matched the ID.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parameterValues);
		}

		/// <summary>
		/// 保存课件查看记录(Rs_e_CourseWareViewLog)实体
		/// </summary>
		public void Save( Rs_e_CourseWareViewLog rs_e_CourseWareViewLog )
		{
			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_e_CourseWareViewLog_Update";
             // The update array has the same layout as the insert array, except @CourseWareViewID
             // is an input naming the row to change; both must keep the same index order.
             SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,storedProcName);
             if ( parameterValues == null )
             {
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CourseWareViewID", SqlDbType.Int),
 					new SqlParameter("@StudentCode", SqlDbType.VarChar,30),

 					new SqlParameter("@UserName", SqlDbType.VarChar,20),

 					new SqlParameter("@CourseID", SqlDbType.Int),

 					new SqlParameter("@CoursewareID", SqlDbType.Int),

 					new SqlParameter("@UserType", SqlDbType.VarChar,20),

 					new SqlParameter("@LoadDate", SqlDbType.DateTime),

 					new SqlParameter("@UnloadDate", SqlDbType.DateTime),

 					new SqlParameter("@OnlineTime", SqlDbType.Int),

 					new SqlParameter("@ClientIP", SqlDbType.VarChar,200)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,storedProcName,parameterValues);
             }
			//创建Parameter数组

			// Set up our parameters
			parameterValues[0].Value = rs_e_CourseWareViewLog.CourseWareViewID;
 			// Every field is sent on each save, with null strings as NULL, so a partly filled
 			// entity passes NULL for each string it lacks.
 			if (rs_e_CourseWareViewLog.StudentCode != null)
 			{
 				parameterValues[1].Value = rs_e_CourseWareViewLog.StudentCode;
 			}
 			else
 			{
 				parameterValues[1].Value = DBNull.Value;
 			}
 			if (rs_e_CourseWareViewLog.UserName != null)
 			{
 				parameterValues[2].Value = rs_e_CourseWareViewLog.UserName;
 			}
 			else
 			{
 				parameterValues[2].Value = DBNull.Value;
 			}
 			parameterValues[3].Value = rs_e_CourseWareViewLog.CourseID;
 			parameterValues[4].Value = rs_e_CourseWareViewLog.CoursewareID;
 			if (rs_e_CourseWareViewLog.UserType != null)
 			{
 				parameterValues[5].Value = rs_e_CourseWareViewLog.UserType;
 			}
 			else
 			{
 				parameterValues[5].Value = DBNull.Value;
 			}
 			// Same MinValue-to-NULL rule as Add, so setting a date back to DateTime.MinValue on
 			// the entity sends NULL for it.
 			if (rs_e_CourseWareViewLog.LoadDate != DateTime.MinValue)
 			{
 				parameterValues[6].Value = rs_e_CourseWareViewLog.LoadDate;
 			}
 			else
 			{
 				parameterValues[6].Value = DBNull.Value;
 			}
 			if (rs_e_CourseWareViewLog.UnloadDate != DateTime.MinValue)
 			{
 				parameterValues[7].Value = rs_e_CourseWareViewLog.UnloadDate;
 			}
 			else
 			{
 				parameterValues[7].Value = DBNull.Value;
 			}
 			parameterValues[8].Value = rs_e_CourseWareViewLog.OnlineTime;
 			if (rs_e_CourseWareViewLog.ClientIP != null)
 			{
 				parameterValues[9].Value = rs_e_CourseWareViewLog.ClientIP;
 			}
 			else
 			{
 				parameterValues[9].Value = DBNull.Value;
 			}
			// Runs the update on LMSWrite; no output or row count is copied back to the entity.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parameterValues);
		}

		/// <summary>
		/// 获取课件查看记录(Rs_e_CourseWareViewLog)实体
		/// </summary>
		public Rs_e_CourseWareViewLog GetById( int courseWareViewID )
		{
			// Stays null when the procedure returns no row, which is how callers see that the ID
			// was not found.
			Rs_e_CourseWareViewLog rs_e_CourseWareViewLog = null;

			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_e_CourseWareViewLog_GetByPk";
             // Reads are cached under LMSRead, so this entry is separate from the LMSWrite entries
             // used by the other methods.
             SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,storedProcName);
             if ( parameterValues == null )
             {
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CourseWareViewID", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,storedProcName,parameterValues);
             }
			//创建Parameter数组

 			// Set up our parameters
			parameterValues[0].Value = courseWareViewID;

			//将数据读到SqlDataReader里面
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,CommandType.StoredProcedure, storedProcName,parameterValues))
			{
				//开始读数据
				if (reader.Read())
				{
					// Only the first row is mapped; any further rows are ignored, and the using
					// block disposes the reader afterwards.
					rs_e_CourseWareViewLog = PopulateRs_e_CourseWareViewLogFromDataReader(reader);
				}
			}
			//返回数据对象
			return rs_e_CourseWareViewLog;
		}

		/// <summary>
		/// 根据SqlDataReader里面取得的记录创建Entity对象
		/// </summary>
		/// <returns>Entity对象</returns>
		private Rs_e_CourseWareViewLog PopulateRs_e_CourseWareViewLogFromDataReader(SqlDataReader reader)
		{
			//创建Entity
			Rs_e_CourseWareViewLog rs_e_CourseWareViewLog = new Rs_e_CourseWareViewLog();

			//开始赋值
			int indexCourseWareViewID = reader.GetOrdinal("CourseWareViewID");
			// Columns are found by name, so their order in the result set does not matter, but
			// each name used here must be present or GetOrdinal throws; a NULL column leaves the
			// new entity's own value untouched.
			if (!reader.IsDBNull(indexCourseWareViewID)) 
			{
				rs_e_CourseWareViewLog.CourseWareViewID = reader.GetInt32(indexCourseWareViewID);
			}

			int  indexStudentCode= reader.GetOrdinal("StudentCode");
			if ( !reader.IsDBNull(indexStudentCode) )
			{
				rs_e_CourseWareViewLog.StudentCode  = reader.GetString( indexStudentCode );
			}

			int  indexUserName= reader.GetOrdinal("UserName");
			if ( !reader.IsDBNull(indexUserName) )
			{
				rs_e_CourseWareViewLog.UserName  = reader.GetString( indexUserName );
			}

			int  indexCourseID= reader.GetOrdinal("CourseID");
			if ( !reader.IsDBNull(indexCourseID) )
			{
				rs_e_CourseWareViewLog.CourseID  = reader.GetInt32( indexCourseID );
			}

			int  indexCoursewareID= reader.GetOrdinal("CoursewareID");
			if ( !reader.IsDBNull(indexCoursewareID) )
			{
				rs_e_CourseWareViewLog.CoursewareID  = reader.GetInt32( indexCoursewareID );
			}

			int  indexUserType= reader.GetOrdinal("UserType");
			if ( !reader.IsDBNull(indexUserType) )
			{
				rs_e_CourseWareViewLog.UserType  = reader.GetString( indexUserType );
			}

			int  indexLoadDate= reader.GetOrdinal("LoadDate");
			if ( !reader.IsDBNull(indexLoadDate) )
			{
				// A NULL LoadDate is skipped, so the property keeps whatever value the newly
				// constructed entity holds.
				rs_e_CourseWareViewLog.LoadDate  = reader.GetDateTime( indexLoadDate );
			}

			int  indexUnloadDate= reader.GetOrdinal("UnloadDate");
			if ( !reader.IsDBNull(indexUnloadDate) )
			{
				rs_e_CourseWareViewLog.UnloadDate  = reader.GetDateTime( indexUnloadDate );
			}

			int  indexOnlineTime= reader.GetOrdinal("OnlineTime");
			if ( !reader.IsDBNull(indexOnlineTime) )
			{
				// GetInt32 does not convert, so this column must come back as a SQL int or the
				// call throws.
				rs_e_CourseWareViewLog.OnlineTime  = reader.GetInt32( indexOnlineTime );
			}

			int  indexClientIP= reader.GetOrdinal("ClientIP");
			if ( !reader.IsDBNull(indexClientIP) )
			{
				rs_e_CourseWareViewLog.ClientIP  = reader.GetString( indexClientIP );
			}

			//返回Entity
			return rs_e_CourseWareViewLog;
		}

	}
}
