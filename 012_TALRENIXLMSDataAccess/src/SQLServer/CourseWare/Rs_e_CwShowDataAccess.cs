/*
 * Maps a show record between an Rs_e_CwShow entity and four SQL Server stored procedures. Insert,
 * delete and update use the write connection, and fetch by id uses the read connection. Each
 * public method asks SqlHelperParameterCache for its parameter array under the connection string
 * and procedure name, builds and caches it on a miss, fills values by array position, then runs
 * the procedure through SqlHelper. Add writes the database-assigned ShowID back onto the entity it
 * was given, and Save and Remove use that key to address the row. GetById passes its reader to the
 * private mapper, which builds the entity column by column.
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
	/// Summary description for Rs_e_CwShowDataAccess.
	/// </summary>
	public class Rs_e_CwShowDataAccess
	{
		#region Public Members

		/// <summary>
		/// Inserts one show row. The entity's ShowID is ignored on the way in and overwritten with
		/// the new id on the way out.
		/// </summary>
		public void Add(Rs_e_CwShow rs_e_CwShow)
		{
			const string Spname = "dbo.Pr_rs_e_CwShow_Insert";
			// The cache key is the connection string plus the procedure name, so an entry stored
			// here serves later Add calls but not GetById, which uses the read connection.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,Spname);
		    
			if (parameterValues == null) 
			{
				// Element order is a contract: every assignment below addresses this array by
				// index, so adding or reordering a parameter means renumbering all of them.
				// @ShowID is declared Output so the procedure can hand back the generated key.
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@ShowID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0,string.Empty, DataRowVersion.Default, null),
				                                    	new SqlParameter("@ShowPath", SqlDbType.NVarChar, 200),
				                                    	new SqlParameter("@ShowFrom", SqlDbType.NVarChar, 50),
				                                    	new SqlParameter("@FormatCode", SqlDbType.NVarChar, 50),
				                                    	new SqlParameter("@Remark", SqlDbType.NVarChar, 100)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}

		    
			// A null string becomes DBNull so that SQL NULL is sent, because a null Value would
			// make ADO.NET omit the argument instead. The same rule is applied to all four string
			// fields.
			if (rs_e_CwShow.ShowPath != null)
			{
				parameterValues[1].Value = rs_e_CwShow.ShowPath;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
            
			if (rs_e_CwShow.ShowFrom != null)
			{
				parameterValues[2].Value = rs_e_CwShow.ShowFrom;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
            
			if (rs_e_CwShow.FormatCode != null)
			{
				parameterValues[3].Value = rs_e_CwShow.FormatCode;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}
            
			if (rs_e_CwShow.Remark != null)
			{
				parameterValues[4].Value = rs_e_CwShow.Remark;
			}
			else
			{
				parameterValues[4].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
			// The output value is available only after execution, and the cast expects the
			// procedure to have set it to an integer. For example, a new row given id 57 leaves
			// rs_e_CwShow.ShowID equal to 57.
			rs_e_CwShow.ShowID = (int)parameterValues[0].Value;
		}

		/// <summary>
		/// Sends only the primary key. Nothing here checks whether a row with that id existed.
		/// </summary>
		public void Remove(int showID)
		{
			const string Spname = "dbo.Pr_rs_e_CwShow_Delete";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@ShowID", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}
			parameterValues[0].Value = showID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}

		public void Save(Rs_e_CwShow rs_e_CwShow)
		{
			const string Spname = "dbo.Pr_rs_e_CwShow_Update";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@ShowID", SqlDbType.Int),
				                                    	new SqlParameter("@ShowPath", SqlDbType.NVarChar, 200),
				                                    	new SqlParameter("@ShowFrom", SqlDbType.NVarChar, 50),
				                                    	new SqlParameter("@FormatCode", SqlDbType.NVarChar, 50),
				                                    	new SqlParameter("@Remark", SqlDbType.NVarChar, 100)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,Spname, parameterValues);
			}

			parameterValues[0].Value = rs_e_CwShow.ShowID;
            
			if (rs_e_CwShow.ShowPath != null)
			{
				parameterValues[1].Value = rs_e_CwShow.ShowPath;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
            
			if (rs_e_CwShow.ShowFrom != null)
			{
				parameterValues[2].Value = rs_e_CwShow.ShowFrom;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
            
			if (rs_e_CwShow.FormatCode != null)
			{
				parameterValues[3].Value = rs_e_CwShow.FormatCode;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}
            
			if (rs_e_CwShow.Remark != null)
			{
				parameterValues[4].Value = rs_e_CwShow.Remark;
			}
			else
			{
				parameterValues[4].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, Spname, parameterValues);
		}

		public Rs_e_CwShow GetById(int showID)
		{
			Rs_e_CwShow searchResult = null;

			const string Spname = "dbo.Pr_rs_e_CwShow_GetByPk";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, Spname);
		    
			if (parameterValues == null) 
			{
				parameterValues = new SqlParameter[]{
				                                    	new SqlParameter("@ShowID", SqlDbType.Int)
				                                    };

			    SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,Spname, parameterValues);
			}

			parameterValues[0].Value = showID;

			// The using block disposes the reader whether or not a row was found.
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead,CommandType.StoredProcedure, Spname,parameterValues))
			{
				// Only the first row is mapped. When the procedure returns no row, the method
				// returns null, so callers must check for it.
				if (reader.Read())
				{
					searchResult = PopulateRs_e_CwShowFromDataReader(reader);
				}
			}

			return searchResult;
		}
		#endregion

		#region Private Members

		/// <summary>
		/// Finds each column by name, so column order in the result set does not matter, but a
		/// missing column makes GetOrdinal throw. A NULL column is skipped and its property keeps
		/// the value the new entity started with. For example, a row whose Remark is NULL yields an
		/// entity whose Remark was never assigned.
		/// </summary>
		private Rs_e_CwShow PopulateRs_e_CwShowFromDataReader(SqlDataReader reader)
		{
			Rs_e_CwShow rs_e_CwShow = new Rs_e_CwShow();
			int index = reader.GetOrdinal("ShowID");
			if (!reader.IsDBNull(index))	
			{
				rs_e_CwShow.ShowID = reader.GetInt32(index);
			}
			
			index = reader.GetOrdinal("ShowPath");
			if (!reader.IsDBNull(index))	
			{
				rs_e_CwShow.ShowPath = reader.GetString(index);
			}
			
			index = reader.GetOrdinal("ShowFrom");
			if (!reader.IsDBNull(index))	
			{
				rs_e_CwShow.ShowFrom = reader.GetString(index);
			}
			
			index = reader.GetOrdinal("FormatCode");
			if (!reader.IsDBNull(index))	
			{
				rs_e_CwShow.FormatCode = reader.GetString(index);
			}
			
			index = reader.GetOrdinal("Remark");
			if (!reader.IsDBNull(index))	
			{
				rs_e_CwShow.Remark = reader.GetString(index);
			}

            return rs_e_CwShow;
		}

		#endregion
	}
}
