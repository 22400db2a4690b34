/*
 * Reads a student's school enrolment rows from the KingbaseES tb_e_StudentSchoolInfo table over
 * ODBC. Three queries select rows by student code, by student and university together, or by
 * student alone. All three select the same fourteen columns, so one reader helper maps each row
 * into a StudentSchoolInfo. The single-row lookups return null when nothing matches and otherwise
 * the first row read; the list lookup returns every row. Parameter arrays come from
 * OdbcHelperParameterCache by connection string and SQL text, are built and stored only on a cache
 * miss, and get new values before every call.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.Odbc;
using System.Data;

using OdbcSpace;

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.KingbaseES.User;

namespace TALRENIX.LMS.DataAccess.KingbaseES.User
{
    /// <summary>
    /// StudentSchoolInfo 的摘要说明。
    /// </summary>
    public class KingbaseESStudentSchoolInfo
    {
        public KingbaseESStudentSchoolInfo()
        { }


        /// <summary>
        /// Matches on the StudentCode column, not on a numeric ID, and returns null when no row
        /// matches.
        /// </summary>
        public StudentSchoolInfo GetById(string studentCode)
        {
            StudentSchoolInfo studentSchoolInfo = null;

            string sqlText = "select \"StudentCode\",\"StudentID\",\"UniversityStuNo\",\"StudyType\",\"AccountStatus\",\"StudentStyle\",\"TeachPlanID\",\"RecruitBatchID\",\"UniversityCode\",\"LcenterCode\",\"LevelID\",\"SpecialityID\",\"CreateTime\",\"StudyMode\" from \"tb_e_StudentSchoolInfo\" where \"StudentCode\"=?";

            OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);
            // After the first call the cached array is the one built here, so its single
            // NVarChar(30) slot is reused for every later student code.
            if (parameters == null)
            {
                parameters = new OdbcParameter[] {
                    new OdbcParameter("?",OdbcType.NVarChar,30)
                };

                OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
            }

            parameters[0].Value = studentCode;

            using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
            {
                // Only the first row is mapped, even if several rows share the student code.
                if (reader.Read())
                {
                    studentSchoolInfo = KingbaseESStudentSchoolInfoFromDataReader(reader);
                }
            }

            return studentSchoolInfo;
        }

        /// <summary>
        /// A student can have several rows for one university. The ORDER BY makes the first row
        /// read the one with the lowest StudyType and, among those, the latest CreateTime. For
        /// example, rows ("2", newest), ("1", older) and ("1", newer) return the ("1", newer) row.
        /// StudyType is read as a string, so the sort is by text.
        /// </summary>
        public StudentSchoolInfo GetByStudentIDAndUniversityCode(int studentID, string universityCode)
        {
            StudentSchoolInfo studentSchoolInfo = null;

            string sqlText = "select \"StudentCode\",\"StudentID\",\"UniversityStuNo\",\"StudyType\",\"AccountStatus\",\"StudentStyle\",\"TeachPlanID\",\"RecruitBatchID\","
                           + "\"UniversityCode\",\"LcenterCode\",\"LevelID\",\"SpecialityID\",\"CreateTime\",\"StudyMode\" from \"tb_e_StudentSchoolInfo\" where \"StudentID\" = ? and \"UniversityCode\"=?"
                           + " order by \"StudyType\" asc,\"CreateTime\" desc ";

            OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] {
                     new OdbcParameter("?",OdbcType.Int),
                     new OdbcParameter("?",OdbcType.NVarChar)             
                };

                OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
            }

            parameters[0].Value = studentID;
            parameters[1].Value = universityCode;

            using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
            {
                if (reader.Read())
                {
                    studentSchoolInfo = KingbaseESStudentSchoolInfoFromDataReader(reader);
                }
            }

            return studentSchoolInfo;
        }

        /// <summary>
        /// Returns every enrolment of the student, ordered as in GetByStudentIDAndUniversityCode:
        /// lowest StudyType first, newest first within each. An unknown ID gives an empty list, not
        /// null.
        /// </summary>
        public List<StudentSchoolInfo> GetByStudentId(int studentId)
        {
            List<StudentSchoolInfo> list = new List<StudentSchoolInfo>();

            string sqlText = "select \"StudentCode\",\"StudentID\",\"UniversityStuNo\",\"StudyType\",\"AccountStatus\",\"StudentStyle\",\"TeachPlanID\",\"RecruitBatchID\",\"UniversityCode\",\"LcenterCode\",\"LevelID\",\"SpecialityID\",\"CreateTime\",\"StudyMode\" from \"tb_e_StudentSchoolInfo\" where \"StudentID\" = ?"
                           + " order by \"StudyType\" asc,\"CreateTime\" desc ";

            OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);
            if (parameters == null)
            {
                parameters = new OdbcParameter[] {
                     new OdbcParameter("?",OdbcType.Int)
                };

                OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
            }

            parameters[0].Value = studentId;

            using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
            {
                while (reader.Read())
                {
                    // Each row is mapped into its own new object, so list entries share no state.
                    list.Add(KingbaseESStudentSchoolInfoFromDataReader(reader));
                }
            }

            return list;
        }

        #region KingbaseESDataReader
        /// <summary>
        /// 从IDataReader中获得StudentSchoolInfo对象
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private StudentSchoolInfo KingbaseESStudentSchoolInfoFromDataReader(OdbcDataReader reader)
        {
            StudentSchoolInfo studentSchoolInfo = new StudentSchoolInfo();

            int ordinal;
            ordinal = reader.GetOrdinal("StudentCode");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.StudentCode = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("StudentID");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.StudentID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("UniversityStuNo");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.UniversityStuNo = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("StudyType");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.StudyType = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("AccountStatus");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.AccountStatus = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("StudentStyle");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.StudentStyle = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("TeachPlanID");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.TeachPlanID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("RecruitBatchID");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.RecruitBatchID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("UniversityCode");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.UniversityCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LcenterCode");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.LcenterCode = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LevelID");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.LevelID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SpecialityID");
            if (!reader.IsDBNull(ordinal))
            {
                studentSchoolInfo.SpecialityID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreateTime");
            if (!reader.IsDBNull(ordinal))
            {
                // CreateTime is read as a DateTime; it is also the column the queries above sort
                // newest first.
                studentSchoolInfo.CreateTime = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("StudyMode");
            if (!reader.IsDBNull(ordinal))
            {
                // StudyMode is read as an integer and stored as its decimal text, so a stored 2
                // becomes "2"; a column that is not an integer type would make GetInt32 throw.
                studentSchoolInfo.StudyMode = reader.GetInt32(ordinal).ToString();
            }

            return studentSchoolInfo;
        }
        #endregion
    }
}
