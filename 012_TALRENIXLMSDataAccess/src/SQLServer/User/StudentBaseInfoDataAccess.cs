/*
 * Reads and writes student accounts through stored procedures. ChangeUserAccount and AddUser write
 * on LMSWrite, while GetByOSCN and the GetById overloads read on LMSRead through a SqlDataReader.
 * GetByOSCN fills account columns through PopulateUserInfoFromDataReader and copies in the card
 * number it searched by. GetById fills only StudentID and OpenStudentCardNo through
 * PopulateStudentBaseInfoFromDataReader, either into a new object or into one the caller passes.
 * Most methods reuse parameter arrays stored in SqlHelperParameterCache and fill them by index;
 * GetByOSCN builds a new array on every call.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.DataAccess.SQLServer.User
{
    public class StudentBaseInfoDataAccess
    {
        /// <summary>
        /// 更改用户帐号
        /// </summary>
        public void ChangeUserAccount(int studentID, string userName, string email, string password)
        {
            // Arguments are passed as given, with no DBNull mapping. Because each VarChar has a
            // set Size, strings longer than 20, 40 or 128 characters are cut to that length when
            // sent.
            string spName = "dbo.Pr_Student_ChangeUserAccount";

            //获取缓存的参数数组
            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[4];
                parameterArrary[0] = new SqlParameter("@StudentID", SqlDbType.Int);
                parameterArrary[1] = new SqlParameter("@UserName ", SqlDbType.VarChar, 20);
                parameterArrary[2] = new SqlParameter("@Email", SqlDbType.VarChar, 40);
                parameterArrary[3] = new SqlParameter("@Password", SqlDbType.VarChar, 128);

                parameterValues = parameterArrary;

                //缓存参数数组
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            parameterValues[0].Value = studentID;
            parameterValues[1].Value = userName;
            parameterValues[2].Value = email;
            parameterValues[3].Value = password;


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        public void AddUser(StudentBaseInfo studentBaseInfo)
        {
            string spName = "dbo.Pr_tb_e_StudentBaseInfo_InsertUser";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);

            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[10];
                parameterArrary[0] = new SqlParameter("@UserID", SqlDbType.Int);
                parameterArrary[1] = new SqlParameter("@LoginName", SqlDbType.VarChar,20);
                parameterArrary[2] = new SqlParameter("@UserPassword", SqlDbType.VarChar, 128);
                parameterArrary[3] = new SqlParameter("@IsValid", SqlDbType.Int);
                parameterArrary[4] = new SqlParameter("@UserType", SqlDbType.VarChar, 50);
                parameterArrary[5] = new SqlParameter("@RealName", SqlDbType.VarChar,40);
                parameterArrary[6] = new SqlParameter("@MobilePhone", SqlDbType.VarChar, 40);
                parameterArrary[7] = new SqlParameter("@Email", SqlDbType.VarChar, 40);
                parameterArrary[8] = new SqlParameter("@QQ", SqlDbType.VarChar, 15);
                parameterArrary[9] = new SqlParameter("@OpenStudentCardNo", SqlDbType.VarChar, 30);

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, parameterValues);
            }

            // Null strings below become DBNull.Value. StudentID, IsValid and UserType are set
            // without null checks.
            parameterValues[0].Value = studentBaseInfo.StudentID;
            if (studentBaseInfo.LoginName != null)
            {
                parameterValues[1].Value = studentBaseInfo.LoginName;
            }
            else
            {
                parameterValues[1].Value = DBNull.Value;
            }

            if (studentBaseInfo.UserPassword != null)
            {
                parameterValues[2].Value = studentBaseInfo.UserPassword;
            }
            else
            {
                parameterValues[2].Value = DBNull.Value;
            }
            parameterValues[3].Value = studentBaseInfo.IsValid;
            // ToString gives the enum member's name, which is the form Enum.Parse in
            // PopulateUserInfoFromDataReader expects when reading UserType back.
            parameterValues[4].Value = studentBaseInfo.UserType.ToString();

            if (studentBaseInfo.RealName != null)
            {
                parameterValues[5].Value = studentBaseInfo.RealName;
            }
            else
            {
                parameterValues[5].Value = DBNull.Value;
            }

            if (studentBaseInfo.MobilePhone != null)
            {
                parameterValues[6].Value = studentBaseInfo.MobilePhone;
            }
            else
            {
                parameterValues[6].Value = DBNull.Value;
            }

            if (studentBaseInfo.Email != null)
            {
                parameterValues[7].Value = studentBaseInfo.Email;
            }
            else
            {
                parameterValues[7].Value = DBNull.Value;
            }
            if (studentBaseInfo.QQ != null)
            {
                parameterValues[8].Value = studentBaseInfo.QQ;
            }
            else
            {
                parameterValues[8].Value = DBNull.Value;
            }

            if (studentBaseInfo.OpenStudentCardNo != null)
            {
                parameterValues[9].Value = studentBaseInfo.OpenStudentCardNo;
            }
            else
            {
                parameterValues[9].Value = DBNull.Value;
            }


            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, parameterValues);
        }

        /// <summary>
        /// Returns null when no row matches the card number; if more than one row comes back, only
        /// the first is used.
        /// </summary>
        public StudentBaseInfo GetByOSCN(string oscn)
        {
            StudentBaseInfo studentBaseInfo = null;

            string spName = "dbo.Pr_tb_e_UserInfo_GetByOSCN";
            SqlParameter[] parameterValues;

            // This array is not taken from or stored in the parameter cache, so a new one is built
            // on every call.
            SqlParameter[] parameterArrary = new SqlParameter[1];
            parameterArrary[0] = new SqlParameter("@OSCN", SqlDbType.VarChar,20);

            parameterValues = parameterArrary;
            parameterValues[0].Value = oscn;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                if (reader.Read())
                {
                    studentBaseInfo = PopulateUserInfoFromDataReader(reader);
                    // PopulateUserInfoFromDataReader never reads a card number, so the searched
                    // value is copied in here.
                    studentBaseInfo.OpenStudentCardNo = oscn;
                }
            }

            return studentBaseInfo;
        }

        /// <summary>
        /// With a null studentBaseInfo, a new object is created and its StudentID is read from the
        /// row. With an existing object, its other fields are kept and only OpenStudentCardNo can
        /// change. When no row is found, the argument comes back unchanged, which is null for the
        /// int overload.
        /// </summary>
        private StudentBaseInfo GetById(int studentID, StudentBaseInfo studentBaseInfo)
        {
            string spName = "dbo.Pr_tb_e_StudentBaseInfo_GetByPk";

            SqlParameter[] parameterValues = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);

            if (parameterValues == null)
            {
                SqlParameter[] parameterArrary = new SqlParameter[1];
                parameterArrary[0] = new SqlParameter("@StudentID", SqlDbType.Int);

                parameterValues = parameterArrary;

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, parameterValues);
            }

            parameterValues[0].Value = studentID;

            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parameterValues))
            {
                if (reader.Read())
                {
                    studentBaseInfo = PopulateStudentBaseInfoFromDataReader(reader, studentBaseInfo);
                }
            }

            return studentBaseInfo;
        }

        public StudentBaseInfo GetById(int studentID)
        {
            StudentBaseInfo studentBaseInfo = null;
            return this.GetById(studentID, studentBaseInfo);
        }

        /// <summary>
        /// Uses the passed object's StudentID as the key and fills that same object. A null
        /// argument throws when StudentID is read.
        /// </summary>
        public StudentBaseInfo GetById(StudentBaseInfo studentBaseInfo)
        {
            return this.GetById(studentBaseInfo.StudentID, studentBaseInfo);
        }

        /// <summary>
        /// Each column is found by name with GetOrdinal, which throws if the result lacks that
        /// column. A NULL column leaves the property at its default. The UserID column is stored as
        /// StudentID.
        /// </summary>
        private StudentBaseInfo PopulateUserInfoFromDataReader(SqlDataReader reader)
        {
            StudentBaseInfo studentBaseInfo = new StudentBaseInfo();

            int studentIDColumn = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(studentIDColumn))
            {
                studentBaseInfo.StudentID = reader.GetInt32(studentIDColumn);
            }

            int loginNameColumn = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(loginNameColumn))
            {
                studentBaseInfo.LoginName = reader.GetString(loginNameColumn);
            }

            int userPasswordColumn = reader.GetOrdinal("UserPassword");
            if (!reader.IsDBNull(userPasswordColumn))
            {
                studentBaseInfo.UserPassword = reader.GetString(userPasswordColumn);
            }

            int isValidColumn = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(isValidColumn))
            {
                studentBaseInfo.IsValid = reader.GetInt32(isValidColumn);
            }

            int userTypeColumn = reader.GetOrdinal("UserType");
            if (!reader.IsDBNull(userTypeColumn))
            {
                // Enum.Parse is case-sensitive here and throws ArgumentException when the stored
                // text is not a member name of UserTypeEnum.
                studentBaseInfo.UserType = (UserTypeEnum)Enum.Parse(typeof(UserTypeEnum), reader.GetString(userTypeColumn));
            }

            int realNameColumn = reader.GetOrdinal("RealName");
            if (!reader.IsDBNull(realNameColumn))
            {
                studentBaseInfo.RealName = reader.GetString(realNameColumn);
            }

            int mobilePhoneColumn = reader.GetOrdinal("MobilePhone");
            if (!reader.IsDBNull(mobilePhoneColumn))
            {
                studentBaseInfo.MobilePhone = reader.GetString(mobilePhoneColumn);
            }

            int emailColumn = reader.GetOrdinal("Email");
            if (!reader.IsDBNull(emailColumn))
            {
                studentBaseInfo.Email = reader.GetString(emailColumn);
            }

            int qqColumn = reader.GetOrdinal("QQ");
            if (!reader.IsDBNull(qqColumn))
            {
                studentBaseInfo.QQ = reader.GetString(qqColumn);
            }
            
            return studentBaseInfo;
        }

        private StudentBaseInfo PopulateStudentBaseInfoFromDataReader(SqlDataReader reader, StudentBaseInfo studentBaseInfo)
        {

            // StudentID is read only when creating a new object. A caller-supplied object keeps
            // the StudentID it was looked up by.
            if (studentBaseInfo == null)
            {
                studentBaseInfo = new StudentBaseInfo();

                int studentIDColumn = reader.GetOrdinal("StudentID");
                if (!reader.IsDBNull(studentIDColumn))
                {
                    studentBaseInfo.StudentID = reader.GetInt32(studentIDColumn);
                }
            }

            // A NULL card number leaves the existing value in place, so a passed-in object keeps
            // its old OpenStudentCardNo.
            int openStudentCardNoColumn = reader.GetOrdinal("OpenStudentCardNo");
            if (!reader.IsDBNull(openStudentCardNoColumn))
            {
                studentBaseInfo.OpenStudentCardNo = reader.GetString(openStudentCardNoColumn);
            }

            return studentBaseInfo;
        }
    }
}
