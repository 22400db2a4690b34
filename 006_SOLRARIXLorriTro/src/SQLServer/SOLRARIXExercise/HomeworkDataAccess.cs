/*
 * Writes and reads student homework records through stored procedures, using the "LMS_Write"
 * connection for changes and "LMS_Read" for queries. Add, Save and Submit bind the same Homework
 * fields, turning null strings and DateTime.MinValue dates into database NULL. Submit also runs
 * inside an explicit transaction and sends the operation code, submit count and top score. All
 * query methods share PopulateHomeworkFromDataReader, which maps NULL dates back to
 * DateTime.MinValue so a record read and written again keeps its NULLs. Its boolean flag decides
 * whether the SubmitCount and MaxScore columns are read as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;

namespace SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise
{
    /// <summary>
    /// 学生作业数据访问类
    /// </summary>
    public class HomeworkDataAccess : IHomeworkDataAccess
    {
        #region IHomeworkDataAccess 成员

        /// <summary>
        /// 添加学生作业记录
        /// </summary>
        public void Add(Homework homework)
        {
            // Each method creates its own Database from the named configuration entry, so no
            // connection or command is shared between calls.
            Database db = DatabaseFactory.CreateDatabase("LMS_Write");

            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Homework_Insert");

            // The cast to object lets ?? substitute DBNull.Value, so a null string is sent as a
            // database NULL. A parameter whose value is plain null would be treated by ADO.NET as
            // not supplied.
            db.AddInParameter(dbCommand, "@StudentCode", DbType.String, (object)homework.StudentCode ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, homework.ExerciseId);
            db.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homework.HomeworkId);
            db.AddInParameter(dbCommand, "@ResultXML", DbType.String, (object)homework.ResultXML ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, homework.TestPaperId);
            db.AddInParameter(dbCommand, "@State", DbType.Int32, homework.State);
            db.AddInParameter(dbCommand, "@ObjectiveScore", DbType.Single, homework.ObjectiveScore);
            db.AddInParameter(dbCommand, "@SubjectiveScore", DbType.Single, homework.SubjectiveScore);
            // An unassigned DateTime equals DateTime.MinValue, which is sent as NULL. For example,
            // a Homework whose BeginTime was never set goes in with a NULL BeginTime.
            db.AddInParameter(dbCommand, "@BeginTime", DbType.DateTime, homework.BeginTime == DateTime.MinValue ? (object)DBNull.Value : homework.BeginTime);
            db.AddInParameter(dbCommand, "@SubmitTime", DbType.DateTime, homework.SubmitTime == DateTime.MinValue ? (object)DBNull.Value : homework.SubmitTime);
            db.AddInParameter(dbCommand, "@MarkTime", DbType.DateTime, homework.MarkTime == DateTime.MinValue ? (object)DBNull.Value : homework.MarkTime);
            db.AddInParameter(dbCommand, "@MarkerId", DbType.String, (object)homework.MarkerId ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@CreatorId", DbType.String, (object)homework.CreatorId ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@CreatorName", DbType.String, (object)homework.CreatorName ?? DBNull.Value);
            // CreateTime has no MinValue check, so whatever the entity holds is sent as is.
            db.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, homework.CreateTime);
            db.AddInParameter(dbCommand, "@Timeouts", DbType.Int32, homework.Timeouts);

            // The affected-row count is not checked, so the method returns normally even if the
            // procedure changed no rows.
            int result = db.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 提交学生作业
        /// </summary>
        public void Submit(HomeworkOperationEnum homeworkOperation, Homework homework)
        {
            // Unlike Add and Save, this command runs on a connection opened here with its own
            // transaction. It also sends the operation code, SubmitCount and MaxScore.
            Database db = DatabaseFactory.CreateDatabase("LMS_Write");
            using (DbConnection dbConnection = db.CreateConnection())
            {
                dbConnection.Open();
                // The transaction has to be begun after Open, on this same connection, because the
                // command is later bound to it.
                DbTransaction dbTransaction = dbConnection.BeginTransaction();
                try
                {
                    DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_HomeworkSubmit");
                    // The operation enum is sent as its integer value.
                    db.AddInParameter(dbCommand, "@HomeworkOperation", DbType.Int32, (int)homeworkOperation);

                    db.AddInParameter(dbCommand, "@StudentCode", DbType.String, (object)homework.StudentCode ?? DBNull.Value);
                    db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, homework.ExerciseId);
                    db.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homework.HomeworkId);
                    db.AddInParameter(dbCommand, "@ResultXML", DbType.String, (object)homework.ResultXML ?? DBNull.Value);
                    db.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, homework.TestPaperId);
                    db.AddInParameter(dbCommand, "@State", DbType.Int32, homework.State);
                    db.AddInParameter(dbCommand, "@ObjectiveScore", DbType.Single, homework.ObjectiveScore);
                    db.AddInParameter(dbCommand, "@SubjectiveScore", DbType.Single, homework.SubjectiveScore);
                    db.AddInParameter(dbCommand, "@BeginTime", DbType.DateTime, homework.BeginTime == DateTime.MinValue ? (object)DBNull.Value : homework.BeginTime);
                    db.AddInParameter(dbCommand, "@SubmitTime", DbType.DateTime, homework.SubmitTime == DateTime.MinValue ? (object)DBNull.Value : homework.SubmitTime);
                    db.AddInParameter(dbCommand, "@MarkTime", DbType.DateTime, homework.MarkTime == DateTime.MinValue ? (object)DBNull.Value : homework.MarkTime);
                    db.AddInParameter(dbCommand, "@MarkerId", DbType.String, (object)homework.MarkerId ?? DBNull.Value);
                    db.AddInParameter(dbCommand, "@CreatorId", DbType.String, (object)homework.CreatorId ?? DBNull.Value);
                    db.AddInParameter(dbCommand, "@CreatorName", DbType.String, (object)homework.CreatorName ?? DBNull.Value);
                    db.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, homework.CreateTime);
                    db.AddInParameter(dbCommand, "@Timeouts", DbType.Int32, homework.Timeouts);
                    // Submit is the only writer that sends these two parameters, so Add and Save
                    // leave them to the procedure.
                    db.AddInParameter(dbCommand, "@SubmitCount", DbType.Int32, homework.SubmitCount);
                    db.AddInParameter(dbCommand, "@MaxScore", DbType.Single, homework.MaxScore);

                    // Passing the transaction makes the library run the command on the
                    // transaction's connection, so Commit covers the command's work.
                    db.ExecuteNonQuery(dbCommand, dbTransaction);
                    dbTransaction.Commit();
                }
                catch (Exception)
                {
                    // Any exception in the try block rolls the transaction back. The bare throw
                    // then rethrows it, so the caller sees the original exception and its stack
                    // trace.
                    dbTransaction.Rollback();
                    throw;
                }
                finally
                {
                    // The finally block runs on both the commit and the rollback path, before the
                    // using block disposes the connection.
                    dbConnection.Close();
                }
            }
        }

        /// <summary>
        /// 删除学生作业
        /// </summary>
        /// <param name="homeworkId">作业ID</param>
        public void Remove(Guid homeworkId)
        {
            Database db = DatabaseFactory.CreateDatabase("LMS_Write");

            // Deletes by key only. An id with no matching row is not reported, because the row
            // count is ignored.
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Homework_Delete");
            db.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homeworkId);

            int result = db.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 保存学生作业
        /// </summary>
        public void Save(Homework homework)
        {
            Database db = DatabaseFactory.CreateDatabase("LMS_Write");

            // Binds the same sixteen fields as Add, with the same NULL mapping. SubmitCount and
            // MaxScore on the entity are not sent by this call.
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Homework_Update");

            db.AddInParameter(dbCommand, "@StudentCode", DbType.String, (object)homework.StudentCode ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, homework.ExerciseId);
            db.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homework.HomeworkId);
            db.AddInParameter(dbCommand, "@ResultXML", DbType.String, (object)homework.ResultXML ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, homework.TestPaperId);
            db.AddInParameter(dbCommand, "@State", DbType.Int32, (int)homework.State);
            db.AddInParameter(dbCommand, "@ObjectiveScore", DbType.Single, homework.ObjectiveScore);
            db.AddInParameter(dbCommand, "@SubjectiveScore", DbType.Single, homework.SubjectiveScore);
            db.AddInParameter(dbCommand, "@BeginTime", DbType.DateTime, homework.BeginTime == DateTime.MinValue ? (object)DBNull.Value : homework.BeginTime);
            db.AddInParameter(dbCommand, "@SubmitTime", DbType.DateTime, homework.SubmitTime == DateTime.MinValue ? (object)DBNull.Value : homework.SubmitTime);
            db.AddInParameter(dbCommand, "@MarkTime", DbType.DateTime, homework.MarkTime == DateTime.MinValue ? (object)DBNull.Value : homework.MarkTime);
            db.AddInParameter(dbCommand, "@MarkerId", DbType.String, (object)homework.MarkerId ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@CreatorId", DbType.String, (object)homework.CreatorId ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@CreatorName", DbType.String, (object)homework.CreatorName ?? DBNull.Value);
            db.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, homework.CreateTime);
            db.AddInParameter(dbCommand, "@Timeouts", DbType.Int32, homework.Timeouts);

            int result = db.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 根据作业Id及最新Timeout修改作业Timeout
        /// </summary>
        public void UpdateTimeOut(Guid homeworkID, int timeOuts)
        {
            Database db = DatabaseFactory.CreateDatabase("LMS_Write");

            // Sends only the id and the new count, so the timeout can change without loading and
            // resending the whole Homework as Save would need.
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Homework_UpdateTimeOut");
            db.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homeworkID);
            db.AddInParameter(dbCommand, "@timeOuts", DbType.Int32, timeOuts);

            int result = db.ExecuteNonQuery(dbCommand);
        }

      
        /// <summary>
        /// 根据ID获取学生作业信息
        /// </summary>
        public Homework GetById(Guid homeworkId)
        {
            // Starts as null and stays null when the procedure returns no row, so callers must
            // check for null.
            Homework homework = null;
            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Homework_GetByPK");
            db.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homeworkId);

            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                // Only the first row is read and any further rows are ignored. The flag true makes
                // the mapper also read SubmitCount and MaxScore, so this result set must include
                // those columns.
                if (reader.Read())
                {
                    homework = this.PopulateHomeworkFromDataReader(reader,true);
                }
            }
            return homework;
        }

        /// <summary>
        /// 根据学生作业ID，老师ID 获得老师所教学班级学生作业信息
        /// </summary>
        public Homework GetByHomeworkIdAndTeacherId(System.Guid homeworkId, int teacherId)
        {
            // Follows the same pattern as GetById with the teacher id added. A null result means
            // no row came back for this homework and teacher pair.
            Homework homework = null;
            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Homework_GetByHomeworkIdAndTeacherId");
            db.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homeworkId);
            db.AddInParameter(dbCommand, "@TeacherId", DbType.Int32, teacherId);

            using (IDataReader reader = db.ExecuteReader(dbCommand))
            { 
                if (reader.Read())
                {
                    // The flag is true, as in GetById, so this procedure must also return
                    // SubmitCount and MaxScore.
                    homework = this.PopulateHomeworkFromDataReader(reader,true);
                }
            }
            return homework;
        }

        /// <summary>
        /// 根据试卷Id及StudentCode获取学生最近的一次作业信息
        /// </summary>
        public Homework GetLastHomeworkByStudentCodeAndExerciseId(string studentCode, System.Guid exerciseId)
        { 
            // Returns null when no row comes back. Only the first row is mapped, so which homework
            // counts as the latest is fixed by the row order the procedure returns.
            Homework homework = null;
            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Homework_GetLastHomeworkByStudentCodeAndExerciseId");
            db.AddInParameter(dbCommand, "@StudentCode", DbType.String, studentCode);
            db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId);

            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                if (reader.Read())
                {
                    homework = this.PopulateHomeworkFromDataReader(reader,true);
                }
            }
            return homework;
        }

        /// <summary>
        /// 获取某试卷的作业列表
        /// </summary>
        public List<Homework> GetHomeworkListOfTheExercise(System.Guid exerciseID)
        {
            int totalRecords = 0;

            List<Homework> homeworks = new List<Homework>();
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_Exercise_AllowEdit");
            database.AddInParameter(dbCommand, "@exerciseID", DbType.Guid, exerciseID);
            // The return value is captured the same way as in GetPagedList.
            database.AddParameter(dbCommand, "@ReturnValue", DbType.Int32, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null);

            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                // Each row is mapped with the flag false, so the result set needs only the sixteen
                // base columns. SubmitCount and MaxScore keep their defaults.
                while (reader.Read())
                    homeworks.Add(this.PopulateHomeworkFromDataReader(reader,false));
            }

            totalRecords = Convert.ToInt32(database.GetParameterValue(dbCommand, "@ReturnValue"));
            return homeworks;
        }

        /// <summary>
        /// 分页获得学生作业列表
        /// </summary>
        public List<Homework> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The criteria and sort strings are passed through unchanged, so filtering and
            // ordering are left to the procedure.
            List<Homework> homeworks = new List<Homework>();
            Database database = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_Homework_GetPagedList");
            database.AddInParameter(dbCommand, "@StartRowIndex", DbType.Int32, startRowIndex);
            database.AddInParameter(dbCommand, "@MaximumRows", DbType.Int32, maximumRows);
            database.AddInParameter(dbCommand, "@SortExpression", DbType.String, sortExpression);
            database.AddInParameter(dbCommand, "@Criteria", DbType.String, criteria);
            database.AddParameter(dbCommand, "@ReturnValue", DbType.Int32, 4, ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), string.Empty, DataRowVersion.Default, null);

            using (IDataReader reader = database.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                    homeworks.Add(this.PopulateHomeworkFromDataReader(reader,false));
            }

            // This read comes after the reader is closed, since ADO.NET fills return values only
            // then. An empty page still yields a count here.
            totalRecords = Convert.ToInt32(database.GetParameterValue(dbCommand, "@ReturnValue"));
            return homeworks;
        }

        /// <summary>
        /// 从IDataReader中找到对应的字段并填充Homework
        /// </summary>
        private Homework PopulateHomeworkFromDataReader(IDataReader reader,bool forMedel)
        {
            // Every column is found by name with GetOrdinal, which throws when the result set
            // lacks it. A NULL column leaves the entity's default, except for the three time
            // columns below.
            Homework homework = new Homework();
            int ordinal = reader.GetOrdinal("StudentCode");
            if (!reader.IsDBNull(ordinal))
            {
                // Direct casts require the column's runtime type to match exactly, so a non-string
                // or non-Guid column throws InvalidCastException.
                homework.StudentCode = (string)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("ExerciseId");
            if (!reader.IsDBNull(ordinal))
            {
                homework.ExerciseId = (System.Guid)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("HomeworkId");
            if (!reader.IsDBNull(ordinal))
            {
                homework.HomeworkId = (System.Guid)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("ResultXML");
            if (!reader.IsDBNull(ordinal))
            {
                homework.ResultXML = (string)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("TestPaperId");
            if (!reader.IsDBNull(ordinal))
            {
                homework.TestPaperId = (System.Guid)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("State");
            if (!reader.IsDBNull(ordinal))
            {
                // The boxed column value is unboxed straight to HomeworkState. This succeeds only
                // when its type matches the enum's underlying type.
                homework.State = (HomeworkState)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("ObjectiveScore");
            if (!reader.IsDBNull(ordinal))
            {
                // Convert.ToSingle accepts any numeric column; for example, a decimal 92.5 becomes
                // 92.5f.
                homework.ObjectiveScore = Convert.ToSingle(reader.GetValue(ordinal));
            }

            ordinal = reader.GetOrdinal("SubjectiveScore");
            if (!reader.IsDBNull(ordinal))
            {
                homework.SubjectiveScore = Convert.ToSingle(reader.GetValue(ordinal));
            }

            ordinal = reader.GetOrdinal("BeginTime");
            if (!reader.IsDBNull(ordinal))
            {
                homework.BeginTime = (DateTime)reader.GetValue(ordinal);
            }
            else
            {
                // Setting MinValue explicitly mirrors the writers, which turn MinValue back into
                // NULL. A homework with no begin time that is read and then saved therefore keeps
                // a NULL BeginTime.
                homework.BeginTime = DateTime.MinValue;
            }

            ordinal = reader.GetOrdinal("SubmitTime");
            if (!reader.IsDBNull(ordinal))
            {
                homework.SubmitTime = (DateTime)reader.GetValue(ordinal);
            }
            else
            {
                homework.SubmitTime = DateTime.MinValue;
            }

            ordinal = reader.GetOrdinal("MarkTime");
            if (!reader.IsDBNull(ordinal))
            {
                homework.MarkTime = (DateTime)reader.GetValue(ordinal);
            }
            else
            {
                homework.MarkTime = DateTime.MinValue;
            }

            ordinal = reader.GetOrdinal("MarkerId");
            if (!reader.IsDBNull(ordinal))
            {
                homework.MarkerId = (string)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(ordinal))
            {
                homework.CreatorId = (string)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatorName");
            if (!reader.IsDBNull(ordinal))
            {
                homework.CreatorName = (string)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordinal))
            {
                // CreateTime gets no MinValue fallback, so a NULL leaves the entity's default.
                homework.CreateTime = (DateTime)reader.GetValue(ordinal);
            }

            ordinal = reader.GetOrdinal("Timeouts");
            if (!reader.IsDBNull(ordinal))
            {
                // Convert.ToInt32 accepts any integer column type here, unlike the unboxing used
                // for State.
                homework.Timeouts = Convert.ToInt32(reader.GetValue(ordinal));
            }

            // The three single-record getters pass true. The two list methods pass false, so their
            // procedures need not return SubmitCount or MaxScore.
            if (forMedel)
            {

                ordinal = reader.GetOrdinal("SubmitCount");
                if (!reader.IsDBNull(ordinal))
                {
                    homework.SubmitCount = Convert.ToInt32(reader.GetValue(ordinal));
                }

                ordinal = reader.GetOrdinal("MaxScore");
                if (!reader.IsDBNull(ordinal))
                {
                    homework.MaxScore = Convert.ToSingle(reader.GetValue(ordinal));
                }
            }

            return homework;
        }

        #endregion
    }
}
