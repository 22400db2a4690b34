/*
 * Reads and writes one courseware role record, holding a role code, contributor name, email,
 * telephone and university code for a courseware ID. It does this through insert, delete, update
 * and fetch-by-key stored procedures. Every public method gets its parameter array from
 * SqlHelperParameterCache under its connection string and procedure name, builds and stores the
 * array on a miss, fills it by position and then runs the procedure through SqlHelper. Writes use
 * LMSWrite and the fetch uses LMSRead. Null strings are sent as database NULL, and NULL columns
 * are skipped when reading back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
	/// <summary>
	/// 课件相关人物(Rs_r_CoursewareRole)数据访问类
	/// </summary>
	public class Rs_r_CoursewareRoleDataAccess
	{
		/// <summary>
		/// 添加课件相关人物(Rs_r_CoursewareRole)实体
		/// </summary>
		public void Add(Rs_r_CoursewareRole rs_r_CoursewareRole)
		{
			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_r_CoursewareRole_Insert";
             // Null here means the array for this connection and procedure has not been cached
             // yet.
             SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,storedProcName);
             if ( parameterValues == null )
             {
                    // Positions are fixed: the assignments below use indexes 0 to 6 in this order,
                    // and index 0 is an Output parameter that returns the new key.
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CoursewareRoleID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null),
 					new SqlParameter("@CoursewareID", SqlDbType.Int),

 					new SqlParameter("@RoleCode", SqlDbType.NVarChar,50),

 					new SqlParameter("@ContributeName", SqlDbType.NVarChar,50),

 					new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),

 					new SqlParameter("@ContributeEmail", SqlDbType.NVarChar,200),

 					new SqlParameter("@ContributeTel", SqlDbType.NVarChar,50)
			    };
                // Caches the array just built so that later inserts reuse it instead of rebuilding
                // it.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,storedProcName,parameterValues);
             }
			//创建Parameter数组

			// Set up our parameters
 			parameterValues[1].Value = rs_r_CoursewareRole.CoursewareID;
 			// CoursewareID is passed as is, 0 included; from here on, each string field is sent as
 			// NULL when it is null on the entity.
 			if (rs_r_CoursewareRole.RoleCode != null)
 			{
 				parameterValues[2].Value = rs_r_CoursewareRole.RoleCode;
 			}
 			else
 			{
 				parameterValues[2].Value = DBNull.Value;
 			}
 			if (rs_r_CoursewareRole.ContributeName != null)
 			{
 				parameterValues[3].Value = rs_r_CoursewareRole.ContributeName;
 			}
 			else
 			{
 				parameterValues[3].Value = DBNull.Value;
 			}
 			// UniversityCode is declared as VarChar with size 5, unlike the NVarChar strings
 			// around it, so its value goes to the procedure as non-Unicode text.
 			if (rs_r_CoursewareRole.UniversityCode != null)
 			{
 				parameterValues[4].Value = rs_r_CoursewareRole.UniversityCode;
 			}
 			else
 			{
 				parameterValues[4].Value = DBNull.Value;
 			}
 			if (rs_r_CoursewareRole.ContributeEmail != null)
 			{
 				parameterValues[5].Value = rs_r_CoursewareRole.ContributeEmail;
 			}
 			else
 			{
 				parameterValues[5].Value = DBNull.Value;
 			}
 			if (rs_r_CoursewareRole.ContributeTel != null)
 			{
 				parameterValues[6].Value = rs_r_CoursewareRole.ContributeTel;
 			}
 			else
 			{
 				parameterValues[6].Value = DBNull.Value;
 			}
			// Runs the insert on LMSWrite; once it returns, index 0 holds the procedure's output.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parameterValues);
			// Writes the new key back onto the caller's entity; the cast requires that output to
			// hold an int value.
			rs_r_CoursewareRole.CoursewareRoleID = (int)parameterValues[0].Value;
		}

		/// <summary>
		/// 删除课件相关人物(Rs_r_CoursewareRole)实体
		/// </summary>
		public void Remove(int coursewareRoleID)
		{
			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_r_CoursewareRole_Delete";
             // Delete needs only the key, so the cached array holds one input parameter.
             SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,storedProcName);
             if ( parameterValues == null )
             {
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CoursewareRoleID", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,storedProcName,parameterValues);
             }
			//创建Parameter数组

			// Set up our parameters
			parameterValues[0].Value = coursewareRoleID;
			// The affected-row count is not read, so this call gives no sign of whether a row
			// matched.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parameterValues);
		}

		/// <summary>
		/// 保存课件相关人物(Rs_r_CoursewareRole)实体
		/// </summary>
		public void Save(Rs_r_CoursewareRole rs_r_CoursewareRole)
		{
			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_r_CoursewareRole_Update";
             // Mirrors the insert layout, except @CoursewareRoleID is an input naming the row to
             // change; both arrays must keep the same index order.
             SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,storedProcName);
             if ( parameterValues == null )
             {
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CoursewareRoleID", SqlDbType.Int),
 					new SqlParameter("@CoursewareID", SqlDbType.Int),

 					new SqlParameter("@RoleCode", SqlDbType.NVarChar,50),

 					new SqlParameter("@ContributeName", SqlDbType.NVarChar,50),

 					new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),

 					new SqlParameter("@ContributeEmail", SqlDbType.NVarChar,200),

 					new SqlParameter("@ContributeTel", SqlDbType.NVarChar,50)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,storedProcName,parameterValues);
             }
			//创建Parameter数组

			// Set up our parameters
			parameterValues[0].Value = rs_r_CoursewareRole.CoursewareRoleID;
 			// All seven values are sent on each save, with null strings as NULL, so a partly
 			// filled entity passes NULL for each string field it lacks.
 			parameterValues[1].Value = rs_r_CoursewareRole.CoursewareID;
 			if (rs_r_CoursewareRole.RoleCode != null)
 			{
 				parameterValues[2].Value = rs_r_CoursewareRole.RoleCode;
 			}
 			else
 			{
 				parameterValues[2].Value = DBNull.Value;
 			}
 			if (rs_r_CoursewareRole.ContributeName != null)
 			{
 				parameterValues[3].Value = rs_r_CoursewareRole.ContributeName;
 			}
 			else
 			{
 				parameterValues[3].Value = DBNull.Value;
 			}
 			if (rs_r_CoursewareRole.UniversityCode != null)
 			{
 				parameterValues[4].Value = rs_r_CoursewareRole.UniversityCode;
 			}
 			else
 			{
 				parameterValues[4].Value = DBNull.Value;
 			}
 			if (rs_r_CoursewareRole.ContributeEmail != null)
 			{
 				parameterValues[5].Value = rs_r_CoursewareRole.ContributeEmail;
 			}
 			else
 			{
 				parameterValues[5].Value = DBNull.Value;
 			}
 			if (rs_r_CoursewareRole.ContributeTel != null)
 			{
 				parameterValues[6].Value = rs_r_CoursewareRole.ContributeTel;
 			}
 			else
 			{
 				parameterValues[6].Value = DBNull.Value;
 			}
			// Runs the update on LMSWrite; nothing is copied back to the entity.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, storedProcName, parameterValues);
		}

		/// <summary>
		/// 获取课件相关人物(Rs_r_CoursewareRole)实体
		/// </summary>
		public Rs_r_CoursewareRole GetById(int coursewareRoleID)
		{
			// Returned as null when no row matches the key.
			Rs_r_CoursewareRole rs_r_CoursewareRole = null;

			//创建Parameter数组
             string storedProcName = "dbo.Pr_rs_r_CoursewareRole_GetByPk";
             // This read-side entry is cached under LMSRead, separate from the LMSWrite entries
             // used above.
             SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,storedProcName);
             if ( parameterValues == null )
             {
                    parameterValues = new SqlParameter[] {
					new SqlParameter("@CoursewareRoleID", SqlDbType.Int)
			    };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,storedProcName,parameterValues);
             }
			//创建Parameter数组

 			// Set up our parameters
			parameterValues[0].Value = coursewareRoleID;

			//将数据读到SqlDataReader里面
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,CommandType.StoredProcedure, storedProcName,parameterValues))
			{
				//开始读数据
				if (reader.Read())
				{
					// Maps only the first row; the reader is disposed when the using block ends.
					rs_r_CoursewareRole = PopulateRs_r_CoursewareRoleFromDataReader(reader);
				}
			}
			//返回数据对象
			return rs_r_CoursewareRole;
		}

		/// <summary>
		/// 根据SqlDataReader里面取得的记录创建Entity对象
		/// </summary>
		/// <returns>Entity对象</returns>
		private Rs_r_CoursewareRole PopulateRs_r_CoursewareRoleFromDataReader(SqlDataReader reader)
		{
			//创建Entity
			Rs_r_CoursewareRole rs_r_CoursewareRole = new Rs_r_CoursewareRole();

			//开始赋值
			int indexCoursewareRoleID = reader.GetOrdinal("CoursewareRoleID");
			// Columns are looked up by name, so their order does not matter, but each name below
			// must be present in the result or GetOrdinal throws.
			if (!reader.IsDBNull(indexCoursewareRoleID)) 
			{
				rs_r_CoursewareRole.CoursewareRoleID = reader.GetInt32(indexCoursewareRoleID);
			}

			// Each NULL column is skipped, leaving that property as the new entity holds it.
			int  indexCoursewareID= reader.GetOrdinal("CoursewareID");
			if ( !reader.IsDBNull(indexCoursewareID) )
			{
				rs_r_CoursewareRole.CoursewareID  = reader.GetInt32( indexCoursewareID );
			}

			int  indexRoleCode= reader.GetOrdinal("RoleCode");
			if ( !reader.IsDBNull(indexRoleCode) )
			{
				rs_r_CoursewareRole.RoleCode  = reader.GetString( indexRoleCode );
			}

			int  indexContributeName= reader.GetOrdinal("ContributeName");
			if ( !reader.IsDBNull(indexContributeName) )
			{
				rs_r_CoursewareRole.ContributeName  = reader.GetString( indexContributeName );
			}

			int  indexUniversityCode= reader.GetOrdinal("UniversityCode");
			if ( !reader.IsDBNull(indexUniversityCode) )
			{
				// GetString needs a character column; a NULL UniversityCode stays as constructed,
				// which Add and Save send as NULL if it is null.
				rs_r_CoursewareRole.UniversityCode  = reader.GetString( indexUniversityCode );
			}

			int  indexContributeEmail= reader.GetOrdinal("ContributeEmail");
			if ( !reader.IsDBNull(indexContributeEmail) )
			{
				rs_r_CoursewareRole.ContributeEmail  = reader.GetString( indexContributeEmail );
			}

			int  indexContributeTel= reader.GetOrdinal("ContributeTel");
			if ( !reader.IsDBNull(indexContributeTel) )
			{
				rs_r_CoursewareRole.ContributeTel  = reader.GetString( indexContributeTel );
			}

			//返回Entity
			return rs_r_CoursewareRole;
		}

	}
}
