/*
 * Stores and reads rows that link a course and a courseware to a preceding courseware, the user
 * and a creation time, all through stored procedures. Writes go to the LMSWrite connection and
 * reads to LMSRead. Each method gets a parameter array for its procedure from the SqlHelper cache,
 * builds and caches it on first use, fills values by position and runs the procedure. Typed reads
 * turn each row into an entity through the private populate method, while the DataTable reads
 * return the first table of the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
	/// <summary>
	/// 数据访问类:
	/// </summary>
	public class Rs_r_CourseWareExecuteOrderDataAccess
	{
		#region  Method
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder)
		{
			string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_Insert";
			// The cache is keyed by connection string plus procedure name, so the write and read
			// connections keep separate entries for their procedures.
			SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			
			// Only the first call for this procedure reaches this branch; later calls reuse the
			// array registered below.
			if (cachedParameters == null)
			{
			    // The order here fixes the indexes used below, so a new parameter must be added at
			    // the same position in both places.
			    SqlParameter[] sqlParams = {
				   new SqlParameter("@CourseID",  SqlDbType.Int),
   				   new SqlParameter("@CourseWareID", SqlDbType.Int),
				   new SqlParameter("@PreCourseWareID", SqlDbType.Int),
				   new SqlParameter("@UserID", SqlDbType.Int),
				   new SqlParameter("@Createtime", SqlDbType.DateTime)};
				cachedParameters = sqlParams;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, cachedParameters);
			}
			
			// Values are assigned by index rather than by name, so index 0 must stay @CourseID and
			// index 4 must stay @Createtime.
			cachedParameters[0].Value=rs_r_CourseWareExecuteOrder.CourseID;
			cachedParameters[1].Value=rs_r_CourseWareExecuteOrder.CourseWareID;
			cachedParameters[2].Value=rs_r_CourseWareExecuteOrder.PreCourseWareID;
			cachedParameters[3].Value=rs_r_CourseWareExecuteOrder.UserID;
			cachedParameters[4].Value=rs_r_CourseWareExecuteOrder.Createtime;
			
			// No rows are read back; the outcome of the insert rests entirely with the stored
			// procedure.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure,spName, cachedParameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Remove(int courseID,int courseWareID)
		{
			string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_Delete";
			SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (cachedParameters == null)
			{
			    SqlParameter[] sqlParams = {
					 new SqlParameter("@CourseID", SqlDbType.Int),
				      new SqlParameter("@CourseWareID", SqlDbType.Int)};
				cachedParameters = sqlParams;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, cachedParameters);
			
			}
			// Index 0 is @CourseID and index 1 is @CourseWareID, matching the order of the array
			// built above.
			cachedParameters[0].Value=courseID;
			cachedParameters[1].Value=courseWareID;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure,spName, cachedParameters);
            
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Save(Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder)
		{
			string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_Update";
			SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			
			if (cachedParameters == null)
			{
			    SqlParameter[] sqlParams = {
   				   new SqlParameter("@CourseID",  SqlDbType.Int),
   				   new SqlParameter("@CourseWareID", SqlDbType.Int),
				   new SqlParameter("@PreCourseWareID", SqlDbType.Int),
				   new SqlParameter("@UserID", SqlDbType.Int),
				   new SqlParameter("@Createtime", SqlDbType.DateTime)};
				cachedParameters = sqlParams;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, cachedParameters);
			}
			
			cachedParameters[0].Value=rs_r_CourseWareExecuteOrder.CourseID;
			cachedParameters[1].Value=rs_r_CourseWareExecuteOrder.CourseWareID;
			cachedParameters[2].Value=rs_r_CourseWareExecuteOrder.PreCourseWareID;
			cachedParameters[3].Value=rs_r_CourseWareExecuteOrder.UserID;
			cachedParameters[4].Value=rs_r_CourseWareExecuteOrder.Createtime;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure,spName, cachedParameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Rs_r_CourseWareExecuteOrder GetById(int courseID,int courseWareID)
		{
			// Stays null when the procedure returns no row, so callers must check for null rather
			// than expect an exception.
			Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder=null;
			string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_GetByPK";
			// Reads use LMSRead, so this cache entry is separate from any entry built under
			// LMSWrite.
			SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			
			if (cachedParameters == null)
			{
			    SqlParameter[] sqlParams = {
					 new SqlParameter("@CourseID", SqlDbType.Int),
				      new SqlParameter("@CourseWareID", SqlDbType.Int)};
				cachedParameters = sqlParams;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, cachedParameters);
				
			}
			cachedParameters[0].Value=courseID;
			cachedParameters[1].Value=courseWareID;

			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure,spName, cachedParameters))
			{
				// Only the first row is mapped, and any further rows for the same key are ignored.
				if(reader.Read())
				{
					rs_r_CourseWareExecuteOrder=PopulateRs_r_CourseWareExecuteOrderFromDataReader(reader);
				}
			}
			return rs_r_CourseWareExecuteOrder;
		}
		

		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Rs_r_CourseWareExecuteOrder> GetAll()
		{
		    string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_GetAll";
            List<Rs_r_CourseWareExecuteOrder> rs_r_CourseWareExecuteOrderList = new List<Rs_r_CourseWareExecuteOrder>();
			// No parameters are passed, so no cache lookup is needed here.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure,spName))
			{
				// Every row becomes one entity in reader order, and an empty result gives an empty
				// list, not null.
				while(reader.Read())
				{
				     rs_r_CourseWareExecuteOrderList.Add(PopulateRs_r_CourseWareExecuteOrderFromDataReader(reader));
					
				}
			}
			return rs_r_CourseWareExecuteOrderList;
			
		}
		
		/// <summary>
		/// 获取分页数据列表
		/// </summary>
		public List<Rs_r_CourseWareExecuteOrder> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
             
			// The list starts empty, so a page with no rows returns an empty list.
			List<Rs_r_CourseWareExecuteOrder>  rs_r_CourseWareExecuteOrderList = new List<Rs_r_CourseWareExecuteOrder> ();
			
			string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_GetPagedList";
			
			SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			
			if (cachedParameters == null)
			{
			    // The fifth parameter is the procedure's return value, which this method treats as
			    // the total row count for all pages.
			    SqlParameter[] sqlParams = {
					 new SqlParameter("@StartRowIndex", SqlDbType.Int),
					 new SqlParameter("@MaximumRows", SqlDbType.Int), 
   				     new SqlParameter("@SortExpression", SqlDbType.VarChar),		
			         new SqlParameter("@Criteria", SqlDbType.VarChar),				
					 new SqlParameter("@ReturnValue", SqlDbType.Int,4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
				cachedParameters = sqlParams;
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, cachedParameters);
			
			}
			
			cachedParameters[0].Value=startRowIndex;
			cachedParameters[1].Value=maximumRows;
			// The sort expression and criteria strings are handed to the procedure unchanged; how
			// they are applied is decided there.
			cachedParameters[2].Value=sortExpression;
			cachedParameters[3].Value=criteria;
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure,spName, cachedParameters))
			{
				while(reader.Read())
				{
				     rs_r_CourseWareExecuteOrderList.Add(PopulateRs_r_CourseWareExecuteOrderFromDataReader(reader));
					
				}	
			}
			// This reads the return value after the using block has closed the reader, because
			// ADO.NET fills return and output parameters only once the reader is closed.
			totalRecords = (int) cachedParameters[4].Value;
			
			return rs_r_CourseWareExecuteOrderList;
		}

        /// <summary>
        /// Returns the first result table of the by-course procedure as untyped rows, without
        /// mapping them to entities.
        /// </summary>
        public DataTable GetByCourse(int courseID)
        {
            string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_GetByCourse";
            SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (cachedParameters == null)
            {
                SqlParameter[] sqlParams = {
					 new SqlParameter("@CourseID", SqlDbType.Int)};
                cachedParameters = sqlParams;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, cachedParameters);

            }

            cachedParameters[0].Value = courseID;

            // Only Tables[0] is returned, so any further result sets from the procedure are
            // dropped.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, cachedParameters).Tables[0];
        }

        /// <summary>
        /// Runs the NonPreCourseware procedure for one course and returns its first result table.
        /// </summary>
        public DataTable NonPreCourseware(int courseID)
        {
            string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_NonPreCourseware";
            SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (cachedParameters == null)
            {
                SqlParameter[] sqlParams = {
					 new SqlParameter("@CourseID", SqlDbType.Int)};
                cachedParameters = sqlParams;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, cachedParameters);

            }

            cachedParameters[0].Value = courseID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, cachedParameters).Tables[0];
        }
        
        /// <summary>
        /// Runs the AvailablePreCourseware procedure for a course and courseware pair and returns
        /// its first result table.
        /// </summary>
        public DataTable AvailablePreCourseware(int courseID, int courseWareID)
        {
            string spName = "dbo.Pr_rs_r_CourseWareExecuteOrder_AvailablePreCourseware";
            SqlParameter[] cachedParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (cachedParameters == null)
            {
                SqlParameter[] sqlParams = {
					 new SqlParameter("@CourseID", SqlDbType.Int),
                     new SqlParameter("@CoursewareID", SqlDbType.Int)};
                cachedParameters = sqlParams;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, cachedParameters);

            }

            // Values go by position, so courseID fills index 0 and courseWareID fills index 1.
            cachedParameters[0].Value = courseID;
            cachedParameters[1].Value = courseWareID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, cachedParameters).Tables[0];
        }
        /// <summary>
        /// 对象填充
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private Rs_r_CourseWareExecuteOrder PopulateRs_r_CourseWareExecuteOrderFromDataReader(SqlDataReader reader)
		{ 
            // Starts from a new entity, so any column that is NULL leaves that property at the
            // entity's default value.
            Rs_r_CourseWareExecuteOrder rs_r_CourseWareExecuteOrder=new Rs_r_CourseWareExecuteOrder();

	
			// The ordinal is looked up by column name on every row, so the procedures can return
			// columns in any order as long as these names appear.
			int _CourseIDOrdinal=reader.GetOrdinal("CourseID");
			// The IsDBNull check comes first because GetInt32 throws on a NULL value.
			if(!reader.IsDBNull(_CourseIDOrdinal)){
			rs_r_CourseWareExecuteOrder.CourseID=reader.GetInt32(_CourseIDOrdinal);}

			int _CourseWareIDOrdinal=reader.GetOrdinal("CourseWareID");
			if(!reader.IsDBNull(_CourseWareIDOrdinal)){
			rs_r_CourseWareExecuteOrder.CourseWareID=reader.GetInt32(_CourseWareIDOrdinal);}

			int _PreCourseWareIDOrdinal=reader.GetOrdinal("PreCourseWareID");
			if(!reader.IsDBNull(_PreCourseWareIDOrdinal)){
			// A NULL PreCourseWareID leaves the property at its default and does not stop mapping.
			rs_r_CourseWareExecuteOrder.PreCourseWareID=reader.GetInt32(_PreCourseWareIDOrdinal);}

			int _UserIDOrdinal=reader.GetOrdinal("UserID");
			if(!reader.IsDBNull(_UserIDOrdinal)){
			rs_r_CourseWareExecuteOrder.UserID=reader.GetInt32(_UserIDOrdinal);}

			// Createtime is read with GetDateTime, so the column must come back as a date type and
			// not as a string.
			int _CreatetimeOrdinal=reader.GetOrdinal("Createtime");
			if(!reader.IsDBNull(_CreatetimeOrdinal)){
			rs_r_CourseWareExecuteOrder.Createtime=reader.GetDateTime(_CreatetimeOrdinal);}

			return rs_r_CourseWareExecuteOrder;
		}
		
		#endregion  Method


	}
}
