/*
 * Reads and writes course-exercise link records in SQL Server through stored procedures and one
 * scalar function, using the Application Blocks SqlHelper. Each method follows the same steps. It
 * looks up a parameter array cached under its connection string and procedure name, builds and
 * caches one on the first call, fills the values by position, then runs the command. Queries use
 * the LMSRead connection string and changes use LMSWrite, so a read and a write never share a
 * cache entry. GetById passes its single row to the private mapper at the end of the class; the
 * list methods return the first result table unmapped.
 */
namespace TALRENIX.LMS.DataAccess.SQLServer.OnlineJob
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Microsoft.ApplicationBlocks.Data;
    using TALRENIX.LMS.BusinessEntities.OnlineJob;

    /// <summary>
    /// Has no fields of its own. The only shared state is the static SqlHelperParameterCache, which
    /// is keyed by connection string plus procedure name and used by every instance in the process.
    /// </summary>
    public class Online_r_CourseExerciseDataAccess
    {
        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="CourseID">课程ID</param>
        /// <param name="ExerciseID">作业ID</param>
        public void Add(int CourseID, Guid ExerciseID)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_Insert";
            // Returns the parameter set cached for this connection string and procedure, or null
            // on the first call for that pair in the process.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@CourseID", SqlDbType.Int ),					
					new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier )};

                // Once cached, later calls skip construction. The indexes assigned below depend on
                // the order built here, so adding or reordering a parameter means changing both
                // places together.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            // Values are set by position: index 0 feeds @CourseID and index 1 feeds @ExerciseID.
            commandParameters[0].Value = CourseID;
            commandParameters[1].Value = ExerciseID;

            // Runs the insert without reading anything back, so the caller never learns the
            // CourseExerciseID the new row receives.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

        }

        /// <summary>
        /// 根据主键删除一条记录
        /// </summary>
        /// <param name="courseExerciseID">自增量ID</param>
        public void Remove(int courseExerciseID)
        {
            // Deletes by the identity key alone. This method does not call IsDeleteCourseExercise,
            // so a caller that needs that check must make it first.
            string spName = "dbo.Pr_online_r_CourseExercise_Delete";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@CourseExerciseID", SqlDbType.Int )};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            commandParameters[0].Value = courseExerciseID;

            // The affected-row count from ExecuteNonQuery is discarded, so an ID that matches no
            // row raises nothing here.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="online_r_CourseExercise">实体对象</param>
        public void Save(Online_r_CourseExercise online_r_CourseExercise)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_Update";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                // Seventeen parameters, in the same order as the columns the mapper reads.
                // @PassScore is declared as Float with precision 53, SQL Server's double-width
                // float. Every parameter gets a value below, so properties the caller never set
                // are still sent, as defaults or NULL.
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@CourseExerciseID", SqlDbType.Int ),					
					new SqlParameter("@CourseID", SqlDbType.Int ),					
					new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier ),					
					new SqlParameter("@ExerciseName", SqlDbType.VarChar , 200),					
					new SqlParameter("@ExerciseDesc", SqlDbType.VarChar , 500),					
					new SqlParameter("@ExerciseType", SqlDbType.Int ),					
					new SqlParameter("@IsShowAnswer", SqlDbType.Int ),					
					new SqlParameter("@ShowAnswerCondition", SqlDbType.VarChar , 50),					
					new SqlParameter("@MaxTimesOfTrying", SqlDbType.Int ),					
					new SqlParameter("@PaperLimitingTime", SqlDbType.Int ),					
					new SqlParameter("@StartDate", SqlDbType.DateTime ),					
					new SqlParameter("@EndDate", SqlDbType.DateTime ),					
					new SqlParameter("@CreatorId", SqlDbType.Int ),					
					new SqlParameter("@CreateName", SqlDbType.VarChar , 50),					
					new SqlParameter("@CreateTime", SqlDbType.DateTime ),					
					new SqlParameter("@PassScore", SqlDbType.Float, 8, ParameterDirection.Input, false, 53, 0, string.Empty, DataRowVersion.Default, null ),					
					new SqlParameter("@State", SqlDbType.Int )};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            // The first three are the key and the two link columns; the procedure finds the row
            // through @CourseExerciseID at index 0.
            commandParameters[0].Value = online_r_CourseExercise.CourseExerciseID;
            commandParameters[1].Value = online_r_CourseExercise.CourseID;
            commandParameters[2].Value = online_r_CourseExercise.ExerciseID;
            // A null string becomes DBNull.Value so the column receives SQL NULL. An empty string
            // is not null and is sent as an empty value.
            if (online_r_CourseExercise.ExerciseName != null)
            {
                commandParameters[3].Value = online_r_CourseExercise.ExerciseName;
            }
            else
            {
                commandParameters[3].Value = DBNull.Value;
            }

            if (online_r_CourseExercise.ExerciseDesc != null)
            {
                commandParameters[4].Value = online_r_CourseExercise.ExerciseDesc;
            }
            else
            {
                commandParameters[4].Value = DBNull.Value;
            }

            // Integer fields have no null path: an unset ExerciseType or IsShowAnswer is sent as
            // 0, never NULL.
            commandParameters[5].Value = online_r_CourseExercise.ExerciseType;
            commandParameters[6].Value = online_r_CourseExercise.IsShowAnswer;
            if (online_r_CourseExercise.ShowAnswerCondition != null)
            {
                commandParameters[7].Value = online_r_CourseExercise.ShowAnswerCondition;
            }
            else
            {
                commandParameters[7].Value = DBNull.Value;
            }
            commandParameters[8].Value = online_r_CourseExercise.MaxTimesOfTrying;
            commandParameters[9].Value = online_r_CourseExercise.PaperLimitingTime;
            // DateTime.MinValue marks "no date". A StartDate that was never assigned is sent as
            // NULL, which also keeps year 1 away from SQL Server's datetime type, whose range
            // starts at 1753.
            if (online_r_CourseExercise.StartDate != DateTime.MinValue)
            {
                commandParameters[10].Value = online_r_CourseExercise.StartDate;
            }
            else
            {
                commandParameters[10].Value = DBNull.Value;
            }

            // Same MinValue-to-NULL rule for EndDate, applied independently, so either date can be
            // NULL while the other is set.
            if (online_r_CourseExercise.EndDate != DateTime.MinValue)
            {
                commandParameters[11].Value = online_r_CourseExercise.EndDate;
            }
            else
            {
                commandParameters[11].Value = DBNull.Value;
            }

            // CreatorId follows the integer rule and is sent as is; CreateName below follows the
            // null-string rule.
            commandParameters[12].Value = online_r_CourseExercise.CreatorId;
            if (online_r_CourseExercise.CreateName != null)
            {
                commandParameters[13].Value = online_r_CourseExercise.CreateName;
            }
            else
            {
                commandParameters[13].Value = DBNull.Value;
            }

            // CreateTime uses the same MinValue-to-NULL rule as the two schedule dates.
            if (online_r_CourseExercise.CreateTime != DateTime.MinValue)
            {
                commandParameters[14].Value = online_r_CourseExercise.CreateTime;
            }
            else
            {
                commandParameters[14].Value = DBNull.Value;
            }
            // PassScore is sent as held on the entity. The mapper reads it back with
            // Convert.ToSingle, so a value stored at double precision returns rounded to single
            // precision.
            commandParameters[15].Value = online_r_CourseExercise.PassScore;
            commandParameters[16].Value = online_r_CourseExercise.State;

            // The affected-row count is discarded, so Save gives the caller no sign of whether any
            // row matched @CourseExerciseID.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 根据主键得到一个对象实体
        /// </summary>
        public Online_r_CourseExercise GetById(int courseExerciseID)
        {
            // Stays null unless the reader yields a row, so an unknown ID gives the caller null
            // rather than an exception.
            Online_r_CourseExercise online_r_CourseExercise = null;
            string spName = "dbo.Pr_online_r_CourseExercise_GetByPk";
            // Uses LMSRead, so this cache entry is separate from any LMSWrite entry under the same
            // procedure name.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@CourseExerciseID", SqlDbType.Int )					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = courseExerciseID;
            // The using block disposes the reader before the method returns, so the entity is
            // fully built from the row before that happens.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Only the first row is mapped; any further rows the procedure returns are
                // ignored.
                if (reader.Read())
                {
                    online_r_CourseExercise = PopulateOnline_r_CourseExerciseFromDataReader(reader);
                }
            }

            return online_r_CourseExercise;

        }

        /// <summary>
        ///根据条件获取多条记录
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, Guid ExerciseID, int State, out int totalRecords)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_GetPagedList";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // @ReturnValue has direction ReturnValue, so after execution it holds the
                // procedure's RETURN code, which this method hands out as totalRecords.
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@StartRowIndex", SqlDbType.Int ),					
					new SqlParameter("@MaximumRows", SqlDbType.Int ),					
					new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier ),					
					new SqlParameter("@State", SqlDbType.Int ),					
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null )};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            // Index 4 gets no value because it is output-only. The four inputs are assigned in the
            // order they were declared.
            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = ExerciseID;
            commandParameters[3].Value = State;
            // Only the first result set is kept. ExecuteDataset reads all results before
            // returning, which is why the return value can be read on the next line.
            DataTable dataTable = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
            // Unboxed directly as int. For example, if the procedure returns 57 while the page
            // holds 10 rows, the table has 10 rows and totalRecords is 57.
            totalRecords = (int)commandParameters[4].Value;
            return dataTable;
        }

        /// <summary>
        ///根据条件获取多条记录
        /// </summary>
        public DataTable GetTeacherCourseListChoose(int TeacherID, Guid ExerciseID)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_GetTeacherCourseListChoose";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // Two inputs, with no return-value slot, so no count comes back from this call.
                commandParameters = new SqlParameter[] {	
                    new SqlParameter("@TeacherID", SqlDbType.Int ),					
					new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier )
					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = TeacherID;
            commandParameters[1].Value = ExerciseID;
            // Returns the first table unmapped; its columns are whatever the procedure selects.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }

        /// <summary>
        ///根据条件获取多条记录
        /// </summary>
        public DataTable GetTeacherCourseListChooseOthers(int TeacherID, Guid ExerciseID)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_GetTeacherCourseListChooseOthers";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // Same parameter layout as GetTeacherCourseListChoose. The cache entry is separate
                // because the procedure name differs.
                commandParameters = new SqlParameter[] {	
                    new SqlParameter("@TeacherID", SqlDbType.Int ),					
					new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier )
					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = TeacherID;
            commandParameters[1].Value = ExerciseID;
            // Same flow as GetTeacherCourseListChoose; only the procedure called differs.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }

        ///<summary>
        ///根据条件获取多条记录
        /// </summary>
        public DataTable GetTeacherCourseListAll(int TeacherID, string UniversityCode, string CourseName, Guid ExerciseID)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_GetTeacherCourseListAll";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // @UniversityCode is sized 5 here but 50 in GetChangeStateList. With an explicit
                // size, a longer input string is cut to that length when sent.
                commandParameters = new SqlParameter[] {	
                    new SqlParameter("@TeacherID", SqlDbType.Int ),					
					new SqlParameter("@UniversityCode", SqlDbType.VarChar , 5),
                    new SqlParameter("@CourseName", SqlDbType.VarChar , 100),
                    new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier )
					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = TeacherID;
            // UniversityCode and CourseName are assigned directly, without the null-to-DBNull
            // mapping Save uses.
            commandParameters[1].Value = UniversityCode;
            commandParameters[2].Value = CourseName;
            commandParameters[3].Value = ExerciseID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }

        /// <summary>
        ///根据条件获取多条记录
        /// </summary>
        public DataTable GetCourseExerciseList(int startRowIndex, int maximumRows, int CourseID, out int totalRecords)
        {
            string spName = "dbo.Pr_online_CourseExercise_GetCourseExerciseList";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // The return-value parameter sits at index 3 here because this procedure takes one
                // filter, where GetPagedList takes two. The read index must match the array
                // length.
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@StartRowIndex", SqlDbType.Int ),					
					new SqlParameter("@MaximumRows", SqlDbType.Int ),					
					new SqlParameter("@CourseID", SqlDbType.Int ),					
					new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null )};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = CourseID;
            DataTable dataTable = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
            // Read after ExecuteDataset for the same reason as in GetPagedList; it is the total
            // across all pages, not the row count of this table.
            totalRecords = (int)commandParameters[3].Value;
            return dataTable;
        }
        /// <summary>
        /// 判断课程作业是否可以删除
        /// </summary>
        /// <param name="CourseExerciseID">课程作业ID</param>
        /// <returns>true 可以删除，false 不能删除</returns>
        public bool IsDeleteCourseExercise(int CourseExerciseID)
        {
            // Calls a scalar function through a text query instead of a stored procedure. The
            // argument is an int formatted into the SQL, so only digits and a minus sign can reach
            // the text.
            string sql = string.Format(" select [dbo].[Fn_online_IsDeleteCourseExercise]({0})",CourseExerciseID);
            // Unboxes the scalar as int, so the function's result must be an int; a NULL or
            // another SQL type would make this cast throw.
            int flag = (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, sql);
            bool rt = false;
            // Only 1 means deletable: 1 gives true, while 0, 2 or any other value gives false.
            if (flag == 1)
            {
                rt = true;
            }
            return rt;
        }

        /// <summary>
        ///根据条件修改状态值
        /// </summary>
        public void UpdateState(int courseExerciseID, int stateValue)
        {
            // Sends only the key and the new state, unlike Save, which sends every column.
            string spName = "dbo.Pr_online_CourseExercise_UpdateState";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@CourseExerciseID", SqlDbType.Int ),
                    new SqlParameter("@State", SqlDbType.Int )
					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            commandParameters[0].Value = courseExerciseID;
            commandParameters[1].Value = stateValue;

            // The affected-row count is discarded, so a missing ID passes without notice.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

        }

        public DataTable GetStudentNumByState(int courseExerciseID)
        {
            // The name is bracketed, so its cache key differs from the same procedure written
            // without brackets.
            string spName = "[dbo].[Pr_online_CourseExercise_StudentNumbyState]";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@courseExerciseID", SqlDbType.Int )
					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = courseExerciseID;

            // Returns the first table unmapped; its columns are whatever the procedure selects.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }
        #region 批量修改开始时间和结束时间

        /// <summary>
        ///根据条件获取多条记录
        /// </summary>
        public DataTable GetChangeStateList(int TeacherID, int State, string UniversityCode, DateTime StartDate, DateTime EndDate)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_ChangeStateList";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                // Five filters in declaration order. The dates are sent as given, with no
                // MinValue-to-NULL mapping as in Save.
                commandParameters = new SqlParameter[] {
                    new SqlParameter("@TeacherID", SqlDbType.Int ),
                    new SqlParameter("@State", SqlDbType.Int ),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar , 50),
                    new SqlParameter("@StartDate", SqlDbType.DateTime ),
                    new SqlParameter("@EndDate", SqlDbType.DateTime )
					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = TeacherID;
            commandParameters[1].Value = State;
            commandParameters[2].Value = UniversityCode;
            commandParameters[3].Value = StartDate;
            commandParameters[4].Value = EndDate;
            // Returns the first table unmapped; the other methods in this region take an
            // OptionString, which the procedures interpret.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }

        /// <summary>
        /// 批量修改状态
        /// </summary>
        public void ChangeState(int State, string OptionString)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_ChangeState";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                // @OptionString is VarChar with no size given, so its size is taken from the value
                // assigned at each call.
                commandParameters = new SqlParameter[] {					
					new SqlParameter("@State", SqlDbType.Int),
                    new SqlParameter("@OptionString", SqlDbType.VarChar)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            commandParameters[0].Value = State;
            // OptionString is passed whole; splitting it into individual records is left to the
            // procedure.
            commandParameters[1].Value = OptionString;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 批量修改开始时间
        /// </summary>
        public int ModBeginTimeBatch(string OptionString, DateTime ModBeginTime, int CreatorID, string CreateName)
        {
            string spName = "dbo.Pr_online_r_CourseExercise_ModBeginTimeBatch";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                // Size -1 declares varchar(max), so a long OptionString listing many records is
                // not cut, unlike the sized parameter in ChangeState.
                commandParameters = new SqlParameter[] {
                    new SqlParameter("@OptionString", SqlDbType.VarChar, -1),
                    new SqlParameter("@ModBeginTime", SqlDbType.DateTime),
                    new SqlParameter("@CreatorId", SqlDbType.Int),
                    new SqlParameter("@CreateName", SqlDbType.VarChar,50)
                   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            commandParameters[0].Value = OptionString;
            commandParameters[1].Value = ModBeginTime;
            commandParameters[2].Value = CreatorID;
            commandParameters[3].Value = CreateName;
            // Returns the affected-row count from ExecuteNonQuery; if the procedure sets NOCOUNT
            // ON, this is -1.
            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 批量修改开始时间前/后异常考试时间
        /// </summary>
        public DataTable ModBeginTimeBatchMistake(string OptionString, DateTime ModBeginTime)
        {
            // Runs through LMSRead and takes the same OptionString and new start time as
            // ModBeginTimeBatch, but returns the procedure's first table instead of a row count.
            string spName = "dbo.Pr_online_r_CourseExercise_ModBeginTimeBatchMistake";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                    new SqlParameter("@OptionString", SqlDbType.VarChar, -1),
                    new SqlParameter("@ModBeginTime", SqlDbType.DateTime)
                    };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
            }
            commandParameters[0].Value = OptionString;
            commandParameters[1].Value = ModBeginTime;
            // Returns the first table, so a caller can inspect what the procedure reports for a
            // given OptionString and time before calling ModBeginTimeBatch.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters).Tables[0];
        }

        /// <summary>
        /// 批量修改结束时间
        /// </summary>
        public int ModEndTimeBatch(string OptionString, DateTime ModEndTime, int CreatorID, string CreateName)
        {
            // Same shape as ModBeginTimeBatch, with @ModEndTime in place of @ModBeginTime. The two
            // do not share a cache entry because the procedure names differ.
            string spName = "dbo.Pr_online_r_CourseExercise_ModEndTimeBatch";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                    new SqlParameter("@OptionString", SqlDbType.VarChar, -1),
                    new SqlParameter("@ModEndTime", SqlDbType.DateTime),
                    new SqlParameter("@CreatorId", SqlDbType.Int),
                    new SqlParameter("@CreateName", SqlDbType.VarChar,50)
                   };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            commandParameters[0].Value = OptionString;
            commandParameters[1].Value = ModEndTime;
            commandParameters[2].Value = CreatorID;
            commandParameters[3].Value = CreateName;
            // Returns the affected-row count, with the same NOCOUNT caveat as ModBeginTimeBatch.
            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }
        #endregion

        #region Row mapping
        /// <summary>
        /// Maps one row by column name, so column order does not matter but all seventeen names
        /// must be present. GetOrdinal throws IndexOutOfRangeException for any missing column.
        /// </summary>
        private Online_r_CourseExercise PopulateOnline_r_CourseExerciseFromDataReader(SqlDataReader reader)
        {
            Online_r_CourseExercise online_r_CourseExercise = new Online_r_CourseExercise(); int ord = reader.GetOrdinal("CourseExerciseID");
            // A NULL column is skipped, leaving that property as the new entity initialized it;
            // the same pattern repeats for every column below.
            if (!reader.IsDBNull(ord))
            {
                // GetInt32 requires an int column; a bigint or smallint column throws
                // InvalidCastException instead of converting.
                online_r_CourseExercise.CourseExerciseID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.CourseID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("ExerciseID");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.ExerciseID = reader.GetGuid(ord);
            }
            ord = reader.GetOrdinal("ExerciseName");
            if (!reader.IsDBNull(ord))
            {
                // GetString requires a character column; a NULL leaves ExerciseName as
                // initialized, which Save writes back as NULL only if that value is null.
                online_r_CourseExercise.ExerciseName = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("ExerciseDesc");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.ExerciseDesc = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("ExerciseType");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.ExerciseType = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("IsShowAnswer");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.IsShowAnswer = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("ShowAnswerCondition");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.ShowAnswerCondition = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("MaxTimesOfTrying");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.MaxTimesOfTrying = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("PaperLimitingTime");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.PaperLimitingTime = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(ord))
            {
                // GetDateTime requires a date column. A NULL leaves StartDate as initialized, and
                // Save writes it back as NULL only if that value is DateTime.MinValue.
                online_r_CourseExercise.StartDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.EndDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.CreatorId = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("CreateName");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.CreateName = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ord))
            {
                online_r_CourseExercise.CreateTime = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("PassScore");
            if (!reader.IsDBNull(ord))
            {
                // GetValue plus Convert.ToSingle accepts float, real or another numeric column
                // type and narrows the result to single precision. A typed getter such as GetFloat
                // would throw on a float(53) column.
                online_r_CourseExercise.PassScore = Convert.ToSingle(reader.GetValue(ord));
            }
            ord = reader.GetOrdinal("State");
            if (!reader.IsDBNull(ord))
            {
                // State is the last column mapped; together with CourseExerciseID it is what
                // UpdateState changes independently of Save.
                online_r_CourseExercise.State = reader.GetInt32(ord);
            }
            return online_r_CourseExercise;
        }
        #endregion
    }
}
