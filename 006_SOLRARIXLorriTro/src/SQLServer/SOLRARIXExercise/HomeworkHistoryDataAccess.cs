/*
 * Stores and loads Homework records in a history table through stored procedures, using Enterprise
 * Library's Database and DbCommand helpers. Add, Save and Remove use the "LMS_Write" connection,
 * and GetById, GetAll and GetPagedList use "LMS_Read". Each call creates its own Database and
 * command, so calls share no state and can run in any order. On writes, null strings and
 * DateTime.MinValue dates become DBNull. PopulateHomeworkFromDataReader turns NULLs back into null
 * or MinValue, so an unset value stays unset after a write and a read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace SOLRARIX.LorriTro.SQLServer.SOLRARIXExercise
{
	/// <summary>
	/// Has no fields. Each method builds its parameters, runs one stored procedure and, for reads,
	/// maps the rows through PopulateHomeworkFromDataReader.
	/// </summary>
	internal class HomeworkHistoryDataAccess : IHomeworkHistoryDataAccess
	{
		#region IHomeworkHistoryDataAccess Members

		/// <summary>
		/// Inserts one history row with every column supplied, including HomeworkId, so the caller
		/// provides the key. The parameter names must match those the insert procedure declares.
		/// </summary>
		public void Add(Homework homework)
		{
			Database database = DatabaseFactory.CreateDatabase("LMS_Write");
			DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_HomeworkHistory_Insert");
			
			

			// ADO.NET treats a parameter whose Value is null as not supplied, so DBNull.Value is
			// passed to send an explicit SQL NULL instead.
			if (homework.StudentCode != null)
			{
					database.AddInParameter(dbCommand, "@StudentCode", DbType.String, homework.StudentCode);
			}
			else
			{
					database.AddInParameter(dbCommand, "@StudentCode", DbType.String, DBNull.Value);
			}

			database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, homework.ExerciseId);

			database.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homework.HomeworkId);

			if (homework.ResultXML != null)
			{
					database.AddInParameter(dbCommand, "@ResultXML", DbType.String, homework.ResultXML);
			}
			else
			{
					database.AddInParameter(dbCommand, "@ResultXML", DbType.String, DBNull.Value);
			}

			database.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, homework.TestPaperId);

			// State is a HomeworkState enum, as the reader's cast shows, and is sent as its Int32
			// value.
			database.AddInParameter(dbCommand, "@State", DbType.Int32, homework.State);

			database.AddInParameter(dbCommand, "@ObjectiveScore", DbType.Single, homework.ObjectiveScore);

			database.AddInParameter(dbCommand, "@SubjectiveScore", DbType.Single, homework.SubjectiveScore);

			// DateTime.MinValue means "not set". It is written as NULL here and read back as
			// MinValue, which also keeps year 1 out of SQL Server's datetime range, which starts
			// in 1753.
			if (homework.BeginTime == DateTime.MinValue )
					database.AddInParameter(dbCommand, "@BeginTime", DbType.DateTime, DBNull.Value);
			else
				database.AddInParameter(dbCommand, "@BeginTime", DbType.DateTime, homework.BeginTime);

			if (homework.SubmitTime == DateTime.MinValue )
					database.AddInParameter(dbCommand, "@SubmitTime", DbType.DateTime, DBNull.Value);
			else
				database.AddInParameter(dbCommand, "@SubmitTime", DbType.DateTime, homework.SubmitTime);

			if (homework.MarkTime == DateTime.MinValue )
					database.AddInParameter(dbCommand, "@MarkTime", DbType.DateTime, DBNull.Value);
			else
				database.AddInParameter(dbCommand, "@MarkTime", DbType.DateTime, homework.MarkTime);

			if (homework.MarkerId != null)
			{
					database.AddInParameter(dbCommand, "@MarkerId", DbType.String, homework.MarkerId);
			}
			else
			{
					database.AddInParameter(dbCommand, "@MarkerId", DbType.String, DBNull.Value);
			}

			if (homework.CreatorId != null)
			{
					database.AddInParameter(dbCommand, "@CreatorId", DbType.String, homework.CreatorId);
			}
			else
			{
					database.AddInParameter(dbCommand, "@CreatorId", DbType.String, DBNull.Value);
			}

			if (homework.CreatorName != null)
			{
					database.AddInParameter(dbCommand, "@CreatorName", DbType.String, homework.CreatorName);
			}
			else
			{
					database.AddInParameter(dbCommand, "@CreatorName", DbType.String, DBNull.Value);
			}

			// CreateTime is sent without the MinValue check used for the other dates, so an unset
			// CreateTime reaches the procedure as DateTime.MinValue.
			database.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, homework.CreateTime);
database.AddInParameter(dbCommand, "@Timeouts", DbType.Int32, homework.Timeouts);

			database.ExecuteNonQuery(dbCommand);

		}

		/// <summary>
		/// Deletes by key only. The affected row count from ExecuteNonQuery is discarded, so
		/// removing a missing id raises no error here.
		/// </summary>
		public void Remove(Guid homeworkId)
		{
			Database database = DatabaseFactory.CreateDatabase("LMS_Write");
			DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_HomeworkHistory_Delete");


			database.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homeworkId);

			database.ExecuteNonQuery(dbCommand);
			
		}

		/// <summary>
		/// Sends the same full parameter set as Add, but to the update procedure. A column added to
		/// one method's parameter list has to be added to the other as well.
		/// </summary>
		public void Save(Homework homework)
		{
			Database database = DatabaseFactory.CreateDatabase("LMS_Write");
			DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_HomeworkHistory_Update");
			
			if (homework.StudentCode != null)
			{
					database.AddInParameter(dbCommand, "@StudentCode", DbType.String, homework.StudentCode);
			}
			else
			{
					database.AddInParameter(dbCommand, "@StudentCode", DbType.String, DBNull.Value);
			}

			database.AddInParameter(dbCommand, "@ExerciseId", DbType.Guid, homework.ExerciseId);

			database.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homework.HomeworkId);

			if (homework.ResultXML != null)
			{
					database.AddInParameter(dbCommand, "@ResultXML", DbType.String, homework.ResultXML);
			}
			else
			{
					database.AddInParameter(dbCommand, "@ResultXML", DbType.String, DBNull.Value);
			}

			database.AddInParameter(dbCommand, "@TestPaperId", DbType.Guid, homework.TestPaperId);

			database.AddInParameter(dbCommand, "@State", DbType.Int32, (int)homework.State);

			database.AddInParameter(dbCommand, "@ObjectiveScore", DbType.Single, homework.ObjectiveScore);

			database.AddInParameter(dbCommand, "@SubjectiveScore", DbType.Single, homework.SubjectiveScore);

			if (homework.BeginTime == DateTime.MinValue )
					database.AddInParameter(dbCommand, "@BeginTime", DbType.DateTime, DBNull.Value);
			else
				database.AddInParameter(dbCommand, "@BeginTime", DbType.DateTime, homework.BeginTime);

			if (homework.SubmitTime == DateTime.MinValue )
					database.AddInParameter(dbCommand, "@SubmitTime", DbType.DateTime, DBNull.Value);
			else
				database.AddInParameter(dbCommand, "@SubmitTime", DbType.DateTime, homework.SubmitTime);

			if (homework.MarkTime == DateTime.MinValue )
					database.AddInParameter(dbCommand, "@MarkTime", DbType.DateTime, DBNull.Value);
			else
				database.AddInParameter(dbCommand, "@MarkTime", DbType.DateTime, homework.MarkTime);

			if (homework.MarkerId != null)
			{
					database.AddInParameter(dbCommand, "@MarkerId", DbType.String, homework.MarkerId);
			}
			else
			{
					database.AddInParameter(dbCommand, "@MarkerId", DbType.String, DBNull.Value);
			}

			if (homework.CreatorId != null)
			{
					database.AddInParameter(dbCommand, "@CreatorId", DbType.String, homework.CreatorId);
			}
			else
			{
					database.AddInParameter(dbCommand, "@CreatorId", DbType.String, DBNull.Value);
			}

			if (homework.CreatorName != null)
			{
					database.AddInParameter(dbCommand, "@CreatorName", DbType.String, homework.CreatorName);
			}
			else
			{
					database.AddInParameter(dbCommand, "@CreatorName", DbType.String, DBNull.Value);
			}

			database.AddInParameter(dbCommand, "@CreateTime", DbType.DateTime, homework.CreateTime);
database.AddInParameter(dbCommand, "@Timeouts", DbType.Int32, homework.Timeouts);

			database.ExecuteNonQuery(dbCommand);
			
		}

		/// <summary>
		/// Returns null when the procedure yields no row. If it yields several, only the first is
		/// mapped.
		/// </summary>
		public Homework GetById(Guid homeworkId)
		{
			Homework homework = null;
			Database database = DatabaseFactory.CreateDatabase("LMS_Read");
			DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_HomeworkHistory_GetByPK");


			database.AddInParameter(dbCommand, "@HomeworkId", DbType.Guid, homeworkId);
			

			// The using block disposes the reader before the method returns, including when
			// mapping throws.
			using (IDataReader reader = database.ExecuteReader(dbCommand))
			{

				if (reader.Read())
				{
					homework = PopulateHomeworkFromDataReader(reader);
				}
			}

			return homework;

			
		}

		/// <summary>
		/// Returns an empty list, never null, when the table has no rows.
		/// </summary>
		public List<Homework> GetAll()
		{
			List<Homework> homeworkCollection = new List<Homework>();

			Database database = DatabaseFactory.CreateDatabase("LMS_Read");
			DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_HomeworkHistory_GetAll");


			using (IDataReader reader = database.ExecuteReader(dbCommand))
			{
				while (reader.Read())
				{
					homeworkCollection.Add(PopulateHomeworkFromDataReader(reader));
				}
			}

			return homeworkCollection;

			
		}

		/// <summary>
		/// The paging, sort and filter arguments are passed to the procedure unchanged, and the
		/// procedure interprets them. totalRecords comes from its RETURN value, not from the number
		/// of rows in the list.
		/// </summary>
		public List<Homework> GetPagedList(int startRowIndex, int maximumRows, 
            string sortExpression, string criteria, out int totalRecords)
		{
			List<Homework> homeworkCollection = new List<Homework>();

			Database database = DatabaseFactory.CreateDatabase("LMS_Read");
			DbCommand dbCommand = database.GetStoredProcCommand("dbo.Pr_HomeworkHistory_GetPagedList");

			database.AddInParameter(dbCommand, "@StartRowIndex", DbType.Int32, startRowIndex);
			database.AddInParameter(dbCommand, "@MaximumRows", DbType.Int32, maximumRows);
			database.AddInParameter(dbCommand, "@SortExpression", DbType.String, sortExpression);
			database.AddInParameter(dbCommand, "@Criteria", DbType.String, criteria);

			// Declares a 4-byte Int32 return-value parameter that receives the procedure's RETURN
			// status. It is not an input and is not nullable.
			database.AddParameter(dbCommand,
				"@ReturnValue",
				DbType.Int32,
				4,
				ParameterDirection.ReturnValue,
				false,
				0,
				0, 
				string.Empty,
				DataRowVersion.Default,
				null);

			using (IDataReader reader = database.ExecuteReader(dbCommand))
			{
				while (reader.Read())
				{
					homeworkCollection.Add(PopulateHomeworkFromDataReader(reader));
				}
			}

			// Read after the using block because a command's return and output parameter values
			// are only filled in once its data reader has been closed. The cast to int throws if
			// the procedure returns no value.
			totalRecords = (int)database.GetParameterValue(dbCommand, "@ReturnValue");

			return homeworkCollection;
		}

		/// <summary>
		/// Maps the reader's current row. Columns are looked up by name on every call, so their
		/// order does not matter, but each named column must be present or GetOrdinal throws. A
		/// NULL column leaves the property at its default, except the three nullable dates, which
		/// are set to MinValue explicitly.
		/// </summary>
		private Homework PopulateHomeworkFromDataReader(IDataReader reader)
		{
			Homework homework = new Homework();

			int StudentCodeColumnIndex = reader.GetOrdinal("StudentCode");
			if (! reader.IsDBNull(StudentCodeColumnIndex))
			{
				homework.StudentCode = (string)reader.GetValue(StudentCodeColumnIndex);
			}


			int ExerciseIdColumnIndex = reader.GetOrdinal("ExerciseId");
			if (! reader.IsDBNull(ExerciseIdColumnIndex))
			{
				homework.ExerciseId = (Guid)reader.GetValue(ExerciseIdColumnIndex);
			}


			int HomeworkIdColumnIndex = reader.GetOrdinal("HomeworkId");
			if (! reader.IsDBNull(HomeworkIdColumnIndex))
			{
				homework.HomeworkId = (Guid)reader.GetValue(HomeworkIdColumnIndex);
			}


			int ResultXMLColumnIndex = reader.GetOrdinal("ResultXML");
			if (! reader.IsDBNull(ResultXMLColumnIndex))
			{
				homework.ResultXML = (string)reader.GetValue(ResultXMLColumnIndex);
			}


			int TestPaperIdColumnIndex = reader.GetOrdinal("TestPaperId");
			if (! reader.IsDBNull(TestPaperIdColumnIndex))
			{
				homework.TestPaperId = (Guid)reader.GetValue(TestPaperIdColumnIndex);
			}


			int StateColumnIndex = reader.GetOrdinal("State");
			if (! reader.IsDBNull(StateColumnIndex))
			{
				// Unboxing a boxed int to an enum whose underlying type is int is allowed, so this
				// works only if the column comes back as Int32. A smallint or tinyint value would
				// throw InvalidCastException.
				homework.State = (HomeworkState)reader.GetValue(StateColumnIndex);
			}


			int ObjectiveScoreColumnIndex = reader.GetOrdinal("ObjectiveScore");
			if (! reader.IsDBNull(ObjectiveScoreColumnIndex))
			{
				// Convert.ToSingle is used instead of an unboxing cast, so a value returned as
				// double or decimal is converted. A direct (float) cast of a boxed double would
				// throw.
				homework.ObjectiveScore = Convert.ToSingle(reader.GetValue(ObjectiveScoreColumnIndex));
			}


			int SubjectiveScoreColumnIndex = reader.GetOrdinal("SubjectiveScore");
			if (! reader.IsDBNull(SubjectiveScoreColumnIndex))
			{
				homework.SubjectiveScore = Convert.ToSingle(reader.GetValue(SubjectiveScoreColumnIndex));
			}


			// Each NULL date is turned back into DateTime.MinValue, the same marker Add and Save
			// write as NULL, so callers test MinValue rather than null.
			int BeginTimeColumnIndex = reader.GetOrdinal("BeginTime");
			if (! reader.IsDBNull(BeginTimeColumnIndex))
				homework.BeginTime = (DateTime)reader.GetValue(BeginTimeColumnIndex);
			else 
				homework.BeginTime = DateTime.MinValue;


			int SubmitTimeColumnIndex = reader.GetOrdinal("SubmitTime");
			if (! reader.IsDBNull(SubmitTimeColumnIndex))
				homework.SubmitTime = (DateTime)reader.GetValue(SubmitTimeColumnIndex);
			else 
				homework.SubmitTime = DateTime.MinValue;


			int MarkTimeColumnIndex = reader.GetOrdinal("MarkTime");
			if (! reader.IsDBNull(MarkTimeColumnIndex))
				homework.MarkTime = (DateTime)reader.GetValue(MarkTimeColumnIndex);
			else 
				homework.MarkTime = DateTime.MinValue;

			int MarkerIdColumnIndex = reader.GetOrdinal("MarkerId");
			if (! reader.IsDBNull(MarkerIdColumnIndex))
			{
				homework.MarkerId = (string)reader.GetValue(MarkerIdColumnIndex);
			}


			int CreatorIdColumnIndex = reader.GetOrdinal("CreatorId");
			if (! reader.IsDBNull(CreatorIdColumnIndex))
			{
				homework.CreatorId = (string)reader.GetValue(CreatorIdColumnIndex);
			}


			int CreatorNameColumnIndex = reader.GetOrdinal("CreatorName");
			if (! reader.IsDBNull(CreatorNameColumnIndex))
			{
				homework.CreatorName = (string)reader.GetValue(CreatorNameColumnIndex);
			}

// CreateTime has no else branch. When the column is NULL, the property keeps whatever default the
// Homework constructor gives it.
int CreateTimeColumnIndex = reader.GetOrdinal("CreateTime");
			if (! reader.IsDBNull(CreateTimeColumnIndex))
			{
				homework.CreateTime = (DateTime)reader.GetValue(CreateTimeColumnIndex);
			}

			int TimeoutsColumnIndex = reader.GetOrdinal("Timeouts");
			if (! reader.IsDBNull(TimeoutsColumnIndex))
			{
				// This is also an unboxing cast, so the Timeouts column must come back as Int32. A
				// bigint or smallint value would throw InvalidCastException.
				homework.Timeouts = (int)reader.GetValue(TimeoutsColumnIndex);
			}

			return homework;
		}
		#endregion
	}

}
