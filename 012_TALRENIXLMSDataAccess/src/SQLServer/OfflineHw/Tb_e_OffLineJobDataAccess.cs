/*
 * Reads and writes offline-job records and related statistics through SQL Server stored
 * procedures. Each public method runs exactly one procedure through the Data Access Application
 * Block's SqlHelper. Methods that return rows use the LMSRead connection string, and methods that
 * return nothing or a count use LMSWrite. Most methods get their SqlParameter array from
 * SqlHelperParameterCache by connection string and procedure name, build and store it on a miss,
 * then fill the values by array index. GetById passes its first row to
 * PopulateTb_e_OffLineJobFromDataReader, and the paged queries read their total count from the
 * procedure's return value once execution has finished.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.OfflineHw;

#endregion

namespace TALRENIX.LMS.DataAccess.SQLServer.OfflineHw
{
    /// <summary>
    /// Has no fields, so an instance carries no state of its own; the only thing shared between
    /// calls is the parameter sets held in SqlHelperParameterCache.
    /// </summary>
    public class Tb_e_OffLineJobDataAccess
    {
        /// <summary>
        /// Inserts a job and writes the key the procedure hands back into the passed entity's
        /// JobID. The entity must not be null, because its properties are read directly.
        /// TemplateJobID is not sent here, although PopulateTb_e_OffLineJobFromDataReader reads it
        /// back.
        /// </summary>
        public void Add(Tb_e_OffLineJob tb_e_OffLineJob)
        {
            const string spName = "dbo.Pr_tb_e_OffLineJob_Insert";

            // Asks the cache for a set stored under this connection string and procedure name;
            // null means none has been stored yet, as on the first call for this pair.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            // On a miss the set is built once and stored, so the layout below only takes effect
            // when nothing is cached yet.
            if (parameterValues == null)
            {
                // Each parameter's position is the index the assignments below rely on: index 0 is
                // the @JobID output and indexes 1 to 19 follow in this order. Adding, removing or
                // moving a parameter means renumbering every assignment after it.
                parameterValues = new[]
                {
                    new SqlParameter("@JobID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@JobName", SqlDbType.VarChar,100),
                    new SqlParameter("@JobDescription", SqlDbType.VarChar, 1000),
                    new SqlParameter("@JobFileName", SqlDbType.VarChar,200),
                    new SqlParameter("@IsMessage", SqlDbType.Int),
                    new SqlParameter("@IsSms", SqlDbType.Int),
                    new SqlParameter("@IsEmail", SqlDbType.Int),
                    new SqlParameter("@Status", SqlDbType.Int),
                    new SqlParameter("@DownLoadNum", SqlDbType.Int),
                    new SqlParameter("@UploadNum", SqlDbType.Int),
                    new SqlParameter("@ReadNum", SqlDbType.Int),
                    new SqlParameter("@BeginDate", SqlDbType.DateTime),
                    new SqlParameter("@EndDate", SqlDbType.DateTime),
                    new SqlParameter("@IPAddress", SqlDbType.VarChar, 20),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime),
                    new SqlParameter("@TeacherID",SqlDbType.Int),
                    new SqlParameter("@ScoreTypeCode" ,SqlDbType.VarChar,8),
                    new SqlParameter("@EvaluatedSubmit",SqlDbType.Int),
                    new SqlParameter("@PlatformSubmit",SqlDbType.Int)
                };

                // Every input index, 1 through 19, is assigned again below on each call, so no
                // value from an earlier call is sent with this one.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);

            }

            // Value-type fields are assigned directly; only the string fields are checked for
            // null.
            parameterValues[1].Value = tb_e_OffLineJob.CourseID;

            // A null string is replaced with DBNull.Value because ADO.NET treats a parameter whose
            // Value is null as not supplied, so SQL Server would use the procedure's default or
            // report a missing argument instead of storing NULL. The same check is made for
            // JobDescription, JobFileName, IPAddress and ScoreTypeCode.
            if (null != tb_e_OffLineJob.JobName)
            {
                parameterValues[2].Value = tb_e_OffLineJob.JobName;
            }
            else
            {
                parameterValues[2].Value = DBNull.Value;
            }

            if (null != tb_e_OffLineJob.JobDescription)
            {
                parameterValues[3].Value = tb_e_OffLineJob.JobDescription;
            }
            else
            {
                parameterValues[3].Value = DBNull.Value;
            }

            if (null != tb_e_OffLineJob.JobFileName)
            {
                parameterValues[4].Value = tb_e_OffLineJob.JobFileName;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }

            parameterValues[5].Value = tb_e_OffLineJob.IsMessage;

            parameterValues[6].Value = tb_e_OffLineJob.IsSms;

            parameterValues[7].Value = tb_e_OffLineJob.IsEmail;

            parameterValues[8].Value = tb_e_OffLineJob.Status;

            parameterValues[9].Value = tb_e_OffLineJob.DownLoadNum;

            parameterValues[10].Value = tb_e_OffLineJob.UploadNum;

            parameterValues[11].Value = tb_e_OffLineJob.ReadNum;

            // Dates go through unchanged. A DateTime.MinValue here lies below the range of SQL
            // datetime, unlike in GetCourseStat, which maps it to SqlDateTime.MinValue.
            parameterValues[12].Value = tb_e_OffLineJob.BeginDate;

            parameterValues[13].Value = tb_e_OffLineJob.EndDate;

            if (null != tb_e_OffLineJob.IPAddress)
            {
                parameterValues[14].Value = tb_e_OffLineJob.IPAddress;
            }
            else
            {
                parameterValues[14].Value = DBNull.Value;
            }

            parameterValues[15].Value = tb_e_OffLineJob.CreateTime;

            parameterValues[16].Value = tb_e_OffLineJob.TeacherID;

            if (null != tb_e_OffLineJob.ScoreTypeCode)
            {
                parameterValues[17].Value = tb_e_OffLineJob.ScoreTypeCode;
            }
            else
            {
                parameterValues[17].Value = DBNull.Value;
            }

            parameterValues[18].Value = tb_e_OffLineJob.EvaluatedSubmit;

            parameterValues[19].Value = tb_e_OffLineJob.PlatformSubmit;

            // The @JobID output is filled in only when this call returns, so the read below has to
            // come after it.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);

            // Unboxes the output as int. The procedure must set @JobID, since a DBNull left there
            // makes this cast throw InvalidCastException.
            tb_e_OffLineJob.JobID = (int)parameterValues[0].Value;
        }

        /// <summary>
        /// Deletes one job by key. No count is returned, so the caller cannot tell from this method
        /// whether a row matched.
        /// </summary>
        public void Remove(int jobID)
        {
            const string spName = "dbo.Pr_tb_e_OffLineJob_Delete";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            // Cached on its own under the delete procedure's name, apart from the insert and
            // update sets, even though the connection string is the same.
            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@JobID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // The key is the only value sent, and it is set on every call.
            parameterValues[0].Value = jobID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }


        /// <summary>
        /// Updates an existing job, sending the same twenty values that Add sends and identifying
        /// the row by JobID.
        /// </summary>
        public void Save(Tb_e_OffLineJob tb_e_OffLineJob)
        {
            const string spName = "dbo.Pr_tb_e_OffLineJob_Update";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                // Same order as the insert set, except that @JobID at index 0 is a plain input
                // here. The two arrays are stored under different procedure names, so changing one
                // layout leaves the other as it is.
                parameterValues = new[]
                {
                    new SqlParameter("@JobID", SqlDbType.Int),
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@JobName", SqlDbType.VarChar,100),
                    new SqlParameter("@JobDescription", SqlDbType.VarChar, 1000),
                    new SqlParameter("@JobFileName", SqlDbType.VarChar,200),
                    new SqlParameter("@IsMessage", SqlDbType.Int),
                    new SqlParameter("@IsSms", SqlDbType.Int),
                    new SqlParameter("@IsEmail", SqlDbType.Int),
                    new SqlParameter("@Status", SqlDbType.Int),
                    new SqlParameter("@DownLoadNum", SqlDbType.Int),
                    new SqlParameter("@UploadNum", SqlDbType.Int),
                    new SqlParameter("@ReadNum", SqlDbType.Int),
                    new SqlParameter("@BeginDate", SqlDbType.DateTime),
                    new SqlParameter("@EndDate", SqlDbType.DateTime),
                    new SqlParameter("@IPAddress", SqlDbType.VarChar, 20),
                    new SqlParameter("@CreateTime",SqlDbType.DateTime),
                    new SqlParameter("@TeacherID",SqlDbType.Int),
                    new SqlParameter("@ScoreTypeCode" ,SqlDbType.VarChar,8),
                    new SqlParameter("@EvaluatedSubmit",SqlDbType.Int),
                    new SqlParameter("@PlatformSubmit",SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // JobID selects the row to update. Within this class, Add and GetById are the methods
            // that set it on an entity.
            parameterValues[0].Value = tb_e_OffLineJob.JobID;

            parameterValues[1].Value = tb_e_OffLineJob.CourseID;

            if (null != tb_e_OffLineJob.JobName)
            {
                parameterValues[2].Value = tb_e_OffLineJob.JobName;
            }
            else
            {
                parameterValues[2].Value = DBNull.Value;
            }

            if (null != tb_e_OffLineJob.JobDescription)
            {
                parameterValues[3].Value = tb_e_OffLineJob.JobDescription;
            }
            else
            {
                parameterValues[3].Value = DBNull.Value;
            }

            if (null != tb_e_OffLineJob.JobFileName)
            {
                parameterValues[4].Value = tb_e_OffLineJob.JobFileName;
            }
            else
            {
                parameterValues[4].Value = DBNull.Value;
            }

            parameterValues[5].Value = tb_e_OffLineJob.IsMessage;

            parameterValues[6].Value = tb_e_OffLineJob.IsSms;

            parameterValues[7].Value = tb_e_OffLineJob.IsEmail;

            parameterValues[8].Value = tb_e_OffLineJob.Status;

            parameterValues[9].Value = tb_e_OffLineJob.DownLoadNum;

            parameterValues[10].Value = tb_e_OffLineJob.UploadNum;

            parameterValues[11].Value = tb_e_OffLineJob.ReadNum;

            parameterValues[12].Value = tb_e_OffLineJob.BeginDate;

            parameterValues[13].Value = tb_e_OffLineJob.EndDate;

            if (null != tb_e_OffLineJob.IPAddress)
            {
                parameterValues[14].Value = tb_e_OffLineJob.IPAddress;
            }
            else
            {
                parameterValues[14].Value = DBNull.Value;
            }

            parameterValues[15].Value = tb_e_OffLineJob.CreateTime;

            parameterValues[16].Value = tb_e_OffLineJob.TeacherID;

            if (null != tb_e_OffLineJob.ScoreTypeCode)
            {
                parameterValues[17].Value = tb_e_OffLineJob.ScoreTypeCode;
            }
            else
            {
                parameterValues[17].Value = DBNull.Value;
            }

            parameterValues[18].Value = tb_e_OffLineJob.EvaluatedSubmit;

            parameterValues[19].Value = tb_e_OffLineJob.PlatformSubmit;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Returns the job with the given key, or null when the procedure returns no row.
        /// </summary>
        public Tb_e_OffLineJob GetById(int jobID)
        {
            // Stays null unless a row is read, which is how a missing key reaches the caller.
            Tb_e_OffLineJob tb_e_OffLineJob = null;
            const string spName = "dbo.Pr_tb_e_OffLineJob_GetByPK";

            // Reads use LMSRead, so the set cached here is kept apart from any set cached under
            // LMSWrite.
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@JobID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = jobID;

            // Disposing the reader at the end of the block closes it before the entity is
            // returned.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                // Only the first row is mapped; any further rows from the procedure are ignored.
                if (reader.Read())
                {
                    tb_e_OffLineJob = PopulateTb_e_OffLineJobFromDataReader(reader);
                }
            }

            return tb_e_OffLineJob;
        }


        /// <summary>
        /// Sends a job key and a student code to the download procedure; what it records is decided
        /// by that procedure.
        /// </summary>
        public void StudentDownload(int jobID, string studentCode)
        {
            const string spName = "dbo.Pr_tb_e_OffLineJob_StudentDownload";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                // @StudentCode has no declared size, so SqlParameter infers it from the length of
                // the string assigned on each call.
                parameterValues = new[]
                {
                    new SqlParameter("@JobID", SqlDbType.Int),
                    new SqlParameter("@StudentCode", SqlDbType.VarChar)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            parameterValues[0].Value = jobID;
            // A null studentCode is assigned as null rather than DBNull.Value, so the parameter
            // counts as not supplied.
            parameterValues[1].Value = studentCode;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }


        /// <summary>
        /// Sends only the job key to the submit procedure, so no student is identified by this
        /// call.
        /// </summary>
        public void StudentSubmit(int jobID)
        {
            const string spName = "dbo.Pr_tb_e_OffLineJob_StudentSubmit";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@JobID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // The key is overwritten on every call, since the cached set is reused.
            parameterValues[0].Value = jobID;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Calls the marking procedure with just the job key. Like StudentSubmit, it returns
        /// nothing to the caller.
        /// </summary>
        public void TeacherMark(int jobID)
        {
            const string spName = "dbo.Pr_tb_e_OffLineJob_TeacherMark";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@JobID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }
            parameterValues[0].Value = jobID;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }


        /// <summary>
        /// Returns one page of a course's jobs, and sets totalRecords to the count the procedure
        /// returns. startRowIndex is passed straight through, so the caller supplies the row
        /// offset, unlike GetCourseSubmit, which works it out from a page number.
        /// </summary>
        public DataTable GetPagedListByCourse(int startRowIndex, int maximumRows, string sortExpression, int courseId, EndDateQueryType endDateQueryType, DownloadSubmitQueryType downloadSubmitQueryType, out int totalRecords)
        {

            var dt = new DataTable();

            const string spName = "dbo.Pr_tb_e_OffLineJob_GetPagedListByCourse";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                // @ReturnValue must stay last, at index 6, with ParameterDirection.ReturnValue;
                // SQL Server places the procedure's RETURN value there, and the method reads it as
                // the total.
                parameterValues = new[]
                {
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@CourseId", SqlDbType.Int),
                    new SqlParameter("@EndDateQueryType", SqlDbType.Int),
                    new SqlParameter("@DownloadSubmitQueryType", SqlDbType.Int),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            // Indexes 0 to 5 match the array order above; all six are reassigned on each call.
            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = courseId;
            // The enums travel as their underlying ints, so renumbering members of
            // EndDateQueryType or DownloadSubmitQueryType changes what the procedure receives.
            parameterValues[4].Value = (int)endDateQueryType;
            parameterValues[5].Value = (int)downloadSubmitQueryType;

            // Only the procedure's first result set becomes the returned table.
            dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];

            // The return value is there only once the command has finished, so this read follows
            // ExecuteDataset. A procedure that ends without a RETURN statement reports 0.
            totalRecords = (int)parameterValues[6].Value;

            return dt;
        }

        /// <summary>
        /// Works like GetPagedListByCourse with a teacher filter added at index 4. Every later
        /// index moves up by one, so the count is read from index 7.
        /// </summary>
        public DataTable GetPagedListByCourseCyriFen(int startRowIndex, int maximumRows, string sortExpression, int courseId, int teacherId, EndDateQueryType endDateQueryType, DownloadSubmitQueryType downloadSubmitQueryType, out int totalRecords)
        {

            var dt = new DataTable();

            // This bracketed name is the name the cache is asked with, so the set is stored under
            // this exact spelling.
            const string spName = "[dbo].[Pr_tb_e_OffLineJob_GetPagedListByCourseCyriFen]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@CourseId", SqlDbType.Int),
                    new SqlParameter("@TeacherId", SqlDbType.Int),
                    new SqlParameter("@EndDateQueryType", SqlDbType.Int),
                    new SqlParameter("@DownloadSubmitQueryType", SqlDbType.Int),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }
            // Indexes 5 and 6 now hold the two enum filters because @TeacherId was inserted before
            // them.
            parameterValues[0].Value = startRowIndex;
            parameterValues[1].Value = maximumRows;
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = courseId;
            parameterValues[4].Value = teacherId;
            parameterValues[5].Value = (int)endDateQueryType;
            parameterValues[6].Value = (int)downloadSubmitQueryType;

            dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];

            // Reads the total from the ReturnValue parameter at index 7, after execution.
            totalRecords = (int)parameterValues[7].Value;

            return dt;
        }

        /// <summary>
        /// Builds an entity from the reader's current row, so the caller must already have called
        /// Read and got true. Columns are found by name, so their order in the result does not
        /// matter, but GetOrdinal throws IndexOutOfRangeException if a named column is missing.
        /// </summary>
        private Tb_e_OffLineJob PopulateTb_e_OffLineJobFromDataReader(SqlDataReader reader)
        {

            var tb_e_OffLineJob = new Tb_e_OffLineJob();

            int jobIDOrdinal = reader.GetOrdinal("JobID");
            // A NULL column leaves the property at whatever the Tb_e_OffLineJob constructor set,
            // so afterwards NULL and that default cannot be told apart.
            if (!reader.IsDBNull(jobIDOrdinal))
            {
                tb_e_OffLineJob.JobID = reader.GetInt32(jobIDOrdinal);
            }

            int courseIDOrdinal = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(courseIDOrdinal))
            {
                tb_e_OffLineJob.CourseID = reader.GetInt32(courseIDOrdinal);
            }

            int jobNameOrdinal = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(jobNameOrdinal))
            {
                // GetString needs a character column; a column of another SQL type makes it throw
                // InvalidCastException.
                tb_e_OffLineJob.JobName = reader.GetString(jobNameOrdinal);
            }

            int jobDescriptionOrdinal = reader.GetOrdinal("JobDescription");
            if (!reader.IsDBNull(jobDescriptionOrdinal))
            {
                tb_e_OffLineJob.JobDescription = reader.GetString(jobDescriptionOrdinal);
            }

            int jobFileNameOrdinal = reader.GetOrdinal("JobFileName");
            if (!reader.IsDBNull(jobFileNameOrdinal))
            {
                tb_e_OffLineJob.JobFileName = reader.GetString(jobFileNameOrdinal);
            }

            int isMessageOrdinal = reader.GetOrdinal("IsMessage");
            if (!reader.IsDBNull(isMessageOrdinal))
            {
                tb_e_OffLineJob.IsMessage = reader.GetInt32(isMessageOrdinal);
            }

            int isSmsOrdinal = reader.GetOrdinal("IsSms");
            if (!reader.IsDBNull(isSmsOrdinal))
            {
                tb_e_OffLineJob.IsSms = reader.GetInt32(isSmsOrdinal);
            }

            int isEmailOrdinal = reader.GetOrdinal("IsEmail");
            if (!reader.IsDBNull(isEmailOrdinal))
            {
                tb_e_OffLineJob.IsEmail = reader.GetInt32(isEmailOrdinal);
            }

            int statusOrdinal = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(statusOrdinal))
            {
                tb_e_OffLineJob.Status = reader.GetInt32(statusOrdinal);
            }

            int downLoadNumOrdinal = reader.GetOrdinal("DownLoadNum");
            if (!reader.IsDBNull(downLoadNumOrdinal))
            {
                tb_e_OffLineJob.DownLoadNum = reader.GetInt32(downLoadNumOrdinal);
            }

            int uploadNumOrdinal = reader.GetOrdinal("UploadNum");
            if (!reader.IsDBNull(uploadNumOrdinal))
            {
                tb_e_OffLineJob.UploadNum = reader.GetInt32(uploadNumOrdinal);
            }

            int readNumOrdinal = reader.GetOrdinal("ReadNum");
            if (!reader.IsDBNull(readNumOrdinal))
            {
                tb_e_OffLineJob.ReadNum = reader.GetInt32(readNumOrdinal);
            }

            int beginDateOrdinal = reader.GetOrdinal("BeginDate");
            if (!reader.IsDBNull(beginDateOrdinal))
            {
                // GetDateTime returns the value as SQL Server sends it, with no time-zone
                // conversion.
                tb_e_OffLineJob.BeginDate = reader.GetDateTime(beginDateOrdinal);
            }

            int endDateOrdinal = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(endDateOrdinal))
            {
                tb_e_OffLineJob.EndDate = reader.GetDateTime(endDateOrdinal);
            }

            int iPAddressOrdinal = reader.GetOrdinal("IPAddress");
            if (!reader.IsDBNull(iPAddressOrdinal))
            {
                tb_e_OffLineJob.IPAddress = reader.GetString(iPAddressOrdinal);
            }

            int createTimeOrdinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(createTimeOrdinal))
            {
                tb_e_OffLineJob.CreateTime = reader.GetDateTime(createTimeOrdinal);
            }

            int teacherIDOrdinal = reader.GetOrdinal("TeacherID");
            if (!reader.IsDBNull(teacherIDOrdinal))
            {
                tb_e_OffLineJob.TeacherID = reader.GetInt32(teacherIDOrdinal);
            }

            int scoreTypeCodeOrdinal = reader.GetOrdinal("ScoreTypeCode");
            if (!reader.IsDBNull(scoreTypeCodeOrdinal))
            {
                tb_e_OffLineJob.ScoreTypeCode = reader.GetString(scoreTypeCodeOrdinal);
            }

            // Add and Save never send TemplateJobID, so its value comes only from the database.
            // The get-by-key result must include this column, or GetOrdinal throws.
            int templateJobIDOrdinal = reader.GetOrdinal("TemplateJobID");
            if (!reader.IsDBNull(templateJobIDOrdinal))
            {
                tb_e_OffLineJob.TemplateJobID = reader.GetInt32(templateJobIDOrdinal);
            }

            int evaluatedSubmitOrdinal = reader.GetOrdinal("EvaluatedSubmit");
            if (!reader.IsDBNull(evaluatedSubmitOrdinal))
            {
                tb_e_OffLineJob.EvaluatedSubmit = reader.GetInt32(evaluatedSubmitOrdinal);
            }

            int platformSubmitOrdinal = reader.GetOrdinal("PlatformSubmit");
            if (!reader.IsDBNull(platformSubmitOrdinal))
            {
                tb_e_OffLineJob.PlatformSubmit = reader.GetInt32(platformSubmitOrdinal);
            }


            return tb_e_OffLineJob;
        }

        /// <summary>
        /// Runs a course statistics procedure and returns the whole DataSet, so every result set
        /// the procedure produces reaches the caller.
        /// </summary>
        public DataSet GetCourseStat(string university, int teacher, int course, int status, DateTime beginDate, DateTime endDate)
        {
            const string spName = "[dbo].[Pr_OffLineHwStatistic_CourseStat]";

            // Built fresh on each call instead of being taken from SqlHelperParameterCache, so
            // nothing here is shared with other calls.
            SqlParameter[] parameterValues =
            {
                new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
                new SqlParameter("@TeacherId",SqlDbType.Int),
                new SqlParameter("@CourseId",SqlDbType.Int),
                new SqlParameter("@Status",SqlDbType.Int),
                new SqlParameter("@DateBegin",SqlDbType.DateTime),
                new SqlParameter("@DateEnd",SqlDbType.DateTime)
            };

            parameterValues[0].Value = university;
            parameterValues[1].Value = teacher;
            parameterValues[2].Value = course;
            parameterValues[3].Value = status;
            // DateTime.MinValue falls below the lowest value SQL datetime can hold, so it is
            // replaced with SqlDateTime.MinValue, the lowest value that type accepts. Any other
            // date is passed unchanged.
            parameterValues[4].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            parameterValues[5].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Returns one page of submission statistics and the total count. pageIndex is counted from
        /// 1.
        /// </summary>
        public DataSet GetCourseSubmit(string university, int teacher, int course, int status, DateTime beginDate, DateTime endDate, int submitStatus, int pageIndex, int pageSize, string sortExpression, out int totalRecords)
        {
            const string spName = "[dbo].[Pr_OffLineHwStatistic_Get_Submit]";

            // Also built on each call. @ReturnValue at index 10 carries the total, so it must stay
            // last for the read below.
            SqlParameter[] parameterValues =
            {
                new SqlParameter("@StartRowIndex",SqlDbType.Int),
                new SqlParameter("@MaximumRows",SqlDbType.Int),
                new SqlParameter("@SortExpression",SqlDbType.VarChar, 1000),
                new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
                new SqlParameter("@TeacherId",SqlDbType.Int),
                new SqlParameter("@CourseId",SqlDbType.Int),
                new SqlParameter("@Status",SqlDbType.Int),
                new SqlParameter("@DateBegin",SqlDbType.DateTime),
                new SqlParameter("@DateEnd",SqlDbType.DateTime),
                new SqlParameter("@SubmitStatus",SqlDbType.Int),
                new SqlParameter("@ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default, null)
            };

            // Turns the page number into a row offset. For example, pageIndex 3 with pageSize 20
            // gives (3 − 1) × 20 = 40, so the page begins after the first 40 rows; pageIndex 1
            // gives 0.
            parameterValues[0].Value = (pageIndex - 1) * pageSize;
            parameterValues[1].Value = pageSize;
            parameterValues[2].Value = sortExpression;
            parameterValues[3].Value = university;
            parameterValues[4].Value = teacher;
            parameterValues[5].Value = course;
            parameterValues[6].Value = status;
            parameterValues[7].Value = beginDate == DateTime.MinValue ? SqlDateTime.MinValue : beginDate;
            // Maps the end date the same way as the begin date, so either bound can be left as
            // DateTime.MinValue.
            parameterValues[8].Value = endDate == DateTime.MinValue ? SqlDateTime.MinValue : endDate;
            parameterValues[9].Value = submitStatus;

            DataSet result = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);

            // The total is read after ExecuteDataset because the return value is filled in only
            // then.
            totalRecords = (int)parameterValues[10].Value;

            return result;
        }

        /// <summary>
        /// Returns student scores for a course, filtered by learning center. Here status is sent as
        /// text, not as the int that GetCourseStat sends.
        /// </summary>
        public DataSet GetOffLineHwStatistic_StudentScoreList(string university, int courseID, string learningCenter, string status)
        {
            const string spName = "[dbo].[Pr_OffLineHwStatistic_StudentScoreListbyLearningcenter]";

            // Sizes are explicit, so SqlParameter cuts a longer input string to its size before
            // sending; a status longer than two characters is cut short.
            SqlParameter[] parameterValues =
              {
                  new SqlParameter("@UniversityCode",SqlDbType.VarChar,5),
                  new SqlParameter("@CourseId",SqlDbType.Int),
                  new SqlParameter("@LearningCenter",SqlDbType.VarChar,100),
                  new SqlParameter("@Status",SqlDbType.VarChar,2)
              };

            parameterValues[0].Value = university;
            parameterValues[1].Value = courseID;
            parameterValues[2].Value = learningCenter;
            parameterValues[3].Value = status;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues);
        }



        /// <summary>
        /// 获取该老师所有离线作业课程列表(作业课程索引)
        /// </summary>
        public DataTable GetTeacherCourseListAll(int TeacherID, string UniversityCode, string CourseName, int TemplateJobID)
        {
            // Cached under LMSRead like the CRUD reads; only the procedure's first result set is
            // returned.
            const string spName = "dbo.[Pr_tb_e_OfflineJOb_GetTeacherCourseListAll]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@TeacherID", SqlDbType.Int),
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),
                    new SqlParameter("@CourseName",SqlDbType.VarChar,100),
                    new SqlParameter("@TemplateJobID",SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            // No DBNull substitution is made here, so a null UniversityCode or CourseName is sent
            // as not supplied rather than as NULL.
            parameterValues[0].Value = TeacherID;
            parameterValues[1].Value = UniversityCode;
            parameterValues[2].Value = CourseName;
            parameterValues[3].Value = TemplateJobID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
        }


        /// <summary>
        /// 根据作业课程索引获取作业课程列表
        /// </summary>
        public DataTable GetCourseListByTemplateJobID(int templateJobID, int teacherID, int authorized)
        {
            // Returns the first result set for a template job index. The authorized flag is passed
            // as an int, and the procedure decides what it means.
            const string spName = "dbo.[Pr_tb_e_OffLineJob_GetListByTemplateJobID]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@TemplateJobID", SqlDbType.Int),
                    new SqlParameter("@TeacherID",SqlDbType.Int),
                    new SqlParameter("@Authorized",SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            // All three values are reassigned on each call, in the order the array was built.
            parameterValues[0].Value = templateJobID;
            parameterValues[1].Value = teacherID;
            parameterValues[2].Value = authorized;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
        }

        /// <summary>
        /// 作业课程发布
        /// </summary>
        public void PromulgateCourse(int CourseID, int TemplateJobID)
        {
            // Sends only the course and template keys. The procedure does all the work, and this
            // method returns nothing, not even a row count.
            const string spName = "dbo.[Pr_tb_e_OffLineJob_CoursePromulgate]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@CourseID", SqlDbType.Int),
                    new SqlParameter("@TemplateJobID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = CourseID;
            parameterValues[1].Value = TemplateJobID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// 获取课程变更时间批量修改列表
        /// </summary>
        public DataTable GetChangeStateList(int TeacherID, int Status, string UniversityCode, DateTime StartDate, DateTime EndDate)
        {
            // Both dates are sent unchanged, without the DateTime.MinValue mapping done in
            // GetCourseStat, so they must lie within the SQL datetime range.
            const string spName = "dbo.[Pr_tb_e_OffLineJob_ChangeStateList]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            // UniversityCode is declared with size 50 here, wider than the 5 used by the
            // statistics methods, so longer codes reach this procedure intact.
            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@TeacherID", SqlDbType.Int),
                    new SqlParameter("@Status",SqlDbType.Int), 
                    new SqlParameter("@UniversityCode", SqlDbType.VarChar,50),
                    new SqlParameter("@StartDate",SqlDbType.DateTime), 
                    new SqlParameter("@EndDate",SqlDbType.DateTime)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = TeacherID;
            parameterValues[1].Value = Status;
            parameterValues[2].Value = UniversityCode;
            parameterValues[3].Value = StartDate;
            parameterValues[4].Value = EndDate;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
        }

        /// <summary>
        /// 课程状态的变更
        /// </summary>
        public void ChangeState(int Status, string OptionString)
        {
            // Sends one status and a list string to the state-change procedure as @JobIDList; the
            // list uses whatever format that procedure parses.
            const string spName = "dbo.[Pr_tb_e_OffLineJob_ChangeState]";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                // A size of -1 declares the parameter as varchar(max), so a long list is not cut
                // short the way the sized parameters are.
                parameterValues = new[]
                {
                    new SqlParameter("@Status", SqlDbType.Int),
                    new SqlParameter("@JobIDList", SqlDbType.VarChar, -1), 
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // The status applies to every entry in the list, since only one value is sent.
            parameterValues[0].Value = Status;
            parameterValues[1].Value = OptionString;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// 课程批量修改开始时间
        /// </summary>
        public int ModBeginTimeBatch(string OptionString, DateTime ModBeginTime, int TeacherID)
        {
            // Sends the option string, the new begin time and the teacher key to the batch
            // procedure; @OptionString is varchar(max) through size -1.
            const string spName = "dbo.Pr_tb_e_OffLineJob_ModBeginTimeBatch";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@OptionString", SqlDbType.VarChar,-1),
                    new SqlParameter("@ModBeginTime", SqlDbType.DateTime), 
                    new SqlParameter("@TeacherID",SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = OptionString;
            parameterValues[1].Value = ModBeginTime;
            parameterValues[2].Value = TeacherID;

            // Unlike the void write methods, this returns what ExecuteNonQuery reports: the rows
            // affected as counted by SQL Server, which is -1 when the procedure runs with SET
            // NOCOUNT ON.
            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// 课程批量修改截至时间
        /// </summary>
        public int ModEndTimeBatch(string OptionString, DateTime ModEndTime, int TeacherID)
        {
            // Mirrors ModBeginTimeBatch with an end time in place of a begin time, and its count
            // follows the same rules.
            const string spName = "dbo.Pr_tb_e_OffLineJob_ModEndTimeBatch";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                parameterValues = new[]
                {
                    new SqlParameter("@OptionString", SqlDbType.VarChar,-1),
                    new SqlParameter("@ModEndTime", SqlDbType.DateTime),
                    new SqlParameter("@TeacherID",SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = OptionString;
            parameterValues[1].Value = ModEndTime;
            parameterValues[2].Value = TeacherID;

            // Returns the affected-row count reported by SQL Server, -1 under SET NOCOUNT ON.
            return SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// 批量修改课程时间错误列表
        /// </summary>
        public DataTable ModBeginTimeBatchMistake(string OptionString, DateTime ModBeginTime)
        {
            // Takes the same option string and begin time as ModBeginTimeBatch but sends no
            // teacher key. It runs on LMSRead and returns the procedure's first result set.
            const string spName = "dbo.Pr_tb_e_OffLineJob_ModBeginTimeBatchMistake";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                // Index 0 is the varchar(max) option string and index 1 the time, the same order
                // as the first two parameters of ModBeginTimeBatch.
                parameterValues = new[]
                {
                     new SqlParameter("@OptionString", SqlDbType.VarChar, -1),
                    new SqlParameter("@ModBeginTime", SqlDbType.DateTime), 
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = OptionString;
            parameterValues[1].Value = ModBeginTime;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues).Tables[0];
        }
    }
}
