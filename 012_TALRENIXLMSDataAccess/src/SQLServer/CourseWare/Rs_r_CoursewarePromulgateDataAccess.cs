/*
 * Moves courseware publishing records, each keyed by a course id and a courseware id, between
 * Rs_r_CoursewarePromulgate entities and SQL Server stored procedures. Single-record insert,
 * update and delete, plus the batch update, delete and publish calls, run on the write connection.
 * Lookups, the valid-count query and the course listings run on the read connection. Every method
 * follows the same sequence: fetch the parameter array from SqlHelperParameterCache, build and
 * cache it on a miss, fill values by index, then execute through SqlHelper. GetById alone returns
 * an entity, built by the private mapper; the two listings return DataTables, and the count comes
 * from a procedure return value.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using Microsoft.ApplicationBlocks.Data;
using Open.Foundation.Utils;


namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
    /// <summary>
    /// Summary description for Rs_r_CoursewarePromulgateDataAccess.
    /// </summary>
    public class Rs_r_CoursewarePromulgateDataAccess
    {
		#region Public Members

		/// <summary>
		/// Inserts one publishing record. The caller supplies the key through CourseID and
		/// CoursewareID, and unlike the show insert, nothing is read back afterwards.
		/// </summary>
		public void Add(Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate)
		{
			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_Insert";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				// The nine entries must stay in the order the assignments below index them, from 0
				// for CourseID to 8 for IsPrePass. Save builds an identical list for its own
				// procedure, so a change here must be mirrored there.
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CourseID", SqlDbType.Int),
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgatorID", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgatorName", SqlDbType.NVarChar, 50),
				                                    	new SqlParameter("@PromulgateTime", SqlDbType.DateTime),
				                                    	new SqlParameter("@PromulgateState", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgateOrder", SqlDbType.Int),
				                                    	new SqlParameter("@Remark", SqlDbType.NVarChar, 100),
														new SqlParameter("@IsPrePass", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}

			// Integer fields are sent unchanged, so an id left at 0 reaches the procedure as 0,
			// not as NULL.
			parameterValues[0].Value = rs_r_CoursewarePromulgate.CourseID;
			parameterValues[1].Value = rs_r_CoursewarePromulgate.CoursewareID;
			parameterValues[2].Value = rs_r_CoursewarePromulgate.PromulgatorID;
            
			// A null name is sent as SQL NULL through DBNull, rather than leaving Value null,
			// which would omit the argument.
			if (rs_r_CoursewarePromulgate.PromulgatorName != null)
			{
				parameterValues[3].Value = rs_r_CoursewarePromulgate.PromulgatorName;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}
            
			// DateTime.MinValue stands for "no time". A DateTime left at its default equals
			// MinValue, so NULL is written instead of year 1, which SQL Server's datetime type
			// cannot store.
			if (rs_r_CoursewarePromulgate.PromulgateTime != DateTime.MinValue)
			{
				parameterValues[4].Value = rs_r_CoursewarePromulgate.PromulgateTime;
			}
			else
			{
				parameterValues[4].Value = DBNull.Value;
			}
            
			parameterValues[5].Value = rs_r_CoursewarePromulgate.PromulgateState;
			parameterValues[6].Value = rs_r_CoursewarePromulgate.PromulgateOrder;
            
			if (rs_r_CoursewarePromulgate.Remark != null)
			{
				parameterValues[7].Value = rs_r_CoursewarePromulgate.Remark;
			}
			else
			{
				parameterValues[7].Value = DBNull.Value;
			}

			// IsPrePass is written on insert and update, and
			// PopulateRs_r_CoursewarePromulgateFromDataReader reads it back for entities
			// from GetById.
			parameterValues[8].Value = rs_r_CoursewarePromulgate.IsPrePass;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}

		/// <summary>
		/// Both key parts are sent, in the same order that GetById uses for its parameters.
		/// </summary>
		public void Remove(int courseID, int coursewareID)
		{
			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_Delete";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CourseID", SqlDbType.Int),
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}
			parameterValues[0].Value = courseID;
			parameterValues[1].Value = coursewareID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}

		/// <summary>
		/// Sends the same nine values as Add, including both key fields, to the update procedure.
		/// The null and MinValue rules match Add, so a null name or a default time is sent as NULL.
		/// </summary>
		public void Save(Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate)
		{
			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_Update";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CourseID", SqlDbType.Int),
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgatorID", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgatorName", SqlDbType.NVarChar, 50),
				                                    	new SqlParameter("@PromulgateTime", SqlDbType.DateTime),
				                                    	new SqlParameter("@PromulgateState", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgateOrder", SqlDbType.Int),
				                                    	new SqlParameter("@Remark", SqlDbType.NVarChar, 100),
														new SqlParameter("@IsPrePass", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}

			parameterValues[0].Value = rs_r_CoursewarePromulgate.CourseID;
			parameterValues[1].Value = rs_r_CoursewarePromulgate.CoursewareID;
			parameterValues[2].Value = rs_r_CoursewarePromulgate.PromulgatorID;
            
			if (rs_r_CoursewarePromulgate.PromulgatorName != null)
			{
				parameterValues[3].Value = rs_r_CoursewarePromulgate.PromulgatorName;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}
            
			if (rs_r_CoursewarePromulgate.PromulgateTime != DateTime.MinValue)
			{
				parameterValues[4].Value = rs_r_CoursewarePromulgate.PromulgateTime;
			}
			else
			{
				parameterValues[4].Value = DBNull.Value;
			}
            
			parameterValues[5].Value = rs_r_CoursewarePromulgate.PromulgateState;
			parameterValues[6].Value = rs_r_CoursewarePromulgate.PromulgateOrder;
            
			if (rs_r_CoursewarePromulgate.Remark != null)
			{
				parameterValues[7].Value = rs_r_CoursewarePromulgate.Remark;
			}
			else
			{
				parameterValues[7].Value = DBNull.Value;
			}

			parameterValues[8].Value = rs_r_CoursewarePromulgate.IsPrePass;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}

        /// <summary>
        /// Both key parts are required. The method returns null when the procedure yields no row,
        /// and otherwise maps only the first row.
        /// </summary>
        public Rs_r_CoursewarePromulgate GetById(int courseID,int coursewareID)
        {
            Rs_r_CoursewarePromulgate searchResult = null;

			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_GetByPk";

			// Read-side procedures cache under ConnectionString.LMSRead, so their entries stay
			// separate from the write-side sets of this class.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CourseID", SqlDbType.Int),
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,Spname, parameterValues);
			}

			parameterValues[0].Value = courseID;
			parameterValues[1].Value = coursewareID;

			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,CommandType.StoredProcedure, Spname,parameterValues))
			{
				if(reader.Read())
				{
					searchResult = PopulateRs_r_CoursewarePromulgateFromDataReader(reader);
				}
			}

			return searchResult;
		}

		#region GetValidPromulgateCountById
		
		/// <summary>
		/// 得指定课件有效目录的个数
		/// </summary>
		public int GetValidPromulgateCountById(int coursewareID)
		{
			// The count does not come from a result set. The procedure's RETURN value arrives in
			// the ReturnValue-direction parameter after ExecuteNonQuery, which is why a non-query
			// call is made on the read connection.
			int nCount = 0;

			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_GetValidCount";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, Spname);
		    
			if (parameterValues == null) 
			{
				// @ReturnValue sits at index 1 and is read by that index below. Because its
				// direction is ReturnValue, it is not passed to the procedure as an argument.
				parameterValues = new SqlParameter[]{
														new SqlParameter("@CoursewareID", SqlDbType.Int),
														new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0,string.Empty, DataRowVersion.Default, null)
				                                    	
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,Spname, parameterValues);
			}

			parameterValues[0].Value = coursewareID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead,CommandType.StoredProcedure, Spname, parameterValues);

			// Convert.ToInt32 unboxes the return value into the count. For example, a procedure
			// that ends with RETURN 3 makes this method return 3.
			nCount = Convert.ToInt32(parameterValues[1].Value);
			
			return nCount;
			
		}
		
		#endregion

		#region UpdateStateByCoursewareId
		
		/// <summary>
		/// 更新课件的发布状态
		/// </summary>
		public void UpdateStateByCoursewareId(int coursewareID,int state)
		{

			// Only the courseware id and the new state are sent, so which rows change is decided
			// entirely inside the procedure, with no course id to narrow it here.
			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_BatchUpdate";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgateState", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}

			parameterValues[0].Value = coursewareID;
			parameterValues[1].Value = state;


			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
			
		}
		
		#endregion

		#region DeleteByCoursewareId
		
		/// <summary>
		/// Sends only the courseware id to the delete-by-courseware procedure, unlike Remove, which
		/// sends both key parts.
		/// </summary>
		public void DeleteByCoursewareId(int coursewareID)
		{

			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_DeleteByCw";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]
				                                  	{
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}
			parameterValues[0].Value = coursewareID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}
		
		#endregion

		#region BatchPromulgateByCoursewareId

		/// <summary>
		/// Publishes one courseware to several courses in a single call. courseList travels as one
		/// string, in whatever format the procedure parses. Unlike Add, no value is converted to
		/// DBNull, so a null list or name leaves Value null, and ADO.NET then does not supply that
		/// argument.
		/// </summary>
		public void BatchPromulgateByCoursewareId(int coursewareID,string courseList,int userID,string userName,DateTime promulgateTime)
		{
			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_BatchPromulgate";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int),
				                                    	new SqlParameter("@CourseIDList", SqlDbType.VarChar),
				                                    	new SqlParameter("@PromulgatorID", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgatorName", SqlDbType.VarChar),
				                                    	new SqlParameter("@PromulgateTime", SqlDbType.DateTime)
				                                   	};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}

			parameterValues[0].Value = coursewareID;
			parameterValues[1].Value = courseList;
			parameterValues[2].Value = userID;
			parameterValues[3].Value = userName;
			parameterValues[4].Value = promulgateTime;

		
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}
		
		/// <summary>
		/// Mirrors BatchPromulgateByCoursewareId with the roles swapped: one course id and a string
		/// list of courseware ids go to a different procedure. The publisher id, name and time fill
		/// indexes 2 to 4 in both methods.
		/// </summary>
		public void BatchPromulgateByCourseId(int courseID,string coursewareList,int userID,string userName,DateTime promulgateTime)
		{
			const string Spname = "dbo.Pr_rs_r_CoursewarePromulgate_PromulgateForCourse";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CourseID", SqlDbType.Int),
				                                    	new SqlParameter("@CoursewareIDList", SqlDbType.VarChar),
				                                    	new SqlParameter("@PromulgatorID", SqlDbType.Int),
				                                    	new SqlParameter("@PromulgatorName", SqlDbType.VarChar),
				                                    	new SqlParameter("@PromulgateTime", SqlDbType.DateTime)
				                                   	};

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}

			parameterValues[0].Value = courseID;
			parameterValues[1].Value = coursewareList;
			parameterValues[2].Value = userID;
			parameterValues[3].Value = userName;
			parameterValues[4].Value = promulgateTime;

		
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}
		
		#endregion

		#region GetPromulgateByCoursewareId
		
		/// <summary>
		/// Returns the first result table for one courseware, filtered by university code. The
		/// using block disposes the DataSet as the table is returned.
		/// </summary>
		public System.Data.DataTable GetPromulgateByCoursewareId(int coursewareID,string universityCode)
		{
			const string Spname="dbo.Pr_rs_r_CoursewarePromulgate_GetCourseware";
			SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,Spname);
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int),
				                                    	new SqlParameter("@UniversityCode",SqlDbType.VarChar)
				                                    };

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,Spname, parameterValues);
			}

			parameterValues[0].Value = coursewareID;
			parameterValues[1].Value = universityCode;
			using(System.Data.DataSet ds=SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure, Spname, parameterValues))
			{
				return ds.Tables[0];
			}
		}
		#endregion

		#region GetUnpromulgateByCoursewareId
		
		/// <summary>
		/// Lists courses for a courseware, filtered by university code and course name, through a
		/// University procedure rather than a CoursewarePromulgate one. UniversityCode is declared
		/// with size 5 and CourseName with size 100. For variable-length types ADO.NET sends at
		/// most Size characters, so longer input is cut before it reaches the procedure.
		/// </summary>
		public System.Data.DataTable GetUnpromulgateByCoursewareId(int coursewareID,string universityCode,string coursename)
		{
			const string Spname="dbo.University_GetCoursesByCoursewareID";
			SqlParameter[] parameterValues=SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,Spname);
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@CoursewareID", SqlDbType.Int),
				                                    	new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
				                                    	new SqlParameter("@CourseName",SqlDbType.VarChar,100)
				                                    };

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,Spname, parameterValues);
			}

			parameterValues[0].Value = coursewareID;
			parameterValues[1].Value = universityCode;
			parameterValues[2].Value = coursename;
			using(System.Data.DataSet ds=SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure, Spname, parameterValues))
			{
				return ds.Tables[0];
			}
		}
		
		#endregion

		#endregion

		#region Private Members

		/// <summary>
		/// Follows the same pattern as the show mapper: columns are found by name, and NULL columns
		/// are skipped so each property keeps its initial value. A NULL PromulgateTime therefore
		/// stays at the entity's starting value and is not turned back into anything here.
		/// </summary>
		private Rs_r_CoursewarePromulgate PopulateRs_r_CoursewarePromulgateFromDataReader(SqlDataReader reader)
		{
			Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate = new Rs_r_CoursewarePromulgate();
			int index = reader.GetOrdinal("CourseID");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.CourseID = reader.GetInt32(index);
			}
			
			index = reader.GetOrdinal("CoursewareID");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.CoursewareID = reader.GetInt32(index);
			}
			
			index = reader.GetOrdinal("PromulgatorID");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.PromulgatorID = reader.GetInt32(index);
			}
			
			index = reader.GetOrdinal("PromulgatorName");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.PromulgatorName = reader.GetString(index);
			}
			
			index = reader.GetOrdinal("PromulgateTime");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.PromulgateTime = reader.GetDateTime(index);
			}
			
			index = reader.GetOrdinal("PromulgateState");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.PromulgateState = reader.GetInt32(index);
			}
			
			index = reader.GetOrdinal("PromulgateOrder");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.PromulgateOrder = reader.GetInt32(index);
			}
			
			index = reader.GetOrdinal("Remark");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.Remark = reader.GetString(index);
			}

			// IsPrePass is read with GetInt32, matching the Int parameter that Add and Save send.
			// A column of another SQL type would make GetInt32 throw.
			index = reader.GetOrdinal("IsPrePass");
			if (!reader.IsDBNull(index))	{
			   rs_r_CoursewarePromulgate.IsPrePass = reader.GetInt32(index);
			}

            return rs_r_CoursewarePromulgate;
		}

		#endregion

    }
}
