/*
 * Maps exercise records to and from SQL Server stored procedures through the Enterprise Library
 * Data Access block. Insert, update and delete use the "LMS_Write" connection, and queries use
 * "LMS_Read". Add and Save bind the same set of parameters. Null strings and DateTime.MinValue
 * dates are sent as SQL NULL, and every other value is sent as it is. The read methods turn each
 * result row into an Exercise through one of two mapping helpers: one reads every column and the
 * other reads a short set. Every method builds its own Database and command, so calls share no
 * state and may run in any order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;

namespace SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise
{
    /// <summary>
    /// Has no fields, so nothing carries over between calls. DatabaseFactory resolves each
    /// connection name from configuration on every call, and an unknown name makes the factory
    /// throw before any command is built.
    /// </summary>
    public class ExerciseDataAccess : IExerciseDataAccess
    { 
        /// <summary>
        /// Sends every Exercise property to Pr_Exercise_Insert as one input parameter. The key
        /// comes from exercise.ExerciseId and is not generated here, so the caller must set it
        /// first. Parameter names must match the procedure's parameter names exactly.
        /// </summary>
        public void Add(Exercise exercise)
        {

            int result; 
            Database db = DatabaseFactory.CreateDatabase("LMS_Write"); 
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_Insert"); 
 
			// Guid is a value type and has no null branch, so an unset key reaches the procedure
			// as Guid.Empty, not as NULL.
			db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exercise.ExerciseId);
			
			
            
            #region
			// ADO.NET does not send a parameter whose value is a C# null as SQL NULL. This branch
			// passes DBNull.Value instead, so a missing name reaches the procedure as NULL.
			if (exercise.ExerciseName != null)
			{
			    db.AddInParameter(dbCommand, "@ExerciseName", DbType.String, exercise.ExerciseName);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@ExerciseName", DbType.String, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.ExerciseDesc != null)
			{
			    db.AddInParameter(dbCommand, "@ExerciseDesc", DbType.String, exercise.ExerciseDesc);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@ExerciseDesc", DbType.String, DBNull.Value);
			}
            #endregion
            
            
			// These integer values have no null branch. A zero is stored as 0, not as NULL.
			db.AddInParameter(dbCommand, "@ExerciseType", DbType.Int32, exercise.ExerciseType);
			db.AddInParameter(dbCommand, "@PaperBuildingMode", DbType.Int32, exercise.PaperBuildingMode);
			db.AddInParameter(dbCommand, "@IsShowAnswer", DbType.Int32, exercise.IsShowAnswer);
			
			
            #region
			if (exercise.ShowAnswerCondition != null)
			{
			    db.AddInParameter(dbCommand, "@ShowAnswerCondition", DbType.String, exercise.ShowAnswerCondition);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@ShowAnswerCondition", DbType.String, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@MaxTimesOfTrying", DbType.Int32, exercise.MaxTimesOfTrying);
			db.AddInParameter(dbCommand, "@PaperLimitingTime", DbType.Int32, exercise.PaperLimitingTime);
			
			
            #region
			// DateTime cannot hold null, so DateTime.MinValue stands for "no date". For example,
			// StartDate equal to DateTime.MinValue sends NULL, and any later date is sent
			// unchanged. Every date parameter in Add and Save follows this rule.
			if (exercise.StartDate != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@StartDate", DbType.DateTime, exercise.StartDate);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@StartDate", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.EndDate != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@EndDate", DbType.DateTime, exercise.EndDate);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@EndDate", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@State", DbType.Int32, exercise.State);
			
			
            #region
			// Chapters and QuestionType are bound as strings. The procedure receives whatever text
			// the caller built, and it is not parsed here.
			if (exercise.Chapters != null)
			{
			    db.AddInParameter(dbCommand, "@Chapters", DbType.String, exercise.Chapters);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@Chapters", DbType.String, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@QuestionSource", DbType.Int32, exercise.QuestionSource);
			
			
            #region
			if (exercise.QuestionType != null)
			{
			    db.AddInParameter(dbCommand, "@QuestionType", DbType.String, exercise.QuestionType);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@QuestionType", DbType.String, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.QuestionCreateTimeFrom != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeFrom", DbType.DateTime, exercise.QuestionCreateTimeFrom);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeFrom", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.QuestionCreateTimeTo != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeTo", DbType.DateTime, exercise.QuestionCreateTimeTo);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeTo", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
			// CourseID and CreatorId are plain integers, and 0 is passed through as a real value.
			db.AddInParameter(dbCommand, "@CourseID", DbType.Int32, exercise.CourseID);
			db.AddInParameter(dbCommand, "@CreatorId", DbType.Int32, exercise.CreatorId);
			
			
            #region
			if (exercise.CreateName != null)
			{
			    db.AddInParameter(dbCommand, "@CreateName", DbType.String, exercise.CreateName);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@CreateName", DbType.String, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.CreateTime != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, exercise.CreateTime);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@PaperNum", DbType.Int32, exercise.PaperNum);
			// PassScore is bound as DbType.Single. The readers convert it back with
			// Convert.ToSingle.
			db.AddInParameter(dbCommand, "@PassScore", DbType.Single, exercise.PassScore);
			
            // Enterprise Library opens the connection for this call and closes it afterwards. The
            // procedure runs once with all the parameters bound above.
            result = db.ExecuteNonQuery(dbCommand); 
        }

        /// <summary>
        /// Passes only the key to Pr_Exercise_Delete. Remove and RemoveLogic differ only in the
        /// name of the procedure they call.
        /// </summary>
        public void Remove(Guid exerciseId)
        { 
            int result; 
            Database db = DatabaseFactory.CreateDatabase("LMS_Write"); 
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_Delete"); 

            db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId); 

            result = db.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Same shape as Remove, but calls Pr_Exercise_DeleteLogic. What that procedure does to the
        /// row is decided on the server side.
        /// </summary>
        public void RemoveLogic(Guid exerciseId)
        { 
            int result; 
            Database db = DatabaseFactory.CreateDatabase("LMS_Write"); 
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_DeleteLogic"); 

            db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exerciseId); 

            result = db.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Binds exactly the same parameters as Add, in the same order, but calls
        /// Pr_Exercise_Update, with ExerciseId picking the row. Any column added to or removed from
        /// one method must also change in the other. CreatorId, CreateName and CreateTime are sent
        /// on update too, so a CreateTime of DateTime.MinValue sends NULL for it.
        /// </summary>
        public void Save(Exercise exercise)
        {
 
            int result; 
            Database db = DatabaseFactory.CreateDatabase("LMS_Write"); 
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_Update"); 
 
			// The key chooses the row to update. An unmatched Guid raises no error here.
			db.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, exercise.ExerciseId);
			
			
            
            
            #region
			if (exercise.ExerciseName != null)
			{
			    db.AddInParameter(dbCommand, "@ExerciseName", DbType.String, exercise.ExerciseName);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@ExerciseName", DbType.String, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.ExerciseDesc != null)
			{
			    db.AddInParameter(dbCommand, "@ExerciseDesc", DbType.String, exercise.ExerciseDesc);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@ExerciseDesc", DbType.String, DBNull.Value);
			}
            #endregion
            
            
			db.AddInParameter(dbCommand, "@ExerciseType", DbType.Int32, exercise.ExerciseType);
			db.AddInParameter(dbCommand, "@PaperBuildingMode", DbType.Int32, exercise.PaperBuildingMode);
			db.AddInParameter(dbCommand, "@IsShowAnswer", DbType.Int32, exercise.IsShowAnswer);
			
			
            #region
			if (exercise.ShowAnswerCondition != null)
			{
			    db.AddInParameter(dbCommand, "@ShowAnswerCondition", DbType.String, exercise.ShowAnswerCondition);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@ShowAnswerCondition", DbType.String, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@MaxTimesOfTrying", DbType.Int32, exercise.MaxTimesOfTrying);
			db.AddInParameter(dbCommand, "@PaperLimitingTime", DbType.Int32, exercise.PaperLimitingTime);
			
			
            #region
			// Same sentinel rule as in Add: DateTime.MinValue is sent as NULL.
			if (exercise.StartDate != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@StartDate", DbType.DateTime, exercise.StartDate);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@StartDate", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.EndDate != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@EndDate", DbType.DateTime, exercise.EndDate);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@EndDate", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@State", DbType.Int32, exercise.State);
			
			
            #region
			if (exercise.Chapters != null)
			{
			    db.AddInParameter(dbCommand, "@Chapters", DbType.String, exercise.Chapters);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@Chapters", DbType.String, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@QuestionSource", DbType.Int32, exercise.QuestionSource);
			
			
            #region
			if (exercise.QuestionType != null)
			{
			    db.AddInParameter(dbCommand, "@QuestionType", DbType.String, exercise.QuestionType);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@QuestionType", DbType.String, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.QuestionCreateTimeFrom != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeFrom", DbType.DateTime, exercise.QuestionCreateTimeFrom);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeFrom", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.QuestionCreateTimeTo != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeTo", DbType.DateTime, exercise.QuestionCreateTimeTo);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@QuestionCreateTimeTo", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@CourseID", DbType.Int32, exercise.CourseID);
			db.AddInParameter(dbCommand, "@CreatorId", DbType.Int32, exercise.CreatorId);
			
			
            #region
			if (exercise.CreateName != null)
			{
			    db.AddInParameter(dbCommand, "@CreateName", DbType.String, exercise.CreateName);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@CreateName", DbType.String, DBNull.Value);
			}
            #endregion
            
            
            #region
			if (exercise.CreateTime != DateTime.MinValue)
			{
			    db.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, exercise.CreateTime);
			}
			else
			{
			    db.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, DBNull.Value);
			}
            #endregion
            
			db.AddInParameter(dbCommand, "@PaperNum", DbType.Int32, exercise.PaperNum);
			db.AddInParameter(dbCommand, "@PassScore", DbType.Single, exercise.PassScore);
			

            // Runs the update on the write connection.
            result = db.ExecuteNonQuery(dbCommand); 
        }

        /// <summary>
        /// Returns null when the procedure yields no row. When it yields several rows, only the
        /// first one is mapped.
        /// </summary>
        public Exercise GetById(Guid exerciseId)
        {
            Exercise exercise = null;

            // Reads go through the "LMS_Read" connection name. Writes use "LMS_Write".
            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_GetByPK");

            db.AddInParameter(dbCommand,"@ExerciseId", DbType.Guid, exerciseId);

            // Disposing the reader closes the connection opened by ExecuteReader. Mapping
            // therefore has to finish inside this block.
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                if (reader.Read())
                {
                    exercise = PopulateExerciseFromDataReader(reader);
                }
            }

            return exercise;
        }

        /// <summary>
        /// Returns an empty list, not null, when the procedure yields no rows. Every row is mapped
        /// with the full mapper.
        /// </summary>
        public List<Exercise> GetAll()
        {

            List<Exercise> exerciseList = new List<Exercise>();

            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_GetAll");

            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    exerciseList.Add(PopulateExerciseFromDataReader(reader));
                }
            }

            return exerciseList;
            
        }

        /// <summary>
        /// The paging window, the sort text and the filter text go to Pr_Exercise_GetPagedList
        /// unchanged, and the procedure interprets them. The total row count across all pages comes
        /// back through totalRecords, separately from the page rows.
        /// </summary>
        public List<Exercise> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            List<Exercise> exerciseList = new List<Exercise>();

            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_GetPagedList");

            db.AddInParameter(dbCommand, "@StartRowIndex", DbType.Int32, startRowIndex);
            db.AddInParameter(dbCommand, "@MaximumRows", DbType.Int32, maximumRows);
            db.AddInParameter(dbCommand, "@SortExpression", DbType.String, sortExpression);
            db.AddInParameter(dbCommand, "@Criteria", DbType.String, criteria);
            // The arguments set a 4-byte Int32 in the ReturnValue direction, not nullable, with
            // precision and scale 0, no source column, the default row version and no initial
            // value. The procedure's RETURN value lands here.
            db.AddParameter(dbCommand, "@ReturnValue", DbType.Int32,
                4, ParameterDirection.ReturnValue, false,
                0, 0, string.Empty,
                DataRowVersion.Default, null);

            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    exerciseList.Add(PopulateExerciseFromDataReader(reader));
                }
            }

            // With SQL Server, return values become readable only after the reader is closed, so
            // this line must stay after the using block. A procedure with no RETURN yields 0,
            // which would report zero records.
            totalRecords = (int)db.GetParameterValue(dbCommand, "@ReturnValue");

            return exerciseList;
        }

        /// <summary>
        /// 获取学员未访问的试卷列表
        /// </summary>
        public List<Exercise> GetStudentNotVisitedList(string studentCode)
        {
            // Builds a fresh list, so a student with no matching exercises gets an empty list, not
            // null.
            List<Exercise> exerciseList = new List<Exercise>();
            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_GetStudentNotVisited");
            // The student code is passed as text. A null here sends a parameter with no value, and
            // the procedure decides how to handle that.
            db.AddInParameter(dbCommand, "@StudentCode", DbType.String, studentCode);
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    // Uses the short mapper because this result set carries only the columns that
                    // mapper reads. GetOrdinal in the full mapper would throw
                    // IndexOutOfRangeException on the first missing column.
                    exerciseList.Add(PopulateExerciseFromDataReaderSimple1(reader));
                }
            }
            return exerciseList;
        }

        /// <summary>
        /// 获取学员未访问的试卷数量
        /// </summary>
        public int GetStudentNotVisitedListCount(string studentCode)
        {
            List<Exercise> exerciseList = new List<Exercise>();
            Database db = DatabaseFactory.CreateDatabase("LMS_Read");
            // Counts through a separate procedure, not by running the list query, so the number
            // comes from the server.
            DbCommand dbCommand = db.GetStoredProcCommand("dbo.Pr_Exercise_GetStudentNotVisitedCount");
            db.AddInParameter(dbCommand, "@StudentCode", DbType.String, studentCode);

            // ExecuteScalar returns the first column of the first row. The direct cast throws if
            // that value is null, DBNull or not an Int32, such as a bigint count.
            return (int)db.ExecuteScalar(dbCommand);
        }

        /// <summary>
        /// Private method for populating an object from a  IDataReader
        /// </summary>
        private Exercise PopulateExerciseFromDataReader(IDataReader reader)
        {
            // Looks up each column by name through GetOrdinal, which throws if the column is
            // absent from the result set. NULL columns are skipped, so those properties keep
            // whatever a new Exercise holds.
            Exercise exercise = new Exercise();
            
			int exerciseIdIndex = reader.GetOrdinal("ExerciseId");
            if (!reader.IsDBNull(exerciseIdIndex))
            {
                // The direct casts here and below need the column's exact CLR type. An int
                // property read from a smallint or bigint column would throw InvalidCastException.
                exercise.ExerciseId = (Guid)reader.GetValue(exerciseIdIndex);
            }
			
			int exerciseNameIndex = reader.GetOrdinal("ExerciseName");
            if (!reader.IsDBNull(exerciseNameIndex))
            {
                exercise.ExerciseName = (String)reader.GetValue(exerciseNameIndex);
            }
			
			int exerciseDescIndex = reader.GetOrdinal("ExerciseDesc");
            if (!reader.IsDBNull(exerciseDescIndex))
            {
                exercise.ExerciseDesc = (String)reader.GetValue(exerciseDescIndex);
            }
			
			int exerciseTypeIndex = reader.GetOrdinal("ExerciseType");
            if (!reader.IsDBNull(exerciseTypeIndex))
            {
                exercise.ExerciseType = (Int32)reader.GetValue(exerciseTypeIndex);
            }
			
			int paperBuildingModeIndex = reader.GetOrdinal("PaperBuildingMode");
            if (!reader.IsDBNull(paperBuildingModeIndex))
            {
                exercise.PaperBuildingMode = (Int32)reader.GetValue(paperBuildingModeIndex);
            }
			
			int isShowAnswerIndex = reader.GetOrdinal("IsShowAnswer");
            if (!reader.IsDBNull(isShowAnswerIndex))
            {
                exercise.IsShowAnswer = (Int32)reader.GetValue(isShowAnswerIndex);
            }
			
			int showAnswerConditionIndex = reader.GetOrdinal("ShowAnswerCondition");
            if (!reader.IsDBNull(showAnswerConditionIndex))
            {
                exercise.ShowAnswerCondition = (String)reader.GetValue(showAnswerConditionIndex);
            }
			
			int maxTimesOfTryingIndex = reader.GetOrdinal("MaxTimesOfTrying");
            if (!reader.IsDBNull(maxTimesOfTryingIndex))
            {
                exercise.MaxTimesOfTrying = (Int32)reader.GetValue(maxTimesOfTryingIndex);
            }
			
			int paperLimitingTimeIndex = reader.GetOrdinal("PaperLimitingTime");
            if (!reader.IsDBNull(paperLimitingTimeIndex))
            {
                exercise.PaperLimitingTime = (Int32)reader.GetValue(paperLimitingTimeIndex);
            }
			
			// A NULL date leaves the property unset here, rather than assigning DateTime.MinValue
			// explicitly.
			int startDateIndex = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(startDateIndex))
            {
                exercise.StartDate = (DateTime)reader.GetValue(startDateIndex);
            }
			
			int endDateIndex = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(endDateIndex))
            {
                exercise.EndDate = (DateTime)reader.GetValue(endDateIndex);
            }
			
			int stateIndex = reader.GetOrdinal("State");
            if (!reader.IsDBNull(stateIndex))
            {
                exercise.State = (Int32)reader.GetValue(stateIndex);
            }
			
			int chaptersIndex = reader.GetOrdinal("Chapters");
            if (!reader.IsDBNull(chaptersIndex))
            {
                exercise.Chapters = (String)reader.GetValue(chaptersIndex);
            }
			
			int questionSourceIndex = reader.GetOrdinal("QuestionSource");
            if (!reader.IsDBNull(questionSourceIndex))
            {
                exercise.QuestionSource = (Int32)reader.GetValue(questionSourceIndex);
            }
			
			int questionTypeIndex = reader.GetOrdinal("QuestionType");
            if (!reader.IsDBNull(questionTypeIndex))
            {
                exercise.QuestionType = (String)reader.GetValue(questionTypeIndex);
            }
			
			int questionCreateTimeFromIndex = reader.GetOrdinal("QuestionCreateTimeFrom");
            if (!reader.IsDBNull(questionCreateTimeFromIndex))
            {
                exercise.QuestionCreateTimeFrom = (DateTime)reader.GetValue(questionCreateTimeFromIndex);
            }
			
			int questionCreateTimeToIndex = reader.GetOrdinal("QuestionCreateTimeTo");
            if (!reader.IsDBNull(questionCreateTimeToIndex))
            {
                exercise.QuestionCreateTimeTo = (DateTime)reader.GetValue(questionCreateTimeToIndex);
            }
			
			int courseIdIndex = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(courseIdIndex))
            {
                exercise.CourseID = (Int32)reader.GetValue(courseIdIndex);
            }
			
			int creatorIdIndex = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(creatorIdIndex))
            {
                exercise.CreatorId = (Int32)reader.GetValue(creatorIdIndex);
            }
			
			int createNameIndex = reader.GetOrdinal("CreateName");
            if (!reader.IsDBNull(createNameIndex))
            {
                exercise.CreateName = (String)reader.GetValue(createNameIndex);
            }
			
			int createTimeIndex = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(createTimeIndex))
            {
                exercise.CreateTime = (DateTime)reader.GetValue(createTimeIndex);
            }
			
			int paperNumIndex = reader.GetOrdinal("PaperNum");
            if (!reader.IsDBNull(paperNumIndex))
            {
                exercise.PaperNum = (Int32)reader.GetValue(paperNumIndex);
            }
			
			int passScoreIndex = reader.GetOrdinal("PassScore");
            if (!reader.IsDBNull(passScoreIndex))
            {
                // This is the only column read with Convert.ToSingle and not a cast, so real,
                // float and decimal columns all work. For example, a decimal 60.5 becomes 60.5f,
                // while a direct (float) cast on a boxed double or decimal would throw.
                exercise.PassScore = Convert.ToSingle(reader.GetValue(passScoreIndex));
            }
			

            return exercise;
        }

        /// <summary>
        /// Private method for populating an object from a  IDataReader
        /// </summary>
        private Exercise PopulateExerciseFromDataReaderSimple1(IDataReader reader)
        {
            // Reads eight columns: ExerciseId, CourseID, StartDate, EndDate, MaxTimesOfTrying,
            // PaperLimitingTime, ExerciseName and PaperBuildingMode. Every other property, such as
            // PassScore or State, stays as a new Exercise holds it.
            Exercise exercise = new Exercise();

            // Each column is looked up by name, not position, so the result set may list columns
            // in any order, and the reads below follow a different order from the full mapper.
            int exerciseIdIndex = reader.GetOrdinal("ExerciseId");
            if (!reader.IsDBNull(exerciseIdIndex))
            {
                exercise.ExerciseId = (Guid)reader.GetValue(exerciseIdIndex);
            }

            int courseIdIndex = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(courseIdIndex))
            {
                exercise.CourseID = (Int32)reader.GetValue(courseIdIndex);
            }

            int startDateIndex = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(startDateIndex))
            {
                exercise.StartDate = (DateTime)reader.GetValue(startDateIndex);
            }

            int endDateIndex = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(endDateIndex))
            {
                exercise.EndDate = (DateTime)reader.GetValue(endDateIndex);
            }

            int maxTimesOfTryingIndex = reader.GetOrdinal("MaxTimesOfTrying");
            if (!reader.IsDBNull(maxTimesOfTryingIndex))
            {
                exercise.MaxTimesOfTrying = (Int32)reader.GetValue(maxTimesOfTryingIndex);
            }

            int paperLimitingTimeIndex = reader.GetOrdinal("PaperLimitingTime");
            if (!reader.IsDBNull(paperLimitingTimeIndex))
            {
                exercise.PaperLimitingTime = (Int32)reader.GetValue(paperLimitingTimeIndex);
            }

            int exerciseNameIndex = reader.GetOrdinal("ExerciseName");
            if (!reader.IsDBNull(exerciseNameIndex))
            {
                exercise.ExerciseName = (String)reader.GetValue(exerciseNameIndex);
            }

            int paperBuildingModeIndex = reader.GetOrdinal("PaperBuildingMode");
            if (!reader.IsDBNull(paperBuildingModeIndex))
            {
                exercise.PaperBuildingMode = (Int32)reader.GetValue(paperBuildingModeIndex);
            }
            // Callers must not treat the fields left unread here as real values from the database.
            return exercise;
        }
    }
}
