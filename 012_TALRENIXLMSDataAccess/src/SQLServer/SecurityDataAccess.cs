/*
 * Reads permission data from SQL Server through three stored procedures on the LMSRead connection:
 * a teacher's functions for a role, the page URLs allowed for a role, and all page URLs with their
 * descriptions. Each call builds its parameters fresh and returns the procedure's results as a
 * DataSet. No state is shared between calls.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using Open.Foundation.Utils;

using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.DataAccess.SQLServer
{
    public class SecurityDataAccess
    {
        /// <summary>
        /// 通过教师ID、角色编号获得方法
        /// </summary>
        /// <param name="TeacherID">教师ID</param>
        /// <param name="UserRoleCode">角色编号</param>
        /// <param name="FunctionType">方法类型 1:页面方法,2:控件方法</param>
        /// <returns>方法列表</returns>
        public DataSet GetFunctionByTeacher(int TeacherID,String UserRoleCode, int FunctionType)
        {
            String ProcedureName = "Security_GetTeacherPowerByTeacherRole";
            // Role codes are sent as VarChar of size 4, so a longer code is cut to its first four
            // characters before it reaches the procedure.
            SqlParameter[] prams = {
                                       new SqlParameter("@TeacherID",SqlDbType.Int),
                                       new SqlParameter("@UserRoleCode",SqlDbType.VarChar,4),
                                       new SqlParameter("@FunctionType",SqlDbType.Int)
                                   };
            prams[0].Value = TeacherID;
            prams[1].Value = UserRoleCode;
            prams[2].Value = FunctionType;
            // The DataSet is disposed on leaving the block, but its tables stay filled, so the
            // returned rows remain usable.
            using (DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure, ProcedureName, prams))
            {
                return ds;
            }
        }

        /// <summary>
        /// 根据角色获得页面URL列表
        /// </summary>
        /// <param name="UserRoleCode">用户角色</param>
        /// <returns>页面URL列表</returns>
        public DataSet GetPageUrlByRole(String UserRoleCode)
        {
            String procName = "Security_GetPageUrlByRole";
            SqlParameter[] pramsSet = { new SqlParameter("@UserRoleCode", SqlDbType.VarChar, 4) };
            pramsSet[0].Value = UserRoleCode;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure, procName, pramsSet);
        }

        /// <summary>
        /// 获取包括页面URL和页面描述
        /// </summary>
        /// <returns></returns>
        public DataSet GetPageUrls()
        {
            String procName = "[dbo].[Security_GetAllPageUrl]";
            // This overload takes no parameter array, since the procedure is called without
            // arguments.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead,CommandType.StoredProcedure, procName);
        }
    }
}
