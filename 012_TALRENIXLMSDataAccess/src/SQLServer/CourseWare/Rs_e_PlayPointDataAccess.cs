/*
 * Reads and writes play point records, keyed by a string PlaypointCode, entirely through stored
 * procedures: insert, update, delete, lookup by key, a full list and a server-paged list. Writes
 * use the write connection and reads the read connection. Each call gets the procedure's parameter
 * array from the cache, or builds and caches it on first use, then fills values by position and
 * executes. Every read passes its rows through PopulateRs_e_PlayPointFromDataReader, so each read
 * procedure must return the four columns it reads by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.DataAccess.SQLServer;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
    public class Rs_e_PlayPointDataAccess
    {
		/// <summary>
		/// Nothing is read back from the insert, so the record's key is whatever PlaypointCode the
		/// caller set. Null strings are sent as DBNull; VideoAdsType is always sent as is.
		/// </summary>
		public void Add(Rs_e_PlayPoint rs_e_PlayPoint)
		{
			string spName = "dbo.Pr_rs_e_PlayPoint_Insert";
			SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParms == null)
			{
				// The assignments below write to indexes 0 to 3. Reordering this list without
				// changing them would send values to the wrong parameters.
				spParms = new SqlParameter[] {
					new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
					new SqlParameter("@PlaypointName", SqlDbType.VarChar, 50),
					new SqlParameter("@Remark", SqlDbType.VarChar, 100),
					new SqlParameter("@VideoAdsType", SqlDbType.Int),
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParms);
			}
			
			if(rs_e_PlayPoint.PlaypointCode != null)
			{
				spParms[0].Value = rs_e_PlayPoint.PlaypointCode;
			}
			else
			{
				spParms[0].Value = DBNull.Value;
			}
			
			if(rs_e_PlayPoint.PlaypointName != null)
			{
				spParms[1].Value = rs_e_PlayPoint.PlaypointName;
			}
			else
			{
				spParms[1].Value = DBNull.Value;
			}
			
			if(rs_e_PlayPoint.Remark != null)
			{
				spParms[2].Value = rs_e_PlayPoint.Remark;
			}
			else
			{
				spParms[2].Value = DBNull.Value;
			}
			
			spParms[3].Value = rs_e_PlayPoint.VideoAdsType;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParms);
			}
		/// <summary>
		/// Deletes the play point with the given code through the delete procedure; this is the
		/// only parameter sent.
		/// </summary>
		public void Remove(System.String playpointCode)
		{
			string spName = "dbo.Pr_rs_e_PlayPoint_Delete";
			SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParms == null)
			{
				spParms = new SqlParameter[] {
					new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParms);
			}
			
			spParms[0].Value = playpointCode;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParms);
			}
		/// <summary>
		/// Sends the same four values as Add, so name, remark and VideoAdsType are passed on every
		/// update, with null strings sent as DBNull.
		/// </summary>
		public void Save(Rs_e_PlayPoint rs_e_PlayPoint)
		{
			string spName = "dbo.Pr_rs_e_PlayPoint_Update";
			SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParms == null)
			{
				spParms = new SqlParameter[] {
					new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
					new SqlParameter("@PlaypointName", SqlDbType.VarChar, 50),
					new SqlParameter("@Remark", SqlDbType.VarChar, 100),
					new SqlParameter("@VideoAdsType", SqlDbType.Int),
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParms);
			}
			
			if(rs_e_PlayPoint.PlaypointCode != null)
			{
				spParms[0].Value = rs_e_PlayPoint.PlaypointCode;
			}
			else
			{
				spParms[0].Value = DBNull.Value;
			}
			
			if(rs_e_PlayPoint.PlaypointName != null)
			{
				spParms[1].Value = rs_e_PlayPoint.PlaypointName;
			}
			else
			{
				spParms[1].Value = DBNull.Value;
			}
			
			if(rs_e_PlayPoint.Remark != null)
			{
				spParms[2].Value = rs_e_PlayPoint.Remark;
			}
			else
			{
				spParms[2].Value = DBNull.Value;
			}
			
			spParms[3].Value = rs_e_PlayPoint.VideoAdsType;
			
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParms);
		}
		/// <summary>
		/// Returns null when the procedure yields no row; if it yields more than one, only the
		/// first is mapped.
		/// </summary>
		public Rs_e_PlayPoint GetById(System.String playpointCode)
		{
			Rs_e_PlayPoint rs_e_PlayPoint = null;
			const string spName = "dbo.Pr_rs_e_PlayPoint_GetByPK";
			
			SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (spParms == null)
			{
				spParms = new SqlParameter[] {
					new SqlParameter("@PlaypointCode", SqlDbType.VarChar, 50),
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParms);
			}

			spParms[0].Value = playpointCode;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParms))
			{
				if (reader.Read())
				{
				    rs_e_PlayPoint = PopulateRs_e_PlayPointFromDataReader(reader);
				}
			}
			
			return rs_e_PlayPoint;
		}
		/// <summary>
		/// The procedure takes no parameters, so no cache lookup is needed; an empty result gives
		/// an empty list.
		/// </summary>
		public List<Rs_e_PlayPoint> GetAll()
		{
			List<Rs_e_PlayPoint> Rs_e_PlayPointList = new List<Rs_e_PlayPoint>();
			const string spName = "dbo.Pr_rs_e_PlayPoint_GetAll";
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
			{
				while (reader.Read())
				{
					Rs_e_PlayPointList.Add(PopulateRs_e_PlayPointFromDataReader(reader));
				}
			}
			return Rs_e_PlayPointList;
		}	
		/// <summary>
		/// Paging, sorting and filtering are done inside the procedure. The caller's startRowIndex,
		/// maximumRows, sortExpression and criteria are passed through unchanged, and the
		/// procedure's return value comes back as totalRecords.
		/// </summary>
		public List<Rs_e_PlayPoint> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			List<Rs_e_PlayPoint> Rs_e_PlayPointList = new List<Rs_e_PlayPoint>();
			const string spName = "dbo.Pr_rs_e_PlayPoint_GetPagedList";
			
			SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (spParms == null)
			{
				// The last entry captures the procedure's RETURN value, which is read below as the
				// total record count.
				spParms = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0,
						 string.Empty, DataRowVersion.Default, null)
				};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParms);
			}
			spParms[0].Value = startRowIndex;
			spParms[1].Value = maximumRows;
			spParms[2].Value = sortExpression;
			spParms[3].Value = criteria;
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParms))
			{
				while (reader.Read())
				{
				    Rs_e_PlayPointList.Add(PopulateRs_e_PlayPointFromDataReader(reader));
				}
			}
			// This must run after the using block: a procedure's return value is not set on the
			// parameter until its data reader is closed, so reading it inside the loop would find
			// no value.
			totalRecords = (int)spParms[4].Value;
			return Rs_e_PlayPointList;
		}
		
		#region Private Methods
	
        /// <summary>
        /// Each column is found by name with GetOrdinal, which throws if the procedure did not
        /// return that column. A NULL column leaves the property at its default, so after mapping a
        /// database NULL looks the same as a value that was never set.
        /// </summary>
        private Rs_e_PlayPoint PopulateRs_e_PlayPointFromDataReader(SqlDataReader reader)
        {
            Rs_e_PlayPoint rs_e_PlayPoint = new Rs_e_PlayPoint();
            int PlaypointCodeIndex = reader.GetOrdinal("PlaypointCode");
            if (!reader.IsDBNull(PlaypointCodeIndex))
            {
                // GetString needs a character column; a column of another SQL type makes it throw
                // InvalidCastException.
                rs_e_PlayPoint.PlaypointCode = reader.GetString(PlaypointCodeIndex);
            }
            int PlaypointNameIndex = reader.GetOrdinal("PlaypointName");
            if (!reader.IsDBNull(PlaypointNameIndex))
            {
                rs_e_PlayPoint.PlaypointName = reader.GetString(PlaypointNameIndex);
            }
            int RemarkIndex = reader.GetOrdinal("Remark");
            if (!reader.IsDBNull(RemarkIndex))
            {
                rs_e_PlayPoint.Remark = reader.GetString(RemarkIndex);
            }
            int VideoAdsTypeIndex = reader.GetOrdinal("VideoAdsType");
            if (!reader.IsDBNull(VideoAdsTypeIndex))
            {
                rs_e_PlayPoint.VideoAdsType = reader.GetInt32(VideoAdsTypeIndex);
            }
			return rs_e_PlayPoint;
        }
		#endregion
    }
}
