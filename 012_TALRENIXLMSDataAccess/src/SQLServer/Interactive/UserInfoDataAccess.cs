/*
 * Reads and writes forum user profile rows in SQL Server through stored procedures, using
 * SqlHelper and SqlHelperParameterCache from Microsoft.ApplicationBlocks.Data. Each method asks
 * the cache for a parameter array keyed by connection string and procedure name. On the first call
 * it builds and stores that array, then fills values by position and executes. Writes go to the
 * LMSWrite_Interactive connection and reads to LMSRead_Interactive. All row-to-entity mapping goes
 * through PopulateUserInfoFromDataReader, and the detail queries add three more columns with
 * PopulateUserInfoDetailFromDataReader. GetDetailPagedList and Get_FIUserInfo_PagedList call the
 * same procedure on the same connection, so they share one cached parameter set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Interactive;
using Open.Foundation.Utils;

namespace TALRENIX.LMS.DataAccess.SQLServer.Interactive
{
    /// <summary>
    /// 论坛用户详细资料信息服务提供类
    /// </summary>
    public class UserInfoDataAccess
    {
        #region Methods
        
        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <param name="userInfo"></param>
        public void Add(UserInfo userInfo)
        {
            // The procedure name is both the command text and, with the connection string, the
            // cache key for its parameter array, so renaming it starts a fresh cache entry.
            const string spName = "dbo.Pr_FI_UserInfo_Insert";

            // Returns null until a set has been stored for this connection string and procedure,
            // which happens once in the branch below; later calls skip building the array.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            if (commandParameters == null)
            {
                // Positions in this array are the contract for the index assignments below:
                // @UserID is at index 0 and @Secrecy at index 19. Inserting or reordering a
                // parameter means shifting every commandParameters[n] line to match. The NVarChar
                // entries declare their lengths here, while @Introduction uses Text with no size.
                commandParameters = new[] { 
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@Avatar", SqlDbType.NVarChar, 100),
                    new SqlParameter("@NickName", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Sex", SqlDbType.TinyInt),
                    new SqlParameter("@BloodType", SqlDbType.TinyInt),
                    new SqlParameter("@BirthDate", SqlDbType.DateTime),
                    new SqlParameter("@Location", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Marriage", SqlDbType.TinyInt),
                    new SqlParameter("@Degree", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Profession", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Homepage", SqlDbType.NVarChar, 100),
                    new SqlParameter("@Email", SqlDbType.NVarChar, 50),
                    new SqlParameter("@MSN", SqlDbType.NVarChar, 50),
                    new SqlParameter("@QQ", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Mobile", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Telephone", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Address", SqlDbType.NVarChar, 100),
                    new SqlParameter("@PostCode", SqlDbType.NVarChar, 10),
                    new SqlParameter("@Introduction", SqlDbType.Text),
                    new SqlParameter("@Secrecy", SqlDbType.NVarChar, 100)
                };

                // Stored right after creation so the next call to Add finds it through
                // GetCachedParameterSet instead of building the array again.
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
            }

            // UserID is assigned without a null check, so it always goes to the procedure as a
            // value; every other field below is checked and sent as DBNull when unset.
            commandParameters[0].Value = userInfo.UserID;
            // Each optional field follows the same pattern: a null property becomes DBNull.Value
            // so the procedure receives SQL NULL. A C# null Value would leave the ADO.NET
            // parameter without a value, so the explicit DBNull is what writes NULL to the column.
            if (userInfo.Avatar != null)
            {
                commandParameters[1].Value = userInfo.Avatar;
            }
            else
            {
                commandParameters[1].Value = DBNull.Value;
            }
            if (userInfo.NickName != null)
            {
                commandParameters[2].Value = userInfo.NickName;
            }
            else
            {
                commandParameters[2].Value = DBNull.Value;
            }
            // Sex is only tested for null here, so a value of 0 is sent as 0; Save differs and
            // turns 0 into NULL.
            if (userInfo.Sex != null)
            {
                commandParameters[3].Value = userInfo.Sex;
            }
            else
            {
                commandParameters[3].Value = DBNull.Value;
            }
            if (userInfo.BloodType != null)
            {
                commandParameters[4].Value = userInfo.BloodType;
            }
            else
            {
                commandParameters[4].Value = DBNull.Value;
            }
            // BirthDate is compared with DateTime.MinValue instead of null, so MinValue stands for
            // no date. MinValue is also earlier than the first date SQL Server's DateTime type
            // accepts, so sending it as a value would fail; mapping it to DBNull avoids that.
            if (userInfo.BirthDate != DateTime.MinValue)
            {
                commandParameters[5].Value = userInfo.BirthDate;
            }
            else
            {
                commandParameters[5].Value = DBNull.Value;
            }
            if (userInfo.Location != null)
            {
                commandParameters[6].Value = userInfo.Location;
            }
            else
            {
                commandParameters[6].Value = DBNull.Value;
            }
            if (userInfo.Marriage != null)
            {
                commandParameters[7].Value = userInfo.Marriage;
            }
            else
            {
                commandParameters[7].Value = DBNull.Value;
            }
            if (userInfo.Degree != null)
            {
                commandParameters[8].Value = userInfo.Degree;
            }
            else
            {
                commandParameters[8].Value = DBNull.Value;
            }
            if (userInfo.Profession != null)
            {
                commandParameters[9].Value = userInfo.Profession;
            }
            else
            {
                commandParameters[9].Value = DBNull.Value;
            }
            if (userInfo.Homepage != null)
            {
                commandParameters[10].Value = userInfo.Homepage;
            }
            else
            {
                commandParameters[10].Value = DBNull.Value;
            }
            if (userInfo.Email != null)
            {
                commandParameters[11].Value = userInfo.Email;
            }
            else
            {
                commandParameters[11].Value = DBNull.Value;
            }
            if (userInfo.MSN != null)
            {
                commandParameters[12].Value = userInfo.MSN;
            }
            else
            {
                commandParameters[12].Value = DBNull.Value;
            }
            if (userInfo.QQ != null)
            {
                commandParameters[13].Value = userInfo.QQ;
            }
            else
            {
                commandParameters[13].Value = DBNull.Value;
            }
            if (userInfo.Mobile != null)
            {
                commandParameters[14].Value = userInfo.Mobile;
            }
            else
            {
                commandParameters[14].Value = DBNull.Value;
            }
            if (userInfo.Telephone != null)
            {
                commandParameters[15].Value = userInfo.Telephone;
            }
            else
            {
                commandParameters[15].Value = DBNull.Value;
            }
            if (userInfo.Address != null)
            {
                commandParameters[16].Value = userInfo.Address;
            }
            else
            {
                commandParameters[16].Value = DBNull.Value;
            }
            if (userInfo.PostCode != null)
            {
                commandParameters[17].Value = userInfo.PostCode;
            }
            else
            {
                commandParameters[17].Value = DBNull.Value;
            }
            // Introduction goes through the Text-typed parameter, so unlike the NVarChar fields it
            // has no declared length on this side.
            if (userInfo.Introduction != null)
            {
                commandParameters[18].Value = userInfo.Introduction;
            }
            else
            {
                commandParameters[18].Value = DBNull.Value;
            }
            if (userInfo.Secrecy != null)
            {
                commandParameters[19].Value = userInfo.Secrecy;
            }
            else
            {
                commandParameters[19].Value = DBNull.Value;
            }

            // Runs the insert on the write connection. The affected-row count returned by
            // ExecuteNonQuery is discarded, so the only sign of failure is an exception.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <param name="userID"></param>
        public void Remove(int userID)
        {
            // Deletes by user id on the write connection, using a one-parameter set cached
            // separately from the insert and update sets.
            const string spName = "dbo.Pr_FI_UserInfo_Delete";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] { 
                    new SqlParameter("@UserID", SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
            }

            // The id is sent as given; no check for zero or negative values happens before the
            // call.
            commandParameters[0].Value = userID;

            // As in Add, the row count is ignored, so removing an id that has no row completes
            // without error unless the procedure itself raises one.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <param name="userInfo"></param>
        public void Save(UserInfo userInfo)
        {
            // Update counterpart of Add: the same twenty parameters in the same order, cached
            // under the update procedure's own key, with the same null-to-DBNull mapping except
            // for Sex.
            const string spName = "dbo.Pr_FI_UserInfo_Update";

            // Cached separately from the insert set even though the shapes match, because the
            // procedure name is part of the key.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite_Interactive, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] { 
                    new SqlParameter("@UserID", SqlDbType.Int),
                    new SqlParameter("@Avatar", SqlDbType.NVarChar, 100),
                    new SqlParameter("@NickName", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Sex", SqlDbType.TinyInt),
                    new SqlParameter("@BloodType", SqlDbType.TinyInt),
                    new SqlParameter("@BirthDate", SqlDbType.DateTime),
                    new SqlParameter("@Location", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Marriage", SqlDbType.TinyInt),
                    new SqlParameter("@Degree", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Profession", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Homepage", SqlDbType.NVarChar, 100),
                    new SqlParameter("@Email", SqlDbType.NVarChar, 50),
                    new SqlParameter("@MSN", SqlDbType.NVarChar, 50),
                    new SqlParameter("@QQ", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Mobile", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Telephone", SqlDbType.NVarChar, 20),
                    new SqlParameter("@Address", SqlDbType.NVarChar, 100),
                    new SqlParameter("@PostCode", SqlDbType.NVarChar, 10),
                    new SqlParameter("@Introduction", SqlDbType.Text),
                    new SqlParameter("@Secrecy", SqlDbType.NVarChar, 100)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite_Interactive, spName, commandParameters);
            }

            // UserID identifies the row for the procedure and, as in Add, is always sent as a
            // value.
            commandParameters[0].Value = userInfo.UserID;
            if (userInfo.Avatar != null)
            {
                commandParameters[1].Value = userInfo.Avatar;
            }
            else
            {
                commandParameters[1].Value = DBNull.Value;
            }
            if (userInfo.NickName != null)
            {
                commandParameters[2].Value = userInfo.NickName;
            }
            else
            {
                commandParameters[2].Value = DBNull.Value;
            }
            // Unlike Add, a Sex of 0 is also written as NULL. For example, Sex = 0 sends DBNull
            // and Sex = 1 sends 1, so Save never passes 0 for this parameter.
            if (userInfo.Sex != null && userInfo.Sex != 0)
            {
                commandParameters[3].Value = userInfo.Sex;
            }
            else
            {
                commandParameters[3].Value = DBNull.Value;
            }
            if (userInfo.BloodType != null)
            {
                commandParameters[4].Value = userInfo.BloodType;
            }
            else
            {
                commandParameters[4].Value = DBNull.Value;
            }
            // Same MinValue check as in Add: an entity whose BirthDate is MinValue sends NULL for
            // the date on save.
            if (userInfo.BirthDate != DateTime.MinValue)
            {
                commandParameters[5].Value = userInfo.BirthDate;
            }
            else
            {
                commandParameters[5].Value = DBNull.Value;
            }
            if (userInfo.Location != null)
            {
                commandParameters[6].Value = userInfo.Location;
            }
            else
            {
                commandParameters[6].Value = DBNull.Value;
            }
            if (userInfo.Marriage != null)
            {
                commandParameters[7].Value = userInfo.Marriage;
            }
            else
            {
                commandParameters[7].Value = DBNull.Value;
            }
            if (userInfo.Degree != null)
            {
                commandParameters[8].Value = userInfo.Degree;
            }
            else
            {
                commandParameters[8].Value = DBNull.Value;
            }
            if (userInfo.Profession != null)
            {
                commandParameters[9].Value = userInfo.Profession;
            }
            else
            {
                commandParameters[9].Value = DBNull.Value;
            }
            if (userInfo.Homepage != null)
            {
                commandParameters[10].Value = userInfo.Homepage;
            }
            else
            {
                commandParameters[10].Value = DBNull.Value;
            }
            if (userInfo.Email != null)
            {
                commandParameters[11].Value = userInfo.Email;
            }
            else
            {
                commandParameters[11].Value = DBNull.Value;
            }
            if (userInfo.MSN != null)
            {
                commandParameters[12].Value = userInfo.MSN;
            }
            else
            {
                commandParameters[12].Value = DBNull.Value;
            }
            if (userInfo.QQ != null)
            {
                commandParameters[13].Value = userInfo.QQ;
            }
            else
            {
                commandParameters[13].Value = DBNull.Value;
            }
            if (userInfo.Mobile != null)
            {
                commandParameters[14].Value = userInfo.Mobile;
            }
            else
            {
                commandParameters[14].Value = DBNull.Value;
            }
            if (userInfo.Telephone != null)
            {
                commandParameters[15].Value = userInfo.Telephone;
            }
            else
            {
                commandParameters[15].Value = DBNull.Value;
            }
            if (userInfo.Address != null)
            {
                commandParameters[16].Value = userInfo.Address;
            }
            else
            {
                commandParameters[16].Value = DBNull.Value;
            }
            if (userInfo.PostCode != null)
            {
                commandParameters[17].Value = userInfo.PostCode;
            }
            else
            {
                commandParameters[17].Value = DBNull.Value;
            }
            if (userInfo.Introduction != null)
            {
                commandParameters[18].Value = userInfo.Introduction;
            }
            else
            {
                commandParameters[18].Value = DBNull.Value;
            }
            if (userInfo.Secrecy != null)
            {
                commandParameters[19].Value = userInfo.Secrecy;
            }
            else
            {
                commandParameters[19].Value = DBNull.Value;
            }

            // Runs the update on the write connection. ExecuteNonQuery's row count is dropped, so
            // an id with no matching row is not reported here.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite_Interactive, CommandType.StoredProcedure, spName, commandParameters);
        }

        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public UserInfo GetById(int userID)
        {
            // Stays null when the procedure returns no row, so callers must check for null rather
            // than expect an exception.
            UserInfo item = null;

            const string spName = "dbo.Pr_FI_UserInfo_GetByPk";

            // Reads use the LMSRead_Interactive connection, so this set is cached under a
            // different key from any write procedure, even where the parameter shape matches.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] { 
                    new SqlParameter("@UserID", SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            commandParameters[0].Value = userID;

            // The using block disposes the reader before the method returns, so the returned
            // entity is fully populated and holds no link to the open result.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Only the first row is mapped; any further rows the procedure returns are
                // ignored.
                if (reader.Read())
                {
                    item = PopulateUserInfoFromDataReader(reader);
                }
            }
            return item;
        }

        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <returns></returns>
        public List<UserInfo> GetAll()
        {
            // The procedure takes no parameters, so nothing is cached and null is passed as the
            // parameter array below.
            const string spName = "dbo.Pr_FI_UserInfo_GetAll";

            var itemList = new List<UserInfo>();

            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, null))
            {
                // Maps every row in order into a new entity; an empty result gives an empty list,
                // never null.
                while (reader.Read())
                {
                    var item = PopulateUserInfoFromDataReader(reader);
                    itemList.Add(item);
                }
            }
            return itemList;
        }

        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="criteria"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<UserInfo> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // The list is returned even when empty; totalRecords is always assigned before return,
            // as an out parameter requires.
            var userInfoList = new List<UserInfo>();

            const string spName = "dbo.Pr_FI_UserInfo_GetPagedList";

            // The shape is four inputs plus a ReturnValue parameter at index 4 that carries the
            // total row count out of the procedure.
            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (commandParameters == null)
            {
                // @SortExpression and @Criteria are VarChar with no declared size, and both
                // strings are passed to the procedure as given; how they filter and order rows is
                // decided by the procedure.
                commandParameters = new[] { 
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter() { ParameterName = "@ReturnValue", SqlDbType = SqlDbType.Int, Direction = ParameterDirection.ReturnValue }
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            // Only indexes 0 to 3 are assigned; index 4 is the return-value slot, which the
            // procedure fills.
            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;

            // The page of rows is read first, and the total count is taken only after this block
            // ends.
            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
                    var item = PopulateUserInfoFromDataReader(reader);
                    userInfoList.Add(item);
                }
            }

            // ADO.NET fills output and return parameters only after the reader is closed, so this
            // read must stay after the using block; inside the loop it would not yet hold the
            // procedure's return value. The direct int cast requires a non-null integer there.
            totalRecords = (int)commandParameters[4].Value;

            return userInfoList;
        }


        /// <summary>
        /// 从数据记录获取列字段值，填充业务实体对象
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private UserInfo PopulateUserInfoFromDataReader(SqlDataReader reader)
        {
            // Builds a fresh entity per row; any NULL column leaves the matching property at
            // whatever value the UserInfo constructor gave it.
            var userInfo = new UserInfo();

            // GetOrdinal finds columns by name and throws IndexOutOfRangeException when a column
            // is absent. Every procedure whose rows pass through here must therefore return all
            // twenty-one columns read below, including ServerPass, which Add and Save never send.
            var userIDOrdinal = reader.GetOrdinal("UserID");
            if (!reader.IsDBNull(userIDOrdinal))
            {
                userInfo.UserID = reader.GetInt32(userIDOrdinal);
            }

            var avatarOrdinal = reader.GetOrdinal("Avatar");
            if (!reader.IsDBNull(avatarOrdinal))
            {
                userInfo.Avatar = reader.GetString(avatarOrdinal);
            }

            var nickNameOrdinal = reader.GetOrdinal("NickName");
            if (!reader.IsDBNull(nickNameOrdinal))
            {
                userInfo.NickName = reader.GetString(nickNameOrdinal);
            }

            var sexOrdinal = reader.GetOrdinal("Sex");
            if (!reader.IsDBNull(sexOrdinal))
            {
                // SqlDataReader's typed getters do not convert, so GetByte needs a tinyint column,
                // matching the TinyInt parameters used on write; a wider integer column would
                // throw InvalidCastException. The same holds for BloodType and Marriage.
                userInfo.Sex = reader.GetByte(sexOrdinal);
            }

            var bloodTypeOrdinal = reader.GetOrdinal("BloodType");
            if (!reader.IsDBNull(bloodTypeOrdinal))
            {
                userInfo.BloodType = reader.GetByte(bloodTypeOrdinal);
            }

            var birthDateOrdinal = reader.GetOrdinal("BirthDate");
            if (!reader.IsDBNull(birthDateOrdinal))
            {
                // GetDateTime needs a datetime-compatible column; a NULL date skips the assignment
                // rather than producing DateTime.MinValue here.
                userInfo.BirthDate = reader.GetDateTime(birthDateOrdinal);
            }

            var locationOrdinal = reader.GetOrdinal("Location");
            if (!reader.IsDBNull(locationOrdinal))
            {
                userInfo.Location = reader.GetString(locationOrdinal);
            }

            var marriageOrdinal = reader.GetOrdinal("Marriage");
            if (!reader.IsDBNull(marriageOrdinal))
            {
                userInfo.Marriage = reader.GetByte(marriageOrdinal);
            }

            var degreeOrdinal = reader.GetOrdinal("Degree");
            if (!reader.IsDBNull(degreeOrdinal))
            {
                userInfo.Degree = reader.GetString(degreeOrdinal);
            }

            var professionOrdinal = reader.GetOrdinal("Profession");
            if (!reader.IsDBNull(professionOrdinal))
            {
                userInfo.Profession = reader.GetString(professionOrdinal);
            }

            var homepageOrdinal = reader.GetOrdinal("Homepage");
            if (!reader.IsDBNull(homepageOrdinal))
            {
                userInfo.Homepage = reader.GetString(homepageOrdinal);
            }

            var emailOrdinal = reader.GetOrdinal("Email");
            if (!reader.IsDBNull(emailOrdinal))
            {
                userInfo.Email = reader.GetString(emailOrdinal);
            }

            var msnOrdinal = reader.GetOrdinal("MSN");
            if (!reader.IsDBNull(msnOrdinal))
            {
                userInfo.MSN = reader.GetString(msnOrdinal);
            }

            var qqOrdinal = reader.GetOrdinal("QQ");
            if (!reader.IsDBNull(qqOrdinal))
            {
                userInfo.QQ = reader.GetString(qqOrdinal);
            }

            var mobileOrdinal = reader.GetOrdinal("Mobile");
            if (!reader.IsDBNull(mobileOrdinal))
            {
                userInfo.Mobile = reader.GetString(mobileOrdinal);
            }

            var telephoneOrdinal = reader.GetOrdinal("Telephone");
            if (!reader.IsDBNull(telephoneOrdinal))
            {
                userInfo.Telephone = reader.GetString(telephoneOrdinal);
            }

            var addressOrdinal = reader.GetOrdinal("Address");
            if (!reader.IsDBNull(addressOrdinal))
            {
                userInfo.Address = reader.GetString(addressOrdinal);
            }

            var postCodeOrdinal = reader.GetOrdinal("PostCode");
            if (!reader.IsDBNull(postCodeOrdinal))
            {
                userInfo.PostCode = reader.GetString(postCodeOrdinal);
            }

            var introductionOrdinal = reader.GetOrdinal("Introduction");
            if (!reader.IsDBNull(introductionOrdinal))
            {
                userInfo.Introduction = reader.GetString(introductionOrdinal);
            }

            var secrecyOrdinal = reader.GetOrdinal("Secrecy");
            if (!reader.IsDBNull(secrecyOrdinal))
            {
                userInfo.Secrecy = reader.GetString(secrecyOrdinal);
            }

            // ServerPass is read here but has no parameter in Add or Save, so this class only
            // loads it; it still has to be present in every result set mapped by this method.
            var serverPassOrdinal = reader.GetOrdinal("ServerPass");
            if (!reader.IsDBNull(serverPassOrdinal))
            {
                userInfo.ServerPass = reader.GetString(serverPassOrdinal);
            }

            return userInfo;
        }

        /// <summary>
        ///  自定义方法
        /// </summary>
        /// <param name="userID">userID</param>
        /// <returns></returns>
        public String GetUserNickName(int userID)
        {
            List<UserInfo> itemList = new List<UserInfo>();
            // userID is an int, so the formatted text contains only its digits and an optional
            // minus sign. For example, 42 gives Select [dbo].[FI_GetUserNickName](42), a
            // single-value query that calls a scalar function.
            string sqlStr = string.Format(@"Select [dbo].[FI_GetUserNickName]({0})", userID);

            // A plain text command on the read connection; nothing is parameterised, so no cached
            // parameter set is involved.
            Object result = SqlHelper.ExecuteScalar(ConnectionString.LMSRead_Interactive, CommandType.Text, sqlStr);

            // A SELECT of a scalar function returns one row, so result is whatever the function
            // returns. A SQL NULL arrives as DBNull.Value, which the string cast does not accept,
            // so the function is expected to return a character value.
            return (String)result;



        }

        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public UserInfo GetDetailById(int userID)
        {
            // Same single-row lookup as GetById but against the detail procedure, whose row must
            // carry both the base columns and LoginName, RealName and Signature; null is returned
            // when there is no row.
            UserInfo item = null;

            const string spName = "dbo.Pr_FI_UserInfo_GetDetailByPk";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] { 
                    new SqlParameter("@UserID", SqlDbType.Int)
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            commandParameters[0].Value = userID;

            // Uses the read connection and its own cached one-parameter set, keyed by the detail
            // procedure's name.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
            {
                if (reader.Read())
                {
                    item = PopulateUserInfoFromDataReader(reader);
                    // Must run while the reader is still on the row just mapped, since both
                    // helpers read the current row; it adds to the entity already built rather
                    // than making a new one.
                    PopulateUserInfoDetailFromDataReader(reader, item);
                }
            }
            return item;
        }

        /// <summary>
        /// 从数据记录获取列字段值，填充业务实体对象的详细信息（关联数据）
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="userInfo"></param>
        private void PopulateUserInfoDetailFromDataReader(SqlDataReader reader, UserInfo userInfo)
        {
            // Same NULL-skipping lookup by name as the base mapper. A result set missing any of
            // these three columns makes GetOrdinal throw, so this helper fits only the detail
            // procedures.
            var loginNameOrdinal = reader.GetOrdinal("LoginName");
            if (!reader.IsDBNull(loginNameOrdinal))
            {
                userInfo.LoginName = reader.GetString(loginNameOrdinal);
            }

            var realNameOrdinal = reader.GetOrdinal("RealName");
            if (!reader.IsDBNull(realNameOrdinal))
            {
                userInfo.RealName = reader.GetString(realNameOrdinal);
            }

            var signatureOrdinal = reader.GetOrdinal("Signature");
            if (!reader.IsDBNull(signatureOrdinal))
            {
                userInfo.Signature = reader.GetString(signatureOrdinal);
            }
        }

        /// <summary>
        /// 服务器端
        /// 直接数据库访问，
        ///   验证参数和数据库原因导致的异常将直接抛向调用层
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="criteria"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<UserInfo> GetDetailPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            // Detail version of GetPagedList: same paging inputs and ReturnValue slot, but each
            // row also gets LoginName, RealName and Signature.
            var itemList = new List<UserInfo>();

            const string spName = "dbo.Pr_FI_UserInfo_GetDetailPagedList";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (commandParameters == null)
            {
                // This array is cached under the same connection string and procedure name that
                // Get_FIUserInfo_PagedList uses, so whichever method runs first builds the set
                // that both then use. Their two definitions must stay identical.
                commandParameters = new[] { 
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter() { ParameterName = "@ReturnValue", SqlDbType = SqlDbType.Int, Direction = ParameterDirection.ReturnValue }
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;

            using (var reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
                    var item = PopulateUserInfoFromDataReader(reader);
                    // Called once per row, before the next Read moves the reader on, so the detail
                    // fields land on the entity for that same row.
                    PopulateUserInfoDetailFromDataReader(reader, item);
                    itemList.Add(item);
                }
            }

            // Read after the reader is disposed, because the return value arrives only once the
            // reader is closed.
            totalRecords = (int)commandParameters[4].Value;

            return itemList;
        }

        #region



        /// <summary>
        /// Runs the same detail paging procedure as GetDetailPagedList but returns the raw DataSet
        /// instead of entities. Columns reach the caller unmapped, and no GetOrdinal check on
        /// column names happens.
        /// </summary>
        public DataSet Get_FIUserInfo_PagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            var itemList = new List<UserInfo>();

            // Same name and connection as GetDetailPagedList, so the parameter set fetched next
            // may be the one that method cached.
            const string spName = "dbo.Pr_FI_UserInfo_GetDetailPagedList";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] { 
                    new SqlParameter("@StartRowIndex", SqlDbType.Int),
                    new SqlParameter("@MaximumRows", SqlDbType.Int),
                    new SqlParameter("@SortExpression", SqlDbType.VarChar),
                    new SqlParameter("@Criteria", SqlDbType.VarChar),
                    new SqlParameter() { ParameterName = "@ReturnValue", SqlDbType = SqlDbType.Int, Direction = ParameterDirection.ReturnValue }
                };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            commandParameters[0].Value = startRowIndex;
            commandParameters[1].Value = maximumRows;
            commandParameters[2].Value = sortExpression;
            commandParameters[3].Value = criteria;

            // ExecuteDataset fills the DataSet completely before returning, so the return value is
            // already set on the next line without a reader to close first.
            DataSet result = SqlHelper.ExecuteDataset(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters);

            // Convert.ToInt32 turns a null Value into 0, where the int casts in the list methods
            // throw on null; a DBNull value would still throw InvalidCastException here.
            totalRecords = Convert.ToInt32(commandParameters[4].Value);

            return result;
        }




        /// <summary>
        /// Returns a DataSet of the rows the procedure yields for one course id, with no mapping to
        /// UserInfo and no total count.
        /// </summary>
        public DataSet GetUserinfoByCourseID(int CourseID)
        {
            // Cached like the other read sets, under the read connection string and this procedure
            // name.
            const string spName = "dbo.GetUserinfoByCourseID";

            SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead_Interactive, spName);

            if (commandParameters == null)
            {
                commandParameters = new[] { 
                    new SqlParameter("@CourseID", SqlDbType.Int)
                };

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead_Interactive, spName, commandParameters);
            }

            // The course id is sent as given, with no range check before the call.
            commandParameters[0].Value = CourseID;

            return SqlHelper.ExecuteDataset(ConnectionString.LMSRead_Interactive, CommandType.StoredProcedure, spName, commandParameters);


        }
        #endregion
        #endregion 
    }
}
