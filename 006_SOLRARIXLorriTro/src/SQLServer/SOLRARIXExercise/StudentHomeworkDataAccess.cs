/*
 * Reads a student's homework list from the read database through the stored procedure
 * dbo.pr_Homework_GetStudentHomework, filtered by course, student code, exercise type, paper mode
 * and homework state. Both public methods send the same five parameters to that procedure. One
 * streams the rows through a data reader and maps each row into a StudentHomework entity with the
 * private populate method; the other returns the raw result as a DataSet. No state is kept between
 * calls, and each call builds its own Database and command from the configured connection string
 * name.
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
    /// Has no fields, so nothing carries over between calls; each method gets its Database from
    /// DatabaseFactory when it runs.
    /// </summary>
    public class StudentHomeworkDataAccess : IStudentHomeworkDataAccess
    {

        #region IStudentHomeworkDataAccess 成员

        /// <summary>
        /// 获取学生作业列表
        /// </summary>
        /// <returns></returns>
        public List<StudentHomework> GetStudentHomework(int courseId, string studentCode, int exerciseType, int paperMode, int homeworkState)
        {
            // Starts empty, so a procedure that yields no rows gives an empty list rather than
            // null.
            List<StudentHomework> studentHomeworks = new List<StudentHomework>();

            Database database = DatabaseFactory.CreateDatabase(ConnectionStringName.SOLRARIXExerciseRead);
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.pr_Homework_GetStudentHomework");

            database.AddInParameter(dbCommand, "@CourseId", DbType.Int32, courseId);
            database.AddInParameter(dbCommand, "@StudentCode", DbType.String, studentCode);
            // The parameters are added in a different order from the method signature and are
            // identified by their names, so each name must match the procedure's declared
            // parameter exactly.
            database.AddInParameter(dbCommand, "@PaperMode", DbType.Int32, paperMode);
            database.AddInParameter(dbCommand, "@ExerciseType", DbType.Int32, exerciseType);
            database.AddInParameter(dbCommand, "@HomeworkState", DbType.Int32, homeworkState);
            // Disposing the reader at the end of the block closes it even if mapping a row throws.
            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    // Each row becomes one entity, kept in the order the procedure returns them;
                    // nothing is sorted or removed here.
                    studentHomeworks.Add(PopulateStudentHomeworkFromDataReader(reader));
                }
            }
            return studentHomeworks;
        }
        /// <summary>
        /// 获取学生作业列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetStudentHomeworkDs(int courseId, string openStudentCardNo, int exerciseType, int paperMode, int homeworkState)
        {

            Database database = DatabaseFactory.CreateDatabase(ConnectionStringName.SOLRARIXExerciseRead);
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.pr_Homework_GetStudentHomework");

            database.AddInParameter(dbCommand, "@CourseId", DbType.Int32, courseId);
            // The card number argument goes into the same @StudentCode parameter that the list
            // method fills with a student code.
            database.AddInParameter(dbCommand, "@StudentCode", DbType.String, openStudentCardNo);
            database.AddInParameter(dbCommand, "@PaperMode", DbType.Int32, paperMode);
            database.AddInParameter(dbCommand, "@ExerciseType", DbType.Int32, exerciseType);
            database.AddInParameter(dbCommand, "@HomeworkState", DbType.Int32, homeworkState);
            // Loads the whole result into memory in one call, so the caller gets every column the
            // procedure returns, not only the ones the entity mapper reads.
            return database.ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// 填充StudentHomework实体。
        /// </summary>
        /// <param name="reader">数据字典</param>
        /// <returns></returns>
        private StudentHomework PopulateStudentHomeworkFromDataReader(IDataReader reader)
        {
            StudentHomework StudentHomework = new StudentHomework();

            // GetOrdinal throws if the column is missing from the result, so every column named in
            // this method must be returned by the procedure; a column that is present but NULL
            // just leaves its property at its default.
            int iExerciseId = reader.GetOrdinal("ExerciseId");
            if (!reader.IsDBNull(iExerciseId))
            {
                // Direct casts unbox the exact CLR type, so the column's SQL type must map to it
                // (uniqueidentifier to Guid, int to int); a column such as smallint or bigint
                // would throw InvalidCastException.
                StudentHomework.ExerciseId = (Guid)reader.GetValue(iExerciseId);
            }
            int iExerciseName = reader.GetOrdinal("ExerciseName");
            if (!reader.IsDBNull(iExerciseName))
            {
                StudentHomework.ExerciseName = (string)reader.GetValue(iExerciseName);
            }
            int iStudentCode = reader.GetOrdinal("StudentCode");
            if (!reader.IsDBNull(iStudentCode))
            {
                StudentHomework.StudentCode = (string)reader.GetValue(iStudentCode);
            }
            int iStartDate = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(iStartDate))
            {
                StudentHomework.StartDate = (DateTime)reader.GetValue(iStartDate);
            }
            int iEndDate = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(iEndDate))
            {
                StudentHomework.EndDate = (DateTime)reader.GetValue(iEndDate);
            }
            int iMaxTimesOfTrying = reader.GetOrdinal("MaxTimesOfTrying");
            if (!reader.IsDBNull(iMaxTimesOfTrying))
            {
                StudentHomework.MaxTimesOfTrying = (int)reader.GetValue(iMaxTimesOfTrying);
            }
            int iPaperLimitingTime = reader.GetOrdinal("PaperLimitingTime");
            if (!reader.IsDBNull(iPaperLimitingTime))
            {
                StudentHomework.PaperLimitingTime = (int)reader.GetValue(iPaperLimitingTime);
            }

            int iSubmitCount = reader.GetOrdinal("SubmitCount");
            if (!reader.IsDBNull(iSubmitCount))
            {
                StudentHomework.SubmitCount = (int)reader.GetValue(iSubmitCount);
            }

            int iMaxScore = reader.GetOrdinal("MaxScore");
            if (!reader.IsDBNull(iMaxScore))
            {
                // Convert.ToSingle accepts any numeric column type, unlike the direct casts, e.g.
                // a decimal 87.50 becomes 87.5f.
                StudentHomework.MaxScore = Convert.ToSingle(reader.GetValue(iMaxScore));
            }



            int iCourseID = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(iCourseID)) StudentHomework.CourseID = (int)reader.GetValue(iCourseID);
            int iPaperBuildingMode = reader.GetOrdinal("PaperBuildingMode");
            if (!reader.IsDBNull(iPaperBuildingMode)) StudentHomework.PaperBuildingMode = (int)reader.GetValue(iPaperBuildingMode);
            return StudentHomework;
        }

        #endregion
    }
}
