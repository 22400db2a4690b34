/*
 * Stores and loads evaluation distribution records through SQL Server stored procedures. Insert,
 * update and delete go to the write connection, while lookups by ID, the full and paged lists, the
 * courseware lookup and the plate lookup use the read connection. Each parameterized call fetches
 * the procedure's cached SqlParameter array, builds and caches it on a miss, fills in values by
 * array position and executes through SqlHelper. Reader-based methods pass each row to one private
 * mapper, which builds an Evaluation_r_Distribute and leaves NULL columns at their defaults. Add
 * writes the generated DistributeID back onto the entity, so a following Save or Remove can target
 * that row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

using TALRENIX.LMS.BusinessEntities.Evaluation;


namespace TALRENIX.LMS.DataAccess.SQLServer.Evaluation
{
	public class Evaluation_r_DistributeDataAccess
	{
		public void Add(Evaluation_r_Distribute Evaluation_r_Distribute)
		{
			const String sql = "dbo.Pr_Evaluation_r_Distribute_Insert";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
			if ( parameterValues == null ) 
			{
				// Index 0 is the output ID. Indices 1 to 8 must stay in the order assigned below,
				// because values are set by position.
				parameterValues = new SqlParameter[]{
					new SqlParameter("@DistributeID", SqlDbType.Int, 4, ParameterDirection.Output, false, (byte)0, (byte)0, String.Empty, DataRowVersion.Default, null), 
					new SqlParameter("@PlateID", SqlDbType.Int),
					new SqlParameter("@Level", SqlDbType.Int),
					new SqlParameter("@Extent", SqlDbType.VarChar, 50),
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@Creator", SqlDbType.VarChar, 20),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.Int)

				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameterValues);
			}

			parameterValues[1].Value = Evaluation_r_Distribute.PlateID;
			parameterValues[2].Value = Evaluation_r_Distribute.Level;
			// A C# null Value would leave the parameter unsent, so DBNull.Value passes SQL NULL
			// for a missing Extent or Creator.
			if (null != Evaluation_r_Distribute.Extent)
			{
				parameterValues[3].Value = Evaluation_r_Distribute.Extent;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}
			parameterValues[4].Value = Evaluation_r_Distribute.BeginTime;
			parameterValues[5].Value = Evaluation_r_Distribute.EndTime;
			if (null != Evaluation_r_Distribute.Creator)
			{
				parameterValues[6].Value = Evaluation_r_Distribute.Creator;
			}
			else
			{
				parameterValues[6].Value = DBNull.Value;
			}
			parameterValues[7].Value = Evaluation_r_Distribute.CreateTime;
			parameterValues[8].Value = Evaluation_r_Distribute.Status;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameterValues);

			// If the procedure leaves @DistributeID NULL, this unboxing cast throws
			// InvalidCastException.
			Evaluation_r_Distribute.DistributeID = (int)parameterValues[0].Value;
		}

		/// <summary>
		/// Deletes one distribution by its ID. The affected-row count from ExecuteNonQuery is
		/// discarded, so the caller cannot tell whether a row matched.
		/// </summary>
		public void Remove(Int32 distributeID)
		{
			const String sql = "dbo.Pr_Evaluation_r_Distribute_Delete";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
			if ( parameterValues == null ) 
			{
				parameterValues = new SqlParameter[]{
					new SqlParameter("@DistributeID", SqlDbType.Int)

				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameterValues);
			}

			parameterValues[0].Value = distributeID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameterValues);
		}

		public void Save(Evaluation_r_Distribute Evaluation_r_Distribute)
		{
			const String sql = "dbo.Pr_Evaluation_r_Distribute_Update";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, sql);
			if ( parameterValues == null ) 
			{
				parameterValues = new SqlParameter[]{
					new SqlParameter("@DistributeID", SqlDbType.Int), 
					new SqlParameter("@PlateID", SqlDbType.Int),
					new SqlParameter("@Level", SqlDbType.Int),
					new SqlParameter("@Extent", SqlDbType.VarChar, 50),
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@Creator", SqlDbType.VarChar, 20),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.Int)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, sql, parameterValues);
			}

			parameterValues[0].Value = Evaluation_r_Distribute.DistributeID;
			parameterValues[1].Value = Evaluation_r_Distribute.PlateID;
			parameterValues[2].Value = Evaluation_r_Distribute.Level;
			if (null != Evaluation_r_Distribute.Extent)
			{
				parameterValues[3].Value = Evaluation_r_Distribute.Extent;
			}
			else
			{
				parameterValues[3].Value = DBNull.Value;
			}
			parameterValues[4].Value = Evaluation_r_Distribute.BeginTime;
			parameterValues[5].Value = Evaluation_r_Distribute.EndTime;
			if (null != Evaluation_r_Distribute.Creator)
			{
				parameterValues[6].Value = Evaluation_r_Distribute.Creator;
			}
			else
			{
				parameterValues[6].Value = DBNull.Value;
			}
			parameterValues[7].Value = Evaluation_r_Distribute.CreateTime;
			parameterValues[8].Value = Evaluation_r_Distribute.Status;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, sql, parameterValues);
		}

		/// <summary>
		/// Returns the distribution with the given ID, or null when the procedure yields no row.
		/// Only the first row is read, even if more are returned.
		/// </summary>
		public Evaluation_r_Distribute GetById(Int32 distributeID)
		{
			Evaluation_r_Distribute eval = null;

			const String sql = "dbo.Pr_Evaluation_r_Distribute_GetByPK";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
			if ( parameterValues == null ) 
			{
				parameterValues = new SqlParameter[]{
					new SqlParameter("@DistributeID", SqlDbType.Int)

				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
			}

			parameterValues[0].Value = distributeID;

			// Disposing the reader at the end of the using block closes it and lets the connection
			// be released.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues))
			{
				if (reader.Read())
				{
					eval = PopulateEvaluation_r_DistributeFromDataReader(reader); 
				}
			}   
			return eval;
		}

		/// <summary>
		/// Loads every row the procedure returns. With no parameters there is nothing to cache, and
		/// an empty result gives an empty list rather than null.
		/// </summary>
		public List<Evaluation_r_Distribute> GetAll()
		{
			const String sql = "dbo.Pr_Evaluation_r_Distribute_GetAll";

			List<Evaluation_r_Distribute> EvalTypes = new List<Evaluation_r_Distribute>();

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sql))
			{
				while (reader.Read())
				{
					EvalTypes.Add(PopulateEvaluation_r_DistributeFromDataReader(reader)); 
				}
			}
			return EvalTypes;
		}
		
		/// <summary>
		/// Returns one page of distributions as entities and sets totalRecords from the procedure's
		/// return value. criteria and sortExpression are passed to the procedure as raw text.
		/// </summary>
		public List<Evaluation_r_Distribute> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria,out int totalRecords)
		{
			List<Evaluation_r_Distribute> lstEvalTypes = new List<Evaluation_r_Distribute>();

			const String sql = "dbo.Pr_Evaluation_r_Distribute_GetPagedList";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
			if ( parameterValues == null ) 
			{
				// @ReturnValue at index 4 carries the procedure's RETURN value, which is used as
				// the total count.
				parameterValues = new SqlParameter[]{
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, (byte)0, (byte)0, String.Empty, DataRowVersion.Default, null)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
			}

			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
			parameterValues[2].Value = sortExpression;
			parameterValues[3].Value = criteria;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues))
			{
				while (reader.Read())
				{
					lstEvalTypes.Add(PopulateEvaluation_r_DistributeFromDataReader(reader)); 
				}
			}
			// Return values arrive only after the reader has been closed, so this read must stay
			// after the using block; inside the loop the value would not yet be set.
			totalRecords = (int)parameterValues[4].Value;
			return lstEvalTypes;
		}
	
		/// <summary>
		/// Builds an entity from the reader's current row. GetOrdinal throws if any of the nine
		/// listed columns is missing from the result set, while a NULL column is skipped and leaves
		/// the property at its default.
		/// </summary>
		private Evaluation_r_Distribute PopulateEvaluation_r_DistributeFromDataReader(SqlDataReader reader)
		{
			Evaluation_r_Distribute evaldis = new Evaluation_r_Distribute();
			
			int DistributeID = reader.GetOrdinal("DistributeID");
			if(!reader.IsDBNull(DistributeID))
			{
				evaldis.DistributeID = reader.GetInt32(DistributeID);
			}
			int PlateID = reader.GetOrdinal("PlateID");
			if(!reader.IsDBNull(PlateID))
			{
				evaldis.PlateID = reader.GetInt32(PlateID);
			}
			int Level = reader.GetOrdinal("Level");
			if(!reader.IsDBNull(Level))
			{
				evaldis.Level = reader.GetInt32(Level);
			}
			int Extent = reader.GetOrdinal("Extent");
			if(!reader.IsDBNull(Extent))
			{
				evaldis.Extent = reader.GetString(Extent);
			}
			int BeginTime = reader.GetOrdinal("BeginTime");
			if(!reader.IsDBNull(BeginTime))
			{
				evaldis.BeginTime = reader.GetDateTime(BeginTime);
			}
			int EndTime = reader.GetOrdinal("EndTime");
			if(!reader.IsDBNull(EndTime))
			{
				evaldis.EndTime = reader.GetDateTime(EndTime);
			}
			int Creator = reader.GetOrdinal("Creator");
			if(!reader.IsDBNull(Creator))
			{
				evaldis.Creator = reader.GetString(Creator);
			}
			int CreateTime = reader.GetOrdinal("CreateTime");
			if(!reader.IsDBNull(CreateTime))
			{
				evaldis.CreateTime = reader.GetDateTime(CreateTime);
			}
			int Status = reader.GetOrdinal("Status");
			if(!reader.IsDBNull(Status))
			{
				evaldis.Status = reader.GetInt32(Status);
			}

			return evaldis;
		}
		public int GetByCourseware(string universityCode, int courseID, int coursewareID)
		{
			const String sql = "dbo.Pr_Evaluation_r_Distribute_GetByCourseware";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[]{
				new SqlParameter("@UniversityCode", SqlDbType.VarChar),
				new SqlParameter("@CourseID", SqlDbType.Int),
				new SqlParameter("@CoursewareID", SqlDbType.Int),
				new SqlParameter("@PlateID", SqlDbType.Int, 4, ParameterDirection.Output, false, (byte)0, (byte)0, String.Empty, DataRowVersion.Default, null)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
			}

			parameterValues[0].Value = universityCode;
			parameterValues[1].Value = courseID;
			parameterValues[2].Value = coursewareID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues);

			return (int)parameterValues[3].Value;

		}
		/// <summary>
		/// Returns the first result table for a plate as a DataTable rather than as entities, so
		/// its columns are whatever the procedure selects.
		/// </summary>
		public DataTable GetByPlate(int plateID)
		{
			const String sql = "dbo.Pr_Evaluation_r_Distribute_GetByPlate";

			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[]{
				new SqlParameter("@PlateID", SqlDbType.Int)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, parameterValues);
			}

			parameterValues[0].Value = plateID;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, sql, parameterValues).Tables[0];
		
		
		}
	
	}
}
