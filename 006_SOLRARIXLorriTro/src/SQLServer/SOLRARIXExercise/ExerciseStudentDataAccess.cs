/*
 * Fetches one page of student homework rows for an exercise through a stored procedure on the
 * "LMS_Read" connection and turns each row into an ExerciseStudent. GetPagedList binds the filter,
 * paging, sort and teacher values. It reads every row through
 * PopulateExerciseStudentFromDataReader. Only after the reader is closed does it take the
 * procedure's return value as the total record count.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise
{
    /// <summary>
    /// 试卷所属班级学生作业信息访问类
    /// </summary>
    public class ExerciseStudentDataAccess : IExerciseStudentDataAccess
    {
        #region IExerciseStudentDataAccess 成员
        /// <summary>
        /// 分页获得试卷所属班级学生作业信息列表
        /// </summary>
        public List<ExerciseStudent> GetPagedList(int courseId, System.Guid exerciseId, string lcenterName, int studentInfoType, string studentInfo, int homeworkState, int startRowIndex, int maximumRows, string sortExpression, int TeacherID, out int totalRecords)
        {
            // The list starts empty and is returned empty when the procedure yields no rows.
            // totalRecords is still set from the return value.
            List<ExerciseStudent> exerciseStudents = new List<ExerciseStudent>();
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.pr_homework_GetExerciseStudentList");
            database.AddInParameter(dbCommand, "@CourseId", DbType.Int32, courseId);
            database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId);
            // A null centre name is sent as an empty string. Otherwise every [ and then every ] is
            // rewritten by the two Replace calls before the value is bound.
            database.AddInParameter(dbCommand, "@LcenterName", DbType.String, lcenterName == null ? "" : lcenterName.Replace("[", "[[]").Replace("]", "[]]"));
            database.AddInParameter(dbCommand, "@StudentInfoType", DbType.Int32, studentInfoType);
            database.AddInParameter(dbCommand, "@StudentInfo", DbType.String, studentInfo);
            database.AddInParameter(dbCommand, "@HomeworkState", DbType.Int32, homeworkState);
            database.AddInParameter(dbCommand, "@StartRowIndex", DbType.Int32, startRowIndex);
            database.AddInParameter(dbCommand, "@MaximumRows", DbType.Int32, maximumRows);
            database.AddInParameter(dbCommand, "@SortExpression", DbType.String, sortExpression);
            database.AddInParameter(dbCommand, "@TeacherID", DbType.Int32, TeacherID);
            // Declared with ParameterDirection.ReturnValue so that the integer the procedure
            // returns is captured. It is read after execution and handed back as totalRecords.
            database.AddParameter(dbCommand, "@ReturnValue", DbType.Int32, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null);

            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                    exerciseStudents.Add(this.PopulateExerciseStudentFromDataReader(reader));
            }

            // This read comes after the using block has closed the reader, because ADO.NET fills
            // return and output parameters only once the reader is closed. Read inside the loop,
            // the parameter would not yet hold the value.
            totalRecords = Convert.ToInt32(database.GetParameterValue(dbCommand, "@ReturnValue"));
            return exerciseStudents;
        }

        #region Private Method

        /// <summary>
        /// 从IDataReader中找到对应的字段并填充ExerciseStudent
        /// </summary>
        private ExerciseStudent PopulateExerciseStudentFromDataReader(IDataReader reader)
        {
            // Columns are looked up by name, so GetOrdinal throws if the result set lacks any of
            // these ten columns. A NULL column leaves the property at its default.
            ExerciseStudent exerciseStudent = new ExerciseStudent();
            int ordinal = reader.GetOrdinal("StudentCode");
            if (!reader.IsDBNull(ordinal))
            {
                // ToString accepts any column type, so the code, login name and real name columns
                // need not be strings.
                exerciseStudent.StudentCode = reader.GetValue(ordinal).ToString();
            }

            ordinal = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(ordinal))
            {
                exerciseStudent.LoginName = reader.GetValue(ordinal).ToString();
            }

            ordinal = reader.GetOrdinal("RealName");
            if (!reader.IsDBNull(ordinal))
            {
                exerciseStudent.RealName = reader.GetValue(ordinal).ToString();
            }

            ordinal = reader.GetOrdinal("LcenterName");
            if (!reader.IsDBNull(ordinal))
            {
                // Unlike the three fields above, this is a direct cast, so the column must come
                // back as a string or an InvalidCastException is thrown.
                exerciseStudent.LcenterName = (string)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("State");
            if (!reader.IsDBNull(ordinal))
            {
                // Unboxing needs the column to be exactly an int, so a smallint or tinyint column
                // would throw here.
                exerciseStudent.State = (int)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("ObjectiveScore");
            if (!reader.IsDBNull(ordinal))
            {
                // Convert.ToSingle accepts any numeric column type; for example, a decimal 87.5
                // becomes 87.5f.
                exerciseStudent.ObjectiveScore = Convert.ToSingle(reader.GetValue(ordinal));
            }

            ordinal = reader.GetOrdinal("SubjectiveScore");
            if (!reader.IsDBNull(ordinal))
            {
                exerciseStudent.SubjectiveScore = Convert.ToSingle(reader.GetValue(ordinal));
            }

            ordinal = reader.GetOrdinal("SubmitTime");
            if (!reader.IsDBNull(ordinal))
            {
                // There is no MinValue substitution here, so a NULL submit or mark time leaves the
                // entity's default value.
                exerciseStudent.SubmitTime = (DateTime)reader.GetValue(ordinal);
            } 

            ordinal = reader.GetOrdinal("MarkTime");
            if (!reader.IsDBNull(ordinal))
            {
                exerciseStudent.MarkTime= (DateTime)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("HomeworkId");
            if (!reader.IsDBNull(ordinal))
            {
                exerciseStudent.HomeworkId = (Guid)reader.GetValue(ordinal);
            }

            return exerciseStudent;
        }
        #endregion
        #endregion

    }
}
