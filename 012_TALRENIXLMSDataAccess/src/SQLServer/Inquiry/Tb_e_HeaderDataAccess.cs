/*
 * Maps Tb_e_Header entities to and from the dbo.Pr_tb_e_Header_* stored procedures through
 * SqlHelper. Add, Remove and Save run over LMSWrite. GetById, GetAll and GetPagedList run over
 * LMSRead and turn each row into an entity with PopulateTb_e_HeaderFromDataReader. Each method
 * except GetAll asks SqlHelperParameterCache for the parameter set stored under its connection
 * string and procedure name, and builds and caches the array only when none is found. Because of
 * this, the layout built on first use is what every later call indexes by position.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;

using TALRENIX.LMS.BusinessEntities.Inquiry;

namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
	/// <summary>
	/// Holds no fields; each call gets its own parameter set and reader.
	/// </summary>
	public class Tb_e_HeaderDataAccess
	{
		#region Interface Implementation
		/// <summary>
		/// Inserts one header and writes the database-generated HeaderID back into the entity
		/// passed in.
		/// </summary>
		public void Add(Tb_e_Header tb_e_Header)
		{
			const string spName = "dbo.Pr_tb_e_Header_Insert";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if(spParams == null)
			{
				spParams = new SqlParameter[] {
											  new SqlParameter("@HeaderID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
											  new SqlParameter("@TitleID", SqlDbType.Int),
											  new SqlParameter("@HeaderName", SqlDbType.VarChar, 100),
											  new SqlParameter("@HeaderNo", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}

			// Index 0 is the output @HeaderID and is left unset, so input values start at index 1.
			spParams[1].Value = tb_e_Header.TitleID;
			// A null HeaderName is sent as DBNull so the column stores SQL NULL rather than the
			// call failing on a missing value.
			if(tb_e_Header.HeaderName != null)
				spParams[2].Value = tb_e_Header.HeaderName;
			else
				spParams[2].Value = DBNull.Value;
			spParams[3].Value = tb_e_Header.HeaderNo;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams); 
			// The output value is only available after ExecuteNonQuery returns. The int cast
			// throws InvalidCastException if the procedure leaves it NULL.
			tb_e_Header.HeaderID = (int)spParams[0].Value; 
		}
		
		/// <summary>
		/// Deletes by primary key and returns nothing, so the caller cannot tell whether a row
		/// existed.
		/// </summary>
		public void Remove(int headerID)
		{
			const string spName = "dbo.Pr_tb_e_Header_Delete";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if(spParams == null)
			{
				spParams = new SqlParameter[] {new SqlParameter("@HeaderID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}

			spParams[0].Value = headerID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams); 
		}

		/// <summary>
		/// Updates the row whose HeaderID matches the entity, with the same null-to-DBNull rule for
		/// HeaderName as Add.
		/// </summary>
		public void Save(Tb_e_Header tb_e_Header)
		{
			const string spName = "dbo.Pr_tb_e_Header_Update";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if(spParams == null)
			{
				spParams = new SqlParameter[] {
											  new SqlParameter("@HeaderID", SqlDbType.Int),
											  new SqlParameter("@TitleID", SqlDbType.Int),
											  new SqlParameter("@HeaderName", SqlDbType.VarChar, 100),
											  new SqlParameter("@HeaderNo", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParams);
			}

			spParams[0].Value = tb_e_Header.HeaderID;
			spParams[1].Value = tb_e_Header.TitleID;
			if(tb_e_Header.HeaderName != null)
				spParams[2].Value = tb_e_Header.HeaderName;
			else
				spParams[2].Value = DBNull.Value;
			spParams[3].Value = tb_e_Header.HeaderNo;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParams);
		}

		/// <summary>
		/// Returns null when no row matches. If more than one row came back, only the first would
		/// be used.
		/// </summary>
		public Tb_e_Header GetById(int headerID)
		{
			Tb_e_Header tb_e_Header = null;
			const string spName = "dbo.Pr_tb_e_Header_GetByPK";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if(spParams == null)
			{
				spParams = new SqlParameter[] {new SqlParameter("@HeaderID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
			}

			spParams[0].Value = headerID;

			// The using block closes the reader and its connection even if mapping throws.
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
			{
				if (reader.Read())
				{
					tb_e_Header = PopulateTb_e_HeaderFromDataReader(reader);
				}
			}
			return tb_e_Header;
		}

        /// <summary>
        /// 获取全部主标题
        /// </summary>
		public System.Collections.Generic.List<Tb_e_Header> GetAll()
		{
			const string spName = "dbo.Pr_tb_e_Header_GetAll";

			System.Collections.Generic.List<Tb_e_Header> tb_e_HeaderList = new System.Collections.Generic.List<Tb_e_Header>();

			// This procedure takes no parameters, so null is passed and the parameter cache is not
			// used.
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null))
			{
				while(reader.Read())
				{
					tb_e_HeaderList.Add(PopulateTb_e_HeaderFromDataReader(reader));
				}
			}
			return tb_e_HeaderList;
		}

		/// <summary>
		/// Paging, sorting and filtering all happen inside the procedure. sortExpression and
		/// criteria pass through as VarChar text with no size set.
		/// </summary>
		public System.Collections.Generic.List<Tb_e_Header> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{

			System.Collections.Generic.List<Tb_e_Header> tb_e_HeaderList = new System.Collections.Generic.List<Tb_e_Header>();
			const string spName = "dbo.Pr_tb_e_Header_GetPagedList";

			SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if(spParams == null)
			{
				spParams = new SqlParameter[] {
											  new SqlParameter("@StartRowIndex", SqlDbType.Int),
											  new SqlParameter("@MaximumRows", SqlDbType.Int),
											  new SqlParameter("@SortExpression", SqlDbType.VarChar),
											  new SqlParameter("@Criteria", SqlDbType.VarChar),
											  new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParams);
			}

			spParams[0].Value = startRowIndex;
			spParams[1].Value = maximumRows;
			spParams[2].Value = sortExpression;
			spParams[3].Value = criteria;
			using(SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParams))
			{
				while(reader.Read())
				{
					tb_e_HeaderList.Add(PopulateTb_e_HeaderFromDataReader(reader));
				}
			}
			// The return value is read after the using block because ADO.NET fills return and
			// output parameters only once the reader is closed; read earlier, it would not yet be
			// set.
			totalRecords = (int)spParams[4].Value;
			return tb_e_HeaderList;
		}	
		#endregion

		#region Utility Methods
		/// <summary>
		/// Looks columns up by name, so their order in the result set does not matter. GetOrdinal
		/// throws if a column is absent. NULL columns are skipped, leaving the entity's defaults in
		/// place.
		/// </summary>
		private Tb_e_Header PopulateTb_e_HeaderFromDataReader(SqlDataReader reader)
		{
			Tb_e_Header tb_e_Header = new Tb_e_Header();

			int index = reader.GetOrdinal("HeaderID");
			if(!reader.IsDBNull(index))
				tb_e_Header.HeaderID = reader.GetInt32(index);

			index = reader.GetOrdinal("TitleID");
			if(!reader.IsDBNull(index))
				tb_e_Header.TitleID = reader.GetInt32(index);

			index = reader.GetOrdinal("HeaderName");
			if(!reader.IsDBNull(index))
				tb_e_Header.HeaderName = reader.GetString(index);

			index = reader.GetOrdinal("HeaderNo");
			if(!reader.IsDBNull(index))
				tb_e_Header.HeaderNo = reader.GetInt32(index);

			return tb_e_Header;
		}	
		#endregion
	}
}
