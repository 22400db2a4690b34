/*
 * Loads and saves user accounts through SQL Server stored procedures, using SqlHelper with the
 * LMSRead connection for lookups and LMSWrite for changes. The two lookups read at most one row
 * and pass it to PopulateUserInfoFromDataReader. That method picks TeacherBaseInfo or
 * StudentBaseInfo from the UserType column and fills the shared UserInfo fields. ChangePassword
 * and SqlUserRegist pass their values straight to their procedures and return nothing. No state is
 * kept between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.User;

namespace TALRENIX.LMS.DataAccess.SQLServer.User
{
	/// <summary>
	/// 用户信息数据提供类
    /// 包括教师信息和学员信息
	/// </summary>
	public class UserInfoDataAccess
	{
		#region Public Methods

        /// <summary>
        /// 通过登录名得到用户信息，如没有查到任何信息，返回null，如查到多条，只返回第一条
        /// </summary>
        /// <param name="loginName"></param>
        /// <returns></returns>
        public UserInfo GetByLoginName(string loginName)
        {
            // Stays null when the procedure returns no row.
            UserInfo entity = null;
            string spName = "dbo.Pr_tb_e_UserInfo_GetByLoginName";
            SqlParameter[] paramArray;

            paramArray = new SqlParameter[]
			{
                new SqlParameter( "@LoginName", SqlDbType.VarChar, 20 )
			};
            paramArray[0].Value = loginName;

            // Only the first row is mapped; any further rows are ignored, and the reader is
            // disposed when the using block ends.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, System.Data.CommandType.StoredProcedure, spName, paramArray))
            {
                if (reader.Read())
                {
                    entity = PopulateUserInfoFromDataReader(reader);
                }
            }

            return entity;
        }

        /// <summary>
        /// 通过UserID获取用户信息
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public UserInfo GetByUserID(int userID)
        {
            UserInfo entity = null;
            string spName = "dbo.Pr_tb_e_UserInfo_GetByUserID";
            SqlParameter[] paramArray;

            paramArray = new SqlParameter[]
			{
                new SqlParameter( "@UserID", SqlDbType.Int )
			};
            paramArray[0].Value = userID;

            // As in GetByLoginName, only the first row is mapped, and null is returned when none
            // comes back.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, System.Data.CommandType.StoredProcedure, spName, paramArray))
            {
                if (reader.Read())
                {
                    entity = PopulateUserInfoFromDataReader(reader);
                }
            }

            return entity;
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        public void ChangePassword(int userId, string password)
        {
            string spName = "dbo.Pr_tb_e_UserInfo_ChangePassword";
            SqlParameter[] paramArray;

            paramArray = new SqlParameter[]
			{
                new SqlParameter( "@UserId", SqlDbType.Int ),
                new SqlParameter( "@UserPassword", SqlDbType.VarChar, 128 )
			};
            paramArray[0].Value = userId;
            // The password is handed to the procedure exactly as given; nothing here transforms
            // it.
            paramArray[1].Value = password;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, System.Data.CommandType.StoredProcedure, spName, paramArray);
        }

        #endregion


        /// <summary>
        /// Inserts a user through Pr_tb_e_UserInfo_Insert, taking UserID, LoginName, PassWord and
        /// Email from the entity and OpenStuNo from the caller.
        /// </summary>
        public void SqlUserRegist(UserInfo user, string OpenStuNo)
        {
            string spName = "[dbo].[Pr_tb_e_UserInfo_Insert]";
            SqlParameter[] paramArray;

            paramArray = new SqlParameter[]
			{
				new SqlParameter("@UserId", SqlDbType.Int),
				new SqlParameter("@Loginname", SqlDbType.VarChar, 20),
                new SqlParameter("@UserPassword", SqlDbType.VarChar, 128),
				new SqlParameter("@Email", SqlDbType.VarChar, 40),
				new SqlParameter("@OpenStuNo", SqlDbType.VarChar, 30)
			};
            // UserID is sent as an input value rather than produced here, so the caller must set
            // it beforehand.
            paramArray[0].Value = user.UserID;
            paramArray[1].Value = user.LoginName;
            paramArray[2].Value = user.PassWord;
            paramArray[3].Value = user.Email;
            paramArray[4].Value = OpenStuNo;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, System.Data.CommandType.StoredProcedure, spName, paramArray);
        }

		#region Private Methods

        /// <summary>
        /// 填充一个UserInfo对象的内容，从指定的DataReader里。
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private UserInfo PopulateUserInfoFromDataReader(SqlDataReader reader)
        {
            UserInfo userInfo;
			
            // Starts at 0, so a null UserType column leaves it 0. That value falls to the default
            // case and throws, unless one of the three handled members equals 0.
            UserTypeEnum userType = 0;
            // GetOrdinal throws IndexOutOfRangeException when the result lacks a column, so all
            // ten column names read in this method must be present.
            int i = reader.GetOrdinal("UserType");
            if (!reader.IsDBNull(i))
            {
                // Enum.Parse accepts a member name or a numeric string. A name that is not a
                // member throws ArgumentException, while a number such as "99" parses to an
                // undefined value that then reaches the default case.
                userType = (UserTypeEnum)Enum.Parse(typeof(UserTypeEnum), reader.GetString(i));
            }

            int j = reader.GetOrdinal("UserID");
            // UserID becomes TeacherID for teachers and StudentID for both student kinds; the
            // concrete type must exist before the common fields below can be set.
            switch (userType)
            {
                case UserTypeEnum.Teacher:
                    userInfo = new TeacherBaseInfo();
                    if (!reader.IsDBNull(j))
                    {
                        ((TeacherBaseInfo)userInfo).TeacherID = reader.GetInt32(j);
                    }
                    break;
                case UserTypeEnum.StudentKey:
                case UserTypeEnum.StudentNoKey:
                    userInfo = new StudentBaseInfo();
                    if (!reader.IsDBNull(j))
                    {
                        ((StudentBaseInfo)userInfo).StudentID = reader.GetInt32(j);
                    }
                    break;
                default:
                    // Any other type, including an undefined number or an unmatched 0, stops the
                    // mapping with NotImplementedException.
                    throw new NotImplementedException("未知用户类型，未实现PopulateUserInfoFromDataReader方法！");
            }

            // From here each column is copied only when it is not DB null, so a null column leaves
            // the entity's default value.
            int k = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(k))
            {
                userInfo.LoginName = reader.GetString(k);
            }
            int m = reader.GetOrdinal("UserPassword");
            if (!reader.IsDBNull(m))
            {
                userInfo.UserPassword = reader.GetString(m);
            }
            int n = reader.GetOrdinal("IsValid");
            if (!reader.IsDBNull(n))
            {
                // IsValid is read as a 32-bit integer; a column of another type makes GetInt32
                // throw InvalidCastException.
                userInfo.IsValid = reader.GetInt32(n);
            }

            // Set from the parsed enum value, not from the raw column text.
            userInfo.UserType = userType;

            int q = reader.GetOrdinal("RealName");
            if (!reader.IsDBNull(q))
            {
                userInfo.RealName = reader.GetString(q);
            }
            int r = reader.GetOrdinal("MobilePhone");
            if (!reader.IsDBNull(r))
            {
                userInfo.MobilePhone = reader.GetString(r);
            }
            int s = reader.GetOrdinal("Email");
            if (!reader.IsDBNull(s))
            {
                userInfo.Email = reader.GetString(s);
            }
            int t = reader.GetOrdinal("QQ");
            if (!reader.IsDBNull(t))
            {
                userInfo.QQ = reader.GetString(t);
            }
            int u = reader.GetOrdinal("Sex");
            if (!reader.IsDBNull(u))
            {
                userInfo.Sex = reader.GetString(u);
            }
            return userInfo;
        }

		#endregion
	}
}
