/*
 * Reads student school records from SQL Server through stored procedures on the
 * ConnectionString.LMSRead connection. Each public method asks SqlHelperParameterCache for a
 * parameter array keyed by connection string and procedure name, builds and stores one on first
 * use, fills the values by position, and runs a data reader. All three lookups share
 * PopulateStudentSchoolInfoFromDataReader to turn rows into StudentSchoolInfo objects, so each
 * procedure must return the columns that method reads.
 */
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.DataAccess.SQLServer.User
{
	/// <summary>
	/// StudentSchoolInfo data access class.
	/// </summary>
	public class StudentSchoolInfoDataAccess
	{
        #region Helper Members

		/// <summary>
		/// Returns the record for a student code, or null when the procedure returns no row; only
		/// the first row is mapped.
		/// </summary>
		public StudentSchoolInfo GetById(string studentCode)
		{
			StudentSchoolInfo studentSchoolInfo = null;

			string spName = "dbo.Pr_tb_e_StudentSchoolInfo_GetByPk";

            // Because the cache is keyed only by connection string and procedure name, the
            // positional indexes used below must match the array order built here on first use.
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (parms == null)
			{
				parms = new SqlParameter[]{
										new SqlParameter("@StudentCode", SqlDbType.VarChar, 30)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parms);
			}

			parms[0].Value = studentCode;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms))
			{
				if (reader.Read())
				{
					studentSchoolInfo = PopulateStudentSchoolInfoFromDataReader(reader);
				}
			}
            return studentSchoolInfo;
		}

        /// <summary>
        /// Looks up one student's record at a given university, returning null when none exists and
        /// the first row when several do.
        /// </summary>
        public StudentSchoolInfo GetByStudentIDAndUniversityCode(int studentID, string universityCode)
        {
            StudentSchoolInfo studentSchoolInfo = null;

            string spName = "[dbo].[Pr_tb_e_StudentSchoolInfo_GetByStudentIdAndUniversityCode]";

            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parms == null)
            {
                // @UniversityCode has no explicit size, so ADO.NET infers it from each value
                // assigned.
                parms = new SqlParameter[]{
										new SqlParameter("@StudentID", SqlDbType.Int),
                                        new SqlParameter("@UniversityCode", SqlDbType.VarChar)
                                        };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parms);
            }

            parms[0].Value = studentID;
            parms[1].Value = universityCode;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms))
            {
                if (reader.Read())
                {
                    studentSchoolInfo = PopulateStudentSchoolInfoFromDataReader(reader);
                }
            }
            return studentSchoolInfo;
        }

        /// <summary>
        /// Collects every record for the student in the order the procedure returns them; no rows
        /// gives an empty list, never null.
        /// </summary>
        public List<StudentSchoolInfo> GetByStudentId(int studentId)
        {
            List<StudentSchoolInfo> list = new List<StudentSchoolInfo>();
            string spName = "dbo.Pr_tb_e_StudentSchoolInfo_GetByStudentId";
            SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
            if (parms == null)
            {
                parms = new SqlParameter[]{
                                        new SqlParameter("@StudentID", SqlDbType.Int)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parms);
            }

            parms[0].Value = studentId;

            // The reader is disposed by the using block even if mapping a row throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms))
            {
                while (reader.Read())
                {
                    list.Add(PopulateStudentSchoolInfoFromDataReader(reader));
                }
            }
            return list;
        }

		/// <summary>
		/// Maps the reader's current row onto a new object. Each column is looked up by name, so a
		/// column missing from the result set makes GetOrdinal throw IndexOutOfRangeException, and
		/// a database null leaves that property at its default. The typed getters need the column
		/// types to match: GetInt32 on a non-int column throws InvalidCastException.
		/// </summary>
		private StudentSchoolInfo PopulateStudentSchoolInfoFromDataReader(SqlDataReader reader)
		{
			StudentSchoolInfo studentSchoolInfo = new StudentSchoolInfo();

			// StudentCode -> StudentCode
			int iStudentCode = reader.GetOrdinal("StudentCode");
			if (!reader.IsDBNull(iStudentCode)) 
			{
				studentSchoolInfo.StudentCode= reader.GetString(iStudentCode);
			}

			// StudentID -> StudentID
			int iStudentID = reader.GetOrdinal("StudentID");
			if (!reader.IsDBNull(iStudentID)) 
			{
				studentSchoolInfo.StudentID= reader.GetInt32(iStudentID);
			}

			// UniversityStuNo -> UniversityStuNo
			int iUniversityStuNo = reader.GetOrdinal("UniversityStuNo");
			if (!reader.IsDBNull(iUniversityStuNo)) 
			{
				studentSchoolInfo.UniversityStuNo= reader.GetString(iUniversityStuNo);
			}

			// StudyType -> StudyType
			int iStudyType = reader.GetOrdinal("StudyType");
			if (!reader.IsDBNull(iStudyType)) 
			{
				studentSchoolInfo.StudyType= reader.GetString(iStudyType);
			}

			// AccountStatus -> AccountStatus
			int iAccountStatus = reader.GetOrdinal("AccountStatus");
			if (!reader.IsDBNull(iAccountStatus)) 
			{
				studentSchoolInfo.AccountStatus= reader.GetInt32(iAccountStatus);
			}

			// StudentStyle -> StudentStyle
			int iStudentStyle = reader.GetOrdinal("StudentStyle");
			if (!reader.IsDBNull(iStudentStyle)) 
			{
				studentSchoolInfo.StudentStyle= reader.GetString(iStudentStyle);
			}

			// TeachPlanID -> TeachPlanID
			int iTeachPlanID = reader.GetOrdinal("TeachPlanID");
			if (!reader.IsDBNull(iTeachPlanID)) 
			{
				studentSchoolInfo.TeachPlanID= reader.GetInt32(iTeachPlanID);
			}

			// RecruitBatchID -> RecruitBatchID
			int iRecruitBatchID = reader.GetOrdinal("RecruitBatchID");
			if (!reader.IsDBNull(iRecruitBatchID)) 
			{
				studentSchoolInfo.RecruitBatchID= reader.GetInt32(iRecruitBatchID);
			}

			// UniversityCode -> UniversityCode
			int iUniversityCode = reader.GetOrdinal("UniversityCode");
			if (!reader.IsDBNull(iUniversityCode)) 
			{
				studentSchoolInfo.UniversityCode= reader.GetString(iUniversityCode);
			}

			// LcenterCode -> LcenterCode
			int iLcenterCode = reader.GetOrdinal("LcenterCode");
			if (!reader.IsDBNull(iLcenterCode)) 
			{
				studentSchoolInfo.LcenterCode= reader.GetString(iLcenterCode);
			}

			// LevelID -> LevelID
			int iLevelID = reader.GetOrdinal("LevelID");
			if (!reader.IsDBNull(iLevelID)) 
			{
				studentSchoolInfo.LevelID= reader.GetInt32(iLevelID);
			}

			// SpecialityID -> SpecialityID
			int iSpecialityID = reader.GetOrdinal("SpecialityID");
			if (!reader.IsDBNull(iSpecialityID)) 
			{
				studentSchoolInfo.SpecialityID= reader.GetInt32(iSpecialityID);
			}

			// CreateTime -> CreateTime
			int iCreateTime = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(iCreateTime)) 
			{
				studentSchoolInfo.CreateTime= reader.GetDateTime(iCreateTime);
			}

            // StudyMode -> StudyMode
            int iStudyMode = reader.GetOrdinal("StudyMode");
            if (!reader.IsDBNull(iStudyMode))
            {
                // StudyMode comes back as an integer but the entity holds it as text, so a value
                // of 2 is stored as "2".
                studentSchoolInfo.StudyMode = reader.GetInt32(iStudyMode).ToString();
            }

			return studentSchoolInfo;
		}		
		#endregion		

	}
}
