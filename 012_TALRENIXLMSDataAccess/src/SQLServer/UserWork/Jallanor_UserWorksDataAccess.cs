/*
 * Stores and reads user work records in SQL Server through the Pr_jallanor_UserWorks_* stored
 * procedures, sending inserts, updates and deletes to ConnectionString.LMSWrite and reads to
 * ConnectionString.LMSRead. Every call that takes parameters fetches a cached SqlParameter array
 * for its procedure, builds and caches it on first use, then fills it by position. Add and Save
 * turn a null title or content and an unset Createtime into database nulls, and Add copies the
 * generated WorksID back onto the entity. The single-row and list reads share
 * PopulateJallanor_UserWorksFromDataReader for mapping.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.UserWork;

namespace TALRENIX.LMS.DataAccess.SQLServer.UserWork
{
	/// <summary>
	/// Jallanor_UserWorks data access class.
	/// </summary>
	public class Jallanor_UserWorksDataAccess
	{
		#region Insert, Update, Delete Methods

		/// <summary>
		/// Inserts the entity and then writes the new key into its WorksID, so the same object can
		/// be passed afterwards to Save or Remove.
		/// </summary>
		public void Add(Jallanor_UserWorks jallanor_UserWorks)
		{
			string spName = "dbo.Pr_jallanor_UserWorks_Insert";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parms == null)
			{
				// @WorksID is an output parameter at index 0, so inputs start at index 1 and it is
				// never assigned before the call; a size of -1 declares @WorksContent as
				// varchar(max), so long content is not cut to a fixed length.
				parms = new SqlParameter[]{
										new SqlParameter("@WorksID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
										new SqlParameter("@UserID", SqlDbType.Int),
										new SqlParameter("@CourseID", SqlDbType.Int),
										new SqlParameter("@WorksTitle", SqlDbType.VarChar, 200),
										new SqlParameter("@WorksContent", SqlDbType.VarChar, -1),
										new SqlParameter("@Status", SqlDbType.Int),
										new SqlParameter("@Createtime", SqlDbType.DateTime)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
			}

			parms[1].Value = jallanor_UserWorks.UserID;
			parms[2].Value = jallanor_UserWorks.CourseID;
			if (jallanor_UserWorks.WorksTitle != null)
			{
				parms[3].Value = jallanor_UserWorks.WorksTitle;
			}
			else
			{
				parms[3].Value = DBNull.Value;
			}
			if (jallanor_UserWorks.WorksContent != null)
			{
				parms[4].Value = jallanor_UserWorks.WorksContent;
			}
			else
			{
				parms[4].Value = DBNull.Value;
			}
			parms[5].Value = jallanor_UserWorks.Status;
			// DateTime.MinValue marks a time that was never set; it is sent as NULL, so an entity
			// constructed without a Createtime stores a null rather than year 1.
			if (jallanor_UserWorks.Createtime != DateTime.MinValue)
			{
				parms[6].Value = jallanor_UserWorks.Createtime;
			}
			else
			{
				parms[6].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);

			// The output value is readable only after ExecuteNonQuery returns; if the procedure
			// leaves @WorksID null, this cast throws InvalidCastException.
			jallanor_UserWorks.WorksID = (int)parms[0].Value;
		}

		/// <summary>
		/// Deletes by key; the helper's return value is not checked, so the caller gets no row
		/// count.
		/// </summary>
		public void Remove(int worksID)
		{
			string spName = "dbo.Pr_jallanor_UserWorks_Delete";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
										new SqlParameter("@WorksID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
			}

			parms[0].Value = worksID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
		}

		public void Save(Jallanor_UserWorks jallanor_UserWorks)
		{
			string spName = "dbo.Pr_jallanor_UserWorks_Update";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
										new SqlParameter("@WorksID", SqlDbType.Int),
										new SqlParameter("@UserID", SqlDbType.Int),
										new SqlParameter("@CourseID", SqlDbType.Int),
										new SqlParameter("@WorksTitle", SqlDbType.VarChar, 200),
										new SqlParameter("@WorksContent", SqlDbType.VarChar, -1),
										new SqlParameter("@Status", SqlDbType.Int),
										new SqlParameter("@Createtime", SqlDbType.DateTime)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parms);
			}

			parms[0].Value = jallanor_UserWorks.WorksID;
			parms[1].Value = jallanor_UserWorks.UserID;
			parms[2].Value = jallanor_UserWorks.CourseID;
			if (jallanor_UserWorks.WorksTitle != null)
			{
				parms[3].Value = jallanor_UserWorks.WorksTitle;
			}
			else
			{
				parms[3].Value = DBNull.Value;
			}
			if (jallanor_UserWorks.WorksContent != null)
			{
				parms[4].Value = jallanor_UserWorks.WorksContent;
			}
			else
			{
				parms[4].Value = DBNull.Value;
			}
			parms[5].Value = jallanor_UserWorks.Status;
			if (jallanor_UserWorks.Createtime != DateTime.MinValue)
			{
				parms[6].Value = jallanor_UserWorks.Createtime;
			}
			else
			{
				parms[6].Value = DBNull.Value;
			}

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parms);
		}

		#endregion

		#region Select Methods

		/// <summary>
		/// Returns the record for a key, or null when the procedure returns no row.
		/// </summary>
		public Jallanor_UserWorks GetById(int worksID)
		{
			Jallanor_UserWorks jallanor_UserWorks = null;

			string spName = "dbo.Pr_jallanor_UserWorks_GetByPk";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
										new SqlParameter("@WorksID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parms);
			}

			parms[0].Value = worksID;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms))
			{
				if (reader.Read())
				{
					jallanor_UserWorks = PopulateJallanor_UserWorksFromDataReader(reader);
				}
			}
            return jallanor_UserWorks;
		}

		public List<Jallanor_UserWorks> GetAll()
		{
			string spName = "dbo.Pr_jallanor_UserWorks_GetAll";

			List<Jallanor_UserWorks> jallanor_UserWorksCollection = new List<Jallanor_UserWorks>();

			// This procedure takes no arguments, so null is passed instead of a parameter array.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null))
			{
				while (reader.Read())
				{
					jallanor_UserWorksCollection.Add(PopulateJallanor_UserWorksFromDataReader(reader));
				}
			}

			return jallanor_UserWorksCollection;
		}

		/// <summary>
		/// Returns one page of rows as a DataTable and reports the overall row count through
		/// totalRecords. The sort and filter strings go to the procedure unchanged, and the
		/// procedure decides how they are applied.
		/// </summary>
		public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			string spName = "dbo.Pr_jallanor_UserWorks_GetPagedList";

			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parms == null)
			{
				// The total count arrives as the procedure's return value, declared last so it
				// sits at index 4.
				parms = new SqlParameter[]{
										new SqlParameter("@StartRowIndex", SqlDbType.Int),
										new SqlParameter("@MaximumRows", SqlDbType.Int),
										new SqlParameter("@SortExpression", SqlDbType.VarChar),
										new SqlParameter("@Criteria", SqlDbType.VarChar),
										new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parms);
			}

			parms[0].Value = startRowIndex;
			parms[1].Value = maximumRows;
			parms[2].Value = sortExpression;
			parms[3].Value = criteria;

			// Only the first result table is returned; the return value is read afterwards because
			// it is filled only once execution completes.
			DataTable returnValue = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms).Tables[0];
			totalRecords = (int)parms[4].Value;

			return returnValue;
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// Maps the current row onto a new entity, leaving any property whose column is null at its
		/// default; a missing column name makes GetOrdinal throw.
		/// </summary>
		private Jallanor_UserWorks PopulateJallanor_UserWorksFromDataReader(SqlDataReader reader)
		{
			Jallanor_UserWorks jallanor_UserWorks = new Jallanor_UserWorks();

			// WorksID -> WorksID
			int iWorksID = reader.GetOrdinal("WorksID");
			if (!reader.IsDBNull(iWorksID)) 
			{
				jallanor_UserWorks.WorksID= reader.GetInt32(iWorksID);
			}

			// UserID -> UserID
			int iUserID = reader.GetOrdinal("UserID");
			if (!reader.IsDBNull(iUserID)) 
			{
				jallanor_UserWorks.UserID= reader.GetInt32(iUserID);
			}

			// CourseID -> CourseID
			int iCourseID = reader.GetOrdinal("CourseID");
			if (!reader.IsDBNull(iCourseID)) 
			{
				jallanor_UserWorks.CourseID= reader.GetInt32(iCourseID);
			}

			// WorksTitle -> WorksTitle
			int iWorksTitle = reader.GetOrdinal("WorksTitle");
			if (!reader.IsDBNull(iWorksTitle)) 
			{
				jallanor_UserWorks.WorksTitle= reader.GetString(iWorksTitle);
			}

			// WorksContent -> WorksContent
			int iWorksContent = reader.GetOrdinal("WorksContent");
			if (!reader.IsDBNull(iWorksContent)) 
			{
				jallanor_UserWorks.WorksContent= reader.GetString(iWorksContent);
			}

			// Status -> Status
			int iStatus = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(iStatus)) 
			{
				jallanor_UserWorks.Status= reader.GetInt32(iStatus);
			}

			// Createtime -> Createtime
			int iCreatetime = reader.GetOrdinal("Createtime");
			if (!reader.IsDBNull(iCreatetime)) 
			{
				jallanor_UserWorks.Createtime= reader.GetDateTime(iCreatetime);
			}

			return jallanor_UserWorks;
		}
		#endregion
	}
}
