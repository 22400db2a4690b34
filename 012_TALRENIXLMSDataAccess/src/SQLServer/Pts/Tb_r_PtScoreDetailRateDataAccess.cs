/*
 * Reads and writes per-course score rate settings for a batch through stored procedures, all on
 * the LoggingWrite connection string. Each public method asks SqlHelperParameterCache for a
 * parameter array keyed by connection string and procedure name, builds and caches one on first
 * use, then assigns values by position before executing. Reader-based queries map each row through
 * PopulateTb_r_PtScoreDetailRateFromDataReader, which skips NULL columns so entity defaults stay;
 * GetTeacherUniversities maps its own three columns instead. The paged queries report a total
 * count through a return-value parameter read after the reader is closed, while the export and
 * course-list queries hand back the first DataTable of a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Pts;

namespace TALRENIX.LMS.DataAccess.SQLServer.Pts
{
    public class Tb_r_PtScoreDetailRateDataAccess
    {

        /// <summary>
        /// Returns one PtsUniversity per row the procedure yields for the batch and teacher; an
        /// empty result gives an empty list, never null.
        /// </summary>
        public List<PtsUniversity> GetTeacherUniversities(int batchId, int teacherId)
        {            
            List<PtsUniversity> Resultlist = new List<PtsUniversity>();

            
            string procName = "dbo.Pr_tb_r_Pts_GetTeacherUniversities";
            // The first call finds no cached set, builds the two parameters and caches them under
            // this connection string and procedure name; later calls reuse the cached set, so the
            // array order fixed here is what the index assignments below rely on.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@BatchID", SqlDbType.Int),					
                    new SqlParameter("@TeacherId"  , SqlDbType.Int)
                    };
 
                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            // batchId fills @BatchID at index 0 and teacherId fills @TeacherId at index 1,
            // matching the order in which the array was built.
            commandParameters[0].Value = batchId;
            commandParameters[1].Value = teacherId;

            // The using block closes the reader once all rows are read, or earlier if mapping a
            // row throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters))
            {
                while (reader.Read())
                {
                    PtsUniversity entity = new PtsUniversity();


                    // Ordinals are looked up by name on every row; GetOrdinal throws
                    // IndexOutOfRangeException if the procedure stops returning a column, and a
                    // NULL column leaves the entity's default value in place.
                    int index_UniversityCode = reader.GetOrdinal("UniversityCode");
                    if (!reader.IsDBNull(index_UniversityCode))
                    {
                        entity.UniversityCode = reader.GetString(index_UniversityCode);
                    }

                    int index_UniversityName = reader.GetOrdinal("UniversityName");
                    if (!reader.IsDBNull(index_UniversityName))
                    {
                        entity.UniversityName = reader.GetString(index_UniversityName);
                    }


                    int index_HasRate = reader.GetOrdinal("HasRate");
                    if (!reader.IsDBNull(index_HasRate))
                    {
                        // HasRate arrives as an int: 1 maps to true and any other value, such as 0
                        // or 2, to false; GetInt32 throws InvalidCastException if the column is
                        // not a SQL int.
                        entity.HasRate = (reader.GetInt32(index_HasRate)) == 1 ? true : false;
                    }

                    Resultlist.Add(entity);

                }
            }


            return Resultlist;
        }

        /// <summary>
        /// Sends one set of rate and cap values for a whole batch together with a teacher id;
        /// unlike Save it carries no course id or university code.
        /// </summary>
        public void MacroSetRate(int batchId, int totalScore,int passScore, int adjustScore, int rateOlHw, int rateOffHw, int ratePointScore, int pointScoreMax
                                , int rateOther, int ratePS_OnLineTime, int pS_OnLineTimeMax,int ratePS_CwClick, int pS_CwClickeMax,int ratePS_Forum, int pS_ForumMax, int calByTotalPointScore,  int teacherId)
        {

            string procName = "dbo.Pr_tb_r_PtScoreDetailRate_MacroSetRate";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                // Seventeen parameters at positions 0 to 16; the assignments below depend on this
                // exact order, so a parameter inserted here shifts every later index.
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@BatchID", SqlDbType.Int),		
					new SqlParameter("@TotalScore", SqlDbType.Int),		
					new SqlParameter("@PassScore", SqlDbType.Int),		
					new SqlParameter("@AdjustScore", SqlDbType.Int),		
					new SqlParameter("@RelRateOlHw", SqlDbType.Int),					
					new SqlParameter("@RelRateOffHw", SqlDbType.Int),					
					new SqlParameter("@RelRatePointScore", SqlDbType.Int),					
					new SqlParameter("@PointScoreMax", SqlDbType.Int),					
					new SqlParameter("@RelRateOther", SqlDbType.Int),					
					new SqlParameter("@RelRatePS_OnLineTime", SqlDbType.Int),					
					new SqlParameter("@PS_OnLineTimeMax", SqlDbType.Int),					
					new SqlParameter("@RelRatePS_CwClick", SqlDbType.Int),					
					new SqlParameter("@PS_CwClickMax", SqlDbType.Int),					
					new SqlParameter("@RelRatePS_Forum", SqlDbType.Int),					
					new SqlParameter("@PS_ForumMax", SqlDbType.Int),					
					new SqlParameter("@CalByTotalPointScore", SqlDbType.Int),					
                    new SqlParameter("@TeacherId"  , SqlDbType.Int)
                    };


                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            // Values are bound positionally: pS_CwClickeMax goes to @PS_CwClickMax at index 12,
            // and teacherId is last at index 16.
            commandParameters[0].Value = batchId;
            commandParameters[1].Value = totalScore;
            commandParameters[2].Value = passScore;
            commandParameters[3].Value = adjustScore;
            commandParameters[4].Value = rateOlHw;
            commandParameters[5].Value = rateOffHw;
            commandParameters[6].Value = ratePointScore;
            commandParameters[7].Value = pointScoreMax;
            commandParameters[8].Value = rateOther;
            commandParameters[9].Value = ratePS_OnLineTime;
            commandParameters[10].Value = pS_OnLineTimeMax;
            commandParameters[11].Value = ratePS_CwClick;
            commandParameters[12].Value = pS_CwClickeMax;
            commandParameters[13].Value = ratePS_Forum;
            commandParameters[14].Value = pS_ForumMax;
            commandParameters[15].Value = calByTotalPointScore;
            commandParameters[16].Value = teacherId;
            // The affected-row count returned by ExecuteNonQuery is not passed back to the caller;
            // an error raised by the procedure surfaces as a SqlException.
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters);

        }


        /// <summary>
        /// Writes a single rate row identified by batch id, course id and university code; the
        /// entity's absolute rates, status, dates and task fields are not sent.
        /// </summary>
        public void Save(Tb_r_PtScoreDetailRate tb_r_PtScoreDetailRate)
        {
            string procName = "dbo.Pr_tb_r_PtScoreDetailRate_Update";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                // Eighteen parameters at positions 0 to 17, with the university code third as a
                // VarChar of length 5 and no teacher id.
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@BatchID", SqlDbType.Int),		
					new SqlParameter("@CourseID", SqlDbType.Int),		
					new SqlParameter("@UniversityCode", SqlDbType.VarChar,5),		
					new SqlParameter("@TotalScore", SqlDbType.Int),		
					new SqlParameter("@PassScore", SqlDbType.Int),		
					new SqlParameter("@AdjustScore", SqlDbType.Int),		
					new SqlParameter("@RelRateOlHw", SqlDbType.Int),					
					new SqlParameter("@RelRateOffHw", SqlDbType.Int),					
					new SqlParameter("@RelRatePointScore", SqlDbType.Int),					
					new SqlParameter("@PointScoreMax", SqlDbType.Int),					
					new SqlParameter("@RelRateOther", SqlDbType.Int),					
					new SqlParameter("@RelRatePS_OnLineTime", SqlDbType.Int),					
					new SqlParameter("@PS_OnLineTimeMax", SqlDbType.Int),					
					new SqlParameter("@RelRatePS_CwClick", SqlDbType.Int),					
					new SqlParameter("@PS_CwClickMax", SqlDbType.Int),					
					new SqlParameter("@RelRatePS_Forum", SqlDbType.Int),					
					new SqlParameter("@PS_ForumMax", SqlDbType.Int),					
					new SqlParameter("@CalByTotalPointScore", SqlDbType.Int),					
                    };


                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            commandParameters[0].Value = tb_r_PtScoreDetailRate.BatchID;
            commandParameters[1].Value = tb_r_PtScoreDetailRate.CourseID;
            // A null code is sent as DBNull.Value so the procedure receives SQL NULL; a
            // SqlParameter whose Value is null is instead treated as not supplied.
            if (tb_r_PtScoreDetailRate.UniversityCode != null)
            {
                commandParameters[2].Value = tb_r_PtScoreDetailRate.UniversityCode;
            }
            else
            {
                commandParameters[2].Value = DBNull.Value;
            }
            // The remaining fields are bound without null checks, in the same order as the
            // declaration above.
            commandParameters[3].Value = tb_r_PtScoreDetailRate.TotalScore;
            commandParameters[4].Value = tb_r_PtScoreDetailRate.PassScore;
            commandParameters[5].Value = tb_r_PtScoreDetailRate.AdjustScore;
            commandParameters[6].Value = tb_r_PtScoreDetailRate.RelRateOlHw;
            commandParameters[7].Value = tb_r_PtScoreDetailRate.RelRateOffHw;
            commandParameters[8].Value = tb_r_PtScoreDetailRate.RelRatePointScore;
            commandParameters[9].Value = tb_r_PtScoreDetailRate.PointScoreMax;
            commandParameters[10].Value = tb_r_PtScoreDetailRate.RelRateOther;
            commandParameters[11].Value = tb_r_PtScoreDetailRate.RelRatePS_OnLineTime;
            commandParameters[12].Value = tb_r_PtScoreDetailRate.PS_OnLineTimeMax;
            commandParameters[13].Value = tb_r_PtScoreDetailRate.RelRatePS_CwClick;
            commandParameters[14].Value = tb_r_PtScoreDetailRate.PS_CwClickMax;
            commandParameters[15].Value = tb_r_PtScoreDetailRate.RelRatePS_Forum;
            commandParameters[16].Value = tb_r_PtScoreDetailRate.PS_ForumMax;
            commandParameters[17].Value = tb_r_PtScoreDetailRate.CalByTotalPointScore;
            // Nothing is returned; failures raised by the procedure arrive as SqlException.
            SqlHelper.ExecuteNonQuery(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters);


        }



        /// <summary>
        /// Retrieves a record based on its primary key.
        /// </summary>
        /// <param name="batchID">The batch ID.</param>
        /// <param name="courseID">The course ID.</param>
        /// <returns>
        /// Returns an Tb_r_PtScoreDetailRate object.
        /// </returns>
        public Tb_r_PtScoreDetailRate GetById(int batchID, int courseID)
        {
            // Stays null when the procedure returns no row, so callers get null rather than an
            // exception for a missing batch and course pair.
            Tb_r_PtScoreDetailRate tb_r_PtScoreDetailRate = null;

            string procName = "dbo.Pr_tb_r_PtScoreDetailRate_GetByPk";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@BatchID", SqlDbType.Int),					
					new SqlParameter("@CourseID", SqlDbType.Int),					
};
                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            commandParameters[0].Value = batchID;
            commandParameters[1].Value = courseID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters))
            {
                // Only the first row is mapped; any further rows are ignored.
                if (reader.Read())
                {
                    tb_r_PtScoreDetailRate = PopulateTb_r_PtScoreDetailRateFromDataReader(reader);
                }
            }

            return tb_r_PtScoreDetailRate;
        }


        /// <summary>
        /// Retrieves a paged list of Tb_r_PtScoreDetailRate objects.
        /// </summary>
        /// <returns>
        /// Returns List of Tb_r_PtScoreDetailRate.
        /// </returns>
        public List<Tb_r_PtScoreDetailRate> GetPagedListByBatch(int startRowIndex, int maximumRows, string sortExpression, int batchId, out int totalRecords)
        {
            // totalRecords comes from the procedure's return value, not from the size of this
            // list: with startRowIndex 20 and maximumRows 10 the list holds whatever rows the
            // procedure returns for that window, while totalRecords carries the count it reports.
            List< Tb_r_PtScoreDetailRate> tb_r_PtScoreDetailRateList = new List<Tb_r_PtScoreDetailRate>();

            string procName = "dbo.Pr_tb_r_PtScoreDetailRate_GetPagedListByBatch";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),					
					new SqlParameter("@MaximumRows", SqlDbType.Int),					
					new SqlParameter("@SortExpression", SqlDbType.VarChar),					
					new SqlParameter("@BatchId", SqlDbType.Int),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					};
                // The ReturnValue parameter sits last at index 4 and is never assigned before
                // execution; it is only read back after the call.
                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            // sortExpression is passed as text for the procedure to apply; its size is taken from
            // the value because the parameter was declared without a length.
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = batchId;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters))
            {
                while (reader.Read())
                {
                    tb_r_PtScoreDetailRateList.Add(PopulateTb_r_PtScoreDetailRateFromDataReader(reader));
                }
            }

            // Read only after the using block has closed the reader, because SQL Server return
            // values reach ADO.NET only once the result rows are consumed and the reader closed;
            // the unboxing cast throws if no integer came back.
            totalRecords = (int)commandParameters[4].Value;

            return tb_r_PtScoreDetailRateList;
        }

        /// <summary>
        /// Same flow as GetPagedListByBatch with an added teacher filter, which pushes the
        /// return-value parameter to index 5.
        /// </summary>
        public List<Tb_r_PtScoreDetailRate> GetPagedListByBatchAndTeacher(int startRowIndex, int maximumRows, string sortExpression, int batchId, int teacherId, out int totalRecords)
        {
            List<Tb_r_PtScoreDetailRate> tb_r_PtScoreDetailRateList = new List<Tb_r_PtScoreDetailRate>();

            string procName = "dbo.Pr_tb_r_PtScoreDetailRate_GetPagedListByBatchAndTeacher";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@StartRowIndex", SqlDbType.Int),					
					new SqlParameter("@MaximumRows", SqlDbType.Int),					
					new SqlParameter("@SortExpression", SqlDbType.VarChar),					
					new SqlParameter("@BatchId", SqlDbType.Int),	
					new SqlParameter("@TeacherId", SqlDbType.Int),
                    new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null),
					};
                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = batchId;
            commandParameters[4].Value = teacherId;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters))
            {
                while (reader.Read())
                {
                    tb_r_PtScoreDetailRateList.Add(PopulateTb_r_PtScoreDetailRateFromDataReader(reader));
                }
            }

            // Index 5 here, not 4, because @TeacherId occupies index 4; it is read after the
            // reader is closed for the same reason as in GetPagedListByBatch.
            totalRecords = (int)commandParameters[5].Value;

            return tb_r_PtScoreDetailRateList;
        }

        /// <summary>
        /// Returns the unpaged result as a DataTable; courseIDs is passed through unchanged as a
        /// string of up to 1000 characters.
        /// </summary>
        public DataTable GetPagedListByBatchAndTeacherExport(int batchId, int teacherId, string courseIDs)
        {
            string procName = "dbo.Pr_tb_r_PtScoreDetailRate_GetPagedListByBatchAndTeacherExport";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@BatchId", SqlDbType.Int),					
					new SqlParameter("@TeacherId", SqlDbType.Int),
					new SqlParameter("@CourseIDs", SqlDbType.VarChar, 1000)
					};


                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            commandParameters[0].Value = batchId;
            commandParameters[1].Value = teacherId;
            commandParameters[2].Value = courseIDs;

            // Only the first table of the DataSet is returned; indexing Tables[0] throws if the
            // procedure produces no result set.
            return SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters).Tables[0];
            
        }



        /// <summary>
        /// Returns the first result table for the batch and teacher, loaded fully into memory
        /// through ExecuteDataset rather than streamed like the reader-based methods.
        /// </summary>
        public DataTable GeTCourseListByBatchAndTeacher(int batchID, int teacherID)
        {
            // The bracketed procedure name is sent as stored-procedure command text; SQL Server
            // resolves the quoted identifier to the same name without brackets.
            string procName = "dbo.[Pr_tb_r_PtScoreDetailRate_GetCourseList]";
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LoggingWrite, procName);
            if (commandParameters == null)
            {
                SqlParameter[] parms = new SqlParameter[] {
					new SqlParameter("@BatchId", SqlDbType.Int),					
					new SqlParameter("@TeacherId", SqlDbType.Int)
					};


                commandParameters = parms;
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LoggingWrite, procName, commandParameters);
            }

            commandParameters[0].Value = batchID;
            commandParameters[1].Value = teacherID;

            // ExecuteDataset reads every result set the procedure returns into a new DataSet; only
            // the first is handed back.
            DataSet resultDateset = SqlHelper.ExecuteDataset(ConnectionString.LoggingWrite, CommandType.StoredProcedure, procName, commandParameters);
            
            return resultDateset.Tables[0];

        }

        /// <summary>
        /// Populates a Tb_r_PtScoreDetailRate from a DataReader.
        /// </summary>
        /// <param name="reader">A IDataReader.</param>
        /// <returns>Returns a Tb_r_PtScoreDetailRate.</returns>
        private Tb_r_PtScoreDetailRate PopulateTb_r_PtScoreDetailRateFromDataReader(SqlDataReader reader)
        {
            // Maps the current row only, so callers must have advanced the reader with Read first.
            // Every column except ComputeTaskCount must be present, because GetOrdinal throws
            // IndexOutOfRangeException for an unknown name; each procedure whose rows reach this
            // method has to return the full column set.
            Tb_r_PtScoreDetailRate tb_r_PtScoreDetailRate = new Tb_r_PtScoreDetailRate();


            // NULL columns are skipped, so the matching property keeps whatever value a new
            // Tb_r_PtScoreDetailRate starts with.
            int index_BatchID = reader.GetOrdinal("BatchID");
            if (!reader.IsDBNull(index_BatchID))
            {
                tb_r_PtScoreDetailRate.BatchID = reader.GetInt32(index_BatchID);
            }

            int index_CourseID = reader.GetOrdinal("CourseID");
            if (!reader.IsDBNull(index_CourseID))
            {
                tb_r_PtScoreDetailRate.CourseID = reader.GetInt32(index_CourseID);
            }

            int index_UniversityCode = reader.GetOrdinal("UniversityCode");
            if (!reader.IsDBNull(index_UniversityCode))
            {
                tb_r_PtScoreDetailRate.UniversityCode = reader.GetString(index_UniversityCode);
            }

            int index_TotalScore = reader.GetOrdinal("TotalScore");
            if (!reader.IsDBNull(index_TotalScore))
            {
                tb_r_PtScoreDetailRate.TotalScore = reader.GetInt32(index_TotalScore);
            }

            int index_PassScore = reader.GetOrdinal("PassScore");
            if (!reader.IsDBNull(index_PassScore))
            {
                tb_r_PtScoreDetailRate.PassScore = reader.GetInt32(index_PassScore);
            }

            int index_AdjustScore = reader.GetOrdinal("AdjustScore");
            if (!reader.IsDBNull(index_AdjustScore))
            {
                tb_r_PtScoreDetailRate.AdjustScore = reader.GetInt32(index_AdjustScore);
            }

            int index_RelRateOlHw = reader.GetOrdinal("RelRateOlHw");
            if (!reader.IsDBNull(index_RelRateOlHw))
            {
                tb_r_PtScoreDetailRate.RelRateOlHw = reader.GetInt32(index_RelRateOlHw);
            }

            int index_RelRateOffHw = reader.GetOrdinal("RelRateOffHw");
            if (!reader.IsDBNull(index_RelRateOffHw))
            {
                tb_r_PtScoreDetailRate.RelRateOffHw = reader.GetInt32(index_RelRateOffHw);
            }

            int index_AbsRateOlHw = reader.GetOrdinal("AbsRateOlHw");
            if (!reader.IsDBNull(index_AbsRateOlHw))
            {
                // The absolute rates are read with GetDecimal, so these columns must be SQL
                // decimal or numeric; an int or float column would throw InvalidCastException.
                tb_r_PtScoreDetailRate.AbsRateOlHw = reader.GetDecimal(index_AbsRateOlHw);
            }

            int index_AbsRateOffHw = reader.GetOrdinal("AbsRateOffHw");
            if (!reader.IsDBNull(index_AbsRateOffHw))
            {
                tb_r_PtScoreDetailRate.AbsRateOffHw = reader.GetDecimal(index_AbsRateOffHw);
            }

            int index_Status = reader.GetOrdinal("Status");
            if (!reader.IsDBNull(index_Status))
            {
                tb_r_PtScoreDetailRate.Status = reader.GetInt32(index_Status);
            }

            int index_LastRateDate = reader.GetOrdinal("LastRateDate");
            if (!reader.IsDBNull(index_LastRateDate))
            {
                // GetDateTime needs a date-time SQL type and returns the value as stored, with no
                // time zone conversion.
                tb_r_PtScoreDetailRate.LastRateDate = reader.GetDateTime(index_LastRateDate);
            }

            int index_LastComputeDate = reader.GetOrdinal("LastComputeDate");
            if (!reader.IsDBNull(index_LastComputeDate))
            {
                tb_r_PtScoreDetailRate.LastComputeDate = reader.GetDateTime(index_LastComputeDate);
            }
            int index_RelRatePointScore = reader.GetOrdinal("RelRatePointScore");
            if (!reader.IsDBNull(index_RelRatePointScore))
            {
                tb_r_PtScoreDetailRate.RelRatePointScore = reader.GetInt32(index_RelRatePointScore);
            }

            int index_PointScoreMax = reader.GetOrdinal("PointScoreMax");
            if (!reader.IsDBNull(index_PointScoreMax))
            {
                tb_r_PtScoreDetailRate.PointScoreMax = reader.GetInt32(index_PointScoreMax);
            }

            int index_RelRateOther = reader.GetOrdinal("RelRateOther");
            if (!reader.IsDBNull(index_RelRateOther))
            {
                tb_r_PtScoreDetailRate.RelRateOther = reader.GetInt32(index_RelRateOther);
            }

            int index_RelRatePS_OnLineTime = reader.GetOrdinal("RelRatePS_OnLineTime");
            if (!reader.IsDBNull(index_RelRatePS_OnLineTime))
            {
                tb_r_PtScoreDetailRate.RelRatePS_OnLineTime = reader.GetInt32(index_RelRatePS_OnLineTime);
            }

            int index_PS_OnLineTimeMax = reader.GetOrdinal("PS_OnLineTimeMax");
            if (!reader.IsDBNull(index_PS_OnLineTimeMax))
            {
                tb_r_PtScoreDetailRate.PS_OnLineTimeMax = reader.GetInt32(index_PS_OnLineTimeMax);
            }

            int index_RelRatePS_CwClick = reader.GetOrdinal("RelRatePS_CwClick");
            if (!reader.IsDBNull(index_RelRatePS_CwClick))
            {
                tb_r_PtScoreDetailRate.RelRatePS_CwClick = reader.GetInt32(index_RelRatePS_CwClick);
            }

            int index_PS_CwClickMax = reader.GetOrdinal("PS_CwClickMax");
            if (!reader.IsDBNull(index_PS_CwClickMax))
            {
                tb_r_PtScoreDetailRate.PS_CwClickMax = reader.GetInt32(index_PS_CwClickMax);
            }

            int index_RelRatePS_Forum = reader.GetOrdinal("RelRatePS_Forum");
            if (!reader.IsDBNull(index_RelRatePS_Forum))
            {
                tb_r_PtScoreDetailRate.RelRatePS_Forum = reader.GetInt32(index_RelRatePS_Forum);
            }

            int index_PS_ForumMax = reader.GetOrdinal("PS_ForumMax");
            if (!reader.IsDBNull(index_PS_ForumMax))
            {
                tb_r_PtScoreDetailRate.PS_ForumMax = reader.GetInt32(index_PS_ForumMax);
            }
            int index_AbsRateOther = reader.GetOrdinal("AbsRateOther");
            if (!reader.IsDBNull(index_AbsRateOther))
            {
                tb_r_PtScoreDetailRate.AbsRateOther = reader.GetDecimal(index_AbsRateOther);
            }

            int index_CalByTotalPointScore = reader.GetOrdinal("CalByTotalPointScore");
            if (!reader.IsDBNull(index_CalByTotalPointScore))
            {
                tb_r_PtScoreDetailRate.CalByTotalPointScore = reader.GetInt32(index_CalByTotalPointScore);
            }

            // ComputeTaskCount is optional: when the result set lacks it, GetOrdinal throws
            // IndexOutOfRangeException, which is caught so HasComputeTask keeps its default. Any
            // other exception, such as an InvalidCastException from a non-int column, still
            // propagates.
            try
            {
                int index_ComputeTaskCount = reader.GetOrdinal("ComputeTaskCount");
                if (!reader.IsDBNull(index_ComputeTaskCount))
                {
                    // A count above zero gives true, so 3 gives true while 0, or any negative
                    // count, gives false.
                    tb_r_PtScoreDetailRate.HasComputeTask = reader.GetInt32(index_ComputeTaskCount) > 0 ? true : false;
                }
            }
            catch (IndexOutOfRangeException)
            {
            }

            // Unlike ComputeTaskCount, these three columns are required and are kept as raw ints
            // rather than turned into booleans.
            int index_haveComputeTask = reader.GetOrdinal("haveComputeTask");
            if (!reader.IsDBNull(index_haveComputeTask))
            {
                tb_r_PtScoreDetailRate.HaveComputeTask = reader.GetInt32(index_haveComputeTask);
            }

            int index_haveExportTask = reader.GetOrdinal("haveExportTask");
            if (!reader.IsDBNull(index_haveExportTask))
            {
                tb_r_PtScoreDetailRate.HaveExportTask = reader.GetInt32(index_haveExportTask);
            }

            int index_exportstatus = reader.GetOrdinal("exportstatus");
            if (!reader.IsDBNull(index_exportstatus))
            {
                tb_r_PtScoreDetailRate.Exportstatus = reader.GetInt32(index_exportstatus);
            }


            // Returned even if every column was NULL, so each mapped row yields a non-null object.
            return tb_r_PtScoreDetailRate;
        }
    }
}
