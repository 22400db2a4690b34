/*
 * Wraps read-only exercise and homework report and search stored procedures, each returning
 * whatever result sets the procedure produces as a DataSet. Every method takes the same path: name
 * the procedure, declare typed and sized SqlParameters, fill their values by array index, then
 * call SqlHelper.ExecuteDataset against ConnectionString.LMSRead. The methods share no state and
 * need no call order, because each call builds its own parameter array. Unset dates passed as
 * DateTime.MinValue are swapped for SqlDateTime.MinValue before binding, so they stay inside the
 * SQL datetime range.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;

namespace TALRENIX.LMS.DataAccess.SQLServer.Exercise
{
	/// <summary>
	/// Has no fields, so one instance can serve any number of calls and no method depends on
	/// another having run first.
	/// </summary>
	public class ExerciseDataAccess
	{
		/// <summary>
		/// 学生上导成绩报表
		/// </summary>
		/// <param name="htCondition"></param>
		/// <returns></returns>
		public DataSet GegStudentHomework(Hashtable htCondition) 
		{
			// With CommandType.StoredProcedure the bracketed schema and name form the whole
			// command, and the parameters below are bound to the procedure by their names rather
			// than their order in the array.
			string sqlCommandText = @"[dbo].[pr_Exercist_StudentHomework]";

			// A VarChar size caps what is sent, so a UniversityCode longer than 5 characters or an
			// LcenterName longer than 100 reaches the procedure cut to that length instead of
			// being rejected.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5), //-- 教学点编号
												   new SqlParameter("@CourseID", SqlDbType.Int), //-- 课程ID
												   new SqlParameter("@SubmitState", SqlDbType.Int), //-- 上交状态
												   new SqlParameter("@beginTime", SqlDbType.DateTime), //-- 开始时间
												   new SqlParameter("@EndTime", SqlDbType.DateTime), //-- 结束时间
												   new SqlParameter("@TeacherID", SqlDbType.Int), //-- 辅导老师ID
												   new SqlParameter("@LcenterName", SqlDbType.VarChar, 100) //-- 学习中心
											   };

			// BeginTime and EndTime must be stored as boxed DateTime values, and a missing key
			// gives null, which makes the unboxing cast throw. An unset date therefore has to be
			// passed as DateTime.MinValue rather than left out of the table.
			DateTime dtBeginTime=(DateTime)htCondition["BeginTime"];
			DateTime dtEndTime=(DateTime)htCondition["EndTime"];

			// ToString on a missing key throws NullReferenceException. The int casts that follow
			// are unboxing casts, so each entry must be a boxed Int32: a stored long, short or
			// numeric string throws InvalidCastException even when its value would fit.
			commandParameters[0].Value = htCondition["UniversityCode"].ToString();
			commandParameters[1].Value = (int)htCondition["CourseID"];
			commandParameters[2].Value = (int)htCondition["SubmitState"];
			// DateTime.MinValue is earlier than any value the SQL Server datetime type can hold,
			// so binding it would fail when the command runs. An unset begin time is sent as
			// SqlDateTime.MinValue, the smallest storable value, and any other date passes through
			// unchanged.
			commandParameters[3].Value = dtBeginTime == DateTime.MinValue ? SqlDateTime.MinValue : dtBeginTime;
			commandParameters[4].Value = dtEndTime == DateTime.MinValue ? SqlDateTime.MinValue : dtEndTime;
			commandParameters[5].Value = (int) htCondition["TeacherID"];
			commandParameters[6].Value = htCondition["LcenterName"].ToString();

			// ExecuteDataset fills the DataSet with one DataTable per result set the procedure
			// returns. Nothing in this method catches database errors, so they reach the caller.
			DataSet ds = SqlHelper.ExecuteDataset(
						 ConnectionString.LMSRead,
						 CommandType.StoredProcedure, 
						 sqlCommandText,
						 commandParameters);

			return ds;
		}

        /// <summary>
        /// 学习中心学生上导成绩报表
        /// </summary>
        /// <param name="htCondition"></param>
        /// <returns></returns>
        public DataSet GegStudentHomeworkByLcenter(Hashtable htCondition)
        {
            // Takes the same inputs as GegStudentHomework except SubmitState, which is ignored if
            // it is present in the table.
            string sqlCommandText = @"[dbo].[pr_Exercist_StudentHomeworkByLcenter]";

            // LcenterName comes before TeacherID here, the reverse of GegStudentHomework, so the
            // index assignments below differ. Adding or reordering a parameter means updating the
            // matching index line.
            SqlParameter[] commandParameters = {
												   new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5), //-- 教学点编号
												   new SqlParameter("@CourseID", SqlDbType.Int), //-- 课程ID
												   new SqlParameter("@beginTime", SqlDbType.DateTime), //-- 开始时间
                                                   new SqlParameter("@EndTime", SqlDbType.DateTime), //-- 结束时间
                                                   new SqlParameter("@LcenterName", SqlDbType.VarChar, 100), //-- 学习中心
                                                   new SqlParameter("@TeacherID", SqlDbType.Int) //-- 辅导老师
											   };

            // A missing date key or an entry that is not a DateTime fails here, before any
            // database work, in the same way as in GegStudentHomework.
            DateTime dtBeginTime = (DateTime)htCondition["BeginTime"];
            DateTime dtEndTime = (DateTime)htCondition["EndTime"];

            commandParameters[0].Value = htCondition["UniversityCode"].ToString();
            commandParameters[1].Value = (int)htCondition["CourseID"];

            commandParameters[2].Value = dtBeginTime == DateTime.MinValue ? SqlDateTime.MinValue : dtBeginTime;
            commandParameters[3].Value = dtEndTime == DateTime.MinValue ? SqlDateTime.MinValue : dtEndTime;
            commandParameters[4].Value = htCondition["LcenterName"].ToString();
            // Index 5 is TeacherID because it is last in this array. The cast needs a boxed Int32,
            // as above.
            commandParameters[5].Value = (int)htCondition["TeacherID"];

            DataSet ds = SqlHelper.ExecuteDataset(
                         ConnectionString.LMSRead,
                         CommandType.StoredProcedure,
                         sqlCommandText,
                         commandParameters);

            return ds;
        }

		/// <summary>
		/// 作业统计
		/// </summary>
		/// <param name="university">教学点</param>
		/// <param name="teacher">辅导老师ID</param>
		/// <param name="course">课程ID</param>
		/// <param name="exerciseStatus">发布状态</param>
		/// <param name="beginDate">考试时间内的开始时间</param>
		/// <param name="endDate">考试时间内的结束时间</param>
		/// <returns></returns>
		public DataSet GetCourseStat(
			string university, 
			int teacher, 
			int course, 
			int exerciseStatus, 
			DateTime beginDate, 
			DateTime endDate,
            int PaperBuildMode)
		{
			// Unlike the Hashtable-based methods, this one receives typed arguments, so there is
			// no cast that can fail while binding.
			string sqlCommandText = @"[dbo].[Pr_Exercise_CourseStat]";
		
			SqlParameter[] commandParameters = {
												   new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5),
												   new SqlParameter("@TeacherId", SqlDbType.Int),
												   new SqlParameter("@CourseId", SqlDbType.Int),
												   new SqlParameter("@ExerciseStatus", SqlDbType.Int),
												   new SqlParameter("@ExerciseDateBegin", SqlDbType.DateTime),
												   new SqlParameter("@ExerciseDateEnd", SqlDbType.DateTime),
                                                   new SqlParameter("@PaperBuildMode", SqlDbType.Int)
											   };

			commandParameters[0].Value = university;
			commandParameters[1].Value = teacher;
			commandParameters[2].Value = course;
			commandParameters[3].Value = exerciseStatus;
			// Each date is checked on its own. For example, beginDate set to DateTime.MinValue
			// with a real endDate sends SqlDateTime.MinValue for the start and the given date for
			// the end.
			commandParameters[4].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
			commandParameters[5].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            // PaperBuildMode is passed through as a plain int with no mapping or range check.
            commandParameters[6].Value = PaperBuildMode;

			DataSet ds = SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure, 
				sqlCommandText,
				commandParameters);

			return ds;
		}

		/// <summary>
		/// 作业统计详细
		/// </summary>
		/// <param name="CourseID">课程ID</param>
		/// <param name="CourseExerciseID">课程作业ID</param>
		/// <returns></returns>
		public DataSet GetCourseStatAnalyse(int CourseID, int CourseExerciseID)
		{
			string sqlCommandText = @"[dbo].[Pr_Exercise_CourseStatAnalyse]";
		
			// Both keys are ints and there are no strings or dates, so the values are bound
			// directly with no conversion.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@CourseID", SqlDbType.Int),
												   new SqlParameter("@CourseExerciseID", SqlDbType.Int)
											   };

			commandParameters[0].Value = CourseID;
			commandParameters[1].Value = CourseExerciseID;

			DataSet ds = SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure, 
				sqlCommandText,
				commandParameters);

			return ds;
		}

		/// <summary>
		/// 作业查询
		/// </summary>
		/// <param name="htCondition"></param>
		/// <returns></returns>
		public DataSet GetExerciseList(Hashtable htCondition) 
		{
			string sqlCommandText = @"[dbo].[pr_Exercist_GetExerciseList]";

			// The ten parameters filled below are matched by index. The comment on the last entry
			// describes PaperBuildMode with the same words as ExerciseType, so go by the parameter
			// names, not those notes.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5), //-- 教学点编号
												   new SqlParameter("@CourseID", SqlDbType.Int), //-- 课程ID
												   new SqlParameter("@State", SqlDbType.Int), //-- 作业状态
												   new SqlParameter("@ExerciseType", SqlDbType.Int), //-- 作业类型
												   new SqlParameter("@beginTime", SqlDbType.DateTime), //-- 开始时间
												   new SqlParameter("@EndTime", SqlDbType.DateTime), //-- 结束时间
												   new SqlParameter("@ExerciseName", SqlDbType.VarChar, 100), //-- 作业名称
												   new SqlParameter("@Creator", SqlDbType.VarChar, 100), //-- 创建人
												   new SqlParameter("@TeacherID", SqlDbType.Int) ,//辅导老师
                                                   new SqlParameter("@PaperBuildMode", SqlDbType.Int) //作业类型
											   };

			// As in the other Hashtable methods, both date entries must be present as boxed
			// DateTime values.
			DateTime dtBeginTime=(DateTime)htCondition["BeginTime"];
			DateTime dtEndTime=(DateTime)htCondition["EndTime"];

			commandParameters[0].Value = htCondition["UniversityCode"].ToString();
			// CourseID is bound as its text form into an Int-typed parameter, and the provider
			// converts it when the command runs. The entry can be any type whose ToString prints a
			// whole number, but text that is not numeric fails at execution instead of here.
			commandParameters[1].Value = htCondition["CourseID"].ToString();
			commandParameters[2].Value = (int)htCondition["State"];
			commandParameters[3].Value = (int)htCondition["ExerciseType"];
			commandParameters[4].Value = dtBeginTime == DateTime.MinValue ? SqlDateTime.MinValue : dtBeginTime;
			commandParameters[5].Value = dtEndTime == DateTime.MinValue ? SqlDateTime.MinValue : dtEndTime;
			// ExerciseName and Creator must be present. An empty string is sent as an empty
			// VarChar, not as DBNull, and text longer than 100 characters is cut to that length.
			commandParameters[6].Value = htCondition["ExerciseName"].ToString();
			commandParameters[7].Value = htCondition["Creator"].ToString();
			commandParameters[8].Value = (int)htCondition["TeacherID"];
            // PaperBuildMode is unboxed with a cast, so unlike CourseID it must be stored as an
            // Int32.
            commandParameters[9].Value = (int)htCondition["PaperBuildMode"];

			DataSet ds = SqlHelper.ExecuteDataset(
						 ConnectionString.LMSRead,
						 CommandType.StoredProcedure, 
						 sqlCommandText,
						 commandParameters);

			return ds;
		}

		/// <summary>
		/// 已提交学生成绩统计
		/// </summary>
		/// <param name="CourseExerciseId">课程作业ID</param>
		/// <returns></returns>
		public DataSet GetCourseStatSubmittedStudent(int CourseExerciseId)
		{
			string sqlCommandText = @"[dbo].[Pr_Exercise_CourseStatSubmittedStudent]";
		
			// The only input is the int exercise key, and the whole procedure result comes back as
			// the DataSet.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@CourseExerciseId", SqlDbType.Int)
											   };

			commandParameters[0].Value = CourseExerciseId;

			DataSet ds = SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure, 
				sqlCommandText,
				commandParameters);

			return ds;
		}

		/// <summary>
		/// 未提交作业学生统计
		/// </summary>
		/// <param name="courseId"></param>
		/// <param name="exerciseId"></param>
		/// <returns></returns>
		public DataSet GetCourseStatUnsubmitStudent(int courseId,Guid exerciseId)
		{
			string sqlCommandText = @"[dbo].[Pr_Exercise_CourseStatUnsubmitStudent]";
		
			// This exercise is identified by a Guid together with the course, while sibling
			// methods use an int course exercise ID. Guid.Empty is bound as an ordinary value, not
			// as DBNull.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@CourseId", SqlDbType.Int),
												   new SqlParameter("@ExerciseId", SqlDbType.UniqueIdentifier)
											   };

			commandParameters[0].Value = courseId;
			commandParameters[1].Value = exerciseId;

			DataSet ds = SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure, 
				sqlCommandText,
				commandParameters);

			return ds;
		}

		/// <summary>
		/// 作业成绩分布统计分析
		/// </summary>
		/// <param name="CourseExerciseId">课程作业ID</param>
		/// <returns></returns>
		public DataSet GetScoreGenericAnalyse(int CourseExerciseId)
		{
			string sqlCommandText = @"[dbo].[Pr_Exercise_ScoreGenericAnalyse]";
		
			// Takes the same single int key as GetCourseStatSubmittedStudent but calls a different
			// procedure.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@CourseExerciseId", SqlDbType.Int)
											   };

			commandParameters[0].Value = CourseExerciseId;

			DataSet ds = SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure, 
				sqlCommandText,
				commandParameters);

			return ds;
		}

        /// <summary>
        /// 学习中心上交作业情况
        /// </summary>
        /// <param name="learningCenterCode">学习中心Code</param>
        /// <param name="universityCode">UniversityCode</param>
        /// <param name="courseId">课程ID</param>
        /// <param name="beginDate">起始时间</param>
        /// <param name="endDate">截止时间</param>
        /// <returns></returns>
        public DataSet GetCourseHomeworkStatByLearningCenter(string learningCenterCode, string universityCode, int courseId, DateTime beginDate, DateTime endDate)
        {
            string sqlCommandText = @"[dbo].[Pr_Exercise_GetCourseHomeworkStatByLearningCenter]";

            // LearningCenterCode allows 10 characters here, while the Hashtable methods send a
            // learning center name of up to 100 characters. The two inputs are sized differently
            // and should not be swapped.
            SqlParameter[] commandParameters = {
												   new SqlParameter("@LearningCenterCode", SqlDbType.VarChar, 10),
                                                   new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5),
                                                   new SqlParameter("@CourseID", SqlDbType.Int),
                                                   new SqlParameter("@BeginDate", SqlDbType.DateTime),
                                                   new SqlParameter("@EndDate", SqlDbType.DateTime)
											   };

            commandParameters[0].Value = learningCenterCode;
            commandParameters[1].Value = universityCode;
            commandParameters[2].Value = courseId;
            // Unset dates are raised to the SQL floor one at a time, as in GetCourseStat.
            commandParameters[3].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            commandParameters[4].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;

            DataSet ds = SqlHelper.ExecuteDataset(
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                sqlCommandText,
                commandParameters);

            return ds;
        }

        /// <summary>
        /// 学习中心学生作业明细
        /// </summary>
        /// <param name="learningCenterCode">学习中心code</param>
        /// <param name="universityCode">教学点code</param>
        /// <param name="courseId">课程ID</param>
        /// <param name="beginDate">作业起始时间</param>
        /// <param name="endDate">作业截止时间</param>
        /// <param name="submitState">上交状态</param>
        /// <returns></returns>
        public DataSet GetCourseHomeworkStudentScoreByLearningCenter(string learningCenterCode, string universityCode, int courseId, DateTime beginDate, DateTime endDate, int submitState)
        {
            string sqlCommandText = @"[dbo].[Pr_Exercise_GetCourseHomeworkStudentScoreByLearningCenter]";

            // Uses the same five parameters as GetCourseHomeworkStatByLearningCenter plus
            // SubmitState at index 5.
            SqlParameter[] commandParameters = {
												   new SqlParameter("@LearningCenterCode", SqlDbType.VarChar, 10),
                                                   new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5),
                                                   new SqlParameter("@CourseID", SqlDbType.Int),
                                                   new SqlParameter("@BeginDate", SqlDbType.DateTime),
                                                   new SqlParameter("@EndDate", SqlDbType.DateTime),
                                                   new SqlParameter("@SubmitState", SqlDbType.Int)
											   };

            commandParameters[0].Value = learningCenterCode;
            commandParameters[1].Value = universityCode;
            commandParameters[2].Value = courseId;
            commandParameters[3].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            commandParameters[4].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            // submitState is passed through unchanged as an int.
            commandParameters[5].Value = submitState;

            DataSet ds = SqlHelper.ExecuteDataset(
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                sqlCommandText,
                commandParameters);

            return ds;
        }

        /// <summary>
        /// 学习中心作业成绩
        /// </summary>
        /// <param name="learningCenterCode">学习中心code</param>
        /// <param name="exerciseId">作业ID</param>
        /// <param name="beginDate">作业起始时间</param>
        /// <param name="endDate">作业截止时间</param>
        /// <param name="submitState">上交状态</param>
        /// <returns></returns>
        public DataSet GetHomeworkStudentScoreByLearningCenter(string learningCenterCode, Guid exerciseId, DateTime beginDate, DateTime endDate, int submitState)
        {
            string sqlCommandText = @"[dbo].[Pr_Exercise_GetHomeworkStudentScoreByLearningCenter]";

            // Filters by learning center and exercise Guid instead of university and course, with
            // the same date and submit-state handling as the method above.
            SqlParameter[] commandParameters = {
												   new SqlParameter("@LearningCenterCode", SqlDbType.VarChar, 10),
                                                   new SqlParameter("@ExerciseId", SqlDbType.UniqueIdentifier),
                                                   new SqlParameter("@BeginDate", SqlDbType.DateTime),
                                                   new SqlParameter("@EndDate", SqlDbType.DateTime),
                                                   new SqlParameter("@SubmitState", SqlDbType.Int)
											   };

            commandParameters[0].Value = learningCenterCode;
            // The Guid goes to a UniqueIdentifier parameter, so no string conversion takes place.
            commandParameters[1].Value = exerciseId;
            commandParameters[2].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            commandParameters[3].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            commandParameters[4].Value = submitState;

            DataSet ds = SqlHelper.ExecuteDataset(
                ConnectionString.LMSRead,
                CommandType.StoredProcedure,
                sqlCommandText,
                commandParameters);

            return ds;
        }

		/// <summary>
		/// 查找成绩
		/// </summary>
		/// <param name="htCondition"></param>
		/// <returns></returns>
		public DataSet GetStudentExerciseBySearch(Hashtable htCondition) 
		{
			string sqlCommandText = @"[dbo].[pr_online_StudentExerciseSearch]";

			// CourseName is limited to 20 characters, so a longer course name reaches the
			// procedure cut to that length.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@studentcode", SqlDbType.VarChar, 30), 
												   new SqlParameter("@LoginName", SqlDbType.VarChar, 40), 
												   new SqlParameter("@CourseName", SqlDbType.VarChar, 20),
												   new SqlParameter("@ExerciseName", SqlDbType.VarChar, 200) //-- 作业名称

											   };

			// The keys Studentcode and Coursename differ in case from their parameter names, and a
			// default Hashtable compares keys with case sensitivity, so callers must use exactly
			// these spellings. A missing key throws before the query runs.
			commandParameters[0].Value = htCondition["Studentcode"].ToString();
			commandParameters[1].Value = htCondition["LoginName"].ToString();
			commandParameters[2].Value = htCondition["Coursename"].ToString();
			commandParameters[3].Value = htCondition["ExerciseName"].ToString();

			DataSet ds = SqlHelper.ExecuteDataset(
						 ConnectionString.LMSRead,
						 CommandType.StoredProcedure, 
						 sqlCommandText,
						 commandParameters);

			return ds;
		}
		/// <summary>
		/// 模糊查找
		/// </summary>
		/// <param name="htCondition"></param>
		/// <returns></returns>
		public DataSet GetStudentHomeworkBySearch(Hashtable htCondition) 
		{
			string sqlCommandText = @"[dbo].[pr_online_StudentHomeworkSearch]";

			// Takes the same four inputs and sizes as GetStudentExerciseBySearch but calls the
			// homework search procedure.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@studentcode", SqlDbType.VarChar, 30), 
												   new SqlParameter("@LoginName", SqlDbType.VarChar, 40), 
												   new SqlParameter("@CourseName", SqlDbType.VarChar, 20),
												   new SqlParameter("@ExerciseName", SqlDbType.VarChar, 200)
											   };

			// The key spellings must match the method above, since this method reads the same four
			// entries.
			commandParameters[0].Value = htCondition["Studentcode"].ToString();
			commandParameters[1].Value = htCondition["LoginName"].ToString();
			commandParameters[2].Value = htCondition["Coursename"].ToString();
			commandParameters[3].Value = htCondition["ExerciseName"].ToString();

			DataSet ds = SqlHelper.ExecuteDataset(
						 ConnectionString.LMSRead,
						 CommandType.StoredProcedure, 
						 sqlCommandText,
						 commandParameters);

			return ds;
		}

		/// <summary>
		/// 取得号码详细信息
		/// </summary>
		/// <param name="studentcode"></param>
		/// <param name="courseId"></param>
		/// <returns></returns>
		public DataSet GetparticularByHomeWork(string studentcode,int courseId)
		{
			string sqlCommandText = @"[dbo].[pr_online_particularHomeWork]";

			// StudentCode is sized to 30 characters, the same as the search methods' student code.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@StudentCode", SqlDbType.VarChar, 30), 
												   new SqlParameter("@CourseExerciseID", SqlDbType.Int)
											   };

			commandParameters[0].Value = studentcode;
			// The courseId argument fills @CourseExerciseID, so callers must pass the value that
			// procedure expects under that name.
			commandParameters[1].Value = courseId;

			DataSet ds = SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure, 
				sqlCommandText,
				commandParameters);

			return ds;

		}

		/// <summary>
		/// 阅卷统计
		/// </summary>
		/// <param name="university"></param>
		/// <param name="teacher"></param>
		/// <param name="course"></param>
		/// <param name="beginDate"></param>
		/// <param name="endDate"></param>
		/// <param name="Marker"></param>
		/// <returns></returns>
		public DataSet GetTeacherMarkList(string university,
			int teacher, 
			int course, 
			DateTime beginDate, 
			DateTime endDate,
			string Marker) 
		{
			string sqlCommandText = @"[dbo].[pr_Exercist_TeacherMarkList]";

			// Marker is the only string filter and is capped at 20 characters.
			SqlParameter[] commandParameters = {
												   new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5),
												   new SqlParameter("@TeacherId", SqlDbType.Int),
												   new SqlParameter("@CourseId", SqlDbType.Int),
												   new SqlParameter("@beginTime", SqlDbType.DateTime),
												   new SqlParameter("@EndTime", SqlDbType.DateTime),
												   new SqlParameter("@Marker", SqlDbType.VarChar,20)
											   };
			commandParameters[0].Value = university;
			commandParameters[1].Value = teacher;
			commandParameters[2].Value = course;
			// Each MinValue date becomes SqlDateTime.MinValue independently, as in GetCourseStat.
			commandParameters[3].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
			commandParameters[4].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
			commandParameters[5].Value = Marker;
			// Runs on the same LMSRead connection as every other method in this class and returns
			// the filled DataSet without further processing.
			DataSet ds= SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead,
				CommandType.StoredProcedure, 
				sqlCommandText,
				commandParameters);
			return ds;
		}

	}
}
