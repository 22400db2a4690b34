/*
 * Wraps the job task and job task template stored procedures. InsertJobTask and CancelJobTask run
 * on the LMSWrite connection. The four lookup methods run on LMSRead and return only the first
 * table of the DataSet that SqlHelper.ExecuteDataset fills. Methods with parameters fetch their
 * array from SqlHelperParameterCache by connection string and procedure name, build and cache it
 * on first use, then assign values by index, so each declaration order must match its assignments.
 * Arguments are passed through unchanged, with no null-to-DBNull conversion.
 */
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.StaDataExport
{
    /// <summary>
    /// 数据管理导出
    /// </summary>
    public class DataExportDataAccess
    {
        /// <summary>
        /// Inserts one job task row. A null string argument is assigned as null, which ADO.NET
        /// treats as an omitted parameter, so the procedure's own default, if it declares one,
        /// applies instead.
        /// </summary>
        public void InsertJobTask( string strTaskName, string strScript, string strDataSource, string strCondition, string strAppman, int isShare )
        {
            string spName = "dbo.Pr_Stat_e_JobTask_Insert";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LMSWrite, spName );
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                                new SqlParameter("@TaskName",SqlDbType.VarChar,100),
                                new SqlParameter("@Script",SqlDbType.VarChar),
                                new SqlParameter("@DataSource",SqlDbType.VarChar,20),
                                new SqlParameter("@Condition",SqlDbType.VarChar),
                                new SqlParameter("@Appman",SqlDbType.VarChar,20),
                                new SqlParameter("@isShare",SqlDbType.Int)
                    };
                SqlHelperParameterCache.CacheParameterSet( ConnectionString.LMSWrite, spName, parameterValues );
            }

            parameterValues[0].Value = strTaskName;
            parameterValues[1].Value = strScript;
            parameterValues[2].Value = strDataSource;
            parameterValues[3].Value = strCondition;
            parameterValues[4].Value = strAppman;
            parameterValues[5].Value = isShare;

            SqlHelper.ExecuteNonQuery( ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues );
        }

        /// <summary>
        /// Cancels the user task with the given id. Any status change is made inside the procedure,
        /// and the affected row count that ExecuteNonQuery returns is discarded.
        /// </summary>
        public void CancelJobTask( int iUserTaskID )
        {
            string spName = "dbo.pr_JobTaskUser_Cancel";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LMSWrite, spName );
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                                new SqlParameter("@ID",SqlDbType.Int)
                    };
                SqlHelperParameterCache.CacheParameterSet( ConnectionString.LMSWrite, spName, parameterValues );
            }
            parameterValues[0].Value = iUserTaskID;

            SqlHelper.ExecuteNonQuery( ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues );
        }

        /// <summary>
        /// Returns the first result set of the search procedure. How the name, appman and status
        /// filters and the top count are applied is decided by the procedure, not here.
        /// </summary>
        public DataTable SearchJobTask( string strTaskName, string strAppman, int iStatus, int iTopCount )
        {
            string spName = "dbo.pr_JobTaskUser_Search";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LMSRead, spName );
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                                new SqlParameter("@TaskName",SqlDbType.VarChar,100),
                                new SqlParameter("@Appman",SqlDbType.VarChar),
                                new SqlParameter("@Status",SqlDbType.Int,20),
                                new SqlParameter("@TopCount",SqlDbType.Int)
                    };
                SqlHelperParameterCache.CacheParameterSet( ConnectionString.LMSRead, spName, parameterValues );
            }
            parameterValues[0].Value = strTaskName;
            parameterValues[1].Value = strAppman;
            parameterValues[2].Value = iStatus;
            parameterValues[3].Value = iTopCount;
            DataSet ds = new DataSet();

            // If the procedure returns no result set, Tables[0] throws IndexOutOfRangeException
            // rather than giving an empty table. The same holds for every DataTable method in this
            // class.
            ds = SqlHelper.ExecuteDataset( ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues );
            return ds.Tables[0];
        }

        /// <summary>
        /// Looks up one user task by id but returns the whole first table, so a caller must check
        /// Rows.Count to tell when nothing matched.
        /// </summary>
        public DataTable SearchJobTaskByID( int iUserTaskID )
        {
            string spName = "dbo.pr_JobTaskUser_GetByID";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LMSRead, spName );
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                                new SqlParameter("@ID",SqlDbType.Int)
                    };
                SqlHelperParameterCache.CacheParameterSet( ConnectionString.LMSRead, spName, parameterValues );
            }
            parameterValues[0].Value = iUserTaskID;
            DataSet ds = new DataSet();

            ds = SqlHelper.ExecuteDataset( ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues );
            return ds.Tables[0];
        }

        /// <summary>
        /// Takes no parameters, so it skips the parameter cache and calls the ExecuteDataset
        /// overload that has no parameter array.
        /// </summary>
        public DataTable GetTemplateGroup()
        {
            string spName = "dbo.pr_JobtaskTemplate_GetGroup";

            DataSet ds = new DataSet();

            ds = SqlHelper.ExecuteDataset( ConnectionString.LMSRead, CommandType.StoredProcedure, spName );
            return ds.Tables[0];
        }

        public DataTable GetTemplate( string groupName )
        {
            string spName = "dbo.pr_JobtaskTemplate_GetByGroup";
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet( ConnectionString.LMSRead, spName );
            if (parameterValues == null)
            {
                parameterValues = new SqlParameter[]{
                                new SqlParameter("@GroupNameData",SqlDbType.VarChar,50) 
                    };
                SqlHelperParameterCache.CacheParameterSet( ConnectionString.LMSRead, spName, parameterValues );
            }
            parameterValues[0].Value = groupName;
            DataSet ds = new DataSet();

            ds = SqlHelper.ExecuteDataset( ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues );
            return ds.Tables[0];
        }
    }
}
