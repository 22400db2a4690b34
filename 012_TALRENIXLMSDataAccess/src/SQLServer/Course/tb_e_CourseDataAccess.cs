/*
 * Reads course data from the LMS read database through stored procedures. Each method binds its
 * arguments to a SqlParameter array and runs it with SqlHelper. Most methods get that array from
 * SqlHelperParameterCache, keyed by connection string and procedure name, and build and cache it
 * only on their first call. GetAllByUniversity and GetCourseGetList build a fresh array every
 * time. Values are assigned by position, so they must follow the order of the array that was
 * cached. GetById maps a single reader row into a Tb_e_Course through the private populate method,
 * while the list queries return DataSet or DataTable results unmapped.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Microsoft.ApplicationBlocks.Data;

using TALRENIX.LMS.BusinessEntities.Course;

namespace TALRENIX.LMS.DataAccess.SQLServer.Course
{
    public class tb_e_CourseDataAccess
    {
        public int GetStudentCountByCourseId(int courseID)
        {
            string spName = "dbo.Pr_tb_e_Course_GetStudentCountByPk";
            
            // A null result means nothing is cached yet for this connection and procedure, so the
            // array below is built once and stored for later calls.
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                // The ReturnValue direction captures the procedure's RETURN value rather than a
                // result set, which is why the call below uses ExecuteNonQuery.
                parameterArray = new SqlParameter[]
               {     
                        new SqlParameter("@CourseID", SqlDbType.Int),
                        new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)
	            };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }
          
            parameterArray[0].Value =courseID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, spName,parameterArray);
            // Index 1 is the ReturnValue parameter, read back after execution; for example, a
            // RETURN 42 in the procedure yields 42 here.
            return (int)parameterArray[1].Value;
            
        }

        public Tb_e_Course GetById(int courseID)
        {
            Tb_e_Course returnObject = null;
            string spName = "dbo.Pr_tb_e_Course_GetByPk";
            
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                parameterArray = new SqlParameter[]
               {     
                        new SqlParameter("@CourseID", SqlDbType.Int)
	            };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }
          
            parameterArray[0].Value =courseID;

            // The using block disposes the reader. Only the first row is mapped, so extra rows are
            // ignored, and an empty result leaves returnObject null.
            using ( SqlDataReader dataReader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName,parameterArray))
            {
                if (dataReader.Read())
                {
                    returnObject = PopulateTb_e_CourseFromDataReader(dataReader);
                }
            }
            return returnObject;
            
        }

        public DataSet GetAllByUniversity(string UniversityCode)
        {
            string spName = "[dbo].[Pr_tb_e_Course_GetAllByUniversity]";
            // Unlike the cached methods, a new array is built on every call, and the VarChar size
            // of 5 bounds how much of the code is sent.
            SqlParameter[] parameterArray = new SqlParameter[] {     
                        new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5)
	            };
            //参数赋值
            parameterArray[0].Value = UniversityCode;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray);
        }

        public DataSet GetListByUniversityAndName(string UniversityCode,string courseName)
        {
            string spName = "[dbo].[Pr_tb_e_Course_GetByUniversityAndName]";

            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                // Neither VarChar parameter is given a size, so the length is taken from each
                // assigned value.
                parameterArray = new SqlParameter[]
               {     
                        new SqlParameter("@UniversityCode", SqlDbType.VarChar),
                        new SqlParameter("@CourseName", SqlDbType.VarChar)
	            };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }
          
            // Values are assigned by index: 0 must stay the university code and 1 the course name,
            // matching the order of the array above.
            parameterArray[0].Value =UniversityCode;
            parameterArray[1].Value =courseName;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName,parameterArray);
        }

        public string GetEvaluationScoreByCourseIDs(string CourseIDs)
        {
            string spName = "[dbo].[Pr_Course_r_Evaluation_EvaluationScore]";

            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                // The whole CourseIDs string is passed as one VarChar value; this method does no
                // splitting or checking of it.
                parameterArray = new SqlParameter[]
               {     
                        new SqlParameter("@CourseID", SqlDbType.VarChar)
	            };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }

            parameterArray[0].Value = CourseIDs;

            // The scalar is turned into a string: a DBNull result becomes an empty string, while a
            // null result, as when the procedure returns no rows, makes ToString throw.
            return SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray).ToString();
        }

         private Tb_e_Course PopulateTb_e_CourseFromDataReader(SqlDataReader reader)
        {
	        // Each column is looked up by name with GetOrdinal, which throws if the result set
	        // lacks that column. A column holding NULL is skipped, leaving that property as a new
	        // Tb_e_Course has it.
	        Tb_e_Course entity = new Tb_e_Course();
	        int ordinalValue = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(ordinalValue))
            {
                // The typed getters expect CourseID to be an int and the other four columns to be
                // strings; a mismatched column type makes the getter throw.
                entity.CourseID = (System.Int32)reader.GetInt32(ordinalValue);
            }
            ordinalValue = reader.GetOrdinal("CourseName");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.CourseName = (System.String)reader.GetString(ordinalValue);
            }
            ordinalValue = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.Status = (System.String)reader.GetString(ordinalValue);
            }
            ordinalValue = reader.GetOrdinal("UniversityCode");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.UniversityCode = (System.String)reader.GetString(ordinalValue);
            }

            ordinalValue = reader.GetOrdinal("CourseCode");
            if (!reader.IsDBNull(ordinalValue))
            {
                entity.CourseCode = (System.String)reader.GetString(ordinalValue);
            }

            return entity;
        }

        #region 学习状态遥测(个人中心)
        /// <summary>
        /// 获取个人中心-->学习状态遥测-->一级目录
        /// </summary>
        public System.Data.DataTable GetCourseGetList(string StudentCode)
        {
            string spName = "dbo.Pr_tb_e_CourseGetList_ByStudentCode";
            // A new array is built on each call, with the student code bounded to 30 characters by
            // the declared size.
            SqlParameter[] parameterArray = new SqlParameter[] {     
                        new SqlParameter("@StudentCode", SqlDbType.VarChar, 30)
	            };
            //参数赋值
            parameterArray[0].Value = StudentCode;

            // Only the first table of the returned DataSet is handed back; any further tables from
            // the procedure are dropped.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray).Tables[0];     
        }
        #endregion

    }
    
}
