/*
 * Imports a learning center's spreadsheet scores in two stages, each on its own connection and
 * transaction. AddLCScoreBatch calls a stored procedure to register an upload batch for the user
 * and file name, and reads the new batch ID back through an output parameter. Only when that ID is
 * positive does it pass the table and the ID to ImportLCScoreFromExcel. That method copies each
 * row with a parsable score into a staging table tagged with the batch ID, then runs a second
 * procedure on the batch, and commits both writes together or rolls both back.
 */
using System;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using log4net;
namespace TALRENIX.LMS.DataAccess.SQLServer.LCenterBehaviorScore
{
    public class LCenterBehaviorScoreDataAccess
    {
        /// <summary>
        /// 批量添加学习中心行为分数
        /// </summary>
        /// <param name="FileName">文件名称</param>
        /// <param name="dt">数据表</param>
        /// <param name="userName">用户名</param>
        /// <param name="uploadBatchID">批量导入批次ID</param>
        /// <returns>导入成功数</returns>
        public int AddLCScoreBatch(string FileName, DataTable dt, string userName,out int uploadBatchID)
        {
            // The out value is set to -1 before the guard, so callers see a non-positive batch ID
            // whenever the method returns early or registering the batch fails.
            uploadBatchID = -1;
            // A missing file name, user name or table returns 0 without touching the database.
            if (string.IsNullOrEmpty(FileName) || string.IsNullOrEmpty(userName) || null == dt)
                return 0;

           
            SqlConnection WConn = new SqlConnection();
            WConn.ConnectionString = ConnectionString.LoggingWrite;
            SqlCommand InsertCmd = new SqlCommand();
            InsertCmd.CommandType = CommandType.StoredProcedure;
            InsertCmd.CommandText = "AddLCScoreUploadBatch";
            InsertCmd.Connection = WConn;
            // Both string parameters are sized at 20 characters, so longer user or file names are
            // cut to that length when sent.
            SqlParameter p1 = new SqlParameter("@userName", SqlDbType.VarChar, 20);
            SqlParameter p2 = new SqlParameter("@fileName", SqlDbType.VarChar, 20);
            p1.Value = userName;
            p2.Value = FileName;
            //out
            SqlParameter p3 = new SqlParameter("@result", SqlDbType.Int);

            // The procedure hands back the new batch ID through @result rather than a result set,
            // so the command runs with ExecuteNonQuery and the ID is read from this parameter
            // afterwards.
            p3.Direction = ParameterDirection.Output;
            InsertCmd.Parameters.Add(p1);
            InsertCmd.Parameters.Add(p2);
            InsertCmd.Parameters.Add(p3);
            WConn.Open();

            SqlTransaction myTrans=null;
            // This transaction covers only the batch insert. It is committed and disposed before
            // the import starts, so a committed batch row stays even if the import later rolls
            // back.
            myTrans = WConn.BeginTransaction();
            #region 第一步：写入数据批次信息
            try
            {
                
                InsertCmd.Transaction = myTrans;
                InsertCmd.ExecuteNonQuery();  //采用有返回值参数形式                
                // The cast expects an int. If @result comes back as DBNull the cast throws, the
                // catch below handles it, and uploadBatchID stays -1.
                uploadBatchID = (int)p3.Value;

                // Only a positive ID is kept; zero or less rolls the insert back.
                if (uploadBatchID > 0)
                    myTrans.Commit(); 
                else
                    myTrans.Rollback(); //回滚
            }
            catch
            {
                // Any exception from running the procedure or reading the ID ends here after the
                // rollback. The caller learns of it only through uploadBatchID and a return value
                // of 0.
                myTrans.Rollback();
            }
            finally
            {
                // This runs on every path, so the connection is closed before the import opens its
                // own.
                myTrans.Dispose();
                WConn.Close();
            }
            #endregion
            if (uploadBatchID > 0)
            {
                int temp = uploadBatchID;
                // The result is whatever the import reports: 1 on success, 0 on failure.
                return LCenterBehaviorScoreDataAccess.ImportLCScoreFromExcel(dt, temp);
            }
            else
                return 0;
           
        }
        /// <summary>
        /// 导入excel成绩至学习中心平时分
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="uploadBatchID"></param>
        /// <returns></returns>
        public static int ImportLCScoreFromExcel(DataTable dt, int uploadBatchID)
        {
            // A null table or a negative batch ID yields 0; an ID of zero passes this check.
            if (dt == null||0>uploadBatchID)
                return 0;
            // The sheet must have all three headers exactly as written (course code, student code
            // and overall regular score), or nothing is imported.
            if (!dt.Columns.Contains("课程编号")
                || !dt.Columns.Contains("学生编号")
                || !dt.Columns.Contains("平时总评成绩"))
                return 0;

           
            #region  导入excel文件中所有的成绩，存到数据库的临时存放表
            // The always-false WHERE clause returns no rows, so Fill loads only the staging
            // table's column schema into an empty table that new rows are added to.
            string sql = @"select * from [temp_Data_LCenterBehaviorScore] where 0=1";
            SqlConnection WConn = new SqlConnection();
            WConn.ConnectionString = ConnectionString.LoggingWrite;            
            WConn.Open();
            SqlTransaction myTrans = null;
            myTrans = WConn.BeginTransaction();
            try
            {
                
                SqlDataAdapter adapter = new SqlDataAdapter(sql, WConn);
                SqlCommandBuilder cmd = new SqlCommandBuilder(adapter);
                adapter.InsertCommand = new SqlCommand("", WConn, myTrans);
                // The select command is rebuilt bound to myTrans, because SqlClient rejects
                // commands that run on a connection with a pending local transaction unless they
                // carry it.
                adapter.SelectCommand = new SqlCommand(sql, WConn, myTrans);
                // GetInsertCommand builds the INSERT that Update uses from the select's schema,
                // and it replaces the placeholder assigned above.
                adapter.InsertCommand = cmd.GetInsertCommand();
                DataSet importDS = new DataSet();

                // The connection is already open, so Fill leaves it open for the later steps.
                adapter.Fill(importDS, "temp_Data_LCenterBehaviorScore");
                DataTable importTB = importDS.Tables["temp_Data_LCenterBehaviorScore"];

                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["课程编号"] == null || dr["学生编号"] == null || dr["平时总评成绩"] == null)
                        continue;

                    string score = dr["平时总评成绩"].ToString();
                    decimal result = 0;
                    // Only decimal-parsable scores are staged. For example, "87.5" becomes 87.5,
                    // while an empty cell or text such as "abc" drops the row silently.
                    if (decimal.TryParse(score, out result))
                    {
                        DataRow temprow = importTB.NewRow();
                        // The batch ID written on every staged row is the same value passed to the
                        // validation procedure below.
                        temprow["UploadBatchID"] = uploadBatchID;
                        temprow["StudentCode"] = dr["学生编号"].ToString();
                        temprow["CourseID"] = dr["课程编号"].ToString();
                        temprow["Score"] = result;
                        importTB.Rows.Add(temprow);
                    }

                }

                // Update sends one INSERT per added row. If any insert fails, an exception is
                // thrown and every staged row is rolled back in the catch.
                adapter.Update(importTB);
                SqlCommand WcmdContent = new SqlCommand();
                WcmdContent.CommandType = CommandType.StoredProcedure;
                WcmdContent.CommandText = "ValidateAndTransferLCScore";
                WcmdContent.Connection = WConn;
                SqlParameter p2 = new SqlParameter("@batchID", SqlDbType.Int);
                p2.Value = uploadBatchID;
                SqlParameter p3 = new SqlParameter("@result", SqlDbType.Int);
                p3.Direction = ParameterDirection.Output;//作为输出
                WcmdContent.Parameters.Add(p2);
                WcmdContent.Parameters.Add(p3);
                WcmdContent.Transaction = myTrans;
                // The procedure runs in the same transaction as the staging inserts, so the staged
                // rows and the procedure's writes commit or roll back together.
                WcmdContent.ExecuteNonQuery();
                myTrans.Commit();
                // Success yields 1 whatever the number of rows staged, including zero.
                return 1;
            }
            catch (Exception)
            {
                // The exception is not rethrown; the caller sees only the 0.
                myTrans.Rollback();
                return 0;
            }
            finally
            {
                myTrans.Dispose();
                WConn.Close();
            }
            #endregion

        }
    }
}
