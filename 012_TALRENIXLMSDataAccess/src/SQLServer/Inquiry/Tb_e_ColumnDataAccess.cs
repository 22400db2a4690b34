/*
 * Maps Tb_e_Column objects to and from the database through stored procedures: inserts, updates
 * and deletes use the LMSWrite connection, and reads use LMSRead. Each method looks up its
 * parameter array in SqlHelperParameterCache under its connection string and procedure name,
 * builds and stores it on the first call, then fills the values by position and runs the procedure
 * through SqlHelper. The read methods turn result rows into objects through one shared mapper that
 * finds columns by name and skips NULLs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Inquiry;
namespace TALRENIX.LMS.DataAccess.SQLServer.Inquiry
{
	/// <summary>
	/// 用于处理tb_e_Column表数据的数据访问类。
	/// </summary>
	public class Tb_e_ColumnDataAccess
	{		
		/// <summary>
		/// 添加一条数据记录
		/// </summary>
		public void Add(Tb_e_Column tb_e_Column)
		{
			const string spName = "dbo.Pr_tb_e_Column_Insert";
			// The cache key is the connection string plus the procedure name, so the LMSWrite and
			// LMSRead sets are stored separately even where the procedure names match.
			SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParameters == null) 
			{
				// The order of this array fixes the indexes used below. @ColumnID is an output
				// parameter because the procedure assigns the new key.
				spParameters = new SqlParameter[] {
				new SqlParameter("@ColumnID",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
				new SqlParameter("@QueryID",SqlDbType.Int),
				new SqlParameter("@ColumnName",SqlDbType.VarChar,50),
				new SqlParameter("@ColumnNo",SqlDbType.Int),
				new SqlParameter("@CreateTime",SqlDbType.DateTime)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParameters);
			}
			
			// Values are set by index, so adding or reordering parameters in the array above means
			// changing every index here.
			spParameters[1].Value = tb_e_Column.QueryID;
			if(tb_e_Column.ColumnName!=null)
			{
				spParameters[2].Value = tb_e_Column.ColumnName;
			}
			else 
			{
				// A null Value on a SqlParameter does not send SQL NULL, so a null name is passed
				// explicitly as DBNull.
				spParameters[2].Value = DBNull.Value;
			}
			
			spParameters[3].Value = tb_e_Column.ColumnNo;
			spParameters[4].Value = tb_e_Column.CreateTime;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParameters);
			
			// The output value is only read after the procedure has run. The procedure must set
			// @ColumnID, because the cast to int expects a non-null integer.
			tb_e_Column.ColumnID = (int)spParameters[0].Value;
		}
		
		/// <summary>
		/// 删除一条数据记录
		/// </summary>
		public void Remove(int columnID)
		{
			const string spName = "dbo.Pr_tb_e_Column_Delete";
			SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParameters == null) 
			{
				spParameters = new SqlParameter[] {
				new SqlParameter("@ColumnID",SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParameters);
			}
			
			spParameters[0].Value = columnID;
			// Deleting an ID that has no row is left to the stored procedure. Nothing here checks
			// how many rows were affected.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParameters);
		}
		
		/// <summary>
		/// 更新一条数据记录
		/// </summary>
		public void Save(Tb_e_Column tb_e_Column)
		{
			const string spName = "dbo.Pr_tb_e_Column_Update";
			SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (spParameters == null) 
			{
				// Uses the same layout as the insert, except that @ColumnID is an input here and
				// selects the row to update. CreateTime is sent as well, so the caller must keep
				// its original value.
				spParameters = new SqlParameter[] {
				new SqlParameter("@ColumnID",SqlDbType.Int),
				new SqlParameter("@QueryID",SqlDbType.Int),
				new SqlParameter("@ColumnName",SqlDbType.VarChar,50),
				new SqlParameter("@ColumnNo",SqlDbType.Int),
				new SqlParameter("@CreateTime",SqlDbType.DateTime)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, spParameters);
			}
			
			spParameters[0].Value = tb_e_Column.ColumnID;
			spParameters[1].Value = tb_e_Column.QueryID;
			if(tb_e_Column.ColumnName!=null)
			{
				spParameters[2].Value = tb_e_Column.ColumnName;
			}
			else 
			{
				spParameters[2].Value = DBNull.Value;
			}
			
			spParameters[3].Value = tb_e_Column.ColumnNo;
			spParameters[4].Value = tb_e_Column.CreateTime;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, spParameters);
		}
		
		/// <summary>
		/// 获取一条数据记录
		/// </summary>
		public Tb_e_Column GetById(int columnID)
		{
			Tb_e_Column tb_e_Column = null;
			const string spName = "dbo.Pr_tb_e_Column_GetByPK";
			SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (spParameters == null) 
			{
				spParameters = new SqlParameter[] {
				new SqlParameter("@ColumnID",SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParameters);
			}
			
			spParameters[0].Value = columnID;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParameters))
			{
				// Only the first row is read. When there is no row, the method returns null
				// instead of throwing.
				if (reader.Read()) 
				{
					tb_e_Column = PopulateTb_e_ColumnFromDataReader(reader);
				}
			}
			return tb_e_Column;
		}
		
		/// <summary>
		/// 获取全部数据
		/// </summary>
		public List<Tb_e_Column> GetAll()
		{
			const string spName = "dbo.Pr_tb_e_Column_GetAll";
			List<Tb_e_Column> tb_e_ColumncCollection = new List<Tb_e_Column>();
			// No parameters are passed, and every row is mapped. An empty table gives an empty
			// list, not null.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null))
			{
				while (reader.Read()) 
				{
					tb_e_ColumncCollection.Add(PopulateTb_e_ColumnFromDataReader(reader));
				}
			}
			return tb_e_ColumncCollection;
		}
		
		/// <summary>
		/// 获得分页数据列表
		/// </summary>
		public List<Tb_e_Column> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{			
			List<Tb_e_Column> tb_e_ColumncCollection = new List<Tb_e_Column>();
			
			const string spName = "dbo.Pr_tb_e_Column_GetPagedList";
			SqlParameter[] spParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (spParameters == null) 
			{
				spParameters = new SqlParameter[] {
				new SqlParameter("@StartRowIndex",SqlDbType.Int),
				new SqlParameter("@MaximumRows",SqlDbType.Int),
				new SqlParameter("@SortExpression",SqlDbType.VarChar),
				new SqlParameter("@Criteria",SqlDbType.VarChar),
				new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, spParameters);
			}
			
			spParameters[0].Value = startRowIndex;
			spParameters[1].Value = maximumRows;
			spParameters[2].Value = sortExpression;
			// Criteria and the sort expression go to the procedure as given, and their meaning
			// depends on it.
			spParameters[3].Value = criteria;
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, spParameters)) 
			{
				while (reader.Read()) 
				{
					tb_e_ColumncCollection.Add(PopulateTb_e_ColumnFromDataReader(reader));
				}
			}
			
			// ADO.NET fills return and output values only after the reader is closed, so this line
			// must stay after the using block.
			totalRecords = (int)spParameters[4].Value;
			return tb_e_ColumncCollection;
		}
		
		/// <summary>
		/// 从DataReader中加载对象
		/// </summary>
		private Tb_e_Column PopulateTb_e_ColumnFromDataReader(SqlDataReader reader)
		{
			Tb_e_Column tb_e_Column = new Tb_e_Column();
			// Columns are found by name, so their order in the result set does not matter, but a
			// missing column throws.
			int indexColumnID = reader.GetOrdinal("ColumnID");
			// A NULL value leaves the property at whatever default the new object already has.
			if (!reader.IsDBNull(indexColumnID))
			{
				tb_e_Column.ColumnID = reader.GetInt32(indexColumnID);
			}
			int indexQueryID = reader.GetOrdinal("QueryID");
			if (!reader.IsDBNull(indexQueryID))
			{
				tb_e_Column.QueryID = reader.GetInt32(indexQueryID);
			}
			int indexColumnName = reader.GetOrdinal("ColumnName");
			if (!reader.IsDBNull(indexColumnName))
			{
				tb_e_Column.ColumnName = reader.GetString(indexColumnName);
			}
			int indexColumnNo = reader.GetOrdinal("ColumnNo");
			if (!reader.IsDBNull(indexColumnNo))
			{
				tb_e_Column.ColumnNo = reader.GetInt32(indexColumnNo);
			}
			int indexCreateTime = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(indexCreateTime))
			{
				tb_e_Column.CreateTime = reader.GetDateTime(indexCreateTime);
			}
			
			return tb_e_Column;
		}
	}
}
