/*
 * Gives a teacher a paged list of exercises for a course by calling the stored procedure
 * dbo.Pr_Exercise_GetExerciseListByTeacher on the read database. The public method passes course,
 * teacher, exercise type and paper mode along with paging, sort and criteria values. It maps each
 * returned row to a TeacherExercise with the private populate method. It then reads the
 * procedure's return value as the total record count. That read must come after the reader is
 * closed, because ADO.NET fills return values only then. No state is kept between calls.
 */
using System;
using System.Collections.Generic;

using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise
{
    /// <summary>
    /// 教师测试每日一练接入层
    /// </summary>
    public class TeacherExerciseDataAccess : ITeacherExerciseDataAccess
    {
        #region ITeacherExerciseDataAccess 成员

        /// <summary>
        /// 按课程获取考试、每日一练信息
        /// </summary>
        /// <param name="courseId">课程ID</param>
        /// <param name="teacherId">老师ID</param>
        /// <param name="exerciseType">测试卷类型</param>
        /// <param name="paperMode">试卷类型</param>
        /// <returns></returns>
        public List<TeacherExercise> GetExerciseListByTeacher(int courseId, int teacherId, int exerciseType, int paperMode, int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // Stays empty when the procedure returns no rows; totalRecords is still set from the
            // return value.
            List<TeacherExercise> TeacherExerciseList = new List<TeacherExercise>();

            Database database = DatabaseFactory.CreateDatabase(ConnectionStringName.SOLRARIXExerciseRead);
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_Exercise_GetExerciseListByTeacher");
            database.AddInParameter(dbCommand, "@CourseId", DbType.Int32, courseId);
            database.AddInParameter(dbCommand, "@TeacherId", DbType.Int32, teacherId);
            database.AddInParameter(dbCommand, "@ExerciseType", DbType.Int32, exerciseType);
            database.AddInParameter(dbCommand, "@PaperMode", DbType.Int32, paperMode);
            // Paging, sorting and filtering happen only inside the procedure; these four values
            // are passed through as given.
            database.AddInParameter(dbCommand, "@StartRowIndex", DbType.Int32, startRowIndex);
            database.AddInParameter(dbCommand, "@MaximumRows", DbType.Int32, maximumRows);
            database.AddInParameter(dbCommand, "@SortExpression", DbType.String, sortExpression);
            database.AddInParameter(dbCommand, "@Criteria", DbType.String, criteria);
            // A ReturnValue parameter of size 4 with no source column captures the procedure's
            // integer RETURN value. The method treats that value as the total record count. For
            // example, the procedure could return 42 while the reader yields only one page of 10
            // rows.
            database.AddParameter(dbCommand, "@ReturnValue", DbType.Int32, 4, ParameterDirection.ReturnValue,
                  false, 0, 0, string.Empty, DataRowVersion.Default, null);

            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    TeacherExerciseList.Add(PopulateExerciseFromDataReader(reader));
                }
            }
            // This read stays after the using block. Until the reader is closed the return value
            // is not filled in, so inside the block the unboxing cast would throw.
            totalRecords = (int)database.GetParameterValue(dbCommand, "@ReturnValue");
            return TeacherExerciseList;
        }

        /// <summary>
        /// 填充Exercise实体。
        /// </summary>
        /// <param name="reader">数据字典</param>
        /// <returns></returns>
        private TeacherExercise PopulateExerciseFromDataReader(IDataReader reader)
        {
            // Each property is set only when its column holds a non-NULL value; otherwise it keeps
            // the entity's default.
            TeacherExercise teacherExercise = new TeacherExercise();

            // GetOrdinal throws IndexOutOfRangeException when a column is absent, so the
            // procedure's result must include every column read here, even when the value is NULL.
            int iExerciseId = reader.GetOrdinal("ExerciseId");
            if (!reader.IsDBNull(iExerciseId))
            {
                // Direct (Guid), (int) and (DateTime) casts unbox the exact CLR type, so a column
                // of another SQL type, such as smallint or bigint for an int property, throws
                // InvalidCastException instead of converting.
                teacherExercise.ExerciseId = (Guid)reader.GetValue(iExerciseId);
            }
            int iExerciseType = reader.GetOrdinal("ExerciseType");
            if (!reader.IsDBNull(iExerciseType))
            {
                teacherExercise.ExerciseType = (int)reader.GetValue(iExerciseType);
            }
            int iPaperBuildingMode = reader.GetOrdinal("PaperBuildingMode");
            if (!reader.IsDBNull(iPaperBuildingMode))
            {
                teacherExercise.PaperBuildingMode = (int)reader.GetValue(iPaperBuildingMode);
            }
            int iShowAnswerCondition = reader.GetOrdinal("ShowAnswerCondition");
            if (!reader.IsDBNull(iShowAnswerCondition))
            {
                // The cast to string requires a character column; a numeric column here would
                // throw.
                teacherExercise.ShowAnswerCondition = (string)reader.GetValue(iShowAnswerCondition);
            }
            int iMaxTimesOfTrying = reader.GetOrdinal("MaxTimesOfTrying");
            if (!reader.IsDBNull(iMaxTimesOfTrying))
            {
                teacherExercise.MaxTimesOfTrying = (int)reader.GetValue(iMaxTimesOfTrying);
            }
            int iStartTime = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(iStartTime))
            {
                teacherExercise.StartDate = (DateTime)reader.GetValue(iStartTime);
            }
            int iEndTime = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(iEndTime))
            {
                teacherExercise.EndDate = (DateTime)reader.GetValue(iEndTime);
            }
            int iState = reader.GetOrdinal("State");
            if (!reader.IsDBNull(iState))
            {
                teacherExercise.State = (int)reader.GetValue(iState);
            }
            int iCourseId = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(iCourseId))
            {
                teacherExercise.CourseID = (int)reader.GetValue(iCourseId);
            }

            int iExerciseName = reader.GetOrdinal("ExerciseName");
            if (!reader.IsDBNull(iExerciseName))
            {
                teacherExercise.ExerciseName = (string)reader.GetValue(iExerciseName);
            }
            int iExerciseDesc = reader.GetOrdinal("ExerciseDesc");
            if (!reader.IsDBNull(iExerciseDesc))
            {
                teacherExercise.ExerciseDesc = (string)reader.GetValue(iExerciseDesc);
            }
            int iSubmitNum = reader.GetOrdinal("SubmitNum");
            if (!reader.IsDBNull(iSubmitNum))
            {
                // The SubmitNum column fills the SubmmitNum property; the column name, not the
                // property name, must match the procedure's output.
                teacherExercise.SubmmitNum = (int)reader.GetValue(iSubmitNum);
            }

            int iMarkNum = reader.GetOrdinal("MarkNum");
            if (!reader.IsDBNull(iMarkNum))
            {
                teacherExercise.MarkNum = (int)reader.GetValue(iMarkNum);
            }

            int iSubmitNumToday = reader.GetOrdinal("SubmitNumToday");
            if (!reader.IsDBNull(iSubmitNumToday))
            {
                teacherExercise.SubmmitNumToday = (int)reader.GetValue(iSubmitNumToday);
            }

            int iIsShowAnswer = reader.GetOrdinal("IsShowAnswer");
            if (!reader.IsDBNull(iIsShowAnswer))
            {
                // IsShowAnswer is unboxed as int, so it must come back as an integer type; a SQL
                // bit column arrives as bool and would fail this cast.
                teacherExercise.IsShowAnswer = (int)reader.GetValue(iIsShowAnswer);
            }

            int iCreatorId = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(iCreatorId))
            {
                teacherExercise.CreatorId = (int)reader.GetValue(iCreatorId);
            }

            // The creator's name comes from the LoginName column, not from a column named after
            // the property.
            int iCreateName = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(iCreateName))
            {
                teacherExercise.CreateName = (string)reader.GetValue(iCreateName);
            }

            int iCreateTime = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(iCreateTime))
            {
                teacherExercise.CreateTime = (DateTime)reader.GetValue(iCreateTime);
            }

            //获取及格分数
            int iPassScore = reader.GetOrdinal("PassScore");
            if (!reader.IsDBNull(iPassScore))
            {
                // Convert.ToSingle accepts decimal, float or integer columns, e.g. a decimal 60.00
                // becomes 60f.
                teacherExercise.PassScore = Convert.ToSingle(reader.GetValue(iPassScore));
            }

            //获取每考生的考试时间 
            int iPaperLimitingTime = reader.GetOrdinal("PaperLimitingTime");
            if (!reader.IsDBNull(iPaperLimitingTime))
            {
                // Convert.ToInt32, unlike the casts above, lets this column be any numeric type; a
                // fractional value is rounded to the nearest integer, with halves going to the
                // even one (2.5 becomes 2).
                teacherExercise.PaperLimitingTime = Convert.ToInt32(reader.GetValue(iPaperLimitingTime));
            }
            // The entity is returned even when every column was NULL, with all properties at their
            // defaults.
            return teacherExercise;
        }


        #endregion
    }

}
