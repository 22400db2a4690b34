/*
 * Adds, removes and lists courseware tags for a user through three stored procedures. Each method
 * fetches a cached parameter array for its connection string and procedure name, builds and caches
 * it when none is found, fills values by position and executes. Adding and listing use LMSWrite
 * for both the cache and the call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.CourseWare;

namespace TALRENIX.LMS.DataAccess.SQLServer.CourseWare
{
    public class Rs_r_CWTagDataAccess
    {
        /// <summary>
        /// 增加一个标签
        /// </summary>
        public void Add(int userID, int coursewareID, string cWTagName, string timeSpan)
        {
     
            // @CWTagID at index 0 is an output parameter built with the long constructor (size 4,
            // not nullable, precision and scale 0, no source column, null value), so no value is
            // set for it here and the inputs sit at indexes 1 to 4.
            string spName = "dbo.Pr_rs_r_CWTag_Insert";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@CWTagID",SqlDbType.Int,4,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
                                                    new SqlParameter("@UserID",SqlDbType.Int),
                                                    new SqlParameter("@CourseWareID",SqlDbType.Int),
                                                    new SqlParameter("@CWTagName",SqlDbType.VarChar,200),
                                                    new SqlParameter("@TimeSpan",SqlDbType.VarChar,20)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            
            sqlParams[1].Value = userID;

            sqlParams[2].Value = coursewareID;

            // A cWTagName over 200 characters or a timeSpan over 20 is truncated to that size when
            // sent; timeSpan is passed as a string, so the procedure decides how its text is read.
            sqlParams[3].Value = cWTagName;

            sqlParams[4].Value = timeSpan;
  
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, sqlParams);     

  
        }

        /// <summary>
        /// 删除一个标签 
        /// </summary>
        public void Remove(int cWTagID)
        {

            // Deletes a tag given only its ID, passed as @CWTagID, the same parameter name that
            // Add declares as its output.
            string spName = "dbo.Pr_rs_r_CWTag_Delete";

            // This lookup and the cache call below use the LMSRead key, while the delete itself
            // executes against LMSWrite.
            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@CWTagID",SqlDbType.Int)                                                     
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, sqlParams);
            }

            sqlParams[0].Value = cWTagID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, sqlParams);             
        }

        /// <summary>
        /// 根据学员ID以及课件ID获取标签对象集合
        /// </summary>
        public DataSet GetByUserAndCourseware(int userID, int coursewareID)
        { 
            // Returns the whole DataSet and not a single table, so callers receive every result
            // set the procedure emits and pick the table themselves.
            string spName = "dbo.Pr_rs_r_CWTag_GetByUserAndCourseware";

            SqlParameter[] sqlParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (sqlParams == null)
            {
                sqlParams =
                    new SqlParameter[]{
                                                    new SqlParameter("@UserID",SqlDbType.Int),
                                                    new SqlParameter("@CourseWareID",SqlDbType.Int)
                                                  };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, sqlParams);
            }

            sqlParams[0].Value = userID;

            sqlParams[1].Value = coursewareID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, sqlParams); 
        }
    }
}
