/*
 * Maps exercise records between the Online_e_Exercise entity and the "online_e_Exercise" table in
 * KingbaseES, using ODBC positional parameters. Each method first asks OdbcHelperParameterCache
 * for a parameter array keyed by connection string and SQL text. On a cache miss it builds the
 * array and stores it, then fills in the values and passes the array to OdbcHelper. On write, null
 * strings and DateTime.MinValue dates become database NULL; on read, the private mapper copies
 * only non-NULL columns into a new entity. Add and Save share one 24-slot parameter layout, so the
 * column list, the array and the value assignments must stay in the same order.
 */
using System;
using System.Text;
using System.Data.Odbc;
using System.Data;

using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.DataAccess.KingbaseES.OnlineJob
{
    /// <summary>
    /// Has no fields, so each call depends only on its arguments, the shared parameter cache and
    /// the connection string.
    /// </summary>
    public class Online_e_ExerciseDataAccess
    {
        public Online_e_ExerciseDataAccess()
        {
        }

        public void Add(Online_e_Exercise online_e_Exercise)
        {
            // The statement has 24 columns and 24 markers, and ODBC matches them by position.
            // Array index n fills the (n+1)th column, so index 21 fills PassScore and index 23
            // fills RuleID.
            string sql = @"insert into ""online_e_Exercise""(""ExerciseId"",""ExerciseName"",""ExerciseDesc"",""ExerciseType"",""PaperBuildingMode"",""IsShowAnswer"",""ShowAnswerCondition"",""MaxTimesOfTrying"",""PaperLimitingTime"",""StartDate"",""EndDate"",""Chapters"",""QuestionSource"",""QuestionType"",""QuestionCreateTimeFrom"",""QuestionCreateTimeTo"",""CourseID"",""CreatorId"",""CreateName"",""CreateTime"",""PaperNum"",""PassScore"",""IsDeleted"",""RuleID"")" +
									"values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            // The cache key includes the exact SQL text, so any edit to the statement makes a new
            // key and the array is rebuilt and cached again on the next call.
            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sql);
            if (parameters == null)
            {
                // Slot types follow the column order. Text columns get sized NVarChar slots (200,
                // 500, 50, 20, 20), Chapters gets NText, flags and counts get Int. Index 21 is a
                // Double with precision 53 for PassScore.
                parameters = new OdbcParameter[]{
                    new OdbcParameter("?", OdbcType.UniqueIdentifier),
                    new OdbcParameter("?", OdbcType.NVarChar,200),
					new OdbcParameter("?", OdbcType.NVarChar,500),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.NVarChar,50),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.NText),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.NVarChar,20),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.NVarChar, 20),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Double, 8, ParameterDirection.Input, false, 53, 0, string.Empty, DataRowVersion.Default, null),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.UniqueIdentifier)};
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sql, parameters);
            }

            parameters[0].Value = online_e_Exercise.ExerciseId;
            // ADO.NET sends SQL NULL only for DBNull.Value, not for a null reference, so every
            // nullable string goes through this check before binding.
            if (online_e_Exercise.ExerciseName != null)
            {
                parameters[1].Value = online_e_Exercise.ExerciseName;
            }
            else
            {
                parameters[1].Value = System.DBNull.Value;
            }

            if (online_e_Exercise.ExerciseDesc != null)
            {
                parameters[2].Value = online_e_Exercise.ExerciseDesc;
            }
            else
            {
                parameters[2].Value = System.DBNull.Value;
            }
            // Integer fields are bound directly with no NULL case, so a 0 is stored as 0.
            parameters[3].Value = online_e_Exercise.ExerciseType;
            parameters[4].Value = online_e_Exercise.PaperBuildingMode;
            parameters[5].Value = online_e_Exercise.IsShowAnswer;

            if (online_e_Exercise.ShowAnswerCondition != null)
            {
                parameters[6].Value = online_e_Exercise.ShowAnswerCondition;
            }
            else
            {
                parameters[6].Value = System.DBNull.Value;
            }
            parameters[7].Value = online_e_Exercise.MaxTimesOfTrying;
            parameters[8].Value = online_e_Exercise.PaperLimitingTime;
            // DateTime.MinValue counts as "no date". A StartDate left at MinValue is stored as
            // NULL, and any other value is stored as given.
            if (online_e_Exercise.StartDate != System.DateTime.MinValue)
            {
                parameters[9].Value = online_e_Exercise.StartDate;
            }
            else
            {
                parameters[9].Value = System.DBNull.Value;
            }
            if (online_e_Exercise.EndDate != System.DateTime.MinValue)
            {
                parameters[10].Value = online_e_Exercise.EndDate;
            }
            else
            {
                parameters[10].Value = System.DBNull.Value;
            }

            if (online_e_Exercise.Chapters != null)
            {
                parameters[11].Value = online_e_Exercise.Chapters;
            }
            else
            {
                parameters[11].Value = System.DBNull.Value;
            }
            parameters[12].Value = online_e_Exercise.QuestionSource;

            if (online_e_Exercise.QuestionType != null)
            {
                parameters[13].Value = online_e_Exercise.QuestionType;
            }
            else
            {
                parameters[13].Value = System.DBNull.Value;
            }
            // Each bound of the question creation range is checked on its own, so one side can be
            // NULL while the other holds a date.
            if (online_e_Exercise.QuestionCreateTimeFrom != System.DateTime.MinValue)
            {
                parameters[14].Value = online_e_Exercise.QuestionCreateTimeFrom;
            }
            else
            {
                parameters[14].Value = System.DBNull.Value;
            }
            if (online_e_Exercise.QuestionCreateTimeTo != System.DateTime.MinValue)
            {
                parameters[15].Value = online_e_Exercise.QuestionCreateTimeTo;
            }
            else
            {
                parameters[15].Value = System.DBNull.Value;
            }
            parameters[16].Value = online_e_Exercise.CourseID;
            parameters[17].Value = online_e_Exercise.CreatorId;

            if (online_e_Exercise.CreateName != null)
            {
                parameters[18].Value = online_e_Exercise.CreateName;
            }
            else
            {
                parameters[18].Value = System.DBNull.Value;
            }
            if (online_e_Exercise.CreateTime != System.DateTime.MinValue)
            {
                parameters[19].Value = online_e_Exercise.CreateTime;
            }
            else
            {
                parameters[19].Value = System.DBNull.Value;
            }
            parameters[20].Value = online_e_Exercise.PaperNum;
            // PassScore goes into the Double slot set up with precision 53.
            parameters[21].Value = online_e_Exercise.PassScore;
            parameters[22].Value = online_e_Exercise.IsDeleted;
            parameters[23].Value = online_e_Exercise.RuleID;

            // The whole 24-value insert runs as one text command on the KingbaseES connection. The
            // affected-row count is not looked at.
            OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sql, parameters);
        }

        /// <summary>
        /// Soft-deletes by setting ISDeleted to 1 on every "online_r_CourseExercise" row for this
        /// exercise. The row in "online_e_Exercise" is not changed by this statement.
        /// </summary>
        public void Remove(Guid exerciseId)
        {
            string sql = @"update ""online_r_CourseExercise"" set ""ISDeleted""=1 where ""ExerciseId"" = ?";
            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sql);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] { new OdbcParameter("?", OdbcType.UniqueIdentifier)
										     };
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sql, parameters);
            }

            parameters[0].Value = exerciseId;

            OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sql, parameters);
        }
        /// <summary>
        /// Overwrites all 23 non-key columns of the row whose ExerciseId matches. Every entity
        /// field is written, so a partly filled entity replaces the stored values with NULL or
        /// zero. Loading the entity with GetById first keeps the untouched columns as they were.
        /// </summary>
        public void Save(Online_e_Exercise online_e_Exercise)
        {
            // The SET list matches Add's column order minus the key, and the key marker comes last
            // for the where clause.
            string sql = @"update ""online_e_Exercise"" set ""ExerciseName""=?,""ExerciseDesc""=?,""ExerciseType""=?,""PaperBuildingMode""=?,""IsShowAnswer""=?,""ShowAnswerCondition""=?,""MaxTimesOfTrying""=?,""PaperLimitingTime""=?,""StartDate""=?,""EndDate""=?,""Chapters""=?,""QuestionSource""=?,""QuestionType""=?,""QuestionCreateTimeFrom""=?,""QuestionCreateTimeTo""=?,""CourseID""=?,""CreatorId""=?,""CreateName""=?,""CreateTime""=?,""PaperNum""=?,""PassScore""=?,""IsDeleted""=?,""RuleID""=? where ""ExerciseId""=?";

            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sql);
            if (parameters == null)
            {
                // This is the same layout as Add, with the key at index 0. It is cached in that
                // order and only reordered for execution below.
                parameters = new OdbcParameter[]{
                    new OdbcParameter("?", OdbcType.UniqueIdentifier),
                    new OdbcParameter("?", OdbcType.NVarChar,200),
					new OdbcParameter("?", OdbcType.NVarChar,500),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.NVarChar,50),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.NText),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.NVarChar,20),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.NVarChar, 20),
					new OdbcParameter("?", OdbcType.DateTime),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.Double, 8, ParameterDirection.Input, false, 53, 0, string.Empty, DataRowVersion.Default, null),
					new OdbcParameter("?", OdbcType.Int),
					new OdbcParameter("?", OdbcType.UniqueIdentifier)};
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sql, parameters);
            }

            // Values are filled in Add's order, so the null and MinValue rules here match Add slot
            // for slot.
            parameters[0].Value = online_e_Exercise.ExerciseId;
            if (online_e_Exercise.ExerciseName != null)
            {
                parameters[1].Value = online_e_Exercise.ExerciseName;
            }
            else
            {
                parameters[1].Value = System.DBNull.Value;
            }

            if (online_e_Exercise.ExerciseDesc != null)
            {
                parameters[2].Value = online_e_Exercise.ExerciseDesc;
            }
            else
            {
                parameters[2].Value = System.DBNull.Value;
            }
            parameters[3].Value = online_e_Exercise.ExerciseType;
            parameters[4].Value = online_e_Exercise.PaperBuildingMode;
            parameters[5].Value = online_e_Exercise.IsShowAnswer;

            if (online_e_Exercise.ShowAnswerCondition != null)
            {
                parameters[6].Value = online_e_Exercise.ShowAnswerCondition;
            }
            else
            {
                parameters[6].Value = System.DBNull.Value;
            }
            parameters[7].Value = online_e_Exercise.MaxTimesOfTrying;
            parameters[8].Value = online_e_Exercise.PaperLimitingTime;
            if (online_e_Exercise.StartDate != System.DateTime.MinValue)
            {
                parameters[9].Value = online_e_Exercise.StartDate;
            }
            else
            {
                parameters[9].Value = System.DBNull.Value;
            }
            if (online_e_Exercise.EndDate != System.DateTime.MinValue)
            {
                parameters[10].Value = online_e_Exercise.EndDate;
            }
            else
            {
                parameters[10].Value = System.DBNull.Value;
            }

            if (online_e_Exercise.Chapters != null)
            {
                parameters[11].Value = online_e_Exercise.Chapters;
            }
            else
            {
                parameters[11].Value = System.DBNull.Value;
            }
            parameters[12].Value = online_e_Exercise.QuestionSource;

            if (online_e_Exercise.QuestionType != null)
            {
                parameters[13].Value = online_e_Exercise.QuestionType;
            }
            else
            {
                parameters[13].Value = System.DBNull.Value;
            }
            if (online_e_Exercise.QuestionCreateTimeFrom != System.DateTime.MinValue)
            {
                parameters[14].Value = online_e_Exercise.QuestionCreateTimeFrom;
            }
            else
            {
                parameters[14].Value = System.DBNull.Value;
            }
            if (online_e_Exercise.QuestionCreateTimeTo != System.DateTime.MinValue)
            {
                parameters[15].Value = online_e_Exercise.QuestionCreateTimeTo;
            }
            else
            {
                parameters[15].Value = System.DBNull.Value;
            }
            parameters[16].Value = online_e_Exercise.CourseID;
            parameters[17].Value = online_e_Exercise.CreatorId;

            if (online_e_Exercise.CreateName != null)
            {
                parameters[18].Value = online_e_Exercise.CreateName;
            }
            else
            {
                parameters[18].Value = System.DBNull.Value;
            }
            if (online_e_Exercise.CreateTime != System.DateTime.MinValue)
            {
                parameters[19].Value = online_e_Exercise.CreateTime;
            }
            else
            {
                parameters[19].Value = System.DBNull.Value;
            }
            parameters[20].Value = online_e_Exercise.PaperNum;
            parameters[21].Value = online_e_Exercise.PassScore;
            parameters[22].Value = online_e_Exercise.IsDeleted;
            parameters[23].Value = online_e_Exercise.RuleID;

            // ODBC binds by position: the key belongs to the trailing where clause
            OdbcParameter[] orderedParameters = new OdbcParameter[parameters.Length];
            // With 24 slots, indexes 1 to 23 move to 0 to 22 and feed the 23 SET markers. Index 0,
            // the ExerciseId, is placed last, so it binds to the where marker.
            Array.Copy(parameters, 1, orderedParameters, 0, parameters.Length - 1);
            // Only object references move, and the cached array itself keeps its key-first order.
            // Each later call therefore starts from the same layout and can run this shift again.
            orderedParameters[parameters.Length - 1] = parameters[0];

            // The reordered array is passed, so the SET markers get the entity fields and the
            // where marker gets the key.
            OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sql, orderedParameters);
        }

        /// <summary>
        /// Returns null when no row matches. If more than one row shares the id, only the first one
        /// read is mapped.
        /// </summary>
        public Online_e_Exercise GetById(Guid exerciseId)
        {
            Online_e_Exercise online_e_Exercise = null;
            string sql = @"select ""ExerciseId"",""ExerciseName"",""ExerciseDesc"",""ExerciseType"",""PaperBuildingMode"",""IsShowAnswer"",""ShowAnswerCondition"",""MaxTimesOfTrying"",""PaperLimitingTime"",""StartDate"",""EndDate"",""Chapters"",""QuestionSource"",""QuestionType"",""QuestionCreateTimeFrom"",""QuestionCreateTimeTo"",""CourseID"",""CreatorId"",""CreateName"",""CreateTime"",""PaperNum"",""PassScore"",""IsDeleted"",""RuleID"" from ""online_e_Exercise"" where ""ExerciseId""=?";

            OdbcParameter[] parameters = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sql);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] { new OdbcParameter("?", OdbcType.UniqueIdentifier)
										     };
                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sql, parameters);
            }

            parameters[0].Value = exerciseId;
            // The using block disposes the reader as soon as the single row has been mapped.
            using (OdbcDataReader reader = OdbcSpace.OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sql, parameters))
            {
                if (reader.Read())
                {
                    online_e_Exercise = KingbaseESOnline_e_ExerciseFromDataReader(reader);
                }
            }
            return online_e_Exercise;

        }
        /// <summary>
        /// 已经出来的试卷产生的问题库是不允许被删除的
        /// 参数：ExerciseID
        /// 返回值：bool
        /// </summary>
        public bool IsDeleteExercise(Guid ExerciseID)
        {
            // The SQL calls a database function with the row's ExerciseId and returns its value
            // through ExecuteScalar.
            string strSql = " select [dbo].[Fn_online_IsDeleteExercise](ExerciseId) from online_e_Exercise where ExerciseID=?";
            // This parameter array is built fresh on every call and is not put in the parameter
            // cache.
            OdbcParameter[] parameters = { new OdbcParameter("?", OdbcType.UniqueIdentifier) };
            parameters[0].Value = ExerciseID;
            // The scalar is unboxed straight to int. Only a result of exactly 1 makes the method
            // return true; every other integer returns false.
            int iCount = (int)OdbcSpace.OdbcHelper.ExecuteScalar(ConnectionString.KingbaseES, CommandType.Text, strSql, parameters);
            bool bRetu = false;
            if (iCount == 1)
            {
                bRetu = true;
            }
            return bRetu;
        }

        /// <summary>
        /// Looks up each column by name with GetOrdinal, so the column order in the select does not
        /// matter. Every name read here must still be in the select, or GetOrdinal throws. A NULL
        /// column leaves that property as the new entity holds it.
        /// </summary>
        private Online_e_Exercise KingbaseESOnline_e_ExerciseFromDataReader(OdbcDataReader reader)
        {
            Online_e_Exercise ExerciseEntity = new Online_e_Exercise();
            int ordinalExerciseId = reader.GetOrdinal("ExerciseId");
            if (!reader.IsDBNull(ordinalExerciseId))
                ExerciseEntity.ExerciseId = reader.GetGuid(ordinalExerciseId);
            int ordinalExerciseName = reader.GetOrdinal("ExerciseName");
            if (!reader.IsDBNull(ordinalExerciseName))
                ExerciseEntity.ExerciseName = reader.GetString(ordinalExerciseName);
            int ordinalExerciseDesc = reader.GetOrdinal("ExerciseDesc");
            if (!reader.IsDBNull(ordinalExerciseDesc))
                ExerciseEntity.ExerciseDesc = reader.GetString(ordinalExerciseDesc);
            int ordinalExerciseType = reader.GetOrdinal("ExerciseType");

            if (!reader.IsDBNull(ordinalExerciseType))
                ExerciseEntity.ExerciseType = reader.GetInt32(ordinalExerciseType);
            int ordinalPaperBuildingMode = reader.GetOrdinal("PaperBuildingMode");

            if (!reader.IsDBNull(ordinalPaperBuildingMode))
                ExerciseEntity.PaperBuildingMode = reader.GetInt32(ordinalPaperBuildingMode);
            int ordinalIsShowAnswer = reader.GetOrdinal("IsShowAnswer");

            if (!reader.IsDBNull(ordinalIsShowAnswer))
                ExerciseEntity.IsShowAnswer = reader.GetInt32(ordinalIsShowAnswer);
            int ordinalShowAnswerCondition = reader.GetOrdinal("ShowAnswerCondition");

            if (!reader.IsDBNull(ordinalShowAnswerCondition))
                ExerciseEntity.ShowAnswerCondition = reader.GetString(ordinalShowAnswerCondition);
            int ordinalMaxTimesOfTrying = reader.GetOrdinal("MaxTimesOfTrying");

            if (!reader.IsDBNull(ordinalMaxTimesOfTrying))
                ExerciseEntity.MaxTimesOfTrying = reader.GetInt32(ordinalMaxTimesOfTrying);
            int ordinalPaperLimitingTime = reader.GetOrdinal("PaperLimitingTime");

            if (!reader.IsDBNull(ordinalPaperLimitingTime))
                ExerciseEntity.PaperLimitingTime = reader.GetInt32(ordinalPaperLimitingTime);
            int ordinalStartDate = reader.GetOrdinal("StartDate");

            if (!reader.IsDBNull(ordinalStartDate))
                ExerciseEntity.StartDate = reader.GetDateTime(ordinalStartDate);
            int ordinalEndDate = reader.GetOrdinal("EndDate");

            if (!reader.IsDBNull(ordinalEndDate))
                ExerciseEntity.EndDate = reader.GetDateTime(ordinalEndDate);
            int ordinalChapters = reader.GetOrdinal("Chapters");

            if (!reader.IsDBNull(ordinalChapters))
                ExerciseEntity.Chapters = reader.GetString(ordinalChapters);
            int ordinalQuestionSource = reader.GetOrdinal("QuestionSource");

            if (!reader.IsDBNull(ordinalQuestionSource))
                ExerciseEntity.QuestionSource = reader.GetInt32(ordinalQuestionSource);
            int ordinalQuestionType = reader.GetOrdinal("QuestionType");

            if (!reader.IsDBNull(ordinalQuestionType))
                ExerciseEntity.QuestionType = reader.GetString(ordinalQuestionType);
            int ordinalQuestionCreateTimeFrom = reader.GetOrdinal("QuestionCreateTimeFrom");

            if (!reader.IsDBNull(ordinalQuestionCreateTimeFrom))
                ExerciseEntity.QuestionCreateTimeFrom = reader.GetDateTime(ordinalQuestionCreateTimeFrom);
            int ordinalQuestionCreateTimeTo = reader.GetOrdinal("QuestionCreateTimeTo");

            if (!reader.IsDBNull(ordinalQuestionCreateTimeTo))
                ExerciseEntity.QuestionCreateTimeTo = reader.GetDateTime(ordinalQuestionCreateTimeTo);
            int ordinalCourseID = reader.GetOrdinal("CourseID");

            if (!reader.IsDBNull(ordinalCourseID))
                ExerciseEntity.CourseID = reader.GetInt32(ordinalCourseID);
            int ordinalCreatorID = reader.GetOrdinal("CreatorId");

            if (!reader.IsDBNull(ordinalCreatorID))
                ExerciseEntity.CreatorId = reader.GetInt32(ordinalCreatorID);
            int ordinalCreateName = reader.GetOrdinal("CreateName");

            if (!reader.IsDBNull(ordinalCreateName))
                ExerciseEntity.CreateName = reader.GetString(ordinalCreateName);
            int ordinalCreateTime = reader.GetOrdinal("CreateTime");

            if (!reader.IsDBNull(ordinalCreateTime))
                ExerciseEntity.CreateTime = reader.GetDateTime(ordinalCreateTime);
            int ordinalPaperNum = reader.GetOrdinal("PaperNum");

            if (!reader.IsDBNull(ordinalPaperNum))
                ExerciseEntity.PaperNum = reader.GetInt32(ordinalPaperNum);
            int ordinalPassScore = reader.GetOrdinal("PassScore");

            // GetValue plus Convert.ToSingle accepts whatever numeric type the driver returns for
            // PassScore, such as a double or a decimal, and narrows it to float. A stored 59.5
            // reads back as 59.5f.
            if (!reader.IsDBNull(ordinalPassScore))
                ExerciseEntity.PassScore = Convert.ToSingle(reader.GetValue(ordinalPassScore));
            int ordinalIsDeleted = reader.GetOrdinal("IsDeleted");

            if (!reader.IsDBNull(ordinalIsDeleted))
                ExerciseEntity.IsDeleted = reader.GetInt32(ordinalIsDeleted);
            int ordinalRuleID = reader.GetOrdinal("RuleID");
            if (!reader.IsDBNull(ordinalRuleID))
                ExerciseEntity.RuleID = reader.GetGuid(ordinalRuleID);
            return ExerciseEntity;
        }
    }
}
