/*
 * Fetches score detail rows for one student and one course between two term dates, using a stored
 * procedure on the LoggingWrite connection. It returns the first table of the result. The
 * parameter array is rebuilt on every call rather than cached.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using log4net;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.StudentQuery
{
    public class StudentQueryDataAccess
    {
        public DataTable getScoreDetail(int courseID, string studentCode, DateTime termBeginDate, DateTime termEndDate)
        {
            string storedProcName = "Pr_tb_r_PtScoreDetail_GetByStuCourse";
            SqlParameter[] parms = new SqlParameter[]{
                new SqlParameter("@CourseID",SqlDbType.Int),
                new SqlParameter("@StudentCode",SqlDbType.VarChar,30),
                new SqlParameter("@TermBeginDate",SqlDbType.DateTime),
                new SqlParameter("@TermEndDate",SqlDbType.DateTime)
            };
            parms[0].Value = courseID;
            parms[1].Value = studentCode;
            parms[2].Value = termBeginDate;
            parms[3].Value = termEndDate;
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite,CommandType.StoredProcedure,storedProcName,parms).Tables[0];
        }
    }
}
