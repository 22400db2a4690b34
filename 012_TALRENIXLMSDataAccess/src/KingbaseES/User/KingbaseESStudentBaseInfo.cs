/*
 * Reads and updates student accounts stored in KingbaseES over ODBC, using the user table and the
 * student table joined on UserID = StudentID. GetByOSCN finds a student by card number and fills
 * the shared user columns. The GetById overloads read the student row and either build a new
 * StudentBaseInfo or add the card number to one the caller already holds. ChangeUserAccount
 * rewrites login name, password and email in one update. Statements with a fixed text reuse a
 * parameter array from OdbcHelperParameterCache, keyed by connection string and SQL text, and get
 * fresh values before each call.
 */
using System;
using System.Text;
using System.Data.Odbc;
using System.Data;

using OdbcSpace;

using TALRENIX.LMS.BusinessEntities.User;

using TALRENIX.LMS.DataAccess.KingbaseES.User;

namespace TALRENIX.LMS.DataAccess.KingbaseES.User
{
    /// <summary>
    /// StudentBaseInfo 的摘要说明。
    /// </summary>
    public class KingbaseESStudentBaseInfo
    {
        public KingbaseESStudentBaseInfo()
        { }


        /// <summary>
        /// Updates the user row whose UserID equals studentID; no student-table column is touched.
        /// Values are bound by position, so slots 0 to 2 must stay in the order LoginName,
        /// UserPassword, Email of the SET list, with the key last.
        /// </summary>
        public void ChangeUserAccount(int studentID, string userName, string email, string password)
        {
            string sqlText = "update \"tb_e_UserInfo\" set \"LoginName\" = ?,\"UserPassword\" = ?,\"Email\" =? where \"UserID\" = ?";

            OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);
            // On the first call for this SQL text the cache is empty, so the array is built and
            // stored; later calls get the stored array back and only overwrite its values.
            if (parameters == null)
            {
                parameters = new OdbcParameter[] {
         new OdbcParameter("?",OdbcType.NVarChar,20),

         new OdbcParameter("? ",OdbcType.NVarChar,128),
         new OdbcParameter("?",OdbcType.NVarChar,40),
         new OdbcParameter("?",OdbcType.Int)
        };

                OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
            }

            parameters[0].Value = userName;
            parameters[1].Value = password;
            parameters[2].Value = email;
            parameters[3].Value = studentID;

            OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters);
        }

        /// <summary>
        /// Returns null when no student has this card number; if several rows match, only the first
        /// row read is used. The parameter array is built anew on each call rather than cached.
        /// </summary>
        public StudentBaseInfo GetByOSCN(string oscn)
        {
            StudentBaseInfo sbi = null;

            string sqlText = "select U.\"UserID\",U.\"LoginName\",U.\"UserPassword\",U.\"IsValid\",U.\"UserType\","
                + "U.\"RealName\",U.\"MobilePhone\",U.\"Email\",U.\"QQ\" from \"tb_e_UserInfo\" U JOIN \"tb_e_StudentBaseInfo\" S ON U.\"UserID\" = S.\"StudentID\""
                + " where S.\"OpenStudentCardNo\" = ?";

            OdbcParameter[] parameters = new OdbcParameter[] {
            
                 new OdbcParameter("?",OdbcType.NVarChar,20)
                };
            parameters[0].Value = oscn;

            using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
            {
                if (reader.Read())
                {
                    sbi = KingbaseESUserInfoFromDataReader(reader);
                    // The select list has no card-number column, so the value searched for is
                    // copied onto the result.
                    sbi.OpenStudentCardNo = oscn;
                }
            }

            return sbi;
        }


		/// <summary>
		/// If no student row exists, returns the passed object unchanged, which is null when called
		/// from the int overload.
		/// </summary>
		private StudentBaseInfo GetById(int studentID, StudentBaseInfo studentBaseInfo)
		{
			string sqlText = "select \"StudentID\",\"OpenStudentCardNo\" from \"tb_e_StudentBaseInfo\" where \"StudentID\"=?" ;

			OdbcParameter[] parameters = OdbcHelperParameterCache.GetCachedParameterSet(ConnectionString.KingbaseES, sqlText);
			if (parameters == null)
			{
				parameters = new OdbcParameter[] {
						new OdbcParameter("?",OdbcType.Int)
					};

				OdbcHelperParameterCache.CacheParameterSet(ConnectionString.KingbaseES, sqlText, parameters);
			}

			parameters[0].Value = studentID;

			using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
			{
				if (reader.Read())
				{
					studentBaseInfo=KingbaseESStudentBaseInfoFromDataReader(reader,studentBaseInfo);
				}
			}

			return studentBaseInfo;
		}


		/// <summary>
		/// 学生用。
		/// </summary>
		/// <param name="studentID"></param>
		/// <returns></returns>
		public StudentBaseInfo GetById(int studentID)
		{
			// Passing null makes the reader helper create a new object and take its StudentID from
			// the row.
			StudentBaseInfo studentBaseInfo = null;
			return GetById(studentID, studentBaseInfo);
		}


		/// <summary>
		/// The argument must not be null, since its StudentID is read first; on a hit the same
		/// object comes back with OpenStudentCardNo set.
		/// </summary>
		public StudentBaseInfo GetById(StudentBaseInfo studentBaseInfo)
		{
			return GetById(studentBaseInfo.StudentID, studentBaseInfo);
		}

        /// <summary>
        /// Maps only the user-table columns of GetByOSCN's select; a NULL column leaves that
        /// property at its default.
        /// </summary>
        private StudentBaseInfo KingbaseESUserInfoFromDataReader(OdbcDataReader reader)
        {
            StudentBaseInfo studentBaseInfo = new StudentBaseInfo();

            int ordinal;

            ordinal = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.StudentID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.LoginName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("UserPassword");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.UserPassword = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.IsValid = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("UserType");
            if (!reader.IsDBNull(ordinal))
            {
                // The stored text is matched to an enum member name ignoring case, so "student"
                // and "Student" give the same value; text naming no member makes Enum.Parse throw.
                studentBaseInfo.UserType = (UserTypeEnum)(Enum.Parse(typeof(UserTypeEnum), reader.GetString(ordinal), true));
            }

            ordinal = reader.GetOrdinal("RealName");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.RealName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("MobilePhone");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.MobilePhone = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Email");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.Email = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("QQ");
            if (!reader.IsDBNull(ordinal))
            {
                studentBaseInfo.QQ = reader.GetString(ordinal);
            }

            return studentBaseInfo;
        }


		private StudentBaseInfo KingbaseESStudentBaseInfoFromDataReader(OdbcDataReader reader, StudentBaseInfo studentBaseInfo)
		{
			int ordinal;

			// Only a new object gets its StudentID from the row; a supplied object keeps its own
			// ID and just gains the card number.
			if (studentBaseInfo == null)
			{
				studentBaseInfo = new StudentBaseInfo();
				ordinal = reader.GetOrdinal("StudentID");
				if (!reader.IsDBNull(ordinal))
				{
					studentBaseInfo.StudentID = reader.GetInt32(ordinal);
				}
			}

			ordinal = reader.GetOrdinal("OpenStudentCardNo");
			if (!reader.IsDBNull(ordinal))
			{
			    studentBaseInfo.OpenStudentCardNo = reader.GetString(ordinal);
			}

			return studentBaseInfo;
		}

	}

}
