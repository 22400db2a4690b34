/*
 * Moves student homework submission records between entity objects and SQL Server stored
 * procedures. Writes (insert, update, delete, score marking) run on the LMSWrite connection string
 * and reads run on LMSRead. Most methods first look for a positional SqlParameter array in
 * SqlHelperParameterCache, keyed by connection string and procedure name; on a miss they build and
 * cache one, then fill it by index and execute it through SqlHelper. Reader-based queries pass
 * each row to a private Populate method, which finds columns by name and skips NULL columns. The
 * paged and count queries return their totals through return-value or output parameters read after
 * execution, while the statistics and excellent-work queries build uncached arrays and return a
 * DataSet or its first table.
 */
using System;
using System.Data;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw
{
	public partial class Tb_r_StudentJobRecordDataAccess
	{
        /// <summary>
        /// Adds a record to the Tb_r_StudentJobRecord table.
        /// </summary>
        /// <param name="tb_r_StudentJobRecord">Tb_r_StudentJobRecord object which represents the record to be inserted</param>
        public void Add(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
        {
        	// Inserts one record through the insert procedure and writes the key produced by the
        	// procedure back into the entity's StudentJobID, so the caller's object is changed in
        	// place.
        	const string spName = "dbo.Pr_tb_r_StudentJobRecord_Insert";
        
        	// The cache key is the connection string plus the procedure name. Whatever array is
        	// found is filled by the fixed indices below, so its order must match the array built
        	// on a miss, and any change to the parameter list has to keep both in step.
        	SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
        	// A null result means nothing is cached yet for this key, so the array is built here;
        	// on a hit the cached layout is used as found.
        	if (parameterArray == null)
        	{
        		// Element 0 is declared as an output parameter, so no entity value is sent for it;
        		// the procedure fills it and it is read back after execution. @Score is Decimal
        		// with precision 5 and scale 1, which holds up to four digits before the point and
        		// one after, for example 95.5 or 1234.5.
        		parameterArray = new SqlParameter[]{new SqlParameter("@StudentJobID", SqlDbType.Int, 4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), String.Empty, DataRowVersion.Default, null),
        			new SqlParameter("@StudentCode", SqlDbType.VarChar, 30),
        			new SqlParameter("@JobID", SqlDbType.Int),
        			new SqlParameter("@Status", SqlDbType.VarChar, 2),
        			new SqlParameter("@UploadFileName", SqlDbType.VarChar, 200),
        			new SqlParameter("@MarkFileName", SqlDbType.VarChar, 200),
        			new SqlParameter("@Evaluation", SqlDbType.VarChar, 2000),
        			new SqlParameter("@TeacherName", SqlDbType.VarChar, 20),
        			new SqlParameter("@CanceledTime", SqlDbType.DateTime),
        			new SqlParameter("@CancleMan", SqlDbType.VarChar, 20),
        			new SqlParameter("@EvaluationTimes", SqlDbType.Int),
        			new SqlParameter("@EvaluationTime", SqlDbType.DateTime),
        			new SqlParameter("@UploadTime", SqlDbType.DateTime),
        			new SqlParameter("@UploadIP", SqlDbType.VarChar, 20),
        			new SqlParameter("@UploadTimes", SqlDbType.Int),
        			new SqlParameter("@Score", SqlDbType.Decimal, 5, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(1)), String.Empty, DataRowVersion.Default, null),
        			new SqlParameter("@ScoreTypeCode", SqlDbType.VarChar, 8),
        			new SqlParameter("@Remark", SqlDbType.VarChar, 500),
        			new SqlParameter("@CreateTime", SqlDbType.DateTime),
        			new SqlParameter("@StudentDownloadTime", SqlDbType.DateTime),
        			new SqlParameter("@StudentDownloadTime2", SqlDbType.DateTime),
        			new SqlParameter("@OperatingRecords", SqlDbType.VarChar, 50)};
        		// Caching happens only on a miss, so the array built on the first call for this
        		// procedure and connection string sets the layout that later calls fill.
        		SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterArray);
        	}
        
        	// A string property that is null becomes DBNull, so the column is written as SQL NULL.
        	// An empty string is not null and is sent as an empty string.
        	if (tb_r_StudentJobRecord.StudentCode != null)
        	{
        		parameterArray[1].Value = tb_r_StudentJobRecord.StudentCode;
        	}
        	else
        	{
        		parameterArray[1].Value = DBNull.Value;
        	}
        	// JobID is sent as it stands, with no null mapping, so an unset value reaches the
        	// database as the property's current value rather than as NULL.
        	parameterArray[2].Value = tb_r_StudentJobRecord.JobID;
        	if (tb_r_StudentJobRecord.Status != null)
        	{
        		parameterArray[3].Value = tb_r_StudentJobRecord.Status;
        	}
        	else
        	{
        		parameterArray[3].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.UploadFileName != null)
        	{
        		parameterArray[4].Value = tb_r_StudentJobRecord.UploadFileName;
        	}
        	else
        	{
        		parameterArray[4].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.MarkFileName != null)
        	{
        		parameterArray[5].Value = tb_r_StudentJobRecord.MarkFileName;
        	}
        	else
        	{
        		parameterArray[5].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.Evaluation != null)
        	{
        		parameterArray[6].Value = tb_r_StudentJobRecord.Evaluation;
        	}
        	else
        	{
        		parameterArray[6].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.TeacherName != null)
        	{
        		parameterArray[7].Value = tb_r_StudentJobRecord.TeacherName;
        	}
        	else
        	{
        		parameterArray[7].Value = DBNull.Value;
        	}
        	// DateTime.MinValue serves as the "not set" marker for every date column here. A
        	// CanceledTime equal to it becomes DBNull, which also keeps a year-one value, outside
        	// the SQL Server datetime range, from being sent.
        	if (tb_r_StudentJobRecord.CanceledTime != DateTime.MinValue)
        	{
        		parameterArray[8].Value = tb_r_StudentJobRecord.CanceledTime;
        	}
        	else
        	{
        		parameterArray[8].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.CancleMan != null)
        	{
        		parameterArray[9].Value = tb_r_StudentJobRecord.CancleMan;
        	}
        	else
        	{
        		parameterArray[9].Value = DBNull.Value;
        	}
        	// EvaluationTimes, UploadTimes and Score are passed straight through without the null
        	// mapping, so a zero count or zero score is stored as 0, not NULL.
        	parameterArray[10].Value = tb_r_StudentJobRecord.EvaluationTimes;
        	if (tb_r_StudentJobRecord.EvaluationTime != DateTime.MinValue)
        	{
        		parameterArray[11].Value = tb_r_StudentJobRecord.EvaluationTime;
        	}
        	else
        	{
        		parameterArray[11].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.UploadTime != DateTime.MinValue)
        	{
        		parameterArray[12].Value = tb_r_StudentJobRecord.UploadTime;
        	}
        	else
        	{
        		parameterArray[12].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.UploadIP != null)
        	{
        		parameterArray[13].Value = tb_r_StudentJobRecord.UploadIP;
        	}
        	else
        	{
        		parameterArray[13].Value = DBNull.Value;
        	}
        	parameterArray[14].Value = tb_r_StudentJobRecord.UploadTimes;
        	// The score is sent unchanged. The parameter allows only one decimal place and at most
        	// four integer digits, so a value like 12345.0 does not fit precision 5.
        	parameterArray[15].Value = tb_r_StudentJobRecord.Score;
        	if (tb_r_StudentJobRecord.ScoreTypeCode != null)
        	{
        		parameterArray[16].Value = tb_r_StudentJobRecord.ScoreTypeCode;
        	}
        	else
        	{
        		parameterArray[16].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.Remark != null)
        	{
        		parameterArray[17].Value = tb_r_StudentJobRecord.Remark;
        	}
        	else
        	{
        		parameterArray[17].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.CreateTime != DateTime.MinValue)
        	{
        		parameterArray[18].Value = tb_r_StudentJobRecord.CreateTime;
        	}
        	else
        	{
        		parameterArray[18].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.StudentDownloadTime != DateTime.MinValue)
        	{
        		parameterArray[19].Value = tb_r_StudentJobRecord.StudentDownloadTime;
        	}
        	else
        	{
        		parameterArray[19].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.StudentDownloadTime2 != DateTime.MinValue)
        	{
        		parameterArray[20].Value = tb_r_StudentJobRecord.StudentDownloadTime2;
        	}
        	else
        	{
        		parameterArray[20].Value = DBNull.Value;
        	}
        	// OperatingRecords is assigned directly, without the null-to-DBNull step used for the
        	// other string columns.
        	parameterArray[21].Value = tb_r_StudentJobRecord.OperatingRecords;
        
        	// The command runs on the write connection string. The output value in element 0 can
        	// be read only after this call returns.
        	SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterArray);
        	// The cast unboxes the output value to int. It depends on the procedure setting
        	// @StudentJobID, because a DBNull value there would make the cast throw
        	// InvalidCastException.
        	tb_r_StudentJobRecord.StudentJobID = (int)(parameterArray[0].Value);
        }
        

        
        /// <summary>
        /// Deletes a record from the Tb_r_StudentJobRecord table by its primary key.
        /// </summary>
        /// <param name="studentJobID">Primary key</param>
        public void Remove(int studentJobID)
        {
        	// Deletes the row keyed by studentJobID through the delete procedure. The method
        	// returns nothing, so the caller gets no row count back.
        	const string spName = "dbo.Pr_tb_r_StudentJobRecord_Delete";
        
        	// Uses the same fetch-or-build cache pattern as Add, keyed on the delete procedure
        	// name, with a single key parameter.
        	SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
        	if (parameterArray == null)
        	{
        		parameterArray = new SqlParameter[]{new SqlParameter("@StudentJobID", SqlDbType.Int)};
        		SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterArray);
        	}
        
        	parameterArray[0].Value = studentJobID;
        
        	SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterArray);
        }
        
        /// <summary>
        /// Updates a record in the Tb_r_StudentJobRecord table.
        /// </summary>
        /// <param name="tb_r_StudentJobRecord">Tb_r_StudentJobRecord object which represents the record to be updated</param>
        public void Save(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
        {
        	// Updates an existing record by sending every column, keyed on the entity's
        	// StudentJobID. Unlike Add, element 0 is an input here, so the key must already be set
        	// on the entity.
        	const string spName = "dbo.Pr_tb_r_StudentJobRecord_Update";
        
        	// The layout mirrors Add apart from the direction of @StudentJobID: indices 1 to 21
        	// carry the same columns in the same order, with the same null and DateTime.MinValue
        	// rules. An update therefore sets a column to NULL whenever its property is null or
        	// DateTime.MinValue.
        	SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
        	if (parameterArray == null)
        	{
        		parameterArray = new SqlParameter[]{new SqlParameter("@StudentJobID", SqlDbType.Int),
        			new SqlParameter("@StudentCode", SqlDbType.VarChar, 30),
        			new SqlParameter("@JobID", SqlDbType.Int),
        			new SqlParameter("@Status", SqlDbType.VarChar, 2),
        			new SqlParameter("@UploadFileName", SqlDbType.VarChar, 200),
        			new SqlParameter("@MarkFileName", SqlDbType.VarChar, 200),
        			new SqlParameter("@Evaluation", SqlDbType.VarChar, 2000),
        			new SqlParameter("@TeacherName", SqlDbType.VarChar, 20),
        			new SqlParameter("@CanceledTime", SqlDbType.DateTime),
        			new SqlParameter("@CancleMan", SqlDbType.VarChar, 20),
        			new SqlParameter("@EvaluationTimes", SqlDbType.Int),
        			new SqlParameter("@EvaluationTime", SqlDbType.DateTime),
        			new SqlParameter("@UploadTime", SqlDbType.DateTime),
        			new SqlParameter("@UploadIP", SqlDbType.VarChar, 20),
        			new SqlParameter("@UploadTimes", SqlDbType.Int),
        			new SqlParameter("@Score", SqlDbType.Decimal, 5, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(1)), String.Empty, DataRowVersion.Default, null),
        			new SqlParameter("@ScoreTypeCode", SqlDbType.VarChar, 8),
        			new SqlParameter("@Remark", SqlDbType.VarChar, 500),
        			new SqlParameter("@CreateTime", SqlDbType.DateTime),
        			new SqlParameter("@StudentDownloadTime", SqlDbType.DateTime),
        			new SqlParameter("@StudentDownloadTime2", SqlDbType.DateTime),
        			new SqlParameter("@OperatingRecords", SqlDbType.VarChar, 50)};
        		SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterArray);
        	}
        
        	// Every column is written, so a caller changing one field should start from a fully
        	// loaded record, such as one from GetById. Otherwise the other columns are overwritten
        	// with the entity's unset values.
        	parameterArray[0].Value = tb_r_StudentJobRecord.StudentJobID;
        	if (tb_r_StudentJobRecord.StudentCode != null)
        	{
        		parameterArray[1].Value = tb_r_StudentJobRecord.StudentCode;
        	}
        	else
        	{
        		parameterArray[1].Value = DBNull.Value;
        	}
        	parameterArray[2].Value = tb_r_StudentJobRecord.JobID;
        	if (tb_r_StudentJobRecord.Status != null)
        	{
        		parameterArray[3].Value = tb_r_StudentJobRecord.Status;
        	}
        	else
        	{
        		parameterArray[3].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.UploadFileName != null)
        	{
        		parameterArray[4].Value = tb_r_StudentJobRecord.UploadFileName;
        	}
        	else
        	{
        		parameterArray[4].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.MarkFileName != null)
        	{
        		parameterArray[5].Value = tb_r_StudentJobRecord.MarkFileName;
        	}
        	else
        	{
        		parameterArray[5].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.Evaluation != null)
        	{
        		parameterArray[6].Value = tb_r_StudentJobRecord.Evaluation;
        	}
        	else
        	{
        		parameterArray[6].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.TeacherName != null)
        	{
        		parameterArray[7].Value = tb_r_StudentJobRecord.TeacherName;
        	}
        	else
        	{
        		parameterArray[7].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.CanceledTime != DateTime.MinValue)
        	{
        		parameterArray[8].Value = tb_r_StudentJobRecord.CanceledTime;
        	}
        	else
        	{
        		parameterArray[8].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.CancleMan != null)
        	{
        		parameterArray[9].Value = tb_r_StudentJobRecord.CancleMan;
        	}
        	else
        	{
        		parameterArray[9].Value = DBNull.Value;
        	}
        	parameterArray[10].Value = tb_r_StudentJobRecord.EvaluationTimes;
        	if (tb_r_StudentJobRecord.EvaluationTime != DateTime.MinValue)
        	{
        		parameterArray[11].Value = tb_r_StudentJobRecord.EvaluationTime;
        	}
        	else
        	{
        		parameterArray[11].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.UploadTime != DateTime.MinValue)
        	{
        		parameterArray[12].Value = tb_r_StudentJobRecord.UploadTime;
        	}
        	else
        	{
        		parameterArray[12].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.UploadIP != null)
        	{
        		parameterArray[13].Value = tb_r_StudentJobRecord.UploadIP;
        	}
        	else
        	{
        		parameterArray[13].Value = DBNull.Value;
        	}
        	// Counts and score are again sent without null mapping, exactly as in Add.
        	parameterArray[14].Value = tb_r_StudentJobRecord.UploadTimes;
        	parameterArray[15].Value = tb_r_StudentJobRecord.Score;
        	if (tb_r_StudentJobRecord.ScoreTypeCode != null)
        	{
        		parameterArray[16].Value = tb_r_StudentJobRecord.ScoreTypeCode;
        	}
        	else
        	{
        		parameterArray[16].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.Remark != null)
        	{
        		parameterArray[17].Value = tb_r_StudentJobRecord.Remark;
        	}
        	else
        	{
        		parameterArray[17].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.CreateTime != DateTime.MinValue)
        	{
        		parameterArray[18].Value = tb_r_StudentJobRecord.CreateTime;
        	}
        	else
        	{
        		parameterArray[18].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.StudentDownloadTime != DateTime.MinValue)
        	{
        		parameterArray[19].Value = tb_r_StudentJobRecord.StudentDownloadTime;
        	}
        	else
        	{
        		parameterArray[19].Value = DBNull.Value;
        	}
        	if (tb_r_StudentJobRecord.StudentDownloadTime2 != DateTime.MinValue)
        	{
        		parameterArray[20].Value = tb_r_StudentJobRecord.StudentDownloadTime2;
        	}
        	else
        	{
        		parameterArray[20].Value = DBNull.Value;
        	}
        	// As in Add, OperatingRecords skips the DBNull mapping.
        	parameterArray[21].Value = tb_r_StudentJobRecord.OperatingRecords;
        
        	// No output is read back after the update, so the entity is left as it was passed in.
        	SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterArray);
        }

		/// <summary>
		///	MarkScore
		/// </summary>
		/// <param name="tb_r_StudentJobRecord">Tb_r_StudentJobRecord object which represents the record to be update</param>
		public void MarkScore(Tb_r_StudentJobRecord tb_r_StudentJobRecord)
		{
			// Writes only the marking fields (score, status, teacher name, evaluation count and
			// time, operating records) through its own procedure. Unlike Save, no other column is
			// sent at all.
			const string spName = "dbo.Pr_tb_r_StudentJobRecord_MarkScore";

			// The seven-element array has its own cache entry and layout. Index 1 here is @Score,
			// not @StudentCode as in Add and Save, so indices cannot be carried over between these
			// methods.
			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[] { 
				new SqlParameter("@StudentJobID", SqlDbType.Int),
				new SqlParameter("@Score",SqlDbType.Decimal, 5, ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(1)), String.Empty, DataRowVersion.Default, null),
				new SqlParameter("@Status",SqlDbType.VarChar, 2),
				new SqlParameter("@TeacherName", SqlDbType.VarChar, 20),
				new SqlParameter("@EvaluationTimes", SqlDbType.Int),
				new SqlParameter("@EvaluationTime", SqlDbType.DateTime),  
				new SqlParameter("@OperatingRecords", SqlDbType.VarChar, 50)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterArray);
			}
			// The key comes from the entity and identifies the row whose marking fields are
			// written.
			parameterArray[0].Value = tb_r_StudentJobRecord.StudentJobID;
			parameterArray[1].Value = tb_r_StudentJobRecord.Score;
			if (tb_r_StudentJobRecord.Status != null)
			{
				parameterArray[2].Value = tb_r_StudentJobRecord.Status;
			}
			else
			{
				parameterArray[2].Value = DBNull.Value;
			}
			if (tb_r_StudentJobRecord.TeacherName != null)
			{
				parameterArray[3].Value = tb_r_StudentJobRecord.TeacherName;
			}
			else
			{
				parameterArray[3].Value = DBNull.Value;
			}
			parameterArray[4].Value = tb_r_StudentJobRecord.EvaluationTimes;
			// The same DateTime.MinValue-to-DBNull rule applies to EvaluationTime.
			if (tb_r_StudentJobRecord.EvaluationTime != DateTime.MinValue)
			{
				parameterArray[5].Value = tb_r_StudentJobRecord.EvaluationTime;
			}
			else
			{
				parameterArray[5].Value = DBNull.Value;
			}
			// OperatingRecords is again assigned without null mapping.
			parameterArray[6].Value = tb_r_StudentJobRecord.OperatingRecords;
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterArray);
		}
		/// <summary>
        /// Gets a record from the Tb_r_StudentJobRecord table by its primary key.
        /// </summary>
        /// <param name="studentJobID">Primary key.</param>
        /// <returns>A Tb_r_StudentJobRecord object.</returns>
        public Tb_r_StudentJobRecord GetById(int studentJobID)
        {
        	// Starts as null, so a key with no matching row returns null to the caller.
        	Tb_r_StudentJobRecord tb_r_StudentJobRecord = null;
            const string spName = "dbo.Pr_tb_r_StudentJobRecord_GetByPK";

            // Read methods cache under LMSRead, so their entries stay separate from the LMSWrite
            // ones even when the procedure name is the same.
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
        	if (parameterArray == null)
        	{
        		parameterArray = new SqlParameter[]{new SqlParameter("@StudentJobID", SqlDbType.Int)};
        		SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
        	}
        
        	parameterArray[0].Value = studentJobID;
        
        	// The using block disposes the reader before the method returns, whichever branch is
        	// taken.
        	using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
        	{
        		// Only the first row is read; any further rows the procedure returns are ignored.
        		if (reader.Read())
        		{
		            tb_r_StudentJobRecord = PopulateTb_r_StudentJobRecordFromDataReader(reader);
        		}
        	}
            return tb_r_StudentJobRecord;
        }

		/// <summary>
		/// Get StudentHomework Paged List By Homework And User
		/// </summary>
		/// <param name="startRowIndex"></param>
		/// <param name="maximumRows"></param>
		/// <param name="sortExpression"></param>
		/// <param name="homeworkId"></param>
		/// <param name="downloadSubmitMarkQueryType"></param>
		/// <param name="userQueryType"></param>
		/// <param name="userInfo"></param>
		/// <param name="LcenterName"></param>
		/// <param name="LcenterCode"></param>
		/// <param name="TeacherID"></param>
		/// <param name="totalRecords"></param>
		/// <returns></returns>
		public List<StudentHomework> GetStudentHomeworkPagedListByHomeworkAndUser(
			int startRowIndex, int maximumRows, string sortExpression,
			int homeworkId, DownloadSubmitMarkQueryType downloadSubmitMarkQueryType,
			int userQueryType, string userInfo, string LcenterName, string LcenterCode,
			int TeacherID, out int totalRecords)
		{
			// Returns one page of student homework rows for a homework, filtered by
			// download/submit/mark state, user details, learning centre and teacher. The total row
			// count comes back through the out parameter.
			List<StudentHomework> studentHomeworkList = new List<StudentHomework>();
			const string spName = "dbo.Pr_StudentHomework_GetPagedListByHomeworkAndUser";

			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterArray == null)
			{
				// The last element is a ReturnValue parameter that carries the procedure's RETURN
				// value. Its index, 10, is where totalRecords is read from below.
				parameterArray = new SqlParameter[]{
				new SqlParameter("@StartRowIndex", SqlDbType.Int),
				new SqlParameter("@MaximumRows", SqlDbType.Int),
				new SqlParameter("@SortExpression", SqlDbType.VarChar, 1000),
				new SqlParameter("@HomeworkId", SqlDbType.Int),
				new SqlParameter("@DownloadSubmitMarkQueryType", SqlDbType.Int),
				new SqlParameter("@UserQueryType", SqlDbType.Int),
				new SqlParameter("@UserInfo", SqlDbType.VarChar, 20),
				new SqlParameter("@LcenterName", SqlDbType.VarChar, 200),
				new SqlParameter("@LcenterCode", SqlDbType.VarChar, 10),
				new SqlParameter("@TeacherID", SqlDbType.Int),
				new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), String.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
			}

			// Values are assigned without null checks, unlike the insert and update methods.
			parameterArray[0].Value = startRowIndex;
			parameterArray[1].Value = maximumRows;
			parameterArray[2].Value = sortExpression;
			parameterArray[3].Value = homeworkId;
			// The enum is passed as its underlying int value, so the procedure's numbering must
			// match the enum's member values.
			parameterArray[4].Value = (int)downloadSubmitMarkQueryType;
			parameterArray[5].Value = userQueryType;
			parameterArray[6].Value = userInfo;
			parameterArray[7].Value = LcenterName;
			parameterArray[8].Value = LcenterCode;
			parameterArray[9].Value = TeacherID;

			// Each row is mapped by PopulateStudentHomeworkFromDataReader, so the result set must
			// contain every column that method looks up by name.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
			{
				// The loop adds every row returned, so the page size depends on what the procedure
				// returns for @StartRowIndex and @MaximumRows.
				while (reader.Read())
				{
					studentHomeworkList.Add(PopulateStudentHomeworkFromDataReader(reader));
				}
			}

			// Read after the using block has closed the reader, because ADO.NET fills output and
			// return-value parameters only once the reader is closed. With zero rows the list is
			// empty and the total still comes from the return value.
			totalRecords = (int)parameterArray[10].Value;

			return studentHomeworkList;
		}

		/// <summary>
		/// Get StudentHomework Paged List By Speciality
		/// </summary>
		/// <param name="startRowIndex"></param>
		/// <param name="maximumRows"></param>
		/// <param name="sortExpression"></param>
		/// <param name="homeworkId"></param>
		/// <param name="downloadSubmitMarkQueryType"></param>
		/// <param name="userQueryType"></param>
		/// <param name="userInfo"></param>
		/// <param name="RecruitBatchIDs"></param>
		/// <param name="LevelIDs"></param>
		/// <param name="SpecialityIDs"></param>
		/// <param name="TeacherID"></param>
		/// <param name="totalRecords"></param>
		/// <returns></returns>
		public List<StudentHomework> GetStudentHomeworkPagedListBySpeciality(
			int startRowIndex, int maximumRows, string sortExpression,
			int homeworkId, DownloadSubmitMarkQueryType downloadSubmitMarkQueryType,
			int userQueryType, string userInfo, string RecruitBatchIDs, string LevelIDs,
			string SpecialityIDs, int TeacherID, out int totalRecords)
		{
			// Works like GetStudentHomeworkPagedListByHomeworkAndUser, but filters by recruit
			// batch, level and speciality strings instead of learning centre. It maps rows with
			// the speciality mapper, which adds batch, level and speciality names.
			List<StudentHomework> studentHomeworkList = new List<StudentHomework>();
			const string spName = "dbo.Pr_StudentHomework_GetPagedListBySpeciality";

			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterArray == null)
			{
				// The three ID-list arguments go into VarChar parameters with no declared size.
				// The extra parameter moves the return value to index 11.
				parameterArray = new SqlParameter[]{
				new SqlParameter("@StartRowIndex", SqlDbType.Int),
				new SqlParameter("@MaximumRows", SqlDbType.Int),
				new SqlParameter("@SortExpression", SqlDbType.VarChar, 1000),
				new SqlParameter("@HomeworkId", SqlDbType.Int),
				new SqlParameter("@DownloadSubmitMarkQueryType", SqlDbType.Int),
				new SqlParameter("@UserQueryType", SqlDbType.Int),
				new SqlParameter("@UserInfo", SqlDbType.VarChar, 20),
				new SqlParameter("@RecruitBatchID", SqlDbType.VarChar),
				new SqlParameter("@LevelID", SqlDbType.VarChar),
				new SqlParameter("@SpecialityID", SqlDbType.VarChar),
				new SqlParameter("@TeacherID", SqlDbType.Int),
				new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, ((System.Byte)(0)), ((System.Byte)(0)), String.Empty, DataRowVersion.Default, null)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
			}

			parameterArray[0].Value = startRowIndex;
			parameterArray[1].Value = maximumRows;
			parameterArray[2].Value = sortExpression;
			parameterArray[3].Value = homeworkId;
			parameterArray[4].Value = (int)downloadSubmitMarkQueryType;
			parameterArray[5].Value = userQueryType;
			parameterArray[6].Value = userInfo;
			parameterArray[7].Value = RecruitBatchIDs;
			parameterArray[8].Value = LevelIDs;
			parameterArray[9].Value = SpecialityIDs;
			parameterArray[10].Value = TeacherID;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
			{
				while (reader.Read())
				{
					studentHomeworkList.Add(PopulateStudentHomeworkSpecialityFromDataReader(reader));
				}
			}

			// Read after the reader is closed, for the same reason as in the learning-centre
			// variant.
			totalRecords = (int)parameterArray[11].Value;

			return studentHomeworkList;
		}

		/// <summary>
		/// 获取学生作业列表
		/// </summary>
		/// <param name="courseId"></param>
		/// <param name="strStudentCode"></param>
		/// <returns></returns>
		public List<HomeworkForStudent> GetHomeworkForStudentByCourseAndStudent(int courseId, string strStudentCode)
		{
			// Lists the homework of one course, each with one student's record where one exists.
			// Rows without a record leave StudentHomework unassigned, as decided in
			// PopulateHomeworkForStudentFromDataReader.
			List<HomeworkForStudent> studentHomeworkList = new List<HomeworkForStudent>();
			const string spName = "dbo.Pr_StudentHomework_GetByCourseAndStudent";

			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[]{
				new SqlParameter("@CourseID", SqlDbType.Int),
				new SqlParameter("@StudentCode", SqlDbType.VarChar)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
			}

			parameterArray[0].Value = courseId;
			parameterArray[1].Value = strStudentCode;

			// An empty result set gives an empty list, never null.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
			{
				while (reader.Read())
				{
					studentHomeworkList.Add(PopulateHomeworkForStudentFromDataReader(reader));
				}
			}

			return studentHomeworkList;
		}

        /// <summary>
        /// 获取学生作业列表(国培学生的新提交次数的计算方式
        /// </summary>
        /// <param name="courseId"></param>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public List<HomeworkForStudent> GetHomeworkForStudentByCourseAndStudentCyriFen(int courseId, string strStudentCode,int JobType)
        {
            // Same as GetHomeworkForStudentByCourseAndStudent, but calls a separate procedure that
            // also takes a JobType argument. Rows use the same mapper, so that procedure must
            // return the same column names.
            List<HomeworkForStudent> studentHomeworkList = new List<HomeworkForStudent>();
            const string spName = "dbo.Pr_StudentHomework_GetByCourseAndStudentCyriFen";

            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                // This procedure takes three parameters and has its own cache entry, separate from
                // the two-parameter course query.
                parameterArray = new SqlParameter[]{
                new SqlParameter("@CourseID", SqlDbType.Int),
                new SqlParameter("@StudentCode", SqlDbType.VarChar),
                new SqlParameter("@JobType", SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }

            parameterArray[0].Value = courseId;
            parameterArray[1].Value = strStudentCode;
            parameterArray[2].Value = JobType;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
            {
                while (reader.Read())
                {
                    studentHomeworkList.Add(PopulateHomeworkForStudentFromDataReader(reader));
                }
            }

            return studentHomeworkList;
        }
		/// <summary>
		/// 获取学生作业信息
		/// </summary>
		/// <param name="jobId"></param>
		/// <param name="strStudentCode"></param>
		/// <returns></returns>
		public HomeworkForStudent GetHomeworkForStudentByJobAndStudent(int jobId, string strStudentCode)
		{
			// Starts from a new, empty object rather than null. When no row matches, the caller
			// gets this empty object and cannot test for null as it can with GetById.
			HomeworkForStudent studentHomework = new HomeworkForStudent();
			const string spName = "dbo.[Pr_StudentHomework_GetByJobAndStudent]";

			SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parameterArray == null)
			{
				parameterArray = new SqlParameter[]{
				new SqlParameter("@JobID", SqlDbType.Int),
				new SqlParameter("@StudentCode", SqlDbType.VarChar)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
			}

			parameterArray[0].Value = jobId;
			parameterArray[1].Value = strStudentCode;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
			{
				// Only the first row is used, if any.
				if (reader.Read())
				{
					// When a row exists, the empty starting object is replaced by the mapped one.
					studentHomework = PopulateHomeworkForStudentFromDataReader(reader);
				}
			}

			return studentHomework;
		}


        #region Private 填充实体
		/// <summary>
		/// Builds a Tb_r_StudentJobRecord from the current row by column name. A NULL column leaves
		/// the property at the value the new entity starts with. GetOrdinal throws
		/// IndexOutOfRangeException if the procedure leaves out any of these columns.
		/// </summary>
		private Tb_r_StudentJobRecord PopulateTb_r_StudentJobRecordFromDataReader(SqlDataReader reader)
		{
			Tb_r_StudentJobRecord tb_r_StudentJobRecord = new Tb_r_StudentJobRecord();
			// Looking ordinals up by name keeps the mapping independent of column order in the
			// result set.
			int ordinal = reader.GetOrdinal("StudentJobID");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.StudentJobID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("StudentCode");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.StudentCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.JobID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.Status = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("UploadFileName");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.UploadFileName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("MarkFileName");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.MarkFileName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Evaluation");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.Evaluation = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("TeacherName");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.TeacherName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CanceledTime");
			if (!reader.IsDBNull(ordinal))
			{
				// A non-NULL date is read as is; only NULL leaves the property untouched, so a
				// stored date and an unset one are distinguishable only by the entity's initial
				// value.
				tb_r_StudentJobRecord.CanceledTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("CancleMan");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.CancleMan = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("EvaluationTimes");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.EvaluationTimes = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("EvaluationTime");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.EvaluationTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("UploadTime");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.UploadTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("UploadIP");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.UploadIP = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("UploadTimes");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.UploadTimes = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Score");
			if (!reader.IsDBNull(ordinal))
			{
				// GetDecimal expects a SQL decimal or numeric column; a column of another type
				// would throw InvalidCastException.
				tb_r_StudentJobRecord.Score = reader.GetDecimal(ordinal);
			}
			ordinal = reader.GetOrdinal("ScoreTypeCode");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.ScoreTypeCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Remark");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.Remark = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.CreateTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("StudentDownloadTime");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.StudentDownloadTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("StudentDownloadTime2");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.StudentDownloadTime2 = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("OperatingRecords");
			if (!reader.IsDBNull(ordinal))
			{
				tb_r_StudentJobRecord.OperatingRecords = reader.GetString(ordinal);
			}
			return tb_r_StudentJobRecord;
		}

		/// <summary>
		/// Maps a row from the paged list procedures. Each row combines student identity columns
		/// (codes, names, learning centre, university) with record columns (times, score, status,
		/// file names).
		/// </summary>
		private StudentHomework PopulateStudentHomeworkFromDataReader(SqlDataReader reader)
		{
			StudentHomework studentHomework = new StudentHomework();
			int ordinal = reader.GetOrdinal("StudentCode");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.StudentCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LoginName");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.LoginName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("RealName");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.RealName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LcenterCode");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.LcenterCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("UniversityCode");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.UniversityCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("StudentDownloadTime");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.StudentDownloadTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("UploadTime");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.UploadTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("EvaluationTimes");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.EvaluationTimes = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("EvaluationTime");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.EvaluationTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Score");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.Score = reader.GetDecimal(ordinal);
			}
			// A NULL Status is replaced by the literal "00", so this mapper never returns a null
			// Status. Other NULL columns are simply skipped.
			ordinal = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.Status = reader.GetString(ordinal);
			}
			else
			{
				studentHomework.Status = "00";
			}
			// StudentJobID is set only when the row carries a record key; otherwise the property
			// keeps its initial value.
			ordinal = reader.GetOrdinal("StudentJobID");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.StudentJobID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("UniversityStuNo");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.UniversityStuNo = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("UploadFileName");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.UploadFileName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("RecordsName");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.RecordsName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Evaluation");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.Evaluation = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Remark");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.Remark = reader.GetString(ordinal);
			}

			return studentHomework;
		}

		/// <summary>
		/// Extends the basic mapping for the speciality query. It runs
		/// PopulateStudentHomeworkFromDataReader first, so that query's rows need all of its
		/// columns plus BatchCode, LevelName and SpecialityName.
		/// </summary>
		private StudentHomework PopulateStudentHomeworkSpecialityFromDataReader(SqlDataReader reader)
		{
			StudentHomework studentHomework = PopulateStudentHomeworkFromDataReader(reader);
			int ordinal = reader.GetOrdinal("BatchCode");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.BatchCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LevelName");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.LevelName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("SpecialityName");
			if (!reader.IsDBNull(ordinal))
			{
				studentHomework.SpecialityName = reader.GetString(ordinal);
			}

			return studentHomework;
		}
        //填充作业情况
		private HomeworkForStudent PopulateHomeworkForStudentFromDataReader(SqlDataReader reader)
		{
			// Builds a combined view of one homework and, when present, one student's record for
			// it. HomeworkInfo and StudentJobDetail are always created, so callers can use them
			// without null checks; StudentHomework is created only when StudentJobID is not NULL.
			HomeworkForStudent homeworkForStudent = new HomeworkForStudent();
			homeworkForStudent.HomeworkInfo = new Tb_e_OffLineJob();
			homeworkForStudent.StudentJobDetail = new Gp_e_StudentJobDetail();

			// Columns prefixed Job_ and StudentJob_ tell apart values that exist on both the
			// homework and the record (JobID, Status, ScoreTypeCode, CreateTime). The mapping must
			// use the prefixed names to pick the right one.
			int ordinal = reader.GetOrdinal("Job_JobID");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.JobID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CourseID");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.CourseID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("JobName");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.JobName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("JobDescription");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.JobDescription = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("JobFileName");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.JobFileName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("IsMessage");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.IsMessage = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("IsSms");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.IsSms = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("IsEmail");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.IsEmail = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Job_Status");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.Status = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("DownLoadNum");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.DownLoadNum = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("UploadNum");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.UploadNum = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("ReadNum");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.ReadNum = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("BeginDate");
			if (!reader.IsDBNull(ordinal))
			{
				// BeginDate and EndDate keep their initial values when NULL, so callers cannot
				// tell a NULL date from one that was never set.
				homeworkForStudent.HomeworkInfo.BeginDate = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("EndDate");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.EndDate = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("IPAddress");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.IPAddress = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Job_CreateTime");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.CreateTime = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("TeacherID");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.TeacherID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Job_ScoreTypeCode");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.ScoreTypeCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("TemplateJobID");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.TemplateJobID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("EvaluatedSubmit");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.EvaluatedSubmit = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("PlatformSubmit");
			if (!reader.IsDBNull(ordinal))
			{
				homeworkForStudent.HomeworkInfo.PlatformSubmit = reader.GetInt32(ordinal);
			}
			// A NULL StudentJobID marks a homework that has no record for this student. The whole
			// block is then skipped, leaving StudentHomework unassigned and StudentJobDetail with
			// only its initial values.
			ordinal = reader.GetOrdinal("StudentJobID");
			if (!reader.IsDBNull(ordinal))
			{
                // Separate ordinal variables are used here so that ordinal still points at the
                // StudentJobID column when it is read again below.
                int ordinalJobDetail = reader.GetOrdinal("StudentJobIDDetail");
                if(!reader.IsDBNull(ordinalJobDetail))
                {
                    homeworkForStudent.StudentJobDetail.StudentJobID = reader.GetInt32(ordinalJobDetail);
                }

                int ordinalJobDetailName = reader.GetOrdinal("StuJobName");
                if (!reader.IsDBNull(ordinalJobDetailName))
                {
                    homeworkForStudent.StudentJobDetail.StudentJobName = reader.GetString(ordinalJobDetailName);
                }
                
				homeworkForStudent.StudentHomework = new Tb_r_StudentJobRecord();
				// This read needs no NULL check because the enclosing condition already tested
				// this same ordinal.
				homeworkForStudent.StudentHomework.StudentJobID = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("StudentCode");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.StudentCode = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("StudentJob_JobID");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.JobID = reader.GetInt32(ordinal);
				}
				ordinal = reader.GetOrdinal("StudentJob_Status");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.Status = reader.GetString(ordinal);
				}
				// UploadFileName, MarkFileName, Evaluation and the other unprefixed record columns
				// are found by bare name. Every procedure that feeds this mapper must return them
				// under exactly these names.
				ordinal = reader.GetOrdinal("UploadFileName");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.UploadFileName = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("MarkFileName");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.MarkFileName = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("Evaluation");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.Evaluation = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("TeacherName");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.TeacherName = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("CanceledTime");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.CanceledTime = reader.GetDateTime(ordinal);
				}
				ordinal = reader.GetOrdinal("CancleMan");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.CancleMan = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("EvaluationTimes");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.EvaluationTimes = reader.GetInt32(ordinal);
				}
				ordinal = reader.GetOrdinal("EvaluationTime");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.EvaluationTime = reader.GetDateTime(ordinal);
				}
				ordinal = reader.GetOrdinal("UploadTime");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.UploadTime = reader.GetDateTime(ordinal);
				}
				ordinal = reader.GetOrdinal("UploadIP");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.UploadIP = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("UploadTimes");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.UploadTimes = reader.GetInt32(ordinal);
				}
				ordinal = reader.GetOrdinal("Score");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.Score = reader.GetDecimal(ordinal);
				}
				ordinal = reader.GetOrdinal("StudentJob_ScoreTypeCode");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.ScoreTypeCode = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("Remark");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.Remark = reader.GetString(ordinal);
				}
				ordinal = reader.GetOrdinal("StudentJob_CreateTime");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.CreateTime = reader.GetDateTime(ordinal);
				}
				ordinal = reader.GetOrdinal("StudentDownloadTime");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.StudentDownloadTime = reader.GetDateTime(ordinal);
				}
				ordinal = reader.GetOrdinal("StudentDownloadTime2");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.StudentDownloadTime2 = reader.GetDateTime(ordinal);
				}
				ordinal = reader.GetOrdinal("OperatingRecords");
				if (!reader.IsDBNull(ordinal))
				{
					homeworkForStudent.StudentHomework.OperatingRecords = reader.GetString(ordinal);
				}
			}

			return homeworkForStudent;
		}
        #endregion

		/// <summary>
		/// 获取学生成绩记录
		/// </summary>
		/// <param name="university"></param>
		/// <param name="teacher"></param>
		/// <param name="course"></param>
		/// <param name="learningCenter"></param>
		/// <param name="beginDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public DataSet GetStudentScoreList(string university, int teacher, int course, string learningCenter, DateTime beginDate, DateTime endDate)
		{
			// Returns a DataSet of student scores filtered by university, teacher, course,
			// learning centre and a date range. The parameter array is built on every call and
			// never cached.
			const string spName = "[dbo].[Pr_OffLineHwStatistic_StudentScoreList]";

			SqlParameter[] parameterArray ={
											  new SqlParameter("@UniversityCode", SqlDbType.VarChar, 5),
											  new SqlParameter("@TeacherId", SqlDbType.Int),
											  new SqlParameter("@CourseId", SqlDbType.Int),
											  new SqlParameter("@LearningCenter", SqlDbType.VarChar, 100),
											  new SqlParameter("@DateBegin", SqlDbType.DateTime),
											  new SqlParameter("@DateEnd", SqlDbType.DateTime)
										  };
			parameterArray[0].Value = university;
			// Teacher and course are plain ints passed without any no-filter mapping, so what a
			// value such as 0 means is left to the procedure.
			parameterArray[1].Value = teacher;
			parameterArray[2].Value = course;
			parameterArray[3].Value = learningCenter;
			// DateTime.MinValue means no bound here. It is replaced by SqlDateTime.MinValue, the
			// lowest value a SQL Server datetime accepts, because DateTime.MinValue itself is out
			// of that range. The insert and update methods send DBNull for the same marker
			// instead.
			parameterArray[4].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : (SqlDateTime)beginDate;
			parameterArray[5].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : (SqlDateTime)endDate;

			// ExecuteDataset returns every result set of the procedure as a table of the DataSet.
			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray);
		}


        #region 获取学生未提交的作业列表
        /// <summary>
        /// 获取学生未提交的作业数
        /// </summary>
        /// <param name="studentCode"></param>
        /// <returns></returns>
        public int GetUnSubmitedJobCountByStudent(string studentCode)
        {
            int totalCount;

            // Returns the number of jobs the procedure reports as unsubmitted for one student,
            // read from the @JobCount output parameter.
            const string spName = "dbo.[Pr_StudentHomework_GetUnsubmitedJobCount]";

            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                parameterArray = new SqlParameter[] { 
				new SqlParameter("@StudentCode", SqlDbType.VarChar), 
				new SqlParameter("@JobCount", SqlDbType.Int,4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), String.Empty, DataRowVersion.Default, null)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }

            parameterArray[0].Value = studentCode;

            // ExecuteNonQuery is used because the count comes back in an output parameter, not in
            // a result set; it runs on the read connection string.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray);

            // The count is unboxed after execution; a DBNull value there would make the int cast
            // throw.
            totalCount = (int)(parameterArray[1].Value);
            return totalCount;
        }

        /// <summary>
        /// 获取学生未提交的作业列表
        /// </summary>
        /// <param name="studentCode"></param>
        /// <returns></returns>
        public List<HomeworkForStudent> GetUnSubmitedJobListByStudent(string studentCode)
        {
            List<HomeworkForStudent> studentHomeworkList = new List<HomeworkForStudent>();
            // Lists a student's unsubmitted jobs using PopulateHomeworkForStudentFromDataReader.
            // This procedure must therefore return the same column names as the course queries.
            const string spName = "dbo.[Pr_StudentHomework_GetUnsubmitedJobList]";

            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parameterArray == null)
            {
                parameterArray = new SqlParameter[] {
				new SqlParameter("@StudentCode", SqlDbType.VarChar)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterArray);
            }

            // The student code is assigned as passed, with no DBNull mapping.
            parameterArray[0].Value = studentCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray))
            {
                while (reader.Read())
                {
                    studentHomeworkList.Add(PopulateHomeworkForStudentFromDataReader(reader));
                }
            }

            return studentHomeworkList;
        }
        #endregion


		/// <summary>
		/// 获取优秀作业
		/// </summary>
		/// <param name="JobType">作业类型</param>
		/// <param name="lcenterCode">中心</param>
		/// <returns></returns>
		public DataSet GetExcellentJob(int JobType, string lcenterCode)
		{
			// Returns the whole DataSet from the excellent-work procedure for a job type and
			// learning centre code; the array is rebuilt on each call.
			const string spName = "[dbo].[Pr_OffLineHw_GetExcellentJob]";

			SqlParameter[] parameterArray ={
											  new SqlParameter("@JobType", SqlDbType.Int),
											  new SqlParameter("@LCenterCode", SqlDbType.VarChar),
										  };
			parameterArray[0].Value = JobType;
			// A null lcenterCode is assigned as passed, with no DBNull mapping.
			parameterArray[1].Value = lcenterCode;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray);
		}
		//一次作业查询
		public DataTable GetExcellentJobList(int JobType, int SpecialityID)
		{
			// Returns only the first table of the procedure's results and drops any others. A
			// procedure returning no result set would make Tables[0] throw
			// IndexOutOfRangeException.
			const string spName = "[dbo].[Pr_OffLineHw_GetExcellentJobList]";

			SqlParameter[] parameterArray ={
											  new SqlParameter("@JobType", SqlDbType.Int),
											  new SqlParameter("@SpecialityID", SqlDbType.Int),
										  };
			parameterArray[0].Value = JobType;
			parameterArray[1].Value = SpecialityID;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray).Tables[0];
		}

		//继续教育平台作业显示
		public DataTable GetNewJob(int JobType, int SpecialityID)
		{
			// Same pattern as GetExcellentJobList: a different procedure, the same two integer
			// parameters, and only the first table kept.
			const string spName = "[dbo].[Pr_OffLineHw_GetExcellentJobNews]";

			SqlParameter[] parameterArray ={
											  new SqlParameter("@JobType", SqlDbType.Int),
											  new SqlParameter("@SpecialityID", SqlDbType.Int),
										  };
			parameterArray[0].Value = JobType;
			parameterArray[1].Value = SpecialityID;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray).Tables[0];
		}

		//继续教育应用服务平台
		public DataTable GetNewJobList(int JobType, int SpecialityID)
		{
			// Same pattern again with its own procedure; only Tables[0] is returned, with the same
			// IndexOutOfRangeException when there is no result set.
			const string spName = "[dbo].[Pr_OffLineHwList_GetExcellentJobNews]";

			SqlParameter[] parameterArray ={
											  new SqlParameter("@JobType", SqlDbType.Int),
											  new SqlParameter("@SpecialityID", SqlDbType.Int),
										  };
			parameterArray[0].Value = JobType;
			parameterArray[1].Value = SpecialityID;

			return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterArray).Tables[0];
		}
	}
}
