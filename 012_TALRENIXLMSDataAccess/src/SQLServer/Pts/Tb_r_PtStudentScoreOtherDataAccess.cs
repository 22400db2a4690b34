/*
 * Runs score work on stored procedures through ConnectionString.LoggingWrite: a paged score
 * listing, and an import path made of a batch insert, per-row inserts and a final import step.
 * AddPtsScoreOtherImportBatch returns a new ImportBatchID taken from an output parameter.
 * AddPtsScoreOtherImportData and PtsScoreOtherImport both take an @ImportBatchID, so rows and the
 * import step refer to a batch by that id. GetPtScoreOtherImportDataFromDataReader turns one OLE
 * DB row into the row entity, filling six fields with text. Each method caches its positional
 * parameter array per connection string and procedure name on first use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Pts
{
    public class Tb_r_PtStudentScoreOtherDataAccess
    {
        /// <summary>
        /// 获取成绩列表（非形考成绩）
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression,
            int batchID, int courseID, int userQueryType, string userInfo,int TeacherID, out int totalRecords)
        {
            // The paging window and all filters are passed unchanged. The procedure decides how
            // userQueryType and userInfo are applied, and this method neither checks nor
            // transforms them.
            const string spName = "dbo.Pr_tb_r_PtStudentScoreOther_GetPagedList";

            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (spParams == null)
            {
                // Slot 8 is the ReturnValue that receives the total count. @UserInfo is declared
                // with 20 characters and @SortExpression with 1000.
                spParams = new SqlParameter[]
					   {
						   new SqlParameter("@StartRowIndex", SqlDbType.Int),
						   new SqlParameter("@MaximumRows", SqlDbType.Int),
						   new SqlParameter("@SortExpression", SqlDbType.VarChar, 1000),
						   new SqlParameter("@BatchID", SqlDbType.Int),
						   new SqlParameter("@CourseID", SqlDbType.Int),
						   new SqlParameter("@UserQueryType", SqlDbType.Int),
						   new SqlParameter("@UserInfo", SqlDbType.VarChar, 20),
                            new SqlParameter("@TeacherID", SqlDbType.Int),
						   new SqlParameter("@ReturnValue", SqlDbType.Int, 4,ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, spParams);
            }

            spParams[0].Value = startRowIndex;
            spParams[1].Value = maximumRows;
            spParams[2].Value = sortExpression;
            spParams[3].Value = batchID;
            spParams[4].Value = courseID;
            spParams[5].Value = userQueryType;
            spParams[6].Value = userInfo;
            spParams[7].Value = TeacherID;
            // ExecuteDataset fills the whole DataSet before returning, which closes the underlying
            // reader, so the return value in slot 8 can be read right after.
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, spParams);
            // totalRecords comes from the procedure's return value, not from the number of rows in
            // the returned table.
            totalRecords = (int)spParams[8].Value;
            // Only the first result set is returned, so the procedure must produce at least one or
            // Tables[0] throws.
            return ds.Tables[0];
        }

        /// <summary>
        /// 添加成绩导入批次
        /// </summary>
        public int AddPtsScoreOtherImportBatch(int batchID,string sourcefile,string targetfile,int userid,string username,DateTime importtime)
        {
            const string spName = "dbo.[Pr_tb_e_PtScoreOther_ImportBatch_Insert]";
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[]
					   { 
                            new SqlParameter("@ImportBatchID", SqlDbType.Int,4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
						   new SqlParameter("@BatchID", SqlDbType.Int),
						   new SqlParameter("@SourceFile", SqlDbType.VarChar),
						   new SqlParameter("@TargetFile", SqlDbType.VarChar),
						   new SqlParameter("@ImporterID", SqlDbType.Int),
						   new SqlParameter("@ImporterName", SqlDbType.VarChar),
						   new SqlParameter("@ImportTime", SqlDbType.DateTime)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, spParams);
            }


            // Slot 0 is left unset because it is an output that the procedure writes the new batch
            // key into.
            spParams[1].Value = batchID;
            spParams[2].Value = sourcefile;
            spParams[3].Value = targetfile;
            spParams[4].Value = userid;
            spParams[5].Value = username;
            spParams[6].Value = importtime;
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, spParams);
            // Returns the key the procedure wrote into @ImportBatchID after the insert completed.
            return ((int)spParams[0].Value);
        }

        /// <summary>
        /// 添加一批导入的成绩（非形考成绩）
        /// </summary>
        public void AddPtsScoreOtherImportData(TALRENIX.LMS.BusinessEntities.Pts.Tb_e_PtScoreOther_ImportData e_PtScoreOther_ImportData)
        {
            const string spName = "dbo.[Pr_tb_e_PtScoreOther_ImportData_Insert]";
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[]
					   {   new SqlParameter("@ImportBatchID", SqlDbType.Int),
						   new SqlParameter("@BatchID", SqlDbType.VarChar),
						   new SqlParameter("@CourseID", SqlDbType.VarChar),
						   new SqlParameter("@CourseName", SqlDbType.VarChar),
						   new SqlParameter("@StudentCode", SqlDbType.VarChar),
						   new SqlParameter("@StudentName", SqlDbType.VarChar),
						   new SqlParameter("@LCenterCode", SqlDbType.VarChar),
						   new SqlParameter("@Score", SqlDbType.VarChar)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, spParams);
            }

            // Each field is sent as the entity holds it, with no DBNull mapping. ImportBatchID and
            // BatchID are not set by GetPtScoreOtherImportDataFromDataReader, so they must be
            // assigned on the entity before it reaches this method.
            spParams[0].Value = e_PtScoreOther_ImportData.ImportBatchID;
            spParams[1].Value = e_PtScoreOther_ImportData.BatchID;
            spParams[2].Value = e_PtScoreOther_ImportData.CourseID;
            spParams[3].Value = e_PtScoreOther_ImportData.CourseName;
            spParams[4].Value = e_PtScoreOther_ImportData.StudentCode;
            spParams[5].Value = e_PtScoreOther_ImportData.StudentName;
            spParams[6].Value = e_PtScoreOther_ImportData.LCenterCode;
            spParams[7].Value = e_PtScoreOther_ImportData.Score;
            // One call inserts exactly one row, and no value is read back from the procedure.
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, spParams);

        }

        /// <summary>
        /// 将一批导入的成绩进行归集（非形考成绩）
        /// </summary>
        public DataTable PtsScoreOtherImport(int importBatchID,int userid, ref int errorNum, ref int coveredNum, ref int importNum)
        {
            // errorNum, coveredNum and importNum are ref only so they can carry results back.
            // Their incoming values are never sent, because slots 2 to 4 are outputs that get
            // overwritten after the call.
            const string spName = "dbo.[Pr_tb_r_PtStudentScoreOther_Import]";
            SqlParameter[] spParams = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, spName);
            if (spParams == null)
            {
                spParams = new SqlParameter[]
					   {
						   new SqlParameter("@ImportBatchID", SqlDbType.Int),
						   new SqlParameter("@TeacherID", SqlDbType.Int),
						   new SqlParameter("@ErrorNum", SqlDbType.Int,4,ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
						   new SqlParameter("@CoveredNum", SqlDbType.Int,4,ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
						   new SqlParameter("@ImportNum", SqlDbType.Int,4,ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null)
					   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, spName, spParams);
            }

            spParams[0].Value = importBatchID;
            spParams[1].Value = userid;
            // The first result set becomes the returned table, and the three counts are read from
            // the output slots once the DataSet is filled.
            DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, spName, spParams);
            errorNum=((int)spParams[2].Value);
            coveredNum = ((int)spParams[3].Value);
            importNum = ((int)spParams[4].Value);
            return ds.Tables[0];
        }

        /// <summary>
        /// 利用DataReader生产待写入的成绩实体类
        /// </summary>
        public TALRENIX.LMS.BusinessEntities.Pts.Tb_e_PtScoreOther_ImportData GetPtScoreOtherImportDataFromDataReader(System.Data.OleDb.OleDbDataReader reader)
        {
            // Looks up six fixed column headers by name on the reader's current row: course
            // number, course name, enrollment number, name, learning center and score. Each
            // non-null cell is copied as text through ToString, so a numeric score arrives as a
            // string, and a NULL cell leaves its property unset.
            TALRENIX.LMS.BusinessEntities.Pts.Tb_e_PtScoreOther_ImportData _Tb_e_PtScoreOther_ImportData = new TALRENIX.LMS.BusinessEntities.Pts.Tb_e_PtScoreOther_ImportData();

            try
            {
                int CourseID = reader.GetOrdinal("课程编号");
                if (!reader.IsDBNull(CourseID))
                {
                    _Tb_e_PtScoreOther_ImportData.CourseID = reader[CourseID].ToString();
                }
                int CourseName = reader.GetOrdinal("课程名称");
                if (!reader.IsDBNull(CourseName))
                {
                    _Tb_e_PtScoreOther_ImportData.CourseName = reader[CourseName].ToString();
                }
                int StudentCode = reader.GetOrdinal("报名编号");
                if (!reader.IsDBNull(StudentCode))
                {
                    _Tb_e_PtScoreOther_ImportData.StudentCode = reader[StudentCode].ToString();
                }
                int StudentName = reader.GetOrdinal("姓名");
                if (!reader.IsDBNull(StudentName))
                {
                    _Tb_e_PtScoreOther_ImportData.StudentName = reader[StudentName].ToString();
                }
                int LCenterCode = reader.GetOrdinal("学习中心");
                if (!reader.IsDBNull(LCenterCode))
                {
                    _Tb_e_PtScoreOther_ImportData.LCenterCode = reader[LCenterCode].ToString();
                }
                int Score = reader.GetOrdinal("成绩");
                if (!reader.IsDBNull(Score))
                {
                    _Tb_e_PtScoreOther_ImportData.Score = reader[Score].ToString();
                }
                return _Tb_e_PtScoreOther_ImportData;
            }
            catch (Exception)
            {
                // Any failure in the lookups, such as a missing header that makes GetOrdinal
                // throw, is replaced by a plain Exception carrying a fixed template-error message.
                // The original exception is not kept as the inner exception.
                throw new Exception("模版错误");
            }

        }

    }
}
