/*
 * Maps online exercise records between Online_e_Exercise entities and SQL Server stored
 * procedures. Add and Save send the same twenty-four fields in a fixed positional order. Remove
 * and GetById use only the ExerciseId. GetPagedList returns one page plus a count taken from the
 * procedure's return value, and IsDeleteExercise asks a database function whether a record may be
 * deleted. Each stored-procedure call first looks up a parameter set by connection string and
 * procedure name, builds and registers one on a miss, then fills values by index before executing.
 * Writes use LMSWrite and reads use LMSRead, and GetById turns its row into an entity through
 * PopulateOnline_e_ExerciseFromDataReader.
 */
namespace TALRENIX.LMS.DataAccess.SQLServer.OnlineJob 
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using Microsoft.ApplicationBlocks.Data;

	using TALRENIX.LMS.BusinessEntities.OnlineJob;

	/// <summary>
	/// 在线数据访问接口。
	/// </summary>
	public class Online_e_ExerciseDataAccess
	{
		/// <summary>
		/// 添加在线练习
		/// </summary>
		/// <param name="online_e_Exercise"></param>
		public void Add(
			Online_e_Exercise online_e_Exercise)
		{
			const string spName = "dbo.Pr_online_e_Exercise_Insert";

			// Looks up a parameter set stored under this connection string and procedure name;
			// null means none has been registered yet, so the block below builds one.
			SqlParameter[] cachedParms =
				SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite, spName);

			if (cachedParms == null)
			{
				// The array order is the contract for the index-based assignments below, from
				// ExerciseId at index 0 to RuleID at index 23, so inserting or reordering a
				// parameter here means renumbering every cachedParms[n] line, or values land in
				// the wrong parameters.
				SqlParameter[] spParms = new SqlParameter[]
					{
						new SqlParameter("@ExerciseId", SqlDbType.UniqueIdentifier),
						new SqlParameter("@ExerciseName", SqlDbType.VarChar, 200),
						new SqlParameter("@ExerciseDesc", SqlDbType.VarChar, 500),
						new SqlParameter("@ExerciseType", SqlDbType.Int),
						new SqlParameter("@PaperBuildingMode", SqlDbType.Int),
						new SqlParameter("@IsShowAnswer", SqlDbType.Int),
						new SqlParameter("@ShowAnswerCondition", SqlDbType.VarChar, 50),
						new SqlParameter("@MaxTimesOfTrying", SqlDbType.Int),
						new SqlParameter("@PaperLimitingTime", SqlDbType.Int),
						new SqlParameter("@StartDate", SqlDbType.DateTime),
						new SqlParameter("@EndDate", SqlDbType.DateTime),
						new SqlParameter("@Chapters", SqlDbType.NText),
						new SqlParameter("@QuestionSource", SqlDbType.Int),
						new SqlParameter("@QuestionType", SqlDbType.VarChar, 20),
						new SqlParameter("@QuestionCreateTimeFrom", SqlDbType.DateTime),
						new SqlParameter("@QuestionCreateTimeTo", SqlDbType.DateTime),
						new SqlParameter("@CourseID", SqlDbType.Int),
						new SqlParameter("@CreatorId", SqlDbType.Int),
						new SqlParameter("@CreateName", SqlDbType.NVarChar, 20),
						new SqlParameter("@CreateTime", SqlDbType.DateTime),
						new SqlParameter("@PaperNum", SqlDbType.Int),
            new SqlParameter("@PassScore",SqlDbType.Float, 8, ParameterDirection.Input, false, System.Convert.ToByte(53), System.Convert.ToByte(0), string.Empty, DataRowVersion.Default, null),
						new SqlParameter("@IsDeleted", SqlDbType.Int),
						new SqlParameter("@RuleID", SqlDbType.UniqueIdentifier)
					};

				cachedParms = spParms;

				// Registers the new set so later calls for this procedure and connection string
				// find it and skip the construction above.
				SqlHelperParameterCache.CacheParameterSet(
					ConnectionString.LMSWrite, spName, cachedParms);
			}


			// Null strings are sent as DBNull, and DateTime fields equal to DateTime.MinValue are
			// sent as DBNull; the remaining fields are sent as they are, with no null test.
			cachedParms[0].Value = online_e_Exercise.ExerciseId;
			// 判断字符串是否为空
			if (online_e_Exercise.ExerciseName != null)
			{
				// SqlParameter cuts a string input longer than the declared size, here 200
				// characters, to that size when it is sent.
				cachedParms[1].Value = online_e_Exercise.ExerciseName;
			}
			else
			{
				cachedParms[1].Value = System.DBNull.Value;
			}
			// 判断字符串是否为空
			if (online_e_Exercise.ExerciseDesc != null)
			{
				cachedParms[2].Value = online_e_Exercise.ExerciseDesc;
			}
			else
			{
				cachedParms[2].Value = System.DBNull.Value;
			}
			// Numeric fields have no empty mapping, so a value of 0 is stored as 0, not as NULL.
			cachedParms[3].Value = online_e_Exercise.ExerciseType;
			cachedParms[4].Value = online_e_Exercise.PaperBuildingMode;
			cachedParms[5].Value = online_e_Exercise.IsShowAnswer;
			// 判断字符串是否为空
			if (online_e_Exercise.ShowAnswerCondition != null)
			{
				cachedParms[6].Value = online_e_Exercise.ShowAnswerCondition;
			}
			else
			{
				cachedParms[6].Value = System.DBNull.Value;
			}
			cachedParms[7].Value = online_e_Exercise.MaxTimesOfTrying;
			cachedParms[8].Value = online_e_Exercise.PaperLimitingTime;
			// 判断时间为空值
			if (online_e_Exercise.StartDate != System.DateTime.MinValue)
			{
				cachedParms[9].Value = online_e_Exercise.StartDate;
			}
			else
			{
				cachedParms[9].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.EndDate != System.DateTime.MinValue)
			{
				cachedParms[10].Value = online_e_Exercise.EndDate;
			}
			else
			{
				cachedParms[10].Value = System.DBNull.Value;
			}
			// 判断字符串是否为空
			if (online_e_Exercise.Chapters != null)
			{
				cachedParms[11].Value = online_e_Exercise.Chapters;
			}
			else
			{
				cachedParms[11].Value = System.DBNull.Value;
			}
			cachedParms[12].Value = online_e_Exercise.QuestionSource;
			// 判断字符串是否为空
			if (online_e_Exercise.QuestionType != null)
			{
				cachedParms[13].Value = online_e_Exercise.QuestionType;
			}
			else
			{
				cachedParms[13].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.QuestionCreateTimeFrom != System.DateTime.MinValue)
			{
				cachedParms[14].Value = online_e_Exercise.QuestionCreateTimeFrom;
			}
			else
			{
				cachedParms[14].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.QuestionCreateTimeTo != System.DateTime.MinValue)
			{
				cachedParms[15].Value = online_e_Exercise.QuestionCreateTimeTo;
			}
			else
			{
				cachedParms[15].Value = System.DBNull.Value;
			}
			cachedParms[16].Value = online_e_Exercise.CourseID;
			cachedParms[17].Value = online_e_Exercise.CreatorId;
			// 判断字符串是否为空
			if (online_e_Exercise.CreateName != null)
			{
				cachedParms[18].Value = online_e_Exercise.CreateName;
			}
			else
			{
				cachedParms[18].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.CreateTime != System.DateTime.MinValue)
			{
				cachedParms[19].Value = online_e_Exercise.CreateTime;
			}
			else
			{
				cachedParms[19].Value = System.DBNull.Value;
			}
			cachedParms[20].Value = online_e_Exercise.PaperNum;
			// PassScore goes into the Float parameter declared with precision 53, which is the
			// eight-byte SQL float.
			cachedParms[21].Value = online_e_Exercise.PassScore;
			cachedParms[22].Value = online_e_Exercise.IsDeleted;
			cachedParms[23].Value = online_e_Exercise.RuleID;

			// Runs the insert on the write connection and reads nothing back, so the ExerciseId
			// stored is the one the caller put on the entity.
			SqlHelper.ExecuteNonQuery(
				ConnectionString.LMSWrite,
				CommandType.StoredProcedure,
				spName,
				cachedParms);
		}

		/// <summary>
		/// 通过实体属性删除（逻辑删除）在线练习(改变状态)
		/// </summary>
		/// <param name="exerciseId"></param>
		public void Remove(
			Guid exerciseId)
		{
			// Only the ExerciseId is sent; what the procedure changes on the matching row is
			// decided in the database, not here.
			const string spName = "dbo.Pr_online_e_Exercise_Delete";

			SqlParameter[] cachedParms = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite, spName);

			if (cachedParms == null)
			{
				SqlParameter[] spParms = new SqlParameter[]
					{
						new SqlParameter("@ExerciseId", SqlDbType.UniqueIdentifier)

					};

				cachedParms = spParms;

				SqlHelperParameterCache.CacheParameterSet(
					ConnectionString.LMSWrite, spName, cachedParms);
			}


			cachedParms[0].Value = exerciseId;


			// Returns nothing, so the caller gets no sign from this method of whether a row
			// matched the id.
			SqlHelper.ExecuteNonQuery(
				ConnectionString.LMSWrite,
				CommandType.StoredProcedure,
				spName,
				cachedParms);
		}

		/// <summary>
		/// 保存在线练习
		/// </summary>
		/// <param name="online_e_Exercise"></param>
		public void Save(
			Online_e_Exercise online_e_Exercise)
		{
			// Save binds the same fields with the same null rules as Add and differs only in the
			// procedure it calls, so a field added to one method's parameter list and index
			// assignments has to be added to the other's as well.
			const string spName = "dbo.Pr_online_e_Exercise_Update";

			SqlParameter[] cachedParms = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSWrite, spName);

			if (cachedParms == null)
			{
				// Same positional layout as in Add, index 0 through 23; the assignments below
				// depend on this order.
				SqlParameter[] spParms = new SqlParameter[]
					{
						new SqlParameter("@ExerciseId", SqlDbType.UniqueIdentifier),
						new SqlParameter("@ExerciseName", SqlDbType.VarChar, 200),
						new SqlParameter("@ExerciseDesc", SqlDbType.VarChar, 500),
						new SqlParameter("@ExerciseType", SqlDbType.Int),
						new SqlParameter("@PaperBuildingMode", SqlDbType.Int),
						new SqlParameter("@IsShowAnswer", SqlDbType.Int),
						new SqlParameter("@ShowAnswerCondition", SqlDbType.VarChar, 50),
						new SqlParameter("@MaxTimesOfTrying", SqlDbType.Int),
						new SqlParameter("@PaperLimitingTime", SqlDbType.Int),
						new SqlParameter("@StartDate", SqlDbType.DateTime),
						new SqlParameter("@EndDate", SqlDbType.DateTime),
						new SqlParameter("@Chapters", SqlDbType.NText),
						new SqlParameter("@QuestionSource", SqlDbType.Int),
						new SqlParameter("@QuestionType", SqlDbType.VarChar, 20),
						new SqlParameter("@QuestionCreateTimeFrom", SqlDbType.DateTime),
						new SqlParameter("@QuestionCreateTimeTo", SqlDbType.DateTime),
						new SqlParameter("@CourseID", SqlDbType.Int),
						new SqlParameter("@CreatorId", SqlDbType.Int),
						new SqlParameter("@CreateName", SqlDbType.NVarChar, 20),
						new SqlParameter("@CreateTime", SqlDbType.DateTime),
						new SqlParameter("@PaperNum", SqlDbType.Int),
            new SqlParameter("@PassScore",SqlDbType.Float, 8, ParameterDirection.Input, false, System.Convert.ToByte(53), System.Convert.ToByte(0), string.Empty, DataRowVersion.Default, null),
						new SqlParameter("@IsDeleted", SqlDbType.Int),
						new SqlParameter("@RuleId", SqlDbType.UniqueIdentifier)
					};

				cachedParms = spParms;

				SqlHelperParameterCache.CacheParameterSet(
					ConnectionString.LMSWrite, spName, cachedParms);
			}


			// ExerciseId at index 0 identifies the row to update; the other fields follow with the
			// same DBNull handling for null strings and DateTime.MinValue dates.
			cachedParms[0].Value = online_e_Exercise.ExerciseId;
			// 判断字符串是否为空
			if (online_e_Exercise.ExerciseName != null)
			{
				cachedParms[1].Value = online_e_Exercise.ExerciseName;
			}
			else
			{
				cachedParms[1].Value = System.DBNull.Value;
			}
			// 判断字符串是否为空
			if (online_e_Exercise.ExerciseDesc != null)
			{
				cachedParms[2].Value = online_e_Exercise.ExerciseDesc;
			}
			else
			{
				cachedParms[2].Value = System.DBNull.Value;
			}
			cachedParms[3].Value = online_e_Exercise.ExerciseType;
			cachedParms[4].Value = online_e_Exercise.PaperBuildingMode;
			cachedParms[5].Value = online_e_Exercise.IsShowAnswer;
			// 判断字符串是否为空
			if (online_e_Exercise.ShowAnswerCondition != null)
			{
				cachedParms[6].Value = online_e_Exercise.ShowAnswerCondition;
			}
			else
			{
				cachedParms[6].Value = System.DBNull.Value;
			}
			cachedParms[7].Value = online_e_Exercise.MaxTimesOfTrying;
			cachedParms[8].Value = online_e_Exercise.PaperLimitingTime;
			// 判断时间为空值
			if (online_e_Exercise.StartDate != System.DateTime.MinValue)
			{
				cachedParms[9].Value = online_e_Exercise.StartDate;
			}
			else
			{
				cachedParms[9].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.EndDate != System.DateTime.MinValue)
			{
				cachedParms[10].Value = online_e_Exercise.EndDate;
			}
			else
			{
				cachedParms[10].Value = System.DBNull.Value;
			}
			// 判断字符串是否为空
			if (online_e_Exercise.Chapters != null)
			{
				cachedParms[11].Value = online_e_Exercise.Chapters;
			}
			else
			{
				cachedParms[11].Value = System.DBNull.Value;
			}
			cachedParms[12].Value = online_e_Exercise.QuestionSource;
			// 判断字符串是否为空
			if (online_e_Exercise.QuestionType != null)
			{
				cachedParms[13].Value = online_e_Exercise.QuestionType;
			}
			else
			{
				cachedParms[13].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.QuestionCreateTimeFrom != System.DateTime.MinValue)
			{
				cachedParms[14].Value = online_e_Exercise.QuestionCreateTimeFrom;
			}
			else
			{
				cachedParms[14].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.QuestionCreateTimeTo != System.DateTime.MinValue)
			{
				cachedParms[15].Value = online_e_Exercise.QuestionCreateTimeTo;
			}
			else
			{
				cachedParms[15].Value = System.DBNull.Value;
			}
			cachedParms[16].Value = online_e_Exercise.CourseID;
			cachedParms[17].Value = online_e_Exercise.CreatorId;
			// 判断字符串是否为空
			if (online_e_Exercise.CreateName != null)
			{
				cachedParms[18].Value = online_e_Exercise.CreateName;
			}
			else
			{
				cachedParms[18].Value = System.DBNull.Value;
			}
			// 判断时间为空值
			if (online_e_Exercise.CreateTime != System.DateTime.MinValue)
			{
				cachedParms[19].Value = online_e_Exercise.CreateTime;
			}
			else
			{
				cachedParms[19].Value = System.DBNull.Value;
			}
			cachedParms[20].Value = online_e_Exercise.PaperNum;
			cachedParms[21].Value = online_e_Exercise.PassScore;
			cachedParms[22].Value = online_e_Exercise.IsDeleted;
			cachedParms[23].Value = online_e_Exercise.RuleID;

			// Executes the update on the write connection; no row count or output value is
			// returned to the caller.
			SqlHelper.ExecuteNonQuery(
				ConnectionString.LMSWrite,
				CommandType.StoredProcedure,
				spName,
				cachedParms);
		}

		/// <summary>
		/// 通过属性ExerciseId 获取在线练习
		/// </summary>
		/// <param name="exerciseId"></param>
		/// <returns></returns>
		public Online_e_Exercise GetById(
			Guid exerciseId)
		{
			// Stays null when the procedure returns no row, which is how a caller learns that the
			// id was not found.
			Online_e_Exercise online_e_Exercise = null;

			const string spName = "dbo.Pr_online_e_Exercise_GetByPk";

			// Read procedures are looked up and registered under LMSRead, so their cache key
			// differs from any set stored for the write connection.
			SqlParameter[] cachedParms = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSRead, spName);

			if (cachedParms == null)
			{
				SqlParameter[] spParms = new SqlParameter[]
					{
						new SqlParameter("@ExerciseId", SqlDbType.UniqueIdentifier)

					};

				cachedParms = spParms;

				SqlHelperParameterCache.CacheParameterSet(
					ConnectionString.LMSRead, spName, cachedParms);
			}


			cachedParms[0].Value = exerciseId;


			// The using block disposes the reader as soon as the row has been mapped.
			using (SqlDataReader reader = 
				SqlHelper.ExecuteReader(
				ConnectionString.LMSRead, 
				CommandType.StoredProcedure, 
				spName, 
				cachedParms))
			{
				// Only the first row is mapped; any further rows are ignored.
				if (reader.Read())
				{
					online_e_Exercise = 
						this.PopulateOnline_e_ExerciseFromDataReader(reader);
				}
			}

			return online_e_Exercise;
		}

		/// <summary>
		/// 分页并根据条件查询在线练习
		/// </summary>
		/// <param name="startRowIndex"></param>
		/// <param name="maximumRows"></param>
    /// <param name="CourseID"></param>
    /// <param name="ExerciseType"></param>
    /// <param name="PaperBuildingMode"></param>
		/// <param name="totalRecords"></param>
		/// <returns></returns>
		public DataTable GetPagedList(int startRowIndex, int maximumRows
      , int CourseID, int ExerciseType, int PaperBuildingMode, out int totalRecords)
		{
			const string spName = "dbo.Pr_online_e_Exercise_GetPagedList";

			SqlParameter[] cachedParms = SqlHelperParameterCache.GetCachedParameterSet(
				ConnectionString.LMSRead, spName);

			if (cachedParms == null)
			{
				// The sixth parameter has direction ReturnValue, so after execution it holds the
				// integer the procedure returns; it is never given an input value.
				SqlParameter[] spParms = new SqlParameter[]
					{
						new SqlParameter("@StartRowIndex", SqlDbType.Int),
						new SqlParameter("@MaximumRows", SqlDbType.Int),
						new SqlParameter("@CourseID", SqlDbType.Int),
						new SqlParameter("@ExerciseType", SqlDbType.Int),
						new SqlParameter("@PaperBuildingMode",SqlDbType.Int),
						new SqlParameter("@ReturnValue", SqlDbType.Int, 
						4, ParameterDirection.ReturnValue, false, 0, 0, 
						string.Empty, DataRowVersion.Default, null)
					};

				cachedParms = spParms;

				SqlHelperParameterCache.CacheParameterSet(
					ConnectionString.LMSRead, spName, cachedParms);
			}

			// Only the first five parameters get inputs; index 5 is left for the return value.
			cachedParms[0].Value = startRowIndex;
			cachedParms[1].Value = maximumRows;
			cachedParms[2].Value = CourseID;
			cachedParms[3].Value = ExerciseType;
			cachedParms[4].Value = PaperBuildingMode;

			// ExecuteDataset loads the procedure's result sets into a DataSet; only the first
			// table is handed back.
			DataSet dataSet = 
				SqlHelper.ExecuteDataset(
				ConnectionString.LMSRead, 
				CommandType.StoredProcedure, 
				spName, 
				cachedParms);

			// The return value is read only after execution and is unboxed as int; for example,
			// startRowIndex 20 and maximumRows 10 with CourseID 5 give the page rows in Tables[0],
			// while totalRecords receives whatever integer the procedure returned.
			totalRecords = (int)cachedParms[5].Value;

			return dataSet.Tables[0];	
		}

	        #region +IsDeleteExercise 判断练习能否被删除
        /// <summary>
        /// 判断练习能否被删除
        /// </summary>
        /// <param name="ExerciseID"></param>
        /// <returns>true可以，false不能</returns>
        public bool IsDeleteExercise(Guid ExerciseID)
        {
            // Plain SQL text calls the scalar function for the row whose ExerciseId matches, with
            // the id bound as a parameter rather than joined into the string.
            string queryStr = " select [dbo].[Fn_online_IsDeleteExercise](ExerciseId) from online_e_Exercise where ExerciseID=@ExerciseID";
            SqlParameter exerciseIdParm = new SqlParameter("@ExerciseID", SqlDbType.UniqueIdentifier);
            exerciseIdParm.Value = ExerciseID;
            // ExecuteScalar takes the first column of the first row, and the result is unboxed
            // directly as int.
            int IsDelete= (int)SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, queryStr, exerciseIdParm);
            bool restvalue = false;
            // Only a result of exactly 1 means deletable; 0 or any other value gives false.
            if (IsDelete == 1)
                restvalue = true;
            return restvalue;
        }
        #endregion

        #region 以下私有函数为根据数据库查询数据构造在线练习实体对象的方法
		/// <summary>
		/// Builds an entity from the reader's current row, so the caller must already have called
		/// Read; a column holding NULL leaves that property at the value a new Online_e_Exercise
		/// has.
		/// </summary>
		private Online_e_Exercise PopulateOnline_e_ExerciseFromDataReader(SqlDataReader reader)
		{
			Online_e_Exercise online_e_Exercise = new Online_e_Exercise();

			// GetOrdinal throws when the named column is missing, so the procedure's result set
			// must contain every column looked up below under these names.
			int ordinalExerciseId = reader.GetOrdinal("ExerciseId");
			if (!reader.IsDBNull(ordinalExerciseId))
			{
				online_e_Exercise.ExerciseId = 
					reader.GetGuid(ordinalExerciseId);
			}

			int ordinalExerciseName = reader.GetOrdinal("ExerciseName");
			if (!reader.IsDBNull(ordinalExerciseName))
			{
				online_e_Exercise.ExerciseName = 
					reader.GetString(ordinalExerciseName);
			}

			int ordinalExerciseDesc = reader.GetOrdinal("ExerciseDesc");
			if (!reader.IsDBNull(ordinalExerciseDesc))
			{
				online_e_Exercise.ExerciseDesc = 
					reader.GetString(ordinalExerciseDesc);
			}

			int ordinalExerciseType = reader.GetOrdinal("ExerciseType");
			if (!reader.IsDBNull(ordinalExerciseType))
			{
				// GetInt32 does not convert between types, so ExerciseType must come back as a SQL
				// int; the same applies to every GetInt32, GetGuid, GetString and GetDateTime call
				// in this method.
				online_e_Exercise.ExerciseType = 
					reader.GetInt32(ordinalExerciseType);
			}

			int ordinalPaperBuildingMode = reader.GetOrdinal("PaperBuildingMode");
			if (!reader.IsDBNull(ordinalPaperBuildingMode))
			{
				online_e_Exercise.PaperBuildingMode = 
					reader.GetInt32(ordinalPaperBuildingMode);
			}

			int ordinalIsShowAnswer = reader.GetOrdinal("IsShowAnswer");
			if (!reader.IsDBNull(ordinalIsShowAnswer))
			{
				online_e_Exercise.IsShowAnswer = 
					reader.GetInt32(ordinalIsShowAnswer);
			}

			int ordinalShowAnswerCondition = reader.GetOrdinal("ShowAnswerCondition");
			if (!reader.IsDBNull(ordinalShowAnswerCondition))
			{
				online_e_Exercise.ShowAnswerCondition = 
					reader.GetString(ordinalShowAnswerCondition);
			}

			int ordinalMaxTimesOfTrying = reader.GetOrdinal("MaxTimesOfTrying");
			if (!reader.IsDBNull(ordinalMaxTimesOfTrying))
			{
				online_e_Exercise.MaxTimesOfTrying = 
					reader.GetInt32(ordinalMaxTimesOfTrying);
			}

			int ordinalPaperLimitingTime = reader.GetOrdinal("PaperLimitingTime");
			if (!reader.IsDBNull(ordinalPaperLimitingTime))
			{
				online_e_Exercise.PaperLimitingTime = 
					reader.GetInt32(ordinalPaperLimitingTime);
			}

			int ordinalStartDate = reader.GetOrdinal("StartDate");
			if (!reader.IsDBNull(ordinalStartDate))
			{
				online_e_Exercise.StartDate = 
					reader.GetDateTime(ordinalStartDate);
			}

			int ordinalEndDate = reader.GetOrdinal("EndDate");
			if (!reader.IsDBNull(ordinalEndDate))
			{
				online_e_Exercise.EndDate = 
					reader.GetDateTime(ordinalEndDate);
			}

			int ordinalChapters = reader.GetOrdinal("Chapters");
			if (!reader.IsDBNull(ordinalChapters))
			{
				// GetString also reads the NText type that Add and Save use for Chapters.
				online_e_Exercise.Chapters = 
					reader.GetString(ordinalChapters);
			}

			int ordinalQuestionSource = reader.GetOrdinal("QuestionSource");
			if (!reader.IsDBNull(ordinalQuestionSource))
			{
				online_e_Exercise.QuestionSource = 
					reader.GetInt32(ordinalQuestionSource);
			}

			int ordinalQuestionType = reader.GetOrdinal("QuestionType");
			if (!reader.IsDBNull(ordinalQuestionType))
			{
				online_e_Exercise.QuestionType = 
					reader.GetString(ordinalQuestionType);
			}

			int ordinalQuestionCreateTimeFrom = reader.GetOrdinal("QuestionCreateTimeFrom");
			if (!reader.IsDBNull(ordinalQuestionCreateTimeFrom))
			{
				online_e_Exercise.QuestionCreateTimeFrom = 
					reader.GetDateTime(ordinalQuestionCreateTimeFrom);
			}

			int ordinalQuestionCreateTimeTo = reader.GetOrdinal("QuestionCreateTimeTo");
			if (!reader.IsDBNull(ordinalQuestionCreateTimeTo))
			{
				online_e_Exercise.QuestionCreateTimeTo = 
					reader.GetDateTime(ordinalQuestionCreateTimeTo);
			}

			int ordinalCourseID = reader.GetOrdinal("CourseID");
			if (!reader.IsDBNull(ordinalCourseID))
			{
				online_e_Exercise.CourseID = 
					reader.GetInt32(ordinalCourseID);
			}

			int ordinalCreatorID = reader.GetOrdinal("CreatorId");
			if (!reader.IsDBNull(ordinalCreatorID))
			{
				online_e_Exercise.CreatorId = 
					reader.GetInt32(ordinalCreatorID);
			}

			int ordinalCreateName = reader.GetOrdinal("CreateName");
			if (!reader.IsDBNull(ordinalCreateName))
			{
				online_e_Exercise.CreateName = 
					reader.GetString(ordinalCreateName);
			}

			int ordinalCreateTime = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(ordinalCreateTime))
			{
				online_e_Exercise.CreateTime = 
					reader.GetDateTime(ordinalCreateTime);
			}

			int ordinalPaperNum = reader.GetOrdinal("PaperNum");
			if (!reader.IsDBNull(ordinalPaperNum))
			{
				online_e_Exercise.PaperNum = 
					reader.GetInt32(ordinalPaperNum);
			}

			int ordinalPassScore = reader.GetOrdinal("PassScore");
			if (!reader.IsDBNull(ordinalPassScore))
			{
				// PassScore is read through GetValue and Convert.ToSingle instead of a typed
				// getter, so any numeric column type is accepted; a stored float of 60.5 becomes
				// 60.5f, while values needing more than single precision are rounded.
				online_e_Exercise.PassScore = 
					Convert.ToSingle(reader.GetValue(ordinalPassScore));
			}

			int ordinalIsDeleted = reader.GetOrdinal("IsDeleted");
			if (!reader.IsDBNull(ordinalIsDeleted))
			{
				online_e_Exercise.IsDeleted = 
					reader.GetInt32(ordinalIsDeleted);
			}
            
            
            // RuleID is mapped last, the same way as ExerciseId, and stays at the entity default
            // when the column is NULL.
            int ordinalRuleID = reader.GetOrdinal("RuleID");
            if (!reader.IsDBNull(ordinalRuleID))
            {
                online_e_Exercise.RuleID = 
                    reader.GetGuid(ordinalRuleID);
            }            

			return online_e_Exercise;
		}
        #endregion
	}

}
