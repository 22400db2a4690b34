/*
 * Handles students' online homework in SQL Server, with every call going through SqlHelper to a
 * stored procedure or a scalar SQL function. Writes and GetStudentTestPaperInfo use the LMSWrite
 * connection string, and the other reads use LMSRead. Single-row reads map a data reader into
 * Online_r_Homework or HomeworkTestPaper through the private GetString, GetInt32 and GetDateTime
 * helpers, which turn NULL columns into null, 0 and DateTime.MinValue. Save turns null strings and
 * a MinValue mark time back into NULL. List reads return the first DataTable of the result, and
 * two methods report a reason through an output parameter that is read only after their reader is
 * closed.
 */
namespace TALRENIX.LMS.DataAccess.SQLServer.OnlineJob
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Microsoft.ApplicationBlocks.Data;
    using TALRENIX.LMS.BusinessEntities.OnlineJob;

    /// <summary>
    /// 学生在线作业（online_r_Homework，评阅完成后在 online_r_HomeworkFinish）数据处理类，
    /// 与 KingbaseES 下的 Online_r_HomeworkKingbaseES 对应，经 SQL Server 的存储过程读写。
    /// </summary>
    public class Online_r_HomeworkDataAccess
    {
        /// <summary>
        /// 保存学生作业的答卷、状态与成绩
        /// </summary>
        public void Save(Online_r_Homework online_r_Homework)
        {
            string spName = "dbo.Pr_online_r_Homework_Update";
            // Only Save caches its parameter set, keyed by the write connection string and
            // procedure name; every other method builds a fresh array on each call.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
            if (commandParameters == null)
            {
                commandParameters = new SqlParameter[] {
                    new SqlParameter("@HomeworkId", SqlDbType.UniqueIdentifier),
                    new SqlParameter("@ResultXML", SqlDbType.Text),
                    new SqlParameter("@State", SqlDbType.Int),
                    new SqlParameter("@ObjectiveScore", SqlDbType.Float),
                    new SqlParameter("@SubjectiveScore", SqlDbType.Float),
                    new SqlParameter("@CreatorId", SqlDbType.NVarChar, 20),
                    new SqlParameter("@CreatorName", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Timeouts", SqlDbType.Int),
                    new SqlParameter("@MarkTime", SqlDbType.DateTime),
                    new SqlParameter("@MarkerId", SqlDbType.NVarChar, 20)};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
            }
            // Values go in by position, so the order of these assignments must match the array
            // built above.
            commandParameters[0].Value = online_r_Homework.HomeworkId;
            // The cast to object lets ?? swap in DBNull.Value, so a null string is sent as SQL
            // NULL.
            commandParameters[1].Value = (object)online_r_Homework.ResultXML ?? DBNull.Value;
            // The enum is sent as its underlying int, matching the cast back to HomeworkState in
            // the readers.
            commandParameters[2].Value = (int)online_r_Homework.State;
            commandParameters[3].Value = online_r_Homework.ObjectiveScore;
            commandParameters[4].Value = online_r_Homework.SubjectiveScore;
            commandParameters[5].Value = (object)online_r_Homework.CreatorId ?? DBNull.Value;
            commandParameters[6].Value = (object)online_r_Homework.CreatorName ?? DBNull.Value;
            commandParameters[7].Value = online_r_Homework.Timeouts;
            // DateTime.MinValue is written as NULL, and GetDateTime reads NULL back as MinValue,
            // so a homework with no mark time keeps that form through a save and reload.
            commandParameters[8].Value = online_r_Homework.MarkTime == DateTime.MinValue ? (object)DBNull.Value : online_r_Homework.MarkTime;
            commandParameters[9].Value = (object)online_r_Homework.MarkerId ?? DBNull.Value;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 删除学生的一次作业（移入 online_r_HomeworkRemove），并重算该生的提交次数与最高分
        /// </summary>
        public void Remove(Guid homeworkID)
        {
            // Remove and UpdateState differ only in the procedure name they pass to
            // ExecuteByHomeworkId, which sends the ID alone on the write connection.
            ExecuteByHomeworkId("dbo.Pr_online_r_Homework_Delete", homeworkID);
        }

        /// <summary>
        /// 按作业编号更新作业状态
        /// </summary>
        public void UpdateState(Guid homeworkID)
        {
            ExecuteByHomeworkId("dbo.Pr_online_r_Homework_UpdateState", homeworkID);
        }

        /// <summary>
        /// 根据主键获取作业（已评阅完成的从 online_r_HomeworkFinish 读取），没有时返回null
        /// </summary>
        public Online_r_Homework GetById(Guid homeworkId)
        {
            Online_r_Homework homework = null;
            // HomeworkIdParameter builds a new array for this call, so this parameter object is
            // not shared with any other call.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetByPK", HomeworkIdParameter(homeworkId)))
            {
                // Only the first row is mapped and any further rows are ignored; if there is no
                // row, the result stays null.
                if (reader.Read())
                {
                    homework = PopulateOnline_r_HomeworkFromDataReader(reader);
                }
            }
            return homework;
        }

        /// <summary>
        /// 根据学员编号获取所有的课程练习列表
        /// </summary>
        public DataTable GetStudentExerciseList(string studentCode, int courseID, int RecruitBatchID)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@StudentCode", SqlDbType.NVarChar, 30),
                new SqlParameter("@CourseID", SqlDbType.Int),
                new SqlParameter("@RecruitBatchID", SqlDbType.Int)};
            commandParameters[0].Value = studentCode;
            commandParameters[1].Value = courseID;
            commandParameters[2].Value = RecruitBatchID;
            // Tables[0] is the first result set the procedure returns; any later sets are dropped.
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetStudentExerciseList", commandParameters).Tables[0];
        }

        /// <summary>
        /// 查询学员所有未做的我的作业
        /// </summary>
        public DataTable GetStudentNotVisited(string studentCode, int RecruitBatchID)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@StudentCode", SqlDbType.NVarChar, 30),
                new SqlParameter("@RecruitBatchID", SqlDbType.Int)};
            commandParameters[0].Value = studentCode;
            commandParameters[1].Value = RecruitBatchID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetStudentNotVisited", commandParameters).Tables[0];
        }

        /// <summary>
        /// 获取学员即将开考的试卷信息；不能开考时返回null，原因在 errMessage
        /// </summary>
        public HomeworkTestPaper GetStudentTestPaperInfo(string studentCode, int courseExerciseID, int recruitBatchID, out string errMessage)
        {
            HomeworkTestPaper homeworkTestPaper = null;
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@StudentCode", SqlDbType.NVarChar, 30),
                new SqlParameter("@CourseExerciseID", SqlDbType.Int),
                new SqlParameter("@RecruitBatchID", SqlDbType.Int),
                new SqlParameter("@ErrMessage", SqlDbType.NVarChar, 200, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
            commandParameters[0].Value = studentCode;
            commandParameters[1].Value = courseExerciseID;
            commandParameters[2].Value = recruitBatchID;

            // This read runs on the LMSWrite connection string, unlike the other reads in this
            // class.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetStudentTestPaperInfo", commandParameters))
            {
                if (reader.Read())
                {
                    homeworkTestPaper = PopulateHomeworkTestPaperFromDataReader(reader);
                    // The populate helper does not read a CourseExerciseID column, so the argument
                    // is copied in. GetHomeworkForMark instead reads it from the row.
                    homeworkTestPaper.CourseExerciseID = courseExerciseID;
                }
            }
            // The output value is filled once the reader is closed.
            errMessage = Convert.ToString(commandParameters[3].Value);
            // Convert.ToString turns a null or DBNull output into an empty string, so errMessage
            // is never null, even when a paper is returned.
            return homeworkTestPaper;
        }

        /// <summary>
        /// 学员根据作业编号获取作业（答卷、试卷与能否查看答案），没有时返回null
        /// </summary>
        public HomeworkTestPaper GetHomeworkInfo(Guid homeworkID)
        {
            HomeworkTestPaper hwtp = null;
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetHomeworkInfo", HomeworkIdParameter(homeworkID)))
            {
                if (reader.Read())
                {
                    hwtp = new HomeworkTestPaper();
                    // The ID comes from the argument, not from the row, so the procedure does not
                    // have to return it.
                    hwtp.HomeworkId = homeworkID;
                    hwtp.StudentCode = GetString(reader, "StudentCode");
                    hwtp.ResultXML = GetString(reader, "ResultXML");
                    hwtp.TestPaperContent = GetString(reader, "TestPaperContent");
                    hwtp.Timeouts = GetInt32(reader, "Timeouts");
                    hwtp.IsCanLookAnswer = GetInt32(reader, "IsCanLookAnswer");
                    // The int is cast to the enum without a range check, and a NULL State becomes
                    // 0 through GetInt32.
                    hwtp.State = (HomeworkState)GetInt32(reader, "State");
                    hwtp.ExerciseName = GetString(reader, "ExerciseName");
                    hwtp.CourseExerciseID = GetInt32(reader, "CourseExerciseID");
                }
            }
            return hwtp;
        }

        /// <summary>
        /// 根据学员编号获取作业列表（含已评阅完成的）
        /// </summary>
        public DataTable StudentGetList(string StudentCode, int CourseExerciseID)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@StudentCode", SqlDbType.NVarChar, 30),
                new SqlParameter("@CourseExerciseID", SqlDbType.Int)};
            commandParameters[0].Value = StudentCode;
            commandParameters[1].Value = CourseExerciseID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_StudentGetList", commandParameters).Tables[0];
        }

        /// <summary>
        /// 根据课程练习编号分页获取学生作业列表
        /// </summary>
        /// <param name="pageIndex">页号，从1开始</param>
        public DataTable GetCourseExerciseStudentList(int CourseExerciseID, string LCenterName, string LcenterCode, int StudentInfoType, string StudentInfo, int State, int pageIndex, int pageSize, string Sort, int TeacherID, out int totalRecords)
        {
            // The last entry is a return-value parameter that is read after the call as the total
            // row count. It takes no input, which is why only indexes 0 to 9 are set below.
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@CourseExerciseID", SqlDbType.Int),
                new SqlParameter("@LCenterName", SqlDbType.NVarChar, 200),
                new SqlParameter("@LcenterCode", SqlDbType.NVarChar, 10),
                new SqlParameter("@StudentInfoType", SqlDbType.Int),
                new SqlParameter("@StudentInfo", SqlDbType.NVarChar, 1000),
                new SqlParameter("@HomeworkState", SqlDbType.Int),
                new SqlParameter("@StartRowIndex", SqlDbType.Int),
                new SqlParameter("@MaximumRows", SqlDbType.Int),
                new SqlParameter("@SortExpression", SqlDbType.NVarChar, 1000),
                new SqlParameter("@TeacherID", SqlDbType.Int),
                new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
            commandParameters[0].Value = CourseExerciseID;
            commandParameters[1].Value = (object)LCenterName ?? DBNull.Value;
            commandParameters[2].Value = (object)LcenterCode ?? DBNull.Value;
            commandParameters[3].Value = StudentInfoType;
            commandParameters[4].Value = (object)StudentInfo ?? DBNull.Value;
            commandParameters[5].Value = State;
            // pageIndex counts from 1 and is turned into a zero-based start row. Page 3 with 20
            // rows gives (3 - 1) * 20 = 40, and page 1 gives 0.
            commandParameters[6].Value = (pageIndex - 1) * pageSize;
            commandParameters[7].Value = pageSize;
            commandParameters[8].Value = (object)Sort ?? DBNull.Value;
            commandParameters[9].Value = TeacherID;

            DataTable dataTable = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetCourseExerciseStudentList", commandParameters).Tables[0];
            // ExecuteDataset has finished reading the results by this point, so the procedure's
            // return value is available as the total.
            totalRecords = (int)commandParameters[10].Value;
            return dataTable;
        }

        /// <summary>
        /// 已做过该课程作业的学生数，0表示可以删除
        /// </summary>
        public int GetStudentListByCourseExercise(int CourseExerciseID)
        {
            // The ID is an int, so only digits and a sign reach the text.
            string sql = string.Format("select 1 - [dbo].[Fn_online_IsDeleteCourseExercise]({0})", CourseExerciseID);
            // The function's result is subtracted from 1, so a result of 1 gives 0 and a result of
            // 0 gives 1. The scalar is then converted to int for the caller.
            return Convert.ToInt32(SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, sql));
        }

        /// <summary>
        /// 获取教师要评阅的学生作业；不能评阅时返回null，原因在 errMessage
        /// </summary>
        public HomeworkTestPaper GetHomeworkForMark(Guid homeworkID, int teacherID, out string errMessage)
        {
            HomeworkTestPaper homeworkTestPaper = null;
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@HomeworkID", SqlDbType.UniqueIdentifier),
                new SqlParameter("@TeacherID", SqlDbType.Int),
                new SqlParameter("@ErrMessage", SqlDbType.NVarChar, 200, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null)};
            commandParameters[0].Value = homeworkID;
            commandParameters[1].Value = teacherID;

            // Unlike GetStudentTestPaperInfo, this runs on LMSRead and takes the exercise ID from
            // the returned row rather than from an argument.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetHomeworkForMark", commandParameters))
            {
                if (reader.Read())
                {
                    homeworkTestPaper = PopulateHomeworkTestPaperFromDataReader(reader);
                    homeworkTestPaper.CourseExerciseID = GetInt32(reader, "CourseExerciseID");
                }
            }
            // This is read after the using block, when the output parameter has been filled; an
            // unset message comes back as an empty string.
            errMessage = Convert.ToString(commandParameters[2].Value);
            return homeworkTestPaper;
        }

        /// <summary>
        /// 判断是否要显示统考成绩
        /// </summary>
        public bool IsShowScore(string StudentCode, int CourseExerciseID)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@CourseExerciseID", SqlDbType.Int),
                new SqlParameter("@StudentCode", SqlDbType.NVarChar, 30)};
            commandParameters[0].Value = CourseExerciseID;
            commandParameters[1].Value = (object)StudentCode ?? DBNull.Value;
            // A text command with named parameters calls the scalar function, so both @ names must
            // match the names in the array.
            object result = SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, "select [dbo].[Fn_online_IsShowScore](@CourseExerciseID, @StudentCode)", commandParameters);
            // Only a result that converts to 1 counts as true; any other number gives false.
            return Convert.ToInt32(result) == 1;
        }

        /// <summary>
        /// 查询学习中心练习情况
        /// </summary>
        public DataTable GetLCenterExerciseStat(int courseExerciseID, int teacherID)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@CourseExerciseID", SqlDbType.Int),
                new SqlParameter("@TeacherID", SqlDbType.Int)};
            commandParameters[0].Value = courseExerciseID;
            commandParameters[1].Value = teacherID;
            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_online_r_Homework_GetLCenterExerciseStat", commandParameters).Tables[0];
        }

        #region 私有方法

        /// <summary>
        /// Builds a fresh one-element array on each call. Remove, UpdateState, GetById and
        /// GetHomeworkInfo all use it to pass the homework ID.
        /// </summary>
        private static SqlParameter[] HomeworkIdParameter(Guid homeworkId)
        {
            SqlParameter[] commandParameters = new SqlParameter[] { new SqlParameter("@HomeworkId", SqlDbType.UniqueIdentifier) };
            commandParameters[0].Value = homeworkId;
            return commandParameters;
        }

        private static void ExecuteByHomeworkId(string spName, Guid homeworkId)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, HomeworkIdParameter(homeworkId));
        }

        private static string GetString(SqlDataReader reader, string name)
        {
            int index = reader.GetOrdinal(name);
            // NULL becomes a C# null rather than an empty string.
            return reader.IsDBNull(index) ? null : reader.GetString(index);
        }

        private static int GetInt32(SqlDataReader reader, string name)
        {
            int index = reader.GetOrdinal(name);
            // Going through GetValue and Convert.ToInt32 accepts any numeric column whose value
            // fits in an int, not only SQL int; NULL gives 0.
            return reader.IsDBNull(index) ? 0 : Convert.ToInt32(reader.GetValue(index));
        }

        private static DateTime GetDateTime(SqlDataReader reader, string name)
        {
            int index = reader.GetOrdinal(name);
            // NULL gives DateTime.MinValue, the same value Save turns back into NULL for MarkTime.
            return reader.IsDBNull(index) ? DateTime.MinValue : reader.GetDateTime(index);
        }

        /// <summary>
        /// 读取试卷信息列：HomeworkId、ExerciseName、ExerciseTestpaperID、PaperLimitingTime、ResultXML、TestPaperContent、Timeouts
        /// </summary>
        private static HomeworkTestPaper PopulateHomeworkTestPaperFromDataReader(SqlDataReader reader)
        {
            HomeworkTestPaper homeworkTestPaper = new HomeworkTestPaper();
            int index = reader.GetOrdinal("HomeworkId");
            // HomeworkId is read directly with GetGuid, so the column must be a uniqueidentifier;
            // a NULL leaves the property at its default.
            if (!reader.IsDBNull(index))
                homeworkTestPaper.HomeworkId = reader.GetGuid(index);
            homeworkTestPaper.ExerciseName = GetString(reader, "ExerciseName");
            homeworkTestPaper.ExerciseTestpaperID = GetInt32(reader, "ExerciseTestpaperID");
            homeworkTestPaper.PaperLimitingTime = GetInt32(reader, "PaperLimitingTime");
            homeworkTestPaper.ResultXML = GetString(reader, "ResultXML");
            homeworkTestPaper.TestPaperContent = GetString(reader, "TestPaperContent");
            homeworkTestPaper.Timeouts = GetInt32(reader, "Timeouts");
            return homeworkTestPaper;
        }

        /// <summary>
        /// A NULL column leaves the entity's default, so a NULL date reads back as DateTime.MinValue.
        /// </summary>
        private static Online_r_Homework PopulateOnline_r_HomeworkFromDataReader(SqlDataReader reader)
        {
            Online_r_Homework homework = new Online_r_Homework();
            int index = reader.GetOrdinal("HomeworkId");
            if (!reader.IsDBNull(index))
                homework.HomeworkId = reader.GetGuid(index);
            homework.CourseExerciseID = GetInt32(reader, "CourseExerciseID");
            homework.ExerciseTestpaperID = GetInt32(reader, "ExerciseTestpaperID");
            homework.ResultXML = GetString(reader, "ResultXML");
            homework.State = (HomeworkState)GetInt32(reader, "State");
            index = reader.GetOrdinal("ObjectiveScore");
            if (!reader.IsDBNull(index))
                homework.ObjectiveScore = Convert.ToSingle(reader.GetValue(index));
            index = reader.GetOrdinal("SubjectiveScore");
            if (!reader.IsDBNull(index))
                homework.SubjectiveScore = Convert.ToSingle(reader.GetValue(index));
            homework.BeginTime = GetDateTime(reader, "BeginTime");
            homework.SubmitTime = GetDateTime(reader, "SubmitTime");
            homework.MarkTime = GetDateTime(reader, "MarkTime");
            homework.Createtime = GetDateTime(reader, "Createtime");
            homework.MarkerId = GetString(reader, "MarkerId");
            homework.CreatorId = GetString(reader, "CreatorId");
            homework.CreatorName = GetString(reader, "CreatorName");
            homework.Timeouts = GetInt32(reader, "Timeouts");
            homework.StudentCode = GetString(reader, "StudentCode");
            return homework;
        }

        #endregion
    }
}
