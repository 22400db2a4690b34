/*
 * Saves a teacher's evaluation, score, remark and operation record for one student's job by
 * calling one stored procedure on the write connection. SqlHelperParameterCache caches the
 * parameter array under the connection string and procedure name. The array is built only on the
 * first call and fetched from the cache on later calls, so every call relies on the order set up
 * here. Values are assigned by index, and the procedure's message comes back through an output
 * parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BusinessEntity = TALRENIX.LMS.BusinessEntities;
using SqlHelper = Microsoft.ApplicationBlocks.Data.SqlHelper;
using SqlHelperParameterCache = Microsoft.ApplicationBlocks.Data.SqlHelperParameterCache;
namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw
{
    public class OfflineHwScoreDataAccess
    {
        #region
        /// <summary>
        /// 用于保存作业打分的临时保存
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="TeacherName"></param>
        /// <param name="studentCode"></param>
        /// <param name="strJobRec"></param>
        /// <param name="strEvaluation"></param>
        /// <param name="strRemark"></param>
        /// <param name="dScore"></param>
        public int SaveOfflineHwScore(int jobID, string TeacherName, string studentCode,
                                      string strJobRec, string strEvaluation,
                                      string strRemark, decimal dScore, ref string errMessage)
        {
            string spName = "dbo.Pr_tb_r_StudentJobRecord_EvaluationUpdate";
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (parameters == null)
            {
                parameters = new SqlParameter[]{
                                        new SqlParameter("@JobID",SqlDbType.Int),
					                    new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
					                    new SqlParameter("@Evaluation",SqlDbType.VarChar,2000),
					                    new SqlParameter("@Score",SqlDbType.Decimal),
					                    new SqlParameter("@Remark",SqlDbType.VarChar,500),
					                    new SqlParameter("@OperatingRecords",SqlDbType.VarChar,50),
					                    new SqlParameter("@errorMessage",SqlDbType.VarChar,100),
                                        new SqlParameter("@TeacherName",SqlDbType.VarChar,20),
                                       };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameters);
            }
            // Direction is set on every call, not only when the array is first built, so an array
            // taken from the cache also treats @errorMessage as output.
            parameters[6].Direction = ParameterDirection.Output;

            parameters[0].Value = jobID;
            parameters[1].Value = studentCode;
            parameters[2].Value = strEvaluation;
            parameters[3].Value = dScore;
            parameters[4].Value = strRemark;
            // strJobRec goes to @OperatingRecords and TeacherName to index 7. The index order
            // follows the array declaration, not the order of the method's parameters.
            parameters[5].Value = strJobRec;
            parameters[7].Value = TeacherName;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameters);
            errMessage = parameters[6].Value.ToString();
            // The result is 1 whenever ExecuteNonQuery returns. The procedure's outcome reaches
            // the caller only through errMessage or a thrown exception.
            return 1;
        }
        #endregion
    }


}
