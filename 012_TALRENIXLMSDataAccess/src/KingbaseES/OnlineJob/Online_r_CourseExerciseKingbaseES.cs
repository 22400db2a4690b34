/*
 * Reads and writes course-to-exercise link rows in a KingbaseES database over ODBC. It copies an
 * exercise's settings into a course on insert, then edits, lists, changes the state of and
 * reschedules those links. Every public method follows one pattern: fixed SQL text with positional
 * ? markers, a parameter array taken from OdbcHelperParameterCache or built and stored there on
 * first use, values set by slot, then one OdbcHelper call on ConnectionString.KingbaseES. Markers
 * bind by position, so the slot order must match the marker order, and several methods pass a
 * reordered array for that reason. GetById turns its single row into an entity through the private
 * reader mapper at the end of the class.
 */
using System;
using System.Data;
using System.Data.Odbc;
using OdbcSpace;
using log4net;
using TALRENIX.LMS.BusinessEntities.OnlineJob;

namespace TALRENIX.LMS.DataAccess.KingbaseES.OnlineJob
{
    /// <summary>
    /// Provide data access method for Online_r_CourseExercise 
    /// </summary>	
    public class Online_r_CourseExerciseKingbaseES
    {
        public Online_r_CourseExerciseKingbaseES()
        {
        }

        #region KingbaseES specific methods

	    /// <summary>
	    /// Copies one exercise from online_e_Exercise into online_r_CourseExercise under the given
	    /// course, taking every setting from the exercise row except CourseID. CreateTime comes
	    /// from the database clock, and State and IsDeleted start at 0. If no exercise has this
	    /// ExerciseID, the select yields no rows and nothing is inserted, with no error.
	    /// </summary>
	    public void Add(int CourseID,Guid ExerciseID)
        {
		    const string cmdText = @"insert into ""online_r_CourseExercise""(""CourseID"",""ExerciseID"",""ExerciseName"",""ExerciseDesc"",""ExerciseType"",""IsShowAnswer"",""ShowAnswerCondition"",""MaxTimesOfTrying"",""PaperLimitingTime"",""StartDate"",""EndDate"",""CreatorId"",""CreateName"",""CreateTime"",""PassScore"",""State"",""IsDeleted"")select ?,""ExerciseId"",""ExerciseName"",""ExerciseDesc"",""ExerciseType"",""IsShowAnswer"",""ShowAnswerCondition"",""MaxTimesOfTrying"",""PaperLimitingTime"",""StartDate"",""EndDate"",""CreatorId"",""CreateName"",getdate(),""PassScore"",0,0 from ""online_e_Exercise"" where ""ExerciseId""=?";

		    // The array is keyed by connection string and command text, so one is built and stored
		    // only when the cache returns null; every call then overwrites the slot values.
		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.UniqueIdentifier)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			// Slot 0 fills the course marker in the select list and slot 1 fills the where clause,
			// the order in which they appear in the text.
			cmdParms[0].Value = CourseID;
			cmdParms[1].Value = ExerciseID;

			// The affected-row count is not returned, so a caller cannot tell from this method
			// whether a row was inserted.
			OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms);	
        }

        /// <summary>
        /// Either deletes the row outright or sets IsDeleted = 1, depending on whether
        /// Fn_online_IsDeleteCourseExercise returns 1 for this id. The database makes that choice
        /// inside one statement, using the same test that IsDeleteCourseExercise exposes to
        /// callers.
        /// </summary>
        public void Remove(int courseExerciseID)
        {
            const string cmdText = @"if ""Fn_online_IsDeleteCourseExercise""(?) = 1 delete from ""online_r_CourseExercise"" where ""CourseExerciseID"" = ? else update ""online_r_CourseExercise"" set IsDeleted=1 where ""CourseExerciseID"" = ? ";
		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.Int)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}
			
			// The text has three markers and positional binding gives each its own slot, so the
			// same id is written three times.
			cmdParms[0].Value = courseExerciseID;
			cmdParms[1].Value = courseExerciseID;
			cmdParms[2].Value = courseExerciseID;

			OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms);	
        }

	    /// <summary>
	    /// Overwrites the editable columns of one link row found by CourseExerciseID; CourseID,
	    /// ExerciseID and IsDeleted are left unchanged.
	    /// </summary>
	    public void Save(Online_r_CourseExercise online_r_CourseExercise)
        {
            const string cmdText = @"update ""online_r_CourseExercise"" set ""ExerciseName"" = ?,""ExerciseDesc"" = ?,""ExerciseType"" = ?,""IsShowAnswer"" = ?,""ShowAnswerCondition"" = ?,""MaxTimesOfTrying"" = ?,""PaperLimitingTime"" = ?,""StartDate"" = ?,""EndDate"" = ?,""CreatorId"" = ?,""CreateName"" = ?,""CreateTime"" = ?,""PassScore"" = ?,""State"" = ? where ""CourseExerciseID"" = ?";
            OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.UniqueIdentifier),
						new OdbcParameter("?", OdbcType.NVarChar,200),
						new OdbcParameter("?", OdbcType.NVarChar,500),
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.NVarChar,50),
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.DateTime),
						new OdbcParameter("?", OdbcType.DateTime),
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.NVarChar,50),
						new OdbcParameter("?", OdbcType.DateTime),
						new OdbcParameter("?", OdbcType.Double,8, ParameterDirection.Input, false, ((System.Byte)(53)), ((System.Byte)(0)), String.Empty, DataRowVersion.Default, null),
						new OdbcParameter("?", OdbcType.Int)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			cmdParms[0].Value = online_r_CourseExercise.CourseExerciseID;
			cmdParms[1].Value = online_r_CourseExercise.CourseID;
			cmdParms[2].Value = online_r_CourseExercise.ExerciseID;

			// Null strings and dates left at DateTime.MinValue are sent as DBNull, so an entity
			// whose StartDate was never set clears that column to NULL instead of writing year 1.
			if (online_r_CourseExercise.ExerciseName != null)
			{
				cmdParms[3].Value = online_r_CourseExercise.ExerciseName;
			}
			else
			{
				cmdParms[3].Value = DBNull.Value;
			}

			if (online_r_CourseExercise.ExerciseDesc != null)
			{
				cmdParms[4].Value = online_r_CourseExercise.ExerciseDesc;
			}
			else
			{
				cmdParms[4].Value = DBNull.Value;
			}

			cmdParms[5].Value = online_r_CourseExercise.ExerciseType;
			cmdParms[6].Value = online_r_CourseExercise.IsShowAnswer;

			if (online_r_CourseExercise.ShowAnswerCondition != null)
			{
				cmdParms[7].Value = online_r_CourseExercise.ShowAnswerCondition;
			}
			else
			{
				cmdParms[7].Value = DBNull.Value;
			}

			cmdParms[8].Value = online_r_CourseExercise.MaxTimesOfTrying;
			cmdParms[9].Value = online_r_CourseExercise.PaperLimitingTime;

			if (online_r_CourseExercise.StartDate != DateTime.MinValue)
			{
				cmdParms[10].Value = online_r_CourseExercise.StartDate;
			}
			else
			{
				cmdParms[10].Value = DBNull.Value;
			}

			if (online_r_CourseExercise.EndDate != DateTime.MinValue)
			{
				cmdParms[11].Value = online_r_CourseExercise.EndDate;
			}
			else
			{
				cmdParms[11].Value = DBNull.Value;
			}

			cmdParms[12].Value = online_r_CourseExercise.CreatorId;

			if (online_r_CourseExercise.CreateName != null)
			{
				cmdParms[13].Value = online_r_CourseExercise.CreateName;
			}
			else
			{
				cmdParms[13].Value = DBNull.Value;
			}

			if (online_r_CourseExercise.CreateTime != DateTime.MinValue)
			{
				cmdParms[14].Value = online_r_CourseExercise.CreateTime;
			}
			else
			{
				cmdParms[14].Value = DBNull.Value;
			}

			// PassScore goes into the Double slot declared with precision 53, the width of a
			// double.
			cmdParms[15].Value = online_r_CourseExercise.PassScore;
			cmdParms[16].Value = online_r_CourseExercise.State;

			// ODBC binds by position: slots 3 to 16 fill the set list in order and the key, slot 0, the
			// where clause; CourseID and ExerciseID are not in the text.
			OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, cmdText, new OdbcParameter[] { cmdParms[3], cmdParms[4], cmdParms[5], cmdParms[6], cmdParms[7], cmdParms[8], cmdParms[9], cmdParms[10], cmdParms[11], cmdParms[12], cmdParms[13], cmdParms[14], cmdParms[15], cmdParms[16], cmdParms[0] });	      
        }

        /// <summary>
        /// Returns null when no row has this id; otherwise only the first row read is mapped.
        /// </summary>
        public Online_r_CourseExercise GetById(int courseExerciseID)
        {
		    Online_r_CourseExercise online_r_CourseExercise = null;
		    
			const string cmdText = @"select ""CourseExerciseID"",""CourseID"",""ExerciseID"",""ExerciseName"",""ExerciseDesc"",""ExerciseType"",""IsShowAnswer"",""ShowAnswerCondition"",""MaxTimesOfTrying"",""PaperLimitingTime"",""StartDate"",""EndDate"",""CreatorId"",""CreateName"",""CreateTime"",""PassScore"",""State"" from ""online_r_CourseExercise"" where ""CourseExerciseID"" = ?";

		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?",OdbcType.Int)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			cmdParms[0].Value = courseExerciseID;
			
			
			// The select lists all seventeen columns that the mapper looks up by name; dropping
			// one from the text would make the mapper's GetOrdinal throw.
			using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms))
			{
				if (reader.Read())
				{
					online_r_CourseExercise = KingbaseESOnline_r_CourseExerciseFromDataReader(reader);
				}
			}

			
		    return online_r_CourseExercise;
        }

	    /// <summary>
	    /// Lists the links of an exercise whose course is tied to the teacher in vw_TeacherCourse,
	    /// with course names joined from tb_e_Course. GetTeacherCourseListChooseOthers runs the
	    /// same query with not in, returning the exercise's links to other courses.
	    /// </summary>
	    public DataTable GetTeacherCourseListChoose(int TeacherID,Guid ExerciseID)
        {
		    const string cmdText = @"select CE.""CourseExerciseID"",CE.""CourseID"",CE.""ExerciseID"",CE.""ExerciseName"",CE.""ExerciseDesc"",CE.""ExerciseType"",CE.""IsShowAnswer"",CE.""ShowAnswerCondition"",CE.""MaxTimesOfTrying"",CE.""PaperLimitingTime"",CE.""StartDate"",CE.""EndDate"",CE.""CreatorId"",CE.""CreateName"",CE.""CreateTime"",CE.""PassScore"", CE.""State"", C.""CourseName"" from ""vw_online_r_CourseExercise"" CE inner join ""tb_e_Course"" C on CE.""CourseID""=C.""CourseID"" where CE.""ExerciseId""=? and CE.""CourseID"" in (select ""CourseID"" from ""vw_TeacherCourse"" where ""TeacherID""=?)";
	
            OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?",OdbcType.UniqueIdentifier),
						new OdbcParameter("?",OdbcType.Int)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}
			// ExerciseID goes first because its marker comes before TeacherID's in the text.
			cmdParms[0].Value = ExerciseID;
			cmdParms[1].Value = TeacherID;

		    
		    // Tables[0] holds the rows of the single select.
		    return OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms).Tables[0];
        }

	    /// <summary>
	    /// Same columns and join as GetTeacherCourseListChoose, but keeps the links whose course is
	    /// not among the teacher's courses.
	    /// </summary>
	    public DataTable GetTeacherCourseListChooseOthers(int TeacherID,Guid ExerciseID)
        {
		    const string cmdText = @"select CE.""CourseExerciseID"",CE.""CourseID"",CE.""ExerciseID"",CE.""ExerciseName"",CE.""ExerciseDesc"",CE.""ExerciseType"",CE.""IsShowAnswer"",CE.""ShowAnswerCondition"",CE.""MaxTimesOfTrying"",CE.""PaperLimitingTime"",CE.""StartDate"",CE.""EndDate"",CE.""CreatorId"",CE.""CreateName"",CE.""CreateTime"",CE.""PassScore"", CE.""State"", C.""CourseName"" from ""vw_online_r_CourseExercise"" CE inner join ""tb_e_Course"" C on CE.""CourseID""=C.""CourseID"" where CE.""ExerciseId""=? and CE.""CourseID"" not in (select ""CourseID"" from ""vw_TeacherCourse"" where ""TeacherID""=?)";
	
            OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?",OdbcType.UniqueIdentifier),
						new OdbcParameter("?",OdbcType.Int)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}
			cmdParms[0].Value = ExerciseID;
			cmdParms[1].Value = TeacherID;

		    
		    return OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms).Tables[0];
        }

	    /// <summary>
	    /// Lists the teacher's courses that are not yet linked to the exercise, filtered by
	    /// university and by a fragment of the course name, and sorted by course name.
	    /// </summary>
	    public DataTable GetTeacherCourseListAll(int TeacherID,string UniversityCode,string CourseName,Guid ExerciseID)
        {
		    const string cmdText = @"select A.""CourseID"",B.""CourseName"" from ""vw_TeacherCourse"" A inner join ""tb_e_Course"" B on A.""CourseID""=B.""CourseID"" where A.""TeacherID""=? and ( ?='' or B.""UniversityCode""=?)and A.""CourseID"" not in (select ""CourseID"" from ""vw_online_r_CourseExercise"" where ""ExerciseID"" =? ) and B.""CourseName"" like '%'+?+'%' order by B.""CourseName""";
	
            OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?",OdbcType.Int),
						new OdbcParameter("?",OdbcType.NVarChar,5),
						new OdbcParameter("?",OdbcType.NVarChar,5),
						new OdbcParameter("?",OdbcType.UniqueIdentifier),
						new OdbcParameter("?",OdbcType.NVarChar,100)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}
			cmdParms[0].Value = TeacherID;
			// UniversityCode fills two markers: an empty string makes ?='' true and turns the
			// university filter off, and any other value must equal B.UniversityCode.
			cmdParms[1].Value = UniversityCode;
			cmdParms[2].Value = UniversityCode;
			cmdParms[3].Value = ExerciseID;
			// The text wraps the name in % on both sides, so "Math" matches "Applied Math I", and
			// an empty name matches every non-null course name.
			cmdParms[4].Value = CourseName;

		    
		    return OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms).Tables[0];
        }

        /// <summary>
        /// Asks the database function directly and returns true only when it answers exactly 1; any
        /// other number gives false.
        /// </summary>
        public bool IsDeleteCourseExercise(int CourseExerciseID)
        {
            // The id is formatted into the text rather than bound, so this command has no
            // parameter array.
            string sql = string.Format(" select \"Fn_online_IsDeleteCourseExercise\"({0})", CourseExerciseID);
            // The unboxing cast needs the scalar to be a boxed int; a null or a value of another
            // numeric type throws here.
            int intValue = (int)OdbcHelper.ExecuteScalar(ConnectionString.KingbaseES, CommandType.Text, sql);

            bool isDelete = false;
            if (intValue == 1)
            {
                isDelete = true;
            }
            return isDelete;
        }

        /// <summary>
        /// Sets one link's State; the new value is slot 0 and the id is slot 1, matching the order
        /// of the markers.
        /// </summary>
        public void UpdateState(int courseExerciseID, int stateValue)
        {
            const string cmdText = @" update ""online_r_CourseExercise"" set ""State"" = ? where ""CourseExerciseID""= ?";
		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.Int)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			cmdParms[0].Value = stateValue;
            cmdParms[1].Value = courseExerciseID;
            
			OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms);	
        }

        /// <summary>
        /// Returns only the first table of the DataSet that the command produces.
        /// </summary>
        public DataTable GetStudentNumByState(int courseExerciseID)
        {
			const string cmdText = @"select ?=count(*) from ""online""_R_homework where ""CourseExerciseID""=? and ""State"" in (2,3); select ?=count(*) from ""online_r_homeworkFinish"" where ""CourseExerciseID""=?";
	
            OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?",OdbcType.Int)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}
			cmdParms[0].Value = courseExerciseID;

		    
		    return OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms).Tables[0];
        }

        /// <summary>
        /// Lists links in one state for the teacher's courses whose StartDate falls within
        /// StartDate to EndDate, with both ends included by between.
        /// </summary>
        public DataTable GetChangeStateList(int TeacherID, int State, string UniversityCode, DateTime StartDate, DateTime EndDate)
        {
			// The returned StartDate column is text, not a date: the start and end are each cast
			// to char(19) and joined by ' / '.
			const string cmdText = @"select CE.""CourseExerciseID"",C.""CourseName"",CE.""ExerciseName"",(Convert(char(19),CE.""StartDate"",120) + ' / ' + Convert(char(19),CE.""EndDate"",120)) as ""StartDate"" from ""vw_online_r_CourseExercise"" CE inner join ""tb_e_Course"" C on CE.""CourseID""=C.""CourseID"" where CE.""State""= ? and C.""CourseID"" in (select ""CourseID"" from ""vw_TeacherCourse"" where ""TeacherID""=?)and (? ='-1' or C.""UniversityCode"" =?)and CE.""StartDate"" between ? and ? order by C.""CourseName"" ";
	
            OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?",OdbcType.Int),
                        new OdbcParameter("?",OdbcType.Int),
                        new OdbcParameter("?",OdbcType.NVarChar,50),
                        new OdbcParameter("?",OdbcType.NVarChar,50),
                        new OdbcParameter("?",OdbcType.DateTime),
                        new OdbcParameter("?",OdbcType.DateTime)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}
			cmdParms[0].Value = State;
            cmdParms[1].Value = TeacherID;
            // Passing "-1" makes ? ='-1' true and drops the university filter; any other value
            // must match C.UniversityCode exactly.
            cmdParms[2].Value = UniversityCode;
            cmdParms[3].Value = UniversityCode;
            cmdParms[4].Value = StartDate;
            cmdParms[5].Value = EndDate;

		    
		    return OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms).Tables[0];
        }

        /// <summary>
        /// Sets State on every link whose id appears in OptionString, which
        /// TL_fn_ConvertListToTable expands into rows of TokenVal. Ids that match no row are simply
        /// not updated.
        /// </summary>
        public void ChangeState(int State,string OptionString)
        {
            const string cmdText = @"update ""online_r_CourseExercise"" set ""State"" = ? where ""CourseExerciseID"" in (select ""TokenVal"" from ""TL_fn_ConvertListToTable""(?))";
		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.Int),
						new OdbcParameter("?", OdbcType.NVarChar)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			cmdParms[0].Value = State;
            cmdParms[1].Value = OptionString;
            
			OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms);	
        }

        /// <summary>
        /// Moves the start time of each listed link and records who made the change, but only where
        /// the new start is earlier than the row's EndDate. The return value is the count of rows
        /// updated, so listing three ids where one ends before ModBeginTime gives 2.
        /// </summary>
        public int ModBeginTimeBatch(string OptionString, DateTime ModBeginTime, int CreatorID, string CreateName)
        {
            const string cmdText = @"update ""online_r_CourseExercise"" set ""StartDate"" = ?,""CreatorID""=?,""CreateName""=? where  ""CourseExerciseID"" in (select ""TokenVal"" from ""TL_fn_ConvertListToTable""(?)) and ? <""EndDate""";

		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.NVarChar,-1),
						new OdbcParameter("?", OdbcType.DateTime),
						new OdbcParameter("?", OdbcType.Int),
                        new OdbcParameter("?", OdbcType.NVarChar,50)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			cmdParms[0].Value = OptionString;
            cmdParms[1].Value = ModBeginTime;
            cmdParms[2].Value = CreatorID;
            cmdParms[3].Value = CreateName;

			// The cached array is stored in a different order from the markers, so it is
			// rearranged to date, creator, name, list, date. The last marker needs the date again,
			// and the clone gives it its own parameter object instead of placing the same instance
			// in the command twice.
			return OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, cmdText, new OdbcParameter[] { cmdParms[1], cmdParms[2], cmdParms[3], cmdParms[0], (OdbcParameter)((ICloneable)cmdParms[1]).Clone() });
        }

        /// <summary>
        /// Lists the links in OptionString whose EndDate is on or before ModBeginTime, which are
        /// the rows that ModBeginTimeBatch's EndDate test excludes for the same time, so callers
        /// can report them.
        /// </summary>
        public DataTable ModBeginTimeBatchMistake(string OptionString, DateTime ModBeginTime)
        {
            const string cmdText = @"select CE.""CourseExerciseID"",C.""CourseName"",CE.""ExerciseName"", (Convert(char(19),CE.""StartDate"",120) + ' / ' + Convert(char(19),CE.""EndDate"",120)) as ""StartDate""  from ""vw_online_r_CourseExercise"" CE inner join ""tb_e_Course"" C on CE.""CourseID""=C.""CourseID""  where ""CourseExerciseID"" in (select ""TokenVal"" from ""TL_fn_ConvertListToTable""(?)) and CE.""Enddate"" <= ?  order by C.""CourseName""";	
		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.NVarChar,-1),
						new OdbcParameter("?", OdbcType.DateTime)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			cmdParms[0].Value = OptionString;
            cmdParms[1].Value = ModBeginTime;

		    return OdbcHelper.ExecuteDataset(ConnectionString.KingbaseES, CommandType.Text, cmdText, cmdParms).Tables[0];
        }

        /// <summary>
        /// Sets a new EndDate on every listed link and stamps creator, name and CreateTime from the
        /// database clock, then returns the updated row count. Unlike ModBeginTimeBatch, it makes
        /// no check against StartDate.
        /// </summary>
        public int ModEndTimeBatch(string OptionString, DateTime ModEndTime, int CreatorID, string CreateName)
        {
            const string cmdText = @"update ""online_r_CourseExercise"" set ""EndDate"" = ?,""CreatorID""=?,""CreateName""=?,""CreateTime""=getdate() where  ""CourseExerciseID"" in (select ""TokenVal"" from ""TL_fn_ConvertListToTable""(?))";

		    OdbcParameter[] cmdParms = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, cmdText);
			if (cmdParms == null)
			{
				cmdParms = new OdbcParameter[]
					{
						new OdbcParameter("?", OdbcType.NVarChar,-1),
						new OdbcParameter("?", OdbcType.DateTime),
						new OdbcParameter("?", OdbcType.Int),
                        new OdbcParameter("?", OdbcType.NVarChar,50)};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, cmdText, cmdParms);
			}

			cmdParms[0].Value = OptionString;
            cmdParms[1].Value = ModEndTime;
            cmdParms[2].Value = CreatorID;
            cmdParms[3].Value = CreateName;

			// The cache holds the list first, but the markers run date, creator, name, list, so
			// the array is passed in that order.
			return OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, cmdText, new OdbcParameter[] { cmdParms[1], cmdParms[2], cmdParms[3], cmdParms[0] });
        }

        #endregion KingbaseES specific methods

        #region private methods, utility methods

	    /// <summary>
	    /// Builds an entity from the reader's current row, looking each column up by name. A NULL
	    /// column skips its assignment and leaves whatever the new entity already holds. GetById is
	    /// the caller here, and its select supplies every name used below.
	    /// </summary>
	    private Online_r_CourseExercise KingbaseESOnline_r_CourseExerciseFromDataReader(OdbcDataReader reader)
	    {
		    Online_r_CourseExercise online_r_CourseExercise = new Online_r_CourseExercise();


		    int COURSEEXERCISEID = reader.GetOrdinal("CourseExerciseID");
		    if (!reader.IsDBNull(COURSEEXERCISEID))
			    online_r_CourseExercise.CourseExerciseID =  reader.GetInt32(COURSEEXERCISEID);
		    
            
		    int COURSEID = reader.GetOrdinal("CourseID");
		    if (!reader.IsDBNull(COURSEID))
			    online_r_CourseExercise.CourseID =  reader.GetInt32(COURSEID);
		    
            
		    int EXERCISEID = reader.GetOrdinal("ExerciseID");
		    if (!reader.IsDBNull(EXERCISEID))
                online_r_CourseExercise.ExerciseID = reader.GetGuid(EXERCISEID);
		    
            
		    int EXERCISENAME = reader.GetOrdinal("ExerciseName");
		    if (!reader.IsDBNull(EXERCISENAME))
			    online_r_CourseExercise.ExerciseName =  reader.GetString(EXERCISENAME);
		    
            
		    int EXERCISEDESC = reader.GetOrdinal("ExerciseDesc");
		    if (!reader.IsDBNull(EXERCISEDESC))
			    online_r_CourseExercise.ExerciseDesc =  reader.GetString(EXERCISEDESC);
		    
            
		    int EXERCISETYPE = reader.GetOrdinal("ExerciseType");
		    if (!reader.IsDBNull(EXERCISETYPE))
                online_r_CourseExercise.ExerciseType = reader.GetInt32(EXERCISETYPE);
		    
            
		    int ISSHOWANSWER = reader.GetOrdinal("IsShowAnswer");
		    if (!reader.IsDBNull(ISSHOWANSWER))
                online_r_CourseExercise.IsShowAnswer = reader.GetInt32(ISSHOWANSWER);
		    
            
		    int SHOWANSWERCONDITION = reader.GetOrdinal("ShowAnswerCondition");
		    if (!reader.IsDBNull(SHOWANSWERCONDITION))
                online_r_CourseExercise.ShowAnswerCondition = reader.GetString(SHOWANSWERCONDITION);
		    
            
		    int MAXTIMESOFTRYING = reader.GetOrdinal("MaxTimesOfTrying");
		    if (!reader.IsDBNull(MAXTIMESOFTRYING))
                online_r_CourseExercise.MaxTimesOfTrying = reader.GetInt32(MAXTIMESOFTRYING);
		    
            
		    int PAPERLIMITINGTIME = reader.GetOrdinal("PaperLimitingTime");
		    if (!reader.IsDBNull(PAPERLIMITINGTIME))
                online_r_CourseExercise.PaperLimitingTime = reader.GetInt32(PAPERLIMITINGTIME);
		    
            
		    int STARTDATE = reader.GetOrdinal("StartDate");
		    if (!reader.IsDBNull(STARTDATE))
			    online_r_CourseExercise.StartDate =  reader.GetDateTime(STARTDATE);
		    
            
		    int ENDDATE = reader.GetOrdinal("EndDate");
		    if (!reader.IsDBNull(ENDDATE))
			    online_r_CourseExercise.EndDate =  reader.GetDateTime(ENDDATE);
		    
            
		    int CREATORID = reader.GetOrdinal("CreatorId");
		    if (!reader.IsDBNull(CREATORID))
                online_r_CourseExercise.CreatorId = reader.GetInt32(CREATORID);
		    
            
		    int CREATENAME = reader.GetOrdinal("CreateName");
		    if (!reader.IsDBNull(CREATENAME))
			    online_r_CourseExercise.CreateName =  reader.GetString(CREATENAME);
		    
            
		    int CREATETIME = reader.GetOrdinal("CreateTime");
		    if (!reader.IsDBNull(CREATETIME))
			    online_r_CourseExercise.CreateTime =  reader.GetDateTime(CREATETIME);
		    
            
		    int PASSSCORE = reader.GetOrdinal("PassScore");
		    if (!reader.IsDBNull(PASSSCORE))
                online_r_CourseExercise.PassScore = Convert.ToSingle(reader.GetValue(PASSSCORE));
		    
            
		    int STATE = reader.GetOrdinal("State");
		    if (!reader.IsDBNull(STATE))
                online_r_CourseExercise.State = reader.GetInt32(STATE);
		    
            
		    return online_r_CourseExercise;
	    }

	
        #endregion private methods, utility methods
    }
}
