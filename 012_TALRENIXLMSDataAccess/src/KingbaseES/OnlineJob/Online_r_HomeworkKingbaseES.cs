/*
 * Reads and writes student homework attempts in a KingbaseES database over ODBC: live attempts in
 * online_r_Homework, answer text in a result table joined on HomeworkId, finished attempts in
 * online_r_HomeworkFinish and per-student totals in online_r_StudentExercise. Each method builds
 * SQL text with positional "?" markers, fills an OdbcParameter array in marker order and passes
 * both to OdbcHelper with ConnectionString.KingbaseES. Many methods reuse an array kept in
 * OdbcHelperParameterCache for the connection string and command text, and build and store one
 * only when the cache returns null. Writers return nothing; readers return the first DataTable, a
 * scalar, or an entity built from the first reader row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Data.Common;
using System.Data.Odbc;
namespace TALRENIX.LMS.DataAccess.KingbaseES.OnlineJob
{
    /// <summary>
    ///This class is used to access the [online_r_Homework] table
    ///Generate By Code Generate Utility on 2011-04-22 15:52:31
    /// </summary>
	public  class Online_r_HomeworkKingbaseES
    {
        

        #region constructor
		/// <summary>
		/// The constructor does nothing and the class keeps no fields, so an instance carries
		/// nothing from one call to the next and its methods need no call order.
		/// </summary>
		public Online_r_HomeworkKingbaseES(){}
        #endregion

        #region insert method

        /// <summary>
        /// Inserts a record into the table
        /// </summary>
        /// <returns>void</returns>
        public void Add(BusinessEntities.OnlineJob.Online_r_Homework online_r_Homework)
        {
            // The text lists sixteen columns but holds fifteen markers, since Createtime comes
            // from the server's getdate() at insert time. A change to the column list has to be
            // matched in the array layout below, in the value assignments and in the array passed
            // to ExecuteNonQuery, or values land in the wrong columns.
            const string cmdText = "insert into \"online_r_Homework\"(\"HomeworkId\",\"CourseExerciseID\",\"ExerciseTestpaperID\",\"ResultXML\",\"State\",\"ObjectiveScore\",\"SubjectiveScore\",\"BeginTime\",\"SubmitTime\",\"MarkTime\",\"MarkerId\",\"CreatorId\",\"CreatorName\",\"Createtime\",\"Timeouts\",\"StudentCode\")values(?,?,?,?,?,?,?,?,?,?,?,?,?,getdate(),?,?)";
            // When this command text has not been run before, the cache returns null and the array
            // is built and stored; later calls get the stored array back and only overwrite the
            // Value of each entry before running.
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
            if (parametersets == null)
			{    
                 // ODBC binds "?" markers by position, not by name. This array follows the column
                 // list of the insert; Createtime (index 13) takes getdate() and has no marker, so
                 // the call below leaves that entry out.
                 parametersets = new OdbcParameter[]{
new OdbcParameter("?",OdbcType.UniqueIdentifier),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?",OdbcType.Text),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?", OdbcType.Double, 8, ParameterDirection.Input, true, 53, 0, string.Empty, DataRowVersion.Default,null),
					new OdbcParameter("?", OdbcType.Double, 8, ParameterDirection.Input, true, 53, 0, string.Empty, DataRowVersion.Default,null),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.NVarChar,20),
					new OdbcParameter("?",OdbcType.NVarChar,20),
					new OdbcParameter("?",OdbcType.NVarChar,20),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?",OdbcType.NVarChar,30)};


                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText,parametersets);
			}
            // These members are bound with no null or sentinel check, unlike the string and time
            // members further down.
            parametersets[0].Value = online_r_Homework.HomeworkId;
            parametersets[1].Value = online_r_Homework.CourseExerciseID;
            parametersets[2].Value = online_r_Homework.ExerciseTestpaperID;
            // A null ResultXML is sent as DBNull.Value, giving SQL NULL; an empty string is not
            // null and is stored as empty text.
            if(online_r_Homework.ResultXML!=null)
            {
			parametersets[3].Value = online_r_Homework.ResultXML;
            }
            else
            {
				parametersets[3].Value = DBNull.Value;
            }
            parametersets[4].Value = online_r_Homework.State;
            // Both scores go through Double parameters declared with precision 53 and are never
            // mapped to NULL, so whatever the entity holds is written.
            parametersets[5].Value = online_r_Homework.ObjectiveScore;
            parametersets[6].Value = online_r_Homework.SubjectiveScore;
            // DateTime.MinValue, the default of an unset DateTime, stands for no time: for example
            // a new attempt with only BeginTime set sends BeginTime as its value and SubmitTime
            // and MarkTime as NULL.
            if(online_r_Homework.BeginTime!=DateTime.MinValue)
            {
			parametersets[7].Value = online_r_Homework.BeginTime;
            }
            else
            {
				parametersets[7].Value = DBNull.Value;
            }
            if(online_r_Homework.SubmitTime!=DateTime.MinValue)
            {
			parametersets[8].Value = online_r_Homework.SubmitTime;
            }
            else
            {
				parametersets[8].Value = DBNull.Value;
            }
            if(online_r_Homework.MarkTime!=DateTime.MinValue)
            {
			parametersets[9].Value = online_r_Homework.MarkTime;
            }
            else
            {
				parametersets[9].Value = DBNull.Value;
            }
            // MarkerId, CreatorId, CreatorName and StudentCode are strings declared as NVarChar of
            // 20 or 30; each null one becomes DBNull.Value.
            if(online_r_Homework.MarkerId!=null)
            {
			parametersets[10].Value = online_r_Homework.MarkerId;
            }
            else
            {
				parametersets[10].Value = DBNull.Value;
            }
            if(online_r_Homework.CreatorId!=null)
            {
			parametersets[11].Value = online_r_Homework.CreatorId;
            }
            else
            {
				parametersets[11].Value = DBNull.Value;
            }
            if(online_r_Homework.CreatorName!=null)
            {
			parametersets[12].Value = online_r_Homework.CreatorName;
            }
            else
            {
				parametersets[12].Value = DBNull.Value;
            }
            if(online_r_Homework.Createtime!=DateTime.MinValue)
            {
			parametersets[13].Value = online_r_Homework.Createtime;
            }
            else
            {
				parametersets[13].Value = DBNull.Value;
            }
            // Timeouts, like State and the scores, is bound without a null or sentinel check.
            parametersets[14].Value = online_r_Homework.Timeouts;
            if(online_r_Homework.StudentCode!=null)
            {
			parametersets[15].Value = online_r_Homework.StudentCode;
            }
            else
            {
				parametersets[15].Value = DBNull.Value;
            }
            
			// The array passed here is new, but its entries are the same parameter objects just
			// filled. Nothing in this method catches errors; whatever ExecuteNonQuery raises
			// reaches the caller.
			OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES,CommandType.Text,cmdText,new OdbcParameter[] { parametersets[0], parametersets[1], parametersets[2], parametersets[3], parametersets[4], parametersets[5], parametersets[6], parametersets[7], parametersets[8], parametersets[9], parametersets[10], parametersets[11], parametersets[12], parametersets[14], parametersets[15] });
        }
        #endregion

        #region update method
     	/// <summary>
		/// Updates a record into the table
	    /// </summary>
	    /// <returns>void</returns>
        public void Save(BusinessEntities.OnlineJob.Online_r_Homework online_r_Homework)
        {
            // The cached array has the same sixteen-entry layout as Add (index 0 is the HomeworkId
            // guid, index 3 the result text); the call below passes its entries in marker order.
            const string cmdText = "update \"Online_r_HomeWorkResult\" set \"ResultXML\" = ? where \"HomeworkId\" = ? if rowcount = 1 begin update \"online_r_Homework\" set \"State\" = ? ,\"ObjectiveScore\" = ? ,\"SubjectiveScore\" = ?,\"SubmitTime\" = case when ? IS NULL then getdate() else SubmitTime end ,\"CreatorId\" = ?,\"CreatorName\" = ?,\"Timeouts\" = ?,\"MarkTime\" = ? ,\"MarkerId\" = ? where \"HomeworkId\" = ? end ";
            // The command first writes the answer text into the result table; only when that
            // update touches exactly one row does it update the homework row's state, scores,
            // creator, timeouts, mark time and marker. If no result row exists for the id, neither
            // table changes.
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
            if (parametersets == null)
			{    
                 parametersets = new OdbcParameter[]{
new OdbcParameter("?",OdbcType.UniqueIdentifier),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?",OdbcType.Text),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?", OdbcType.Double, 8, ParameterDirection.Input, true, 53, 0, string.Empty, DataRowVersion.Default,null),
					new OdbcParameter("?", OdbcType.Double, 8, ParameterDirection.Input, true, 53, 0, string.Empty, DataRowVersion.Default,null),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.NVarChar,20),
					new OdbcParameter("?",OdbcType.NVarChar,20),
					new OdbcParameter("?",OdbcType.NVarChar,20),
					new OdbcParameter("?",OdbcType.DateTime),
					new OdbcParameter("?",OdbcType.Int,4),
					new OdbcParameter("?",OdbcType.NVarChar,30)};


                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText,parametersets);
			}
            // Values are filled exactly as in Add, with null strings and DateTime.MinValue times
            // turned into DBNull.Value, so the same entity shape serves both methods.
            parametersets[0].Value = online_r_Homework.HomeworkId;
            parametersets[1].Value = online_r_Homework.CourseExerciseID;
            parametersets[2].Value = online_r_Homework.ExerciseTestpaperID;
            if(online_r_Homework.ResultXML!=null)
            {
			parametersets[3].Value = online_r_Homework.ResultXML;
            }
            else
            {
				parametersets[3].Value = DBNull.Value;
            }
            parametersets[4].Value = online_r_Homework.State;
            parametersets[5].Value = online_r_Homework.ObjectiveScore;
            parametersets[6].Value = online_r_Homework.SubjectiveScore;
            if(online_r_Homework.BeginTime!=DateTime.MinValue)
            {
			parametersets[7].Value = online_r_Homework.BeginTime;
            }
            else
            {
				parametersets[7].Value = DBNull.Value;
            }
            if(online_r_Homework.SubmitTime!=DateTime.MinValue)
            {
			parametersets[8].Value = online_r_Homework.SubmitTime;
            }
            else
            {
				parametersets[8].Value = DBNull.Value;
            }
            // The update writes this marker unconditionally, so a MarkTime left at
            // DateTime.MinValue clears the stored mark time to NULL.
            if(online_r_Homework.MarkTime!=DateTime.MinValue)
            {
			parametersets[9].Value = online_r_Homework.MarkTime;
            }
            else
            {
				parametersets[9].Value = DBNull.Value;
            }
            // MarkerId feeds two markers: the "? IS NULL" test and the MarkerId column. For
            // example, a null MarkerId binds DBNull, so the test is true, SubmitTime becomes
            // getdate() and MarkerId is set to NULL; a MarkerId of "7" keeps the stored SubmitTime
            // and writes "7" as the marker.
            if(online_r_Homework.MarkerId!=null)
            {
			parametersets[10].Value = online_r_Homework.MarkerId;
            }
            else
            {
				parametersets[10].Value = DBNull.Value;
            }
            if(online_r_Homework.CreatorId!=null)
            {
			parametersets[11].Value = online_r_Homework.CreatorId;
            }
            else
            {
				parametersets[11].Value = DBNull.Value;
            }
            if(online_r_Homework.CreatorName!=null)
            {
			parametersets[12].Value = online_r_Homework.CreatorName;
            }
            else
            {
				parametersets[12].Value = DBNull.Value;
            }
            if(online_r_Homework.Createtime!=DateTime.MinValue)
            {
			parametersets[13].Value = online_r_Homework.Createtime;
            }
            else
            {
				parametersets[13].Value = DBNull.Value;
            }
            // Timeouts is written back on every save, as are CreatorId and CreatorName; a null
            // creator string clears those columns.
            parametersets[14].Value = online_r_Homework.Timeouts;
            if(online_r_Homework.StudentCode!=null)
            {
			parametersets[15].Value = online_r_Homework.StudentCode;
            }
            else
            {
				parametersets[15].Value = DBNull.Value;
            }
			// ODBC binds by position: result text, id, state, scores, marker test, creator, name,
			// timeouts, mark time, marker, id. A parameter joins one command only once, so the marker
			// and the id are bound a second time through copies.
			OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES,CommandType.Text,cmdText,new OdbcParameter[] { parametersets[3], parametersets[0], parametersets[4], parametersets[5], parametersets[6], (OdbcParameter)((ICloneable)parametersets[10]).Clone(), parametersets[11], parametersets[12], parametersets[14], parametersets[9], parametersets[10], (OdbcParameter)((ICloneable)parametersets[0]).Clone() });
        }

        #endregion

        #region Remove method 
        /// <summary>
        /// Moves one homework attempt out of the live tables into online_r_HomeworkRemove and then
        /// rewrites the student's SubmitCount and MaxScore for that course exercise, all in a
        /// single command text run once.
        /// </summary>
        public void Remove(Guid HomeworkID)
        {
            // Order inside the text: read StudentCode and CourseExerciseID from the finish table,
            // or from the homework table if the finish table has no row; if neither has it, return
            // before touching anything. Then copy homework rows in state 2 or 3, joined to their
            // result row, into the remove table and delete the homework row; copy the finish row
            // with state 4 and delete it; delete the result row; last, recount submissions and the
            // best score.
            const string cmdText = "select StudentCode =\"StudentCode\",CourseExerciseID =\"CourseExerciseID\" from \"online_r_HomeworkFinish\" where \"HomeworkId\" = ?  if(rowcount=0) begin select StudentCode = \"StudentCode\",CourseExerciseID =\"CourseExerciseID\"from \"online_r_Homework\" where \"HomeworkId\" =? if(ROWCOUNT=0) begin return end end insert into  \"online_r_HomeworkRemove\" (\"HomeworkId\",\"CourseExerciseID\",\"ExerciseTestpaperID\",\"ResultXML\",\"State\",\"ObjectiveScore\",\"SubjectiveScore\",\"BeginTime\",\"SubmitTime\",\"MarkTime\",\"MarkerId\",\"CreatorId\",\"CreatorName\",\"Createtime\",\"Timeouts\" ,\"StudentCode\") select A.\"HomeworkId\",\"CourseExerciseID\",\"ExerciseTestpaperID\", B.\"ResultXML\",\"State\",\"ObjectiveScore\",\"SubjectiveScore\",\"BeginTime\",\"SubmitTime\",\"MarkTime\",\"MarkerId\",\"CreatorId\",\"CreatorName\",\"Createtime\",\"Timeouts\",\"StudentCode\"  from \"online_r_Homework\" A  inner join \"online_r_HomeworkResult\" B on A.\"HomeworkId\"=B.\"HomeworkId\" where A.\"HomeworkId\" = ? and state in (2,3) delete from \"online_r_Homework\" where \"HomeworkId\" = ? insert into \"online_r_HomeworkRemove\" (\"HomeworkId\",\"CourseExerciseID\",\"ExerciseTestpaperID\",\"ResultXML\",\"State\" ,\"ObjectiveScore\",\"SubjectiveScore\",\"BeginTime\",\"SubmitTime\",\"MarkTime\",\"MarkerId\",\"CreatorId\",\"CreatorName\",\"Createtime\",\"Timeouts\" ,\"StudentCode\") select A.\"HomeworkId\",\"CourseExerciseID\",\"ExerciseTestpaperID\",B.\"ResultXML\", 4 as \"Statev\",\"ObjectiveScore\",\"SubjectiveScore\",\"BeginTime\",\"SubmitTime\",\"MarkTime\",\"MarkerId\", \"CreatorId\",\"CreatorName\",\"Createtime\",\"Timeouts\",\"StudentCode\" from \"online_r_Homeworkfinish\" A inner join \"online_r_HomeworkResult\" B on A.\"HomeworkId\"=B.\"HomeworkId\"  where A.\"HomeworkId\" = ? delete from \"online_r_Homeworkfinish\" where   \"HomeworkId\" = ? delete from \"online_r_HomeworkResult\" where \"HomeworkId\" = ? declare SubmitCount int,MaxScore float select SubmitCount=count(*) from \"online_r_Homework\" where \"StudentCode\" =StudentCode and \"CourseExerciseID\" =CourseExerciseID and \"State\" in (2,3) select \"SubmitCount\"=SubmitCount+count(*),MaxScore=max(ObjectiveScore+SubjectiveScore) from \"online_r_HomeworkFinish\" where \"StudentCode\" =StudentCode and \"CourseExerciseID\" =CourseExerciseID update \"online_r_StudentExercise\" set SubmitCount = SubmitCount,\"MaxScore\"= isnull(MaxScore,0) where \"StudentCode\" =StudentCode and \"CourseExerciseID\" =CourseExerciseID ";  
         // Cache lookup as in Add; the seven parameters are all UniqueIdentifier and named alike,
         // so only their count has to match the seven markers.
         OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    // Only the homework id is bound, once for each of its seven markers. The command
                    // text refers to the other names such as StudentCode and CourseExerciseID as
                    // variables it fills for itself.
                    parametersets = new OdbcParameter[] { 
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier)
                     };

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                // Every marker gets the same id, so the order of entries here does not matter,
                // unlike in Add and Save.
                for (int i = 0; i < parametersets.Length; i++)
                    parametersets[i].Value = HomeworkID;

			// The totals step runs after the deletes, so the removed attempt no longer counts. For
			// example, with one state-2 attempt left in the homework table and finish rows scoring
			// 70+15 and 50+10, removing the 85-point finish row leaves SubmitCount 1+1 = 2 and
			// MaxScore 60; with no finish rows left, isnull writes MaxScore 0.
			OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES,CommandType.Text,cmdText,parametersets);
        }
        #endregion

        /// <summary>
        /// Re-runs the two-step update of Save for one id with no new values from the caller: every
        /// column is set from a name written in the command text, and only the two HomeworkId
        /// markers are bound.
        /// </summary>
        public void UpdateState(Guid HomeworkID)
        {
            // As in Save, the homework row is updated only when the result update touches exactly
            // one row, and SubmitTime becomes getdate() when MarkerId is null and otherwise keeps
            // its stored value.
            const string cmdText = "update \"Online_r_HomeWorkResult\" set \"ResultXML\" = ResultXML where \"HomeworkId\" = ? if rowcount = 1  begin   update \"online_r_Homework\" set \"State\" = State,\"ObjectiveScore\" = ObjectiveScore,\"SubjectiveScore\" = SubjectiveScore ,\"SubmitTime\" = case when MarkerId IS NULL then getdate() else SubmitTime end ,\"CreatorId\" = CreatorId,\"CreatorName\" = CreatorName,\"Timeouts\" = Timeouts,\"MarkTime\" = MarkTime,\"MarkerId\" = MarkerId where \"HomeworkId\" = ? end";
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    parametersets = new OdbcParameter[] { 
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier)
                     };

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                // Both markers are the same homework id: the first picks the result row, the
                // second the homework row.
                parametersets[0].Value = HomeworkID;
                parametersets[1].Value = HomeworkID;
             
            
			OdbcSpace.OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES,CommandType.Text,cmdText,parametersets);
        }

        #region u2.0添加的方法

        /// <summary>
        /// 根据学员编号获取精品课程练习列表
        /// </summary>
        public DataTable GetGoodsStudentExerciseList(string studentCode, int courseID, int RecruitBatchID, int ExerciseType)
        {
            // One row per valid exercise of the course with the given ExerciseType, joined to its
            // exercise for PaperBuildingMode. The left join keeps exercises the student has never
            // tried; for those SubmitCount is 0 and MaxScore is -1, a value distinct from a real
            // score of 0. IsCanDoHomework is 1 only when the server time lies between StartDate
            // and EndDate.
            const string cmdText = "select A.\"CourseExerciseID\",A.\"CourseID\",A.\"ExerciseID\",A.\"MaxTimesOfTrying\",A.\"PaperLimitingTime\",A.\"StartDate\",A.\"EndDate\",A.\"ExerciseName\",B.\"PaperBuildingMode\",isnull(C.SubmitCount,0) as SubmitCount,isnull(C.MaxScore,-1) as \"MaxScore\",case when getdate() between A.\"StartDate\" and A.\"EndDate\" then 1 else 0 end \"IsCanDoHomework\" from \"vw_ValidStudentExercise\" A inner join \"online_e_Exercise\" B on B.\"ExerciseId\"=A.\"ExerciseId\"  left join \"online_r_StudentExercise\" C on C.\"studentcode\"=? and C.\"CourseExerciseID\"=A.\"CourseExerciseID\" where A.\"courseID\"=? and A.\"ExerciseType\"=?";           

            // The parameters are built fresh on every call rather than taken from the cache; their
            // names are for reading only, since ODBC matches them to markers by position: student
            // code, course id, exercise type.
            OdbcParameter[] parametersets = new OdbcParameter[]{
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("courseID",OdbcType.Int,4),
					new OdbcParameter("RecruitBatchID",OdbcType.Int,4),
					new OdbcParameter("ExerciseType",OdbcType.Int,4)
                };
            parametersets[0].Value = studentCode;
            parametersets[1].Value = courseID;
            parametersets[2].Value = RecruitBatchID;
            parametersets[3].Value = ExerciseType;


            // Only the first result table is returned. Any further result sets produced by the
            // command are discarded. RecruitBatchID has no marker, so the call leaves it out.
            return OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, new OdbcParameter[] { parametersets[0], parametersets[1], parametersets[3] }).Tables[0];
        }
        /// <summary>
        /// 根据学员编号获取所有的课程练习列表
        /// </summary>
        public DataTable GetStudentExerciseList(string studentCode, int courseID, int RecruitBatchID)
        {
            // Same query as GetGoodsStudentExerciseList without the ExerciseType filter, so every
            // valid exercise of the course is listed, with the same defaults of 0 submissions and
            // -1 MaxScore for untried ones.
            const string cmdText = "select A.\"CourseExerciseID\",A.\"CourseID\",A.\"ExerciseID\",A.\"MaxTimesOfTrying\",A.\"PaperLimitingTime\",A.\"StartDate\",A.\"EndDate\",A.\"ExerciseName\",B.\"PaperBuildingMode\",isnull(C.SubmitCount,0) as SubmitCount,isnull(C.MaxScore,-1) as \"MaxScore\",case when getdate() between A.\"StartDate\" and A.\"EndDate\" then 1 else 0 end \"IsCanDoHomework\" from \"vw_ValidStudentExercise\" A inner join \"online_e_Exercise\" B on B.\"ExerciseId\"=A.\"ExerciseId\"  left join \"online_r_StudentExercise\" C on C.\"studentcode\"=? and C.\"CourseExerciseID\"=A.\"CourseExerciseID\" where A.\"courseID\"=?";           

            // Two markers: student code in the join, then course id in the filter.
            OdbcParameter[] parametersets = new OdbcParameter[]{
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("courseID",OdbcType.Int,4),
					new OdbcParameter("RecruitBatchID",OdbcType.Int,4)
                };
            parametersets[0].Value = studentCode;
            parametersets[1].Value = courseID;
            parametersets[2].Value = RecruitBatchID;


            // RecruitBatchID has no marker, so the call leaves it out.
            return OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, new OdbcParameter[] { parametersets[0], parametersets[1] }).Tables[0];
        }
        /// <summary>
        /// 查询学员所有未做的我的作业
        /// </summary>
        public DataTable GetStudentNotVisited(string studentCode,int RecruitBatchID)
        {
            // Lists exercises of courses the student studies per vw_InStudyStudentMasterCourse
            // that have State 1, are not deleted, have no online_r_StudentExercise row for the
            // student, and for which Fn_online_IsExistBatchID returns 1 with the batch id.
            // IsCanDoHomework is worked out as in the course exercise lists.
            const string cmdText = " select E.\"CourseExerciseID\",E.\"CourseID\",E.\"StartDate\" ,E.\"EndDate\",E.\"MaxTimesOfTrying\",E.\"PaperLimitingTime\",E.\"ExerciseName\",case when getdate() between E.\"StartDate\" and E.\"EndDate\" then 1 else 0 end IsCanDoHomework  from \"online_r_CourseExercise\" E join \"vw_InStudyStudentMasterCourse\" SC on E.\"CourseID\" = SC.\"CourseID\"   where SC.\"StudentCode\" = ? and E.\"State\" = 1  and E.\"IsDeleted\"=0  and  not exists(select \"CourseExerciseID\" from \"online_r_StudentExercise\" where \"StudentCode\" = ? and \"CourseExerciseID\"=E.\"CourseExerciseID\") and \"Fn_online_IsExistBatchID\"(?,E.\"CourseExerciseID\")=1 ";
            

            // Marker order is student code for the view join, student code again for the
            // not-exists subquery, then the batch id for the function; the student code appears as
            // two separate entries, one per marker.
            OdbcParameter[] parametersets = new OdbcParameter[]{
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("RecruitBatchID",OdbcType.Int,4)
                };
            parametersets[0].Value = studentCode;
            parametersets[1].Value = studentCode;
            parametersets[2].Value = RecruitBatchID;

            // Only the first result table is returned; a student with no such exercises gets an
            // empty table, not null.
            return OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets).Tables[0];
        }
        /// <summary>
        /// Returns a row count as an int. The count can come back as a bigint, so it is converted
        /// rather than unboxed.
        /// </summary>
        public int GetStudentNotVisitedListCount(string studentCode, int RecruitBatchID)
        {
            // Counts the same set as GetStudentNotVisited, with "not in" in place of "not exists"
            // and the same marker order: student code, student code, batch id. count(1) returns 0,
            // not NULL, when nothing matches.
            const string cmdText = "select count(1) from \"online_r_CourseExercise\" E join \"vw_InStudyStudentMasterCourse\" SC on E.\"CourseID\" = SC.\"CourseID\" where SC.\"StudentCode\" = ? and E.\"State\" = 1 and E.\"IsDeleted\"=0 and E.\"CourseExerciseID\" not in (select \"CourseExerciseID\" from \"online_r_StudentExercise\" where \"StudentCode\" = ?)and \"Fn_online_IsExistBatchID\"(?,E.\"CourseExerciseID\")=1"; 
            
            OdbcParameter[] parametersets = new OdbcParameter[]{
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("RecruitBatchID",OdbcType.Int,4)
                };
            parametersets[0].Value = studentCode;
            parametersets[1].Value = studentCode;
            parametersets[2].Value = RecruitBatchID;

            return Convert.ToInt32(OdbcSpace.OdbcHelper.ExecuteScalar(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets));
        }
        /// <summary>
        /// 获取学员即将开考的试卷信息
        /// </summary>
        public BusinessEntities.OnlineJob.HomeworkTestPaper GetStudentTestPaperInfo(string studentCode, int courseExerciseID, int recruitBatchID,out string errMessage)
        {
            // Stays null when the reader has no row, so a null return means no row came back.
            BusinessEntities.OnlineJob.HomeworkTestPaper homeworkTestPaper = null;
            // The text has no "?" markers; it refers to StudentCode and RecruitBatchID by name.
            // The five parameters below are bound as well, including an output ErrMessage of up to
            // 200 characters and a return value.
            const string cmdText = "select count(1) from \"online_r_CourseExercise\" E join \"vw_InStudyStudentMasterCourse\" SC on E.\"CourseID\" = SC.\"CourseID\" where SC.\"StudentCode\" = StudentCode and E.\"State\" = 1 and E.\"IsDeleted\"=0 and E.\"CourseExerciseID\" not in (select \"CourseExerciseID\" from \"online_r_StudentExercise\" where \"StudentCode\" = StudentCode)and \"Fn_online_IsExistBatchID\"(RecruitBatchID,E.\"CourseExerciseID\")=1";


            // On a cache miss the five entries are built in the order student code, course
            // exercise id, batch id, ErrMessage, return value; errMessage is read back from index
            // 3 of this same array, so that position must not move.
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    parametersets = new OdbcParameter[] { 
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4),
					new OdbcParameter("RecruitBatchID",OdbcType.Int,4),
					
                    new OdbcParameter("ErrMessage",OdbcType.NVarChar,200,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
					new OdbcParameter("ReturnValue",OdbcType.Int,4,ParameterDirection.ReturnValue,false,0,0,
					string.Empty, DataRowVersion.Default, null)};

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                parametersets[0].Value = studentCode;
                parametersets[1].Value = courseExerciseID;
                parametersets[2].Value = recruitBatchID;
                

            using (OdbcDataReader rdr = OdbcSpace.OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets))
            {
                // Only the first row is read; further rows are ignored. GetOrdinal throws
                // IndexOutOfRangeException when the result has no column of that name, so each
                // named column must be in the result.
                if (rdr.Read())
                {
                    homeworkTestPaper = new BusinessEntities.OnlineJob.HomeworkTestPaper();
                    int indexofHomeworkId = rdr.GetOrdinal("HomeworkId");
                    if (!rdr.IsDBNull(indexofHomeworkId))
                    homeworkTestPaper.HomeworkId = rdr.GetGuid(indexofHomeworkId);
                    // CourseExerciseID is taken from the argument, not from the row.
                    homeworkTestPaper.CourseExerciseID = courseExerciseID;
                    int indexofExerciseName = rdr.GetOrdinal("ExerciseName");
                    if (!rdr.IsDBNull(indexofExerciseName))
                    homeworkTestPaper.ExerciseName = rdr.GetString(indexofExerciseName);
                    int indexofExerciseTestpaperID = rdr.GetOrdinal("ExerciseTestpaperID");
                    if (!rdr.IsDBNull(indexofExerciseTestpaperID))
                    homeworkTestPaper.ExerciseTestpaperID = rdr.GetInt32(indexofExerciseTestpaperID);
                    int indexofPaperLimitingTime = rdr.GetOrdinal("PaperLimitingTime");
                    if (!rdr.IsDBNull(indexofPaperLimitingTime))
                    homeworkTestPaper.PaperLimitingTime = rdr.GetInt32(indexofPaperLimitingTime);
                    int indexofResultXML = rdr.GetOrdinal("ResultXML");
                    if (!rdr.IsDBNull(indexofResultXML))
                    homeworkTestPaper.ResultXML = rdr.GetString(indexofResultXML);
                    int indexofTestPaperContent = rdr.GetOrdinal("TestPaperContent");
                    if (!rdr.IsDBNull(indexofTestPaperContent))
                    homeworkTestPaper.TestPaperContent = rdr.GetString(indexofTestPaperContent);
                    int indexofTimeouts = rdr.GetOrdinal("Timeouts");
                    if (!rdr.IsDBNull(indexofTimeouts))
                    homeworkTestPaper.Timeouts = rdr.GetInt32(indexofTimeouts);
                 
                }

            }
            

            // Output parameter values are set once the reader is closed, which is why errMessage
            // is read after the using block rather than inside it.
            errMessage = parametersets[3].Value.ToString();
            
            return homeworkTestPaper;
        }
        /// <summary>
        /// 学员根据作业编号获取作业
        /// </summary>
        public BusinessEntities.OnlineJob.HomeworkTestPaper GetHomeworkInfo(Guid homeworkID)
        {
            BusinessEntities.OnlineJob.HomeworkTestPaper hwtp = null;
            // The text copies the result row into a temporary table #tmp, then runs one of two
            // selects: from online_r_HomeworkFinish with State fixed at 4 when the id is there, or
            // else from online_r_Homework with its stored State. Both inner-join the student
            // exercise, exercise test paper, test paper and course exercise, so an attempt lacking
            // any of those rows yields no row and a null return.
            const string cmdText = "select * into \"#tmp\" from \"Online_r_HomeWorkResult\" where \"homeworkID\"=? if exists(select 1 from \"online_r_HomeworkFinish\" where \"homeworkID\"=?) select A.\"TimeOuts\",B.\"MaxScore\",F.\"ResultXml\",D.\"TestPaperContent\",A.\"StudentCode\",4 as \"state\", e.ExerciseName, \"Fn_online_IsShowAnswer\"(A.\"CourseExerciseID\",A.\"StudentCode\",1) as \"IsCanLookAnswer\"  ,E.\"CourseExerciseID\" from  \"online_r_HomeworkFinish\" A  inner join \"online_r_StudentExercise\" B on B.\"StudentCode\"=A.\"StudentCode\" and A.\"CourseExerciseID\"=B.\"CourseExerciseID\" inner join \"online_r_ExerciseTestPaper\" C on C.\"ExerciseTestPaperID\"=A.\"ExerciseTestPaperID\" inner join \"online_e_TestPaper\" D on D.\"TestPaperID\"=C.\"TestPaperID\" inner join \"online_r_CourseExercise\" E on E.\"CourseExerciseID\"=A.\"CourseExerciseID\" inner join \"#tmp\" F on A.\"homeworkID\"=F.\"homeworkID\" where A.\"homeworkID\"=?  else  select A.\"TimeOuts\",B.\"MaxScore\",F.\"ResultXml\",D.\"TestPaperContent\",A.\"StudentCode\",A.\"state\", E.\"ExerciseName\", \"Fn_online_IsShowAnswer\"(A.\"CourseExerciseID\",A.\"StudentCode\",1) as \"IsCanLookAnswer\"  ,E.\"CourseExerciseID\"  from  \"online_r_Homework\" A inner join \"online_r_StudentExercise\" B on B.\"StudentCode\"=A.\"StudentCode\" and a.CourseExerciseID=b.CourseExerciseID inner join \"online_r_ExerciseTestPaper\" C on C.\"ExerciseTestPaperID\"=A.\"ExerciseTestPaperID\" inner join \"online_e_TestPaper\" D on D.\"TestPaperID\"=C.\"TestPaperID\" inner join \"online_r_CourseExercise\" E on E.\"CourseExerciseID\"=A.\"CourseExerciseID\" inner join \"#tmp\" F on A.\"homeworkID\"=F.\"homeworkID\"  where A.\"homeworkID\"=? ";
        
            // Four markers, all the same homework id: the copy into #tmp, the exists test, and the
            // id filter of each select; ODBC binds a value for every marker in the text, including
            // the select that does not run.
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    parametersets = new OdbcParameter[] { 
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier)
                     };

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                parametersets[0].Value = homeworkID;
                parametersets[1].Value = homeworkID;
                parametersets[2].Value = homeworkID;
                parametersets[3].Value = homeworkID;
                

            using (OdbcDataReader rdr = OdbcSpace.OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text,cmdText, parametersets))
            {
                if (rdr.Read())
                {
                    hwtp = new  BusinessEntities.OnlineJob.HomeworkTestPaper();
                    // HomeworkId comes from the argument, since neither select returns it.
                    hwtp.HomeworkId = homeworkID;
                    // The selects name columns such as "ResultXml", "TimeOuts" and "state";
                    // GetOrdinal tries an exact match and then a case-insensitive one, so the
                    // names used here still find them.
                    int indexofStudentCode = rdr.GetOrdinal("StudentCode");
                    if (!rdr.IsDBNull(indexofStudentCode))
                        hwtp.StudentCode = rdr.GetString(indexofStudentCode);
                    int indexofResultXML = rdr.GetOrdinal("ResultXML");
                    if (!rdr.IsDBNull(indexofResultXML))
                        hwtp.ResultXML = rdr.GetString(indexofResultXML);
                    int indexofTestPaperContent = rdr.GetOrdinal("TestPaperContent");
                    if (!rdr.IsDBNull(indexofTestPaperContent))
                        hwtp.TestPaperContent = rdr.GetString(indexofTestPaperContent);
                    int indexofTimeouts = rdr.GetOrdinal("Timeouts");
                    if (!rdr.IsDBNull(indexofTimeouts))
                        hwtp.Timeouts = rdr.GetInt32(indexofTimeouts);
                    // IsCanLookAnswer is the int that Fn_online_IsShowAnswer returns for the
                    // course exercise and student with a third argument of 1.
                    int indexIsCanLookAnswer= rdr.GetOrdinal("IsCanLookAnswer");
                    if (!rdr.IsDBNull(indexIsCanLookAnswer))
                        hwtp.IsCanLookAnswer = rdr.GetInt32(indexIsCanLookAnswer);
                    // State from the finish branch is always 4; from the homework branch it is the
                    // stored value, cast to HomeworkState with no range check, so any number
                    // becomes an enum value.
                    int indexState = rdr.GetOrdinal("State");
                    if (!rdr.IsDBNull(indexState))
                        hwtp.State = (BusinessEntities.OnlineJob.HomeworkState)rdr.GetInt32(indexState);
                    int indexofExerciseName = rdr.GetOrdinal("ExerciseName");
                    if (!rdr.IsDBNull(indexofExerciseName))
                        hwtp.ExerciseName = rdr.GetString(indexofExerciseName);
                    int indexofCourseExerciseID = rdr.GetOrdinal("CourseExerciseID");
                    if (!rdr.IsDBNull(indexofCourseExerciseID))
                        hwtp.CourseExerciseID = rdr.GetInt32(indexofCourseExerciseID);
                }
            }
            // Returns null when neither branch produced a row.
            return hwtp;
        }

        /// <summary>
        /// Fetches one attempt wherever it now lives: from online_r_Homework when present there, or
        /// else from online_r_HomeworkFinish, and maps it with
        /// PopulateOnline_r_HomeworkFromDataReader.
        /// </summary>
        public BusinessEntities.OnlineJob.Online_r_Homework GetById(Guid homeworkId)
        {
            BusinessEntities.OnlineJob.Online_r_Homework homework = null;
            // The finish branch returns ResultXML as an empty string and State as 4, so a finished
            // attempt comes back with empty ResultXML, not null. Both branches list the same
            // sixteen column names, which the mapper looks up.
            const string cmdText = "if exists(select 1 from \"online_r_Homework\" where \"HomeworkId\"=?) select \"HomeworkId\", \"CourseExerciseID\",\"ExerciseTestpaperID\", \"ResultXML\",\"State\",\"ObjectiveScore\",\"SubjectiveScore\",\"BeginTime\",\"SubmitTime\",\"MarkTime\",\"MarkerId\",\"CreatorId\",\"CreatorName\",\"Createtime\",  \"Timeouts\",  \"StudentCode\" from \"online_r_Homework\" where \"HomeworkId\" = ?  else select  \"HomeworkId\", \"CourseExerciseID\", \"ExerciseTestpaperID\", '' as \"ResultXML\",  4 as \"State\",\"ObjectiveScore\", \"SubjectiveScore\",\"BeginTime\", \"SubmitTime\",\"MarkTime\", \"MarkerId\",\"CreatorId\", \"CreatorName\",\"Createtime\",\"Timeouts\", \"StudentCode\" from \"online_r_HomeworkFinish\" where \"HomeworkId\" = ? ";
            
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    parametersets = new OdbcParameter[] { 
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier),
                    new OdbcParameter("HomeworkId",OdbcType.UniqueIdentifier)
                     };

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                // Three markers, the same id: the exists test and each branch's filter.
                parametersets[0].Value = homeworkId;
                parametersets[1].Value = homeworkId;
                parametersets[2].Value = homeworkId;
 

            using (OdbcDataReader rdr = OdbcSpace.OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text,cmdText, parametersets))
            {
                if (rdr.Read())
                {
                    // Only the first row is mapped; with no row in either table the method returns
                    // null.
                    homework = this.PopulateOnline_r_HomeworkFromDataReader(rdr);
                }
            }
            return homework;
        }

        /// <summary>
        /// Returns the newest attempt of the student for the course exercise from online_r_Homework
        /// only; rows in the finish table are not considered.
        /// </summary>
        public BusinessEntities.OnlineJob.Online_r_Homework GetLastHomework(string StudentCode, int CourseExerciseID)
        {
			BusinessEntities.OnlineJob.Online_r_Homework homework = null;
            // "top 1 … order by CreateTime desc" keeps the row with the latest creation time; if
            // two rows share it, which one comes back is up to the database.
            const string cmdText = "select top 1 \"HomeworkId\",\"CourseExerciseID\" ,\"ExerciseTestpaperID\" ,\"ResultXML\" ,\"State\" ,\"ObjectiveScore\" ,\"SubjectiveScore\" ,\"BeginTime\" ,\"SubmitTime\",\"MarkTime\",\"MarkerId\" ,\"CreatorId\" ,\"CreatorName\" ,\"Createtime\" ,\"Timeouts\",\"StudentCode\" from  \"online_r_Homework\" where \"studentcode\" = ? and \"CourseExerciseId\" = ? order by \"CreateTime\" desc";
			    
            OdbcParameter[] parametersets =OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    parametersets = new OdbcParameter[] { 
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4)
                    
                     };

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                // Marker order is student code, then course exercise id.
                parametersets[0].Value = StudentCode;
                parametersets[1].Value = CourseExerciseID;
                

            using (OdbcDataReader rdr = OdbcSpace.OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets))
            {
				if (rdr.Read())
                {
					 homework = this.PopulateOnline_r_HomeworkFromDataReader(rdr);
                }
            }
			return homework;

        }

        /// <summary>
        /// 根据学员编号获取作业列表
        /// </summary>
        public DataTable StudentGetList(string StudentCode, int CourseExerciseID)
        {
            List<BusinessEntities.OnlineJob.Online_r_Homework> homeworklist = new List<BusinessEntities.OnlineJob.Online_r_Homework>();
            // Builds a temporary #StudentHomework from the student's homework rows in state 2 or
            // 3, adds the student's finished rows with State forced to 4, and selects them all.
            // The select into and the insert return no rows, so Tables[0] is that combined list;
            // homework rows in other states are left out.
            const string cmdText = "select \"HomeworkId\", \"State\", \"ObjectiveScore\", \"SubjectiveScore\", \"BeginTime\", \"SubmitTime\",\"MarkTime\" into \"#StudentHomework\"  from \"online_r_homework\" where \"StudentCode\" = ? and \"CourseExerciseID\" = ? and state in (2,3) insert into \"#StudentHomework\"(\"HomeworkId\", \"State\", \"ObjectiveScore\", \"SubjectiveScore\", \"BeginTime\", \"SubmitTime\",\"MarkTime\") select \"HomeworkId\", 4 as \"State\", \"ObjectiveScore\", \"SubjectiveScore\", \"BeginTime\", \"SubmitTime\",\"MarkTime\" from \"online_r_homeworkFinish\" where \"StudentCode\" = ? and \"CourseExerciseID\" = ? select * from \"#StudentHomework\"";

			  OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    // Four entries for four markers: student code and course exercise id for the
                    // first select, then the same pair again for the insert.
                    parametersets = new OdbcParameter[] { 
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4),
					new OdbcParameter("StudentCode",OdbcType.NVarChar,30),
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4)
                    
                     };

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                parametersets[0].Value = StudentCode;
                parametersets[1].Value = CourseExerciseID;
                parametersets[2].Value = StudentCode;
                parametersets[3].Value = CourseExerciseID;
                
            return OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText,parametersets).Tables[0];
        }
        /// <summary>
        /// 根据课程练习编号获取作业列表
        /// </summary>
        public DataTable GetCourseExerciseStudentList(int CourseExerciseID, string LCenterName, string LcenterCode, int StudentInfoType, string StudentInfo,int State, int pageIndex, int pageSize, string Sort, int TeacherID, out int totalRecords)
        {
            // The text has no "?" markers and refers to StudentCode and CourseExerciseID by name;
            // the eleven parameters below are bound in array order, the last one being a return
            // value.
            const string cmdText = "select \"HomeworkId\", \"State\", \"ObjectiveScore\", \"SubjectiveScore\", \"BeginTime\", \"SubmitTime\",\"MarkTime\" into \"#StudentHomework\"  from \"online_r_homework\" where \"StudentCode\" = StudentCode and \"CourseExerciseID\" = CourseExerciseID and state in (2,3) insert into \"#StudentHomework\"(\"HomeworkId\", \"State\", \"ObjectiveScore\", \"SubjectiveScore\", \"BeginTime\", \"SubmitTime\",\"MarkTime\") select \"HomeworkId\", 4 as \"State\", \"ObjectiveScore\", \"SubjectiveScore\", \"BeginTime\", \"SubmitTime\",\"MarkTime\" from \"online_r_homeworkFinish\" where \"StudentCode\" = StudentCode and \"CourseExerciseID\" = CourseExerciseID";
            
            OdbcParameter[] parametersets = new OdbcParameter[]{
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4),
					new OdbcParameter("LCenterName",OdbcType.NVarChar,200),
                     new OdbcParameter("LcenterCode",OdbcType.NVarChar,10),
					new OdbcParameter("StudentInfoType",OdbcType.Int,4),
					new OdbcParameter("StudentInfo",OdbcType.NVarChar,1000),
					new OdbcParameter("HomeworkState",OdbcType.Int,4),
					new OdbcParameter("StartRowIndex",OdbcType.Int,4),
					new OdbcParameter("MaximumRows",OdbcType.Int,4),
					new OdbcParameter("SortExpression",OdbcType.NVarChar,1000),
					new OdbcParameter("TeacherID",OdbcType.Int,4),
					new OdbcParameter("ReturnValue",OdbcType.Int,4,ParameterDirection.ReturnValue,false,0,0,
					string.Empty, DataRowVersion.Default, null)
                };
            parametersets[0].Value = CourseExerciseID;
            parametersets[1].Value = LCenterName;
            parametersets[2].Value = LcenterCode;
            parametersets[3].Value = StudentInfoType;
            parametersets[4].Value = StudentInfo;
            parametersets[5].Value = State;
            // StartRowIndex is zero-based: page 1 of size 20 gives 0, page 3 gives (3 - 1) * 20 =
            // 40, and a pageIndex of 0 gives (0 - 1) * 20 = -20.
            parametersets[6].Value = (pageIndex - 1) * pageSize;
            parametersets[7].Value = pageSize;
            parametersets[8].Value = Sort;
            parametersets[9].Value = TeacherID;

            DataTable dtable = OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets).Tables[0];
            // totalRecords is read from the return-value entry at index 10 after the call; the
            // cast is an unboxing, which throws for DBNull or any type other than int.
            totalRecords = (int)parametersets[10].Value;
            return dtable;
        }
        /// <summary>
        /// 返回值 -1表示不是删除的课程练习 -9学员已经作过此  0删除失败 1成功
        /// </summary>
        public int GetStudentListByCourseExercise(int CourseExerciseID)
        {
            // The scalar is 1 minus the value of Fn_online_IsDeleteCourseExercise for the course
            // exercise: a function result of 1 gives 0 and a result of 0 gives 1.
            const string cmdText = " select 1-\"Fn_online_IsDeleteCourseExercise\"(?) ";


            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
            if (parametersets == null)
                {
                    parametersets = new OdbcParameter[] { 
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4)
                     };

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                parametersets[0].Value = CourseExerciseID;
            // The (int) cast unboxes, so the scalar must come back as a 32-bit int; a bigint or
            // DBNull result throws InvalidCastException.
            return (int)OdbcSpace.OdbcHelper.ExecuteScalar(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets);
           
        }

        /// <summary>
        /// 获取学员作业信息
        /// </summary>
        public BusinessEntities.OnlineJob.HomeworkTestPaper GetHomeworkForMark(Guid homeworkID, int teacherID, out string errMessage)
        {
            BusinessEntities.OnlineJob.HomeworkTestPaper homeworkTestPaper = null;
            // Checks run in order: an id already in online_r_HomeworkFinish sets ErrMessage and
            // returns 0 at once; otherwise, when Fn_online_IsTeacherMarkHomework is 1 for the
            // homework and teacher, State and MarkerId are read, and a State of -1 or of 1 each
            // set their own ErrMessage and return 0. Names are used in place of "?" markers.
            const string cmdText = "if(exists(select 1 from \"online_r_HomeworkFinish\" where \"HomeworkID\" = HomeworkID)) begin set ErrMessage='此学生的作业已被评阅！' return 0 end  if  \"Fn_online_IsTeacherMarkHomework\"(HomeworkID,TeacherID)=1  begin select State=\"State\",MarkerId = \"MarkerId\" from \"online_r_Homework\" where \"HomeworkID\" = HomeworkID if State = -1 begin set ErrMessage='未找到此学生的作业！' return 0  end if State = 1  begin  set ErrMessage='学生还未提交，不能判分！' return 0 end";
            
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
                if (parametersets == null)
                {
                    // ErrMessage sits at index 2 and is read back after the call, so its position
                    // must not move.
                    parametersets = new OdbcParameter[] { 
					new OdbcParameter("HomeworkID",OdbcType.UniqueIdentifier),
					new OdbcParameter("TeacherID",OdbcType.Int,4),
					new OdbcParameter("ErrMessage",OdbcType.NVarChar,200,ParameterDirection.Output,false,0,0,string.Empty,DataRowVersion.Default,null),
					new OdbcParameter("ReturnValue",OdbcType.Int,4,ParameterDirection.ReturnValue,false,0,0,
					string.Empty, DataRowVersion.Default, null)};

                    OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
                }
                parametersets[0].Value = homeworkID;
                parametersets[1].Value = teacherID;
        

            // The entity is built only if the command yields a row; a null return comes with
            // whatever ErrMessage the command set.
            using (OdbcDataReader rdr = OdbcSpace.OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text,cmdText, parametersets))
            {
                if (rdr.Read())
                {
                    homeworkTestPaper = new BusinessEntities.OnlineJob.HomeworkTestPaper();
                    int indexofHomeworkId = rdr.GetOrdinal("HomeworkId");
                    if (!rdr.IsDBNull(indexofHomeworkId))
                        homeworkTestPaper.HomeworkId = rdr.GetGuid(indexofHomeworkId);
                    int indexofCourseExerciseID = rdr.GetOrdinal("CourseExerciseID");
                    if (!rdr.IsDBNull(indexofCourseExerciseID))
                        homeworkTestPaper.CourseExerciseID = rdr.GetInt32(indexofCourseExerciseID);
                    int indexofExerciseName = rdr.GetOrdinal("ExerciseName");
                    if (!rdr.IsDBNull(indexofExerciseName))
                        homeworkTestPaper.ExerciseName = rdr.GetString(indexofExerciseName);
                    int indexofExerciseTestpaperID = rdr.GetOrdinal("ExerciseTestpaperID");
                    if (!rdr.IsDBNull(indexofExerciseTestpaperID))
                        homeworkTestPaper.ExerciseTestpaperID = rdr.GetInt32(indexofExerciseTestpaperID);
                    int indexofPaperLimitingTime = rdr.GetOrdinal("PaperLimitingTime");
                    if (!rdr.IsDBNull(indexofPaperLimitingTime))
                        homeworkTestPaper.PaperLimitingTime = rdr.GetInt32(indexofPaperLimitingTime);
                    int indexofResultXML = rdr.GetOrdinal("ResultXML");
                    if (!rdr.IsDBNull(indexofResultXML))
                        homeworkTestPaper.ResultXML = rdr.GetString(indexofResultXML);
                    int indexofTestPaperContent = rdr.GetOrdinal("TestPaperContent");
                    if (!rdr.IsDBNull(indexofTestPaperContent))
                        homeworkTestPaper.TestPaperContent = rdr.GetString(indexofTestPaperContent);
                    int indexofTimeouts = rdr.GetOrdinal("Timeouts");
                    if (!rdr.IsDBNull(indexofTimeouts))
                        homeworkTestPaper.Timeouts = rdr.GetInt32(indexofTimeouts);
                }
            }
            // Read after the reader is closed, when output values are set.
            errMessage = parametersets[2].Value.ToString();
            return homeworkTestPaper;
        }
        /// <summary>
        /// 判断是否要显示统考成绩
        /// </summary>
        public bool IsShowScore(string StudentCode, int CourseExerciseID)
        {
            // Two markers, filled by position: Fn_online_IsShowScore gets the course exercise id
            // first and the student code second, the reverse of this method's argument order.
            const string cmdText = " select \"Fn_online_IsShowScore\"(?,?)";
           
            OdbcParameter[] parametersets = new OdbcParameter[]{
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4),
					new OdbcParameter("StudentCode",OdbcType.NVarChar)};
            parametersets[0].Value = CourseExerciseID;
            // A null student code is sent as DBNull.Value, giving SQL NULL to the function.
            parametersets[1].Value = (object)StudentCode ?? DBNull.Value;
            
            // The scalar is unboxed as int, so a result of another type or NULL throws
            // InvalidCastException. Only 1 maps to true; 0, 2 or any other number gives false.
            int result = (int)OdbcSpace.OdbcHelper.ExecuteScalar(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets);
            bool flag = false;
            if (result == 1)
                flag = true;
            return flag;
        }

        /// <summary>
        /// 查询学习中心练习情况
        /// </summary>
        public DataTable GetLCenterExerciseStat(int courseExerciseID,int teacherID)
        {
            // The text selects from online_r_CourseExercise by CourseExerciseID written as a name,
            // with no markers; the course exercise and teacher ids are bound in that order all the
            // same.
            const string cmdText = "select CourseID=\"CourseID\" from \"online_r_CourseExercise\" where \"CourseExerciseID\"=CourseExerciseID";
            OdbcParameter[] parametersets = OdbcSpace.OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
            if (parametersets == null)
            {
                parametersets = new OdbcParameter[]{
					new OdbcParameter("CourseExerciseID",OdbcType.Int,4),
                        new OdbcParameter("TeacherID",OdbcType.Int,4)
                        };

                OdbcSpace.OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, parametersets);
            }
            parametersets[0].Value = courseExerciseID;
            parametersets[1].Value = teacherID;
           
            // Only the first result table comes back.
            return OdbcSpace.OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, parametersets).Tables[0];
        }

        #region 封装私有方法
        /// <summary>
        /// Maps one reader row to Online_r_Homework by column name; used by GetById and
        /// GetLastHomework, whose selects both list all sixteen columns. A NULL column is skipped,
        /// leaving the entity's default for that member.
        /// </summary>
        private BusinessEntities.OnlineJob.Online_r_Homework PopulateOnline_r_HomeworkFromDataReader(OdbcDataReader reader)
        {
            BusinessEntities.OnlineJob.Online_r_Homework l_Online_r_Homework = new BusinessEntities.OnlineJob.Online_r_Homework();
            int indexofHomeworkId = reader.GetOrdinal("HomeworkId");
            if (!reader.IsDBNull(indexofHomeworkId))
                l_Online_r_Homework.HomeworkId = reader.GetGuid(indexofHomeworkId);
            int indexofCourseExerciseID = reader.GetOrdinal("CourseExerciseID");
            if (!reader.IsDBNull(indexofCourseExerciseID))
                l_Online_r_Homework.CourseExerciseID = reader.GetInt32(indexofCourseExerciseID);
            int indexofExerciseTestpaperID = reader.GetOrdinal("ExerciseTestpaperID");
            if (!reader.IsDBNull(indexofExerciseTestpaperID))
                l_Online_r_Homework.ExerciseTestpaperID = reader.GetInt32(indexofExerciseTestpaperID);
            int indexofResultXML = reader.GetOrdinal("ResultXML");
            if (!reader.IsDBNull(indexofResultXML))
                l_Online_r_Homework.ResultXML = reader.GetString(indexofResultXML);
            // State is cast from int to HomeworkState without checking it names a member; the
            // finish branch of GetById supplies 4.
            int indexofState = reader.GetOrdinal("State");
            if (!reader.IsDBNull(indexofState))
                l_Online_r_Homework.State = (BusinessEntities.OnlineJob.HomeworkState)reader.GetInt32(indexofState);
            // Scores go through GetValue and Convert.ToSingle, so a double, decimal or int column
            // all map; a double such as 0.1 is narrowed to the nearest float.
            int indexofObjectiveScore = reader.GetOrdinal("ObjectiveScore");
            if (!reader.IsDBNull(indexofObjectiveScore))
                l_Online_r_Homework.ObjectiveScore = Convert.ToSingle(reader.GetValue(indexofObjectiveScore));
            int indexofSubjectiveScore = reader.GetOrdinal("SubjectiveScore");
            if (!reader.IsDBNull(indexofSubjectiveScore))
                l_Online_r_Homework.SubjectiveScore = Convert.ToSingle(reader.GetValue(indexofSubjectiveScore));
            int indexofBeginTime = reader.GetOrdinal("BeginTime");
            if (!reader.IsDBNull(indexofBeginTime))
                l_Online_r_Homework.BeginTime = reader.GetDateTime(indexofBeginTime);
            int indexofSubmitTime = reader.GetOrdinal("SubmitTime");
            if (!reader.IsDBNull(indexofSubmitTime))
                l_Online_r_Homework.SubmitTime = reader.GetDateTime(indexofSubmitTime);
            int indexofMarkTime = reader.GetOrdinal("MarkTime");
            if (!reader.IsDBNull(indexofMarkTime))
                l_Online_r_Homework.MarkTime = reader.GetDateTime(indexofMarkTime);
            // MarkerId and CreatorId are read with GetString, though Add and Save bind them as
            // NVarChar too.
            int indexofMarkerId = reader.GetOrdinal("MarkerId");
            if (!reader.IsDBNull(indexofMarkerId))
                l_Online_r_Homework.MarkerId = reader.GetString(indexofMarkerId);
            int indexofCreatorId = reader.GetOrdinal("CreatorId");
            if (!reader.IsDBNull(indexofCreatorId))
                l_Online_r_Homework.CreatorId = reader.GetString(indexofCreatorId);
            int indexofCreatorName = reader.GetOrdinal("CreatorName");
            if (!reader.IsDBNull(indexofCreatorName))
                l_Online_r_Homework.CreatorName = reader.GetString(indexofCreatorName);
            int indexofCreatetime = reader.GetOrdinal("Createtime");
            if (!reader.IsDBNull(indexofCreatetime))
                l_Online_r_Homework.Createtime = reader.GetDateTime(indexofCreatetime);
            int indexofTimeouts = reader.GetOrdinal("Timeouts");
            if (!reader.IsDBNull(indexofTimeouts))
                l_Online_r_Homework.Timeouts = reader.GetInt32(indexofTimeouts);
            int indexofStudentCode = reader.GetOrdinal("StudentCode");
            if (!reader.IsDBNull(indexofStudentCode))
                l_Online_r_Homework.StudentCode = reader.GetString(indexofStudentCode);
            // A new entity is made on each call, so nothing from an earlier row carries over.
            return l_Online_r_Homework;
        }
        #endregion

        #endregion
    }
}
