/*
 * Stores and reads catalog-extension records in SQL Server, and each call runs one
 * CMS_CatalogExtend stored procedure through SqlHelper. Writes (Add, Remove, Save) use the
 * LMSWrite connection, and reads (GetById, GetAll, GetPagedList) use LMSRead. Most methods share
 * one pattern: take a parameter array from the cache keyed by connection string and procedure
 * name, build and cache it on a miss, fill values by position, then execute. Every read maps rows
 * to entities through the same private mapper, so its column names must match what all three read
 * procedures return.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CMS;

namespace TALRENIX.LMS.DataAccess.SQLServer.CMS
{
   /// <summary>
   ///数据访问逻辑类,主要是对数据库操作方法
   /// </summary>
    public class CMS_CatalogExtendDataAccess
    {
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="cMS_CatalogExtend">CMS_CatalogExtend实体类</param>
        public void Add(CMS_CatalogExtend cMS_CatalogExtend)
        {
           string procName = "dbo.Pr_CMS_CatalogExtend_Insert";

           // On a miss the array is built and cached, so later calls skip this block and reuse the
           // stored parameter definitions.
           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

           if (parameters == null)
           {
	        	parameters = new SqlParameter[] {
			        new SqlParameter("@CatalogID", SqlDbType.Int),
                    new SqlParameter("@CatalogIcon", SqlDbType.VarChar, 200),
                    new SqlParameter("@IsPublic", SqlDbType.Int),
                    new SqlParameter("@CatalogTypeID", SqlDbType.Int),
                    new SqlParameter("@Config", SqlDbType.VarChar, 500)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
           }

					// Slots follow the declared order: 0 CatalogID, 1 CatalogIcon, 2 IsPublic, 3
					// CatalogTypeID, 4 Config. Reordering the array without changing these indexes
					// would send values to the wrong parameters.
					parameters[0].Value = cMS_CatalogExtend.CatalogID;
					// A null icon or config is sent as DBNull, so the procedure receives SQL NULL
					// rather than a parameter with a null Value, which ADO.NET treats as not
					// supplied. Integer fields are sent as they are.
					if (cMS_CatalogExtend.CatalogIcon != null) {parameters[1].Value = cMS_CatalogExtend.CatalogIcon;} else {parameters[1].Value = System.Convert.DBNull;}
					parameters[2].Value = cMS_CatalogExtend.IsPublic;
					parameters[3].Value = cMS_CatalogExtend.CatalogTypeID;
					if (cMS_CatalogExtend.Config != null) {parameters[4].Value = cMS_CatalogExtend.Config;} else {parameters[4].Value = System.Convert.DBNull;}

           SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="catalogID">主键</param>
        public void Remove(int catalogID)
        {
           // Deleting needs only the key, passed as the single @CatalogID parameter.
           string procName = "dbo.Pr_CMS_CatalogExtend_Delete";

           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

           if (parameters == null)
           {
	        	parameters = new SqlParameter[] {
			        new SqlParameter("@CatalogID", SqlDbType.Int)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
           }

				// The affected-row count from ExecuteNonQuery is discarded, so callers cannot tell
				// whether any row matched.
				parameters[0].Value = catalogID;

           SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="cMS_CatalogExtend">CMS_CatalogExtend实体类</param>
        public void Save(CMS_CatalogExtend cMS_CatalogExtend)
        {
           // Save uses the same five-parameter layout as Add but with the update procedure, which
           // has its own cache entry, so the two arrays have to be kept in step by hand.
           string procName = "dbo.Pr_CMS_CatalogExtend_Update";

           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);

           if (parameters == null)
           {
	        	parameters = new SqlParameter[] {
			        new SqlParameter("@CatalogID", SqlDbType.Int),
                    new SqlParameter("@CatalogIcon", SqlDbType.VarChar, 200),
                    new SqlParameter("@IsPublic", SqlDbType.Int),
                    new SqlParameter("@CatalogTypeID", SqlDbType.Int),
                    new SqlParameter("@Config", SqlDbType.VarChar, 500)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
           }

					parameters[0].Value = cMS_CatalogExtend.CatalogID;
					if (cMS_CatalogExtend.CatalogIcon != null) {parameters[1].Value = cMS_CatalogExtend.CatalogIcon;} else {parameters[1].Value = System.Convert.DBNull;}
					parameters[2].Value = cMS_CatalogExtend.IsPublic;
					parameters[3].Value = cMS_CatalogExtend.CatalogTypeID;
					if (cMS_CatalogExtend.Config != null) {parameters[4].Value = cMS_CatalogExtend.Config;} else {parameters[4].Value = System.Convert.DBNull;}

           SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
	    }

        /// <summary>
        /// 根据主键的数据获取数据内容
        /// </summary>
        /// <param name="catalogID">主键</param>
        public CMS_CatalogExtend GetById(int catalogID)
        {
	        // Stays null when the procedure returns no row, so callers get null for an unknown
	        // catalogID.
	        CMS_CatalogExtend cMS_CatalogExtend = null;
           string procName = "dbo.Pr_CMS_CatalogExtend_GetByPK";

           SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

           if (parameters == null)
           {
	        	parameters = new SqlParameter[] {
			        new SqlParameter("@CatalogID", SqlDbType.Int)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
           }

				parameters[0].Value = catalogID;

				using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
				{
					// Only the first row is read, and any further rows the procedure returns are
					// ignored.
					if (reader.Read())
					{
						cMS_CatalogExtend = PopulateCMS_CatalogExtendFromDataReader(reader);
					}
				}

				return cMS_CatalogExtend;
        }

        /// <summary>
        /// 读取所有数据
        /// </summary>
        public List<CMS_CatalogExtend> GetAll()
        {
	        string procName = "dbo.Pr_CMS_CatalogExtend_GetAll";

           List<CMS_CatalogExtend> cMS_CatalogExtendList = new List<CMS_CatalogExtend>();

				// GetAll takes no parameters, so null is passed and no cache lookup is made.
				using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, null))
				{
					// An empty result gives an empty list, never null.
					while (reader.Read())
					{
									cMS_CatalogExtendList.Add(PopulateCMS_CatalogExtendFromDataReader(reader));
					}
				}

				return cMS_CatalogExtendList;
	    }


		/// <summary>
		/// 读取分页数据
		/// </summary>
		/// <param name="startRowIndex">起始记录索引</param>
		/// <param name="maximumRows">最大返回记录数</param>
		/// <param name="sortExpression">排序表达式</param>
		/// <param name="criteria">过滤条件</param>
		/// <param name="totalRecords">总条数</param>
		/// <returns></returns>
        public List<CMS_CatalogExtend> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
	        List<CMS_CatalogExtend> cMS_CatalogExtendList = new List<CMS_CatalogExtend>();
			string procName = "dbo.Pr_CMS_CatalogExtend_GetPagedList";

            // This follows the same paging pattern as the other paged reads: positions 0 to 3
            // carry start index, page size, sort expression and criteria, and position 4 receives
            // the procedure's return value.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);

            if (parameters == null)
            {
                parameters = new SqlParameter[]
				{
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
            }

			parameters[0].Value = startRowIndex;
			parameters[1].Value = maximumRows;
			parameters[2].Value = sortExpression;
			parameters[3].Value = criteria;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
            {
                while (reader.Read())
                {
                    cMS_CatalogExtendList.Add(PopulateCMS_CatalogExtendFromDataReader(reader));
                }
            }

			// The return value is filled only once the reader has been closed, so it is read after
			// the using block; the unboxing cast throws if it is not an int.
			totalRecords = (int)parameters[4].Value;
            return cMS_CatalogExtendList;
		}

	    #region 私有方法

        /// <summary>
        /// 根据SqlDataReader填充CMS_CatalogExtend实体类
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>CMS_CatalogExtend实体类</returns>
        private CMS_CatalogExtend PopulateCMS_CatalogExtendFromDataReader(SqlDataReader reader)
        {
            // Maps the current row by column name. GetOrdinal throws when a column is missing,
            // GetInt32 and GetString throw on a type mismatch, and a NULL column leaves the
            // entity's default. For example, a row with CatalogIcon NULL and IsPublic 1 yields an
            // entity whose CatalogIcon is left unset and whose IsPublic is 1.
            CMS_CatalogExtend cMS_CatalogExtend = new CMS_CatalogExtend();
				int catalogIDIndex = reader.GetOrdinal("CatalogID");
				if (!reader.IsDBNull(catalogIDIndex)) { cMS_CatalogExtend.CatalogID = reader.GetInt32(catalogIDIndex); }
				int catalogIconIndex = reader.GetOrdinal("CatalogIcon");
				if (!reader.IsDBNull(catalogIconIndex)) { cMS_CatalogExtend.CatalogIcon = reader.GetString(catalogIconIndex); }
				int isPublicIndex = reader.GetOrdinal("IsPublic");
				if (!reader.IsDBNull(isPublicIndex)) { cMS_CatalogExtend.IsPublic = reader.GetInt32(isPublicIndex); }
				int catalogTypeIDIndex = reader.GetOrdinal("CatalogTypeID");
				if (!reader.IsDBNull(catalogTypeIDIndex)) { cMS_CatalogExtend.CatalogTypeID = reader.GetInt32(catalogTypeIDIndex); }
				int configIndex = reader.GetOrdinal("Config");
				if (!reader.IsDBNull(configIndex)) { cMS_CatalogExtend.Config = reader.GetString(configIndex); }
            return cMS_CatalogExtend;
		    }
	    #endregion
	}
}
