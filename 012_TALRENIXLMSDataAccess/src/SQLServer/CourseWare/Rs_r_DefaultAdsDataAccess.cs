/*
 * Stores and reads default-ad records through SQL Server stored procedures, writing over the
 * LMSWrite connection and reading over LMSRead. Each method gets a parameter array cached under
 * its connection string and procedure name, builds and caches it on the first call, fills it by
 * position, then runs the procedure through SqlHelper. Methods that create a row copy the
 * procedure's output key back onto the entity passed in. Reads either map each row to an entity
 * through one shared row mapper or return the raw first DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS;
using log4net;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
	/// <summary>
	/// Has no fields, so an instance holds nothing between calls and each public method opens its
	/// own call through SqlHelper.
	/// </summary>
	public class Rs_r_DefaultAdsDataAccess
	{
		/// <summary>
		/// Inserts a new row and sets the entity's DefaultAdsID to the key the procedure hands
		/// back. Any DefaultAdsID the caller set is ignored, because index 0 is output-only and is
		/// never assigned before execution.
		/// </summary>
		public  void Add(Rs_r_DefaultAds rs_r_DefaultAds)
		{
			string spName = "dbo.Pr_rs_r_DefaultAds_Insert";
			// The cache key is the connection string plus the procedure name, so write and read
			// connections keep separate sets. The index used for each value below must match the
			// order in which the array is built.
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parameterValues == null)
			{
				// This order fixes the indexes used below: 0 is the output key and 1 to 6 follow
				// the entity's fields.
				parameterValues = new SqlParameter[] {
				new SqlParameter("@DefaultAdsID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null),
				new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
				new SqlParameter("@TerminalTypeCode", SqlDbType.VarChar, 50),
				new SqlParameter("@FlyWordLocation", SqlDbType.Int),
				new SqlParameter("@VideoAdsID", SqlDbType.Int),
				new SqlParameter("@CreateTime", SqlDbType.DateTime),
				new SqlParameter("@Creator", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			// A null string is sent as DBNull.Value because ADO.NET treats a parameter whose Value
			// is null as not supplied, not as SQL NULL.
			if(rs_r_DefaultAds.PlaypointCode != null)
			{
				parameterValues[1].Value = rs_r_DefaultAds.PlaypointCode;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
			if(rs_r_DefaultAds.TerminalTypeCode != null)
			{
				parameterValues[2].Value = rs_r_DefaultAds.TerminalTypeCode;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
			if(rs_r_DefaultAds.FlyWordLocation == 0)
			{
				parameterValues[3].Value = rs_r_DefaultAds.FlyWordLocation;
			}
			else
			{
			parameterValues[3].Value = rs_r_DefaultAds.FlyWordLocation;
			}
			// These three values are assigned as they are, with no DBNull mapping.
			parameterValues[4].Value = rs_r_DefaultAds.VideoAdsID;
			parameterValues[5].Value = rs_r_DefaultAds.CreateTime;
			parameterValues[6].Value = rs_r_DefaultAds.Creator;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
			// Read only after the procedure has run, since ADO.NET fills output parameters once
			// ExecuteNonQuery returns. The cast expects the procedure to have set an integer.
			rs_r_DefaultAds.DefaultAdsID = (int)parameterValues[0].Value;

		}

		/// <summary>
		/// Deletes the row whose key equals defaultAdsID; the parameter set holds only that one
		/// input.
		/// </summary>
		public  void Remove(int defaultAdsID)
		{
			string spName = "dbo.Pr_rs_r_DefaultAds_Delete";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] {
				new SqlParameter("@DefaultAdsID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			parameterValues[0].Value = defaultAdsID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		/// <summary>
		/// Updates an existing row. Unlike Add, index 0 is an input that carries the entity's
		/// current DefaultAdsID to pick the row, and nothing is written back to the entity.
		/// </summary>
		public  void Save(Rs_r_DefaultAds rs_r_DefaultAds)
		{
			string spName = "dbo.Pr_rs_r_DefaultAds_Update";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] {
				new SqlParameter("@DefaultAdsID", SqlDbType.Int),
				new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
				new SqlParameter("@TerminalTypeCode", SqlDbType.VarChar, 50),
				new SqlParameter("@FlyWordLocation", SqlDbType.Int),
				new SqlParameter("@VideoAdsID", SqlDbType.Int),
				new SqlParameter("@CreateTime", SqlDbType.DateTime),
				new SqlParameter("@Creator", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			parameterValues[0].Value = rs_r_DefaultAds.DefaultAdsID;
			if(rs_r_DefaultAds.PlaypointCode != null)
			{
				parameterValues[1].Value = rs_r_DefaultAds.PlaypointCode;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
			if(rs_r_DefaultAds.TerminalTypeCode != null)
			{
				parameterValues[2].Value = rs_r_DefaultAds.TerminalTypeCode;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
			if(rs_r_DefaultAds.FlyWordLocation == 0)
			{
				parameterValues[3].Value = rs_r_DefaultAds.FlyWordLocation;
			}
			else
			{
			parameterValues[3].Value = rs_r_DefaultAds.FlyWordLocation;
			}
			parameterValues[4].Value = rs_r_DefaultAds.VideoAdsID;
			parameterValues[5].Value = rs_r_DefaultAds.CreateTime;
			parameterValues[6].Value = rs_r_DefaultAds.Creator;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
		}

		/// <summary>
		/// Uses the same parameter layout and write-back as Add but runs the Save procedure. The
		/// server decides what that procedure does with the row, and the key it outputs replaces
		/// the entity's DefaultAdsID.
		/// </summary>
		public  void SaveDefaultAdsSet(Rs_r_DefaultAds rs_r_DefaultAds)
		{
			string spName = "dbo.Pr_rs_r_DefaultAds_Save";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] {
				new SqlParameter("@DefaultAdsID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null),
				new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
				new SqlParameter("@TerminalTypeCode", SqlDbType.VarChar, 50),
				new SqlParameter("@FlyWordLocation", SqlDbType.Int),
				new SqlParameter("@VideoAdsID", SqlDbType.Int),
				new SqlParameter("@CreateTime", SqlDbType.DateTime),
				new SqlParameter("@Creator", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
			}

			if(rs_r_DefaultAds.PlaypointCode != null)
			{
				parameterValues[1].Value = rs_r_DefaultAds.PlaypointCode;
			}
			else
			{
				parameterValues[1].Value = DBNull.Value;
			}
			if(rs_r_DefaultAds.TerminalTypeCode != null)
			{
				parameterValues[2].Value = rs_r_DefaultAds.TerminalTypeCode;
			}
			else
			{
				parameterValues[2].Value = DBNull.Value;
			}
			if(rs_r_DefaultAds.FlyWordLocation == 0)
			{
				parameterValues[3].Value = rs_r_DefaultAds.FlyWordLocation;
			}
			else
			{
			parameterValues[3].Value = rs_r_DefaultAds.FlyWordLocation;
			}
			parameterValues[4].Value = rs_r_DefaultAds.VideoAdsID;
			parameterValues[5].Value = rs_r_DefaultAds.CreateTime;
			parameterValues[6].Value = rs_r_DefaultAds.Creator;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
			rs_r_DefaultAds.DefaultAdsID = (int)parameterValues[0].Value;

		}

		/// <summary>
		/// Returns the entity for one key, or null when the procedure returns no row. If several
		/// rows come back, only the first is mapped.
		/// </summary>
		public  Rs_r_DefaultAds GetById(int defaultAdsID)
		{
			Rs_r_DefaultAds rs_r_DefaultAds = null;
			string spName = "dbo.Pr_rs_r_DefaultAds_GetByPK";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] {
				new SqlParameter("@DefaultAdsID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}

			parameterValues[0].Value = defaultAdsID;

			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
				if (reader.Read())
				{
					rs_r_DefaultAds = PopulateRs_r_DefaultAdsFromDataReader(reader);
				}
			}
			return rs_r_DefaultAds;
		}

		/// <summary>
		/// Maps every row from the GetAll procedure into a list. With no rows the result is an
		/// empty list, not null.
		/// </summary>
		public  List<Rs_r_DefaultAds> GetAll()
		{
			string spName = "dbo.Pr_rs_r_DefaultAds_GetAll";
			var rs_r_DefaultAdsList = new List<Rs_r_DefaultAds>();

			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
			{
				while (reader.Read())
				{
					rs_r_DefaultAdsList.Add(PopulateRs_r_DefaultAdsFromDataReader(reader));
				}
			}
			return rs_r_DefaultAdsList;
		}

		/// <summary>
		/// Returns the first result table of the GetAllSet procedure, filtered by videoAdsType. Its
		/// columns come from the procedure, not from the entity mapper, so callers read them by
		/// name. If the procedure returns no result set, indexing Tables[0] throws.
		/// </summary>
		public  DataTable GetAllSet(int videoAdsType)
		{
			string spName = "dbo.Pr_rs_r_DefaultAds_GetAllSet";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] {
				new SqlParameter("@VideoAdsType", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}

			parameterValues[0].Value = videoAdsType;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
		}

		public  DataTable GetByTerminalPlayPoint(string playPointCode,string templatePointCode)
		{
			string spName = "dbo.Pr_rs_r_DefaultAds_GetByTerminalPlayPoint";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterValues == null)
			{
				parameterValues = new SqlParameter[] {
				new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
				new SqlParameter("@TerminalTypeCode", SqlDbType.VarChar, 50)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}

			parameterValues[0].Value = playPointCode;
			parameterValues[1].Value = templatePointCode;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
		}

		/// <summary>
		/// Fetches one page of entities. The four inputs go straight to the procedure, which
		/// decides how paging, sorting and filtering apply. The total row count comes back through
		/// the procedure's return value.
		/// </summary>
		public  List<Rs_r_DefaultAds> GetPagedList(Int32 startRowIndex, Int32 maximumRows, String sortExpression,String criteria, out int totalRecords)
		{
			var rs_r_DefaultAdsList = new List<Rs_r_DefaultAds>();
			string spName = "dbo.Pr_rs_r_DefaultAds_GetPagedList";
			SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterValues == null)
			{
				// @ReturnValue uses ParameterDirection.ReturnValue, so it gets the procedure's
				// RETURN status, not a column. It has to stay at index 4 for the read below.
				parameterValues = new SqlParameter[] {
				new SqlParameter("@StartRowIndex", SqlDbType.Int),
				new SqlParameter("@MaximumRows", SqlDbType.Int),
				new SqlParameter("@SortExpression", SqlDbType.VarChar),
				new SqlParameter("@Criteria", SqlDbType.VarChar),
				new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
			}

			parameterValues[0].Value = startRowIndex;
			parameterValues[1].Value = maximumRows;
			parameterValues[2].Value = sortExpression;
			parameterValues[3].Value = criteria;
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
			{
				while (reader.Read())
				{
					rs_r_DefaultAdsList.Add(PopulateRs_r_DefaultAdsFromDataReader(reader));
				}
			}
			// Read only after the using block has closed the reader, because SQL Server sends
			// return and output values after all result rows. They are not available while the
			// reader is still open.
			totalRecords = (int)parameterValues[4].Value;
			return rs_r_DefaultAdsList;
		}

		/// <summary>
		/// Builds an entity from the reader's current row, so the caller must already have moved to
		/// it with Read. Each column is found by name, so column order does not matter, but a
		/// missing column makes GetOrdinal throw. NULL columns are skipped and keep the value the
		/// entity's constructor gave them.
		/// </summary>
		private  Rs_r_DefaultAds PopulateRs_r_DefaultAdsFromDataReader(SqlDataReader reader)
		{
			Rs_r_DefaultAds rs_r_DefaultAds = new Rs_r_DefaultAds();
			int fieldName;
			// The same local holds each column's index in turn; GetOrdinal runs again for every
			// column of every row.
			fieldName = reader.GetOrdinal("DefaultAdsID");
			if (!reader.IsDBNull(fieldName))
			{
				rs_r_DefaultAds.DefaultAdsID = reader.GetInt32(fieldName);
			}
			fieldName = reader.GetOrdinal("PlaypointCode");
			if (!reader.IsDBNull(fieldName))
			{
				rs_r_DefaultAds.PlaypointCode = reader.GetString(fieldName);
			}
			fieldName = reader.GetOrdinal("TerminalTypeCode");
			if (!reader.IsDBNull(fieldName))
			{
				rs_r_DefaultAds.TerminalTypeCode = reader.GetString(fieldName);
			}
			fieldName = reader.GetOrdinal("FlyWordLocation");
			if (!reader.IsDBNull(fieldName))
			{
				rs_r_DefaultAds.FlyWordLocation = reader.GetInt32(fieldName);
			}
			fieldName = reader.GetOrdinal("VideoAdsID");
			if (!reader.IsDBNull(fieldName))
			{
				rs_r_DefaultAds.VideoAdsID = reader.GetInt32(fieldName);
			}
			fieldName = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(fieldName))
			{
				rs_r_DefaultAds.CreateTime = reader.GetDateTime(fieldName);
			}
			fieldName = reader.GetOrdinal("Creator");
			if (!reader.IsDBNull(fieldName))
			{
				rs_r_DefaultAds.Creator = reader.GetInt32(fieldName);
			}
			return rs_r_DefaultAds;
		}
	}
}
