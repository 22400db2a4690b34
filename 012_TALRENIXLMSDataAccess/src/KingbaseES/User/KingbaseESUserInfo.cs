/*
 * Reads and writes user accounts in the KingbaseES tb_e_UserInfo table over ODBC. The lookups by
 * login name and by user ID share one mapper. The mapper builds a TeacherBaseInfo or a
 * StudentBaseInfo from the stored UserType and copies the common account columns onto it.
 * ChangePassword overwrites one user's stored password, and SqlUserRegist creates a student by
 * inserting a user row and a matching student row in one command. Each method here builds a new
 * parameter array on every call and does not use the parameter cache.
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
    /// Tb_e_UserInfo 的摘要说明。
    /// </summary>
    public class KingbaseESUserInfo
    {
        public KingbaseESUserInfo()
        { }
        #region UserInfo
        /// <summary>
        /// Returns null when no user has this login name; otherwise returns the first row read,
        /// typed by its UserType.
        /// </summary>
        public UserInfo GetByLoginName(string loginName)
        {
            UserInfo userInfo = null;

            string sqlText = "select \"UserID\",\"LoginName\",\"UserPassword\",\"IsValid\",\"UserType\",\"RealName\",\"MobilePhone\",\"Email\",\"QQ\",\"Sex\"" +
                             " from \"tb_e_UserInfo\" where \"LoginName\"= ?";

            OdbcParameter[] parameters = new OdbcParameter[] {
     
                 new OdbcParameter("?",OdbcType.NVarChar,20)
                };
            parameters[0].Value = loginName;

            using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
            {
                if (reader.Read())
                    userInfo = KingbaseESUserInfoFromDataReader(reader);
            }

            return userInfo;
        }

        /// <summary>
        /// Uses the same select list as GetByLoginName but keys on UserID; returns null when the ID
        /// is absent.
        /// </summary>
        public UserInfo GetByUserID(int userID)
        {
            UserInfo userInfo = null;

            string sqlText = "select \"UserID\",\"LoginName\",\"UserPassword\",\"IsValid\",\"UserType\",\"RealName\",\"MobilePhone\",\"Email\",\"QQ\",\"Sex\" from \"tb_e_UserInfo\" where \"UserID\"= ?";

            OdbcParameter[] parameters = new OdbcParameter[] {
     
                 new OdbcParameter("?",OdbcType.Int)
                };
            parameters[0].Value = userID;

            using (OdbcDataReader reader = OdbcHelper.ExecuteReader(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters))
            {
                if (reader.Read())
                    userInfo = KingbaseESUserInfoFromDataReader(reader);
            }

            return userInfo;
        }

        #endregion


        /// <summary>
        /// Stores the given string in UserPassword as it is, and reports nothing when no row has
        /// this ID.
        /// </summary>
        public void ChangePassword(int userId, string password)
        {
            string sqlText = "update \"tb_e_UserInfo\" set \"UserPassword\"=? where \"UserID\"= ?";

            OdbcParameter[] parameters = new OdbcParameter[] { 
           new OdbcParameter("?",OdbcType.NVarChar,128),
            new OdbcParameter("?",OdbcType.Int)
           };

            parameters[0].Value = password;
            parameters[1].Value = userId;

            OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters);
        }

        /// <summary>
        /// Every new user is written with IsValid 1 and UserType 'student'. The same user.UserID
        /// keys both rows, so the student row's StudentID equals the user row's UserID, which is
        /// the join GetByOSCN in KingbaseESStudentBaseInfo relies on.
        /// </summary>
        public void SqlUserRegist(UserInfo user,string OpenStuNo)
        {
            string sqlText = "insert into \"tb_e_UserInfo\"(\"UserID\",\"LoginName\",\"UserPassword\",\"IsValid\",\"UserType\",\"Email\")"
                           + "values(?,?,?,1,'student',?);"
                           + " insert into \"tb_e_StudentBaseInfo\"(\"StudentID\",\"OpenStudentCardNo\")values(?,?); ";

            OdbcParameter[] parameters = new OdbcParameter[] { 
                 new OdbcParameter("?",OdbcType.Int),
                 new OdbcParameter("?",OdbcType.NVarChar,20),
                 new OdbcParameter("?",OdbcType.NVarChar,128),
                 new OdbcParameter("?",OdbcType.NVarChar,40),
                 new OdbcParameter("?",OdbcType.Int),
                new OdbcParameter("?",OdbcType.NVarChar,30)
            };

            // ODBC markers are positional, so the ID is bound twice, at slots 0 and 4, once for
            // each insert; slot order must follow the markers across both statements.
            parameters[0].Value = user.UserID;
            parameters[1].Value = user.LoginName;
            parameters[2].Value = user.UserPassword;
            parameters[3].Value = user.Email;
            parameters[4].Value = user.UserID;
            parameters[5].Value = OpenStuNo;
            OdbcHelper.ExecuteNonQuery(ConnectionString.KingbaseES, CommandType.Text, sqlText, parameters);
        }

        #region KingbaseESUserInfoFromDataReader
        private UserInfo KingbaseESUserInfoFromDataReader(OdbcDataReader reader)
        {
            UserInfo userInfo;

            // A NULL UserType leaves type at the enum's zero value. That builds an object only if
            // zero is one of the handled members; otherwise the default branch throws.
            UserTypeEnum type = 0;
            int ordinal;

            ordinal = reader.GetOrdinal("UserType");
            if (!reader.IsDBNull(ordinal))
            {
                type = ((UserTypeEnum)(Enum.Parse(typeof(UserTypeEnum), reader.GetString(ordinal), true)));
            }

            ordinal = reader.GetOrdinal("UserID");
            // The row's ID goes into the subclass's own key, TeacherID or StudentID, so the switch
            // must run before any shared property is set. Student and TraningStudent both map to
            // StudentBaseInfo; any other type throws NotImplementedException.
            switch (type)
            {
                case UserTypeEnum.Teacher:
                    userInfo = new TeacherBaseInfo();
                    if (!reader.IsDBNull(ordinal))
                    {
                        ((TeacherBaseInfo)userInfo).TeacherID = reader.GetInt32(ordinal);
                    }
                    break;
                case UserTypeEnum.Student:
                case UserTypeEnum.TraningStudent:
                    userInfo = new StudentBaseInfo();
                    if (!reader.IsDBNull(ordinal))
                    {
                        ((StudentBaseInfo)userInfo).StudentID = reader.GetInt32(ordinal);
                    }
                    break;
                default:
                    throw new NotImplementedException("未知用户类型，未实现PopulateUserInfoFromDataReader方法！");
            }

            ordinal = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.LoginName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("UserPassword");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.UserPassword = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.IsValid = reader.GetInt32(ordinal);
            }

            // The parsed type is stored as it is, so a TraningStudent row keeps that type even
            // though it is built as a StudentBaseInfo.
            userInfo.UserType = type;

            ordinal = reader.GetOrdinal("RealName");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.RealName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("MobilePhone");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.MobilePhone = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Email");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.Email = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("QQ");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.QQ = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("Sex");
            if (!reader.IsDBNull(ordinal))
            {
                userInfo.Sex = reader.GetString(ordinal);
            }
            
            return userInfo;
        }
        #endregion
    }
}
