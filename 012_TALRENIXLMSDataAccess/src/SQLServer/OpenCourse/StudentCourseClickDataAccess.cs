/*
 * Stores and reads student course click records through stored procedures, and adds a few lookups
 * that return tables or single values. Add, Remove and Save write on LMSWrite. GetById, GetAll and
 * GetPagedList read on LMSRead and map every row through the one private populate method, so all
 * three need the same four columns. Add copies the generated key back into the object it was
 * given. DateTime.MinValue in CreateTime is treated as "no value" and sent as DBNull. The
 * remaining methods reach other procedures on the LMS and courseware connections, and three of
 * them build a new parameter array on each call instead of using the cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.DataAccess.SQLServer.OpenCourse
{
    public class StudentCourseClickDataAccess
    {
        public void Add(StudentCourseClick studentCourseClick)
        {
            const string spName = "dbo.Pr_tb_r_StudentCourseClick_Insert";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (commandParameters == null)
            {
                // Index 0 is an Output parameter that receives the new key, so it is left without
                // a value before the call.
                commandParameters = new[] {
		     new SqlParameter("@StudentCourseID",SqlDbType.Int, 4, ParameterDirection.Output,
			    false, 0, 0, string.Empty, DataRowVersion.Default, null),
		     new SqlParameter("@StudentID", SqlDbType.Int), 
		     new SqlParameter("@CourseID", SqlDbType.Int), 
		     new SqlParameter("@CreateTime", SqlDbType.DateTime)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            commandParameters[1].Value = studentCourseClick.StudentID;

            commandParameters[2].Value = studentCourseClick.CourseID;

            // SQL Server datetime cannot hold DateTime.MinValue (year 1), so an unset time goes
            // out as DBNull instead of failing the insert.
            if (studentCourseClick.CreateTime != DateTime.MinValue)
            {
                commandParameters[3].Value = studentCourseClick.CreateTime;
            }
            else
            {
                commandParameters[3].Value = System.DBNull.Value;
            }

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

            // Writes the key produced by the procedure into the caller's object, so the caller
            // sees the new id after Add returns; a NULL output would make the cast throw.
            studentCourseClick.StudentCourseID = (int)commandParameters[0].Value;


        }

        /// <summary>
        /// Deletes by key only, with a single cached parameter.
        /// </summary>
        public void Remove(int studentCourseID)
        {
            const string spName = "dbo.Pr_tb_r_StudentCourseClick_Delete";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] {
		     new SqlParameter("@StudentCourseID",SqlDbType.Int)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            commandParameters[0].Value = studentCourseID;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);


        }

        /// <summary>
        /// Updates all four columns of the row found by StudentCourseID, and applies the same
        /// MinValue-to-DBNull rule for CreateTime as Add.
        /// </summary>
        public void Save(StudentCourseClick studentCourseClick)
        {
            const string spName = "dbo.Pr_tb_r_StudentCourseClick_Update";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] {
		     new SqlParameter("@StudentCourseID",SqlDbType.Int),
		     new SqlParameter("@StudentID", SqlDbType.Int), 
		     new SqlParameter("@CourseID", SqlDbType.Int), 
		     new SqlParameter("@CreateTime", SqlDbType.DateTime)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }

            commandParameters[0].Value = studentCourseClick.StudentCourseID;

            commandParameters[1].Value = studentCourseClick.StudentID;

            commandParameters[2].Value = studentCourseClick.CourseID;



            if (studentCourseClick.CreateTime != DateTime.MinValue)
            {
                commandParameters[3].Value = studentCourseClick.CreateTime;
            }
            else
            {
                commandParameters[3].Value = System.DBNull.Value;
            }


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);


        }
        public StudentCourseClick GetById(int studentCourseID)
        {
          // Stays null when the procedure returns no row, and that null is what the caller gets
          // back.
          StudentCourseClick studentCourseClick = null;

        const string spName = "dbo.Pr_tb_r_StudentCourseClick_GetByPk";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] {
		     new SqlParameter("@StudentCourseID", SqlDbType.Int)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }

            commandParameters[0].Value = studentCourseID;


            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Only the first row is mapped; any further rows are ignored.
                if (reader.Read())
                {
                    studentCourseClick = PopulateStudentCourseClickFromDataReader(reader);
                }
            }
            return studentCourseClick;
        }


        /// <summary>
        /// Returns an empty list rather than null when the procedure yields no rows.
        /// </summary>
        public List<StudentCourseClick> GetAll()
        {
            const string spName = "dbo.Pr_tb_r_StudentCourseClick_GetAll";

            List<StudentCourseClick> tempCollection = new List<StudentCourseClick>();

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName))
            {
                while (reader.Read())
                {
                    tempCollection.Add(PopulateStudentCourseClickFromDataReader(reader));
                }
            }
            return tempCollection;
        }

        /// <summary>
        /// startRowIndex, maximumRows, sortExpression and criteria go straight through to the
        /// procedure, which does the paging and filtering. totalRecords comes from the procedure's
        /// RETURN value.
        /// </summary>
        public List<StudentCourseClick> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<StudentCourseClick> tempCollection = new List<StudentCourseClick>();

            const string spName = "dbo.Pr_tb_r_StudentCourseClick_GetPagedList";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (commandParameters == null)
            {
                // The fifth parameter uses direction ReturnValue, so it captures the integer the
                // procedure returns, read here as the total row count.
                commandParameters = new[] {
		     new SqlParameter("@StartRowIndex", SqlDbType.Int),
		     new SqlParameter("@MaximumRows", SqlDbType.Int),
		     new SqlParameter("@SortExpression", SqlDbType.VarChar),
		     new SqlParameter("@Criteria", SqlDbType.VarChar),
		     new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue,
			    false, 0, 0, string.Empty, DataRowVersion.Default, null)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }


            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;


            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
                    tempCollection.Add(PopulateStudentCourseClickFromDataReader(reader));
                }
            }
            // SqlClient fills return and output values only once the reader is closed, so this
            // read has to come after the using block has disposed the reader.
            totalRecords = (int)commandParameters[4].Value;
            return tempCollection;
        }

        /// <summary>
        /// Looks up each column by name and sets a property only when the column is not NULL; a
        /// NULL leaves the property as the new object set it.
        /// </summary>
        private StudentCourseClick PopulateStudentCourseClickFromDataReader(SqlDataReader reader)
        {
            StudentCourseClick studentCourseClick = new StudentCourseClick();


            // GetOrdinal throws if the column is missing, so every procedure whose rows reach this
            // method must return StudentCourseID, StudentID, CourseID and CreateTime.
            int StudentCourseIDIndex = reader.GetOrdinal("StudentCourseID");

            if (!reader.IsDBNull(StudentCourseIDIndex))
            {
                studentCourseClick.StudentCourseID = reader.GetInt32(StudentCourseIDIndex);
            }
            int StudentIDIndex = reader.GetOrdinal("StudentID");

            if (!reader.IsDBNull(StudentIDIndex))
            {
                studentCourseClick.StudentID = reader.GetInt32(StudentIDIndex);
            }
            int CourseIDIndex = reader.GetOrdinal("CourseID");

            if (!reader.IsDBNull(CourseIDIndex))
            {
                studentCourseClick.CourseID = reader.GetInt32(CourseIDIndex);
            }
            int CreateTimeIndex = reader.GetOrdinal("CreateTime");

            if (!reader.IsDBNull(CreateTimeIndex))
            {
                studentCourseClick.CreateTime = reader.GetDateTime(CreateTimeIndex);
            }
            return studentCourseClick;


        }


        /// <summary>
        /// 获得最近浏览历史
        /// </summary>
        /// <param name="iStudentID"></param>
        /// <returns></returns>
        public DataTable GetStudentRecentCourse(int iStudentID,int iTop)
        {
            const string spName = "OpenCourse_StudentRecentCourse";
            // Built fresh on each call and not stored in the parameter cache.
            SqlParameter[] commandParameters = 
            {
                new SqlParameter("@StudentID",SqlDbType.Int),
                new SqlParameter("@top",SqlDbType.Int)
            };
            commandParameters[0].Value = iStudentID;
            commandParameters[1].Value = iTop;
            // Disposing the DataSet does not clear its tables, so the returned table still holds
            // its rows after the using block ends.
            using (DataSet dsStudentRecentCourse = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                return dsStudentRecentCourse.Tables[0];
            }

        }

        /// <summary>
        /// 根据课件代码获得课件信息
        /// </summary>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        public DataTable getCoursewareInfoForStudent(int iCourseID)
        {
            // Runs on the courseware connection and passes the integer argument as @CourseCode.
            const string spName = "getCourseWareByCourseCode";
            SqlParameter[] commandParameters = 
            {
                new SqlParameter("@CourseCode",SqlDbType.Int)
            };
            commandParameters[0].Value = iCourseID;
            // Returns only the first table of the result.
            using (DataSet dsCourse = SqlHelper.ExecuteDataset(ConnectionString.CourseWareRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                return dsCourse.Tables[0];
            }
        }

        /// <summary>
        /// 获得课件页面位置
        /// </summary>
        /// <param name="iCourseWareID"></param>
        /// <returns></returns>
        public string getLocationByCoursewareID(int iCourseWareID)
        {
            // Convert.ToString turns both a null and a DBNull scalar into an empty string, so a
            // missing location comes back as an empty string rather than null.
            const string spName = "getLocationByCoursewareID";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] {
		     new SqlParameter("@CoursewareID", SqlDbType.VarChar)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.CourseWareRead, spName, commandParameters);
            }

            commandParameters[0].Value = iCourseWareID;

           
                return Convert.ToString(SqlHelper.ExecuteScalar(ConnectionString.CourseWareRead, CommandType.StoredProcedure, spName, commandParameters));
          
           
        }

        /// <summary>
        /// 插入学员时间记录
        /// </summary>
        /// <param name="CoursewareID"></param>
        /// <param name="Studentcode"></param>
        /// <param name="CourseCode"></param>
        public void InsertStudentView(string CoursewareID, string Studentcode,string CourseCode)
        {
            // Both codes arrive as strings and are parsed to int before the call.
            const string spName = "dbo.InsertStudentView";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] {
		     new SqlParameter("@CoursewareID",SqlDbType.Int),
		     new SqlParameter("@Studentcode", SqlDbType.VarChar,50),
		     new SqlParameter("@CourseCode", SqlDbType.Int)
		    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.CourseWareRead, spName, commandParameters);
            }

            // int.Parse throws on null or non-numeric input before the database is touched, so bad
            // codes never reach the procedure.
            commandParameters[0].Value = int.Parse(CoursewareID);
            commandParameters[1].Value = Studentcode;
            commandParameters[2].Value = int.Parse(CourseCode);

            SqlHelper.ExecuteNonQuery(ConnectionString.CourseWareRead, CommandType.StoredProcedure, spName, commandParameters);

        }

        /// <summary>
        /// 获取学校点击率最高的百门课产品列表
        /// </summary>
        /// <param name="universityCode">学校代码</param>
        /// <param name="top">条数</param>
        /// <returns>经过统计的点击率最高的课件列表</returns>
        public DataTable getCourseClickProductlist(string universityCode, int top)
        {
            // Parameters are built fresh each call; universityCode is sent as VarChar with size 5.
            const string spName = "dbo.Pr_StudentCourse_CourseClickList";
            SqlParameter[] pramaters = 
            {
                new SqlParameter("@universityCode",SqlDbType.VarChar,5),
                new SqlParameter("@top",SqlDbType.Int)
            };
            pramaters[0].Value = universityCode;
            pramaters[1].Value = top;
            // The number of rows is passed in as @top and applied by the procedure; the method
            // only takes the first table.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, pramaters).Tables[0];

        }
    }
}
