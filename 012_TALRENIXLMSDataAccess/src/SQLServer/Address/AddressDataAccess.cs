/*
 * Reads and writes an address book of contacts, contact groups and the links between them by
 * running SQL Server stored procedures through SqlHelper, and it also queues messages to chosen
 * contacts. Writes use the LMSWrite connection string and reads use LMSRead. Each public method
 * builds a SqlParameter array, either inline or with one of the private builders, and then runs
 * one procedure. Row-returning reads go through GetContacts or GetCateGories, which map each row
 * with the NULL-tolerant GetString, GetInt32 and GetDateTime helpers and return a list that is
 * empty rather than null when no row comes back. DateTime.MinValue and null contact fields go out
 * as DBNull, and NULL columns come back as null, 0 or DateTime.MinValue, so the two directions
 * mirror each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Address;

namespace TALRENIX.LMS.DataAccess.SQLServer.Address
{
    /// <summary>
    /// 通讯录数据处理类：联系人（Address_Contact）、联系组（Address_CateGory）及其关系
    /// （Address_Category_Contact），经 SQL Server 的存储过程读写。
    /// </summary>
    public class AddressDataAccess
    {
        #region 联系人

        /// <summary>
        /// 添加联系人，返回新联系人编号
        /// </summary>
        public int Address_Contact_Create(Address_Contact contact)
        {
            // ContactParameters always puts @ContactID at index 0, and that position is what the
            // next line depends on.
            SqlParameter[] commandParameters = ContactParameters(contact);
            // As an Output parameter, @ContactID no longer carries contact.ContactID into the
            // call, and the procedure fills it with the new key.
            commandParameters[0].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_Contact_Insert", commandParameters);
            // The cast expects the procedure to set a non-NULL int. If the procedure leaves it
            // NULL, Value holds DBNull and the cast throws InvalidCastException.
            return (int)commandParameters[0].Value;
        }

        /// <summary>
        /// 修改联系人
        /// </summary>
        public void Address_Contact_Update(Address_Contact contact)
        {
            // The same 23-parameter array is sent, now all as input, so @ContactID picks the row
            // and every null string or MinValue date on the object goes out as NULL.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_Contact_Update", ContactParameters(contact));
        }

        /// <summary>
        /// 删除联系人及其联系组关系
        /// </summary>
        public void Address_Contact_Remove(int contactID)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_Contact_Delete", Parameter("@ContactID", SqlDbType.Int, contactID));
        }

        /// <summary>
        /// 根据编号获取联系人，没有时返回null
        /// </summary>
        public Address_Contact Address_Contact_GetByContactID(int contactID)
        {
            // GetContacts returns an empty list when no row matches. In that case the method
            // returns null, and if several rows come back only the first one is used.
            List<Address_Contact> list = GetContacts("dbo.Pr_Address_Contact_GetByContactID", Parameter("@ContactID", SqlDbType.Int, contactID));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 用户的全部自定义联系人
        /// </summary>
        public List<Address_Contact> Address_Contact_GetListByUserID(int userID)
        {
            return GetContacts("dbo.Pr_Address_Contact_GetListByUserID", Parameter("@UserID", SqlDbType.Int, userID));
        }

        /// <summary>
        /// 联系组中的联系人
        /// </summary>
        public List<Address_Contact> Address_Contact_GetListByCateGoryID(int cateGoryID)
        {
            return GetContacts("dbo.Pr_Address_Contact_GetListByCateGoryID", Parameter("@CateGoryID", SqlDbType.Int, cateGoryID));
        }

        /// <summary>
        /// 按查询项（如用户名、姓名）和查询值查找用户的自定义联系人
        /// </summary>
        public List<Address_Contact> Address_Contact_GetListByQuery(string queryType, string queryValue, int userID)
        {
            // queryType goes through unchanged as VarChar(50), so the procedure alone decides
            // which column it selects. queryValue is NVarChar(100), so non-ASCII names keep their
            // characters.
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@QueryType", SqlDbType.VarChar, 50),
                new SqlParameter("@QueryValue", SqlDbType.NVarChar, 100),
                new SqlParameter("@UserID", SqlDbType.Int)};
            commandParameters[0].Value = queryType;
            commandParameters[1].Value = queryValue;
            commandParameters[2].Value = userID;
            return GetContacts("dbo.Pr_Address_Contact_GetListByQuery", commandParameters);
        }

        /// <summary>
        /// 学生的同学
        /// </summary>
        public List<Address_Contact> Address_MySchoolmateByUserID(string studentCode)
        {
            // Parameter is given no size, so the VarChar length is taken from studentCode itself,
            // and a null code is sent as DBNull.
            return GetContacts("dbo.Pr_Address_MySchoolmate_GetList", Parameter("@StudentCode", SqlDbType.VarChar, studentCode));
        }

        /// <summary>
        /// 教师的学生
        /// </summary>
        public List<Address_Contact> Address_MyStudentByUserID(int userID)
        {
            return GetContacts("dbo.Pr_Address_MyStudent_GetList", Parameter("@UserID", SqlDbType.Int, userID));
        }

        /// <summary>
        /// 用户的老师（学生所学课程的教师，教师的同事）
        /// </summary>
        /// <param name="userType">用户类型的值</param>
        public List<Address_Contact> Address_MyTeacher_GetList(int userID, int userType)
        {
            // Both values are plain ints. userType is passed as a number and is not checked here,
            // so the procedure alone interprets it.
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@UserID", SqlDbType.Int),
                new SqlParameter("@UserType", SqlDbType.Int)};
            commandParameters[0].Value = userID;
            commandParameters[1].Value = userType;
            return GetContacts("dbo.Pr_Address_MyTeacher_GetList", commandParameters);
        }

        #endregion

        #region 联系组

        /// <summary>
        /// 添加联系组，返回新联系组编号
        /// </summary>
        public int Address_CateGory_Create(Address_CateGory cateGory)
        {
            // Follows the same pattern as Address_Contact_Create. CateGoryParameters puts
            // @CateGoryID at index 0, and it is turned into an output that receives the new key.
            SqlParameter[] commandParameters = CateGoryParameters(cateGory);
            commandParameters[0].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_CateGory_Insert", commandParameters);
            return (int)commandParameters[0].Value;
        }

        /// <summary>
        /// 修改联系组
        /// </summary>
        public void Address_CateGory_Update(Address_CateGory cateGory)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_CateGory_Update", CateGoryParameters(cateGory));
        }

        /// <summary>
        /// 删除联系组及其联系人关系
        /// </summary>
        public void Address_CateGory_Delete(int cateGoryID)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_CateGory_Delete", Parameter("@CateGoryID", SqlDbType.Int, cateGoryID));
        }

        /// <summary>
        /// 根据编号获取联系组，没有时返回null
        /// </summary>
        public Address_CateGory Address_CateGory_GetByCateGoryID(int cateGoryID)
        {
            // Goes through GetCateGories like the list reads, so this procedure's result must also
            // include a Contacts column. If that column is missing, GetOrdinal throws
            // IndexOutOfRangeException.
            List<Address_CateGory> list = GetCateGories("dbo.Pr_Address_CateGory_GetByCateGoryID", Parameter("@CateGoryID", SqlDbType.Int, cateGoryID));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 用户的联系组（含联系人个数）
        /// </summary>
        public List<Address_CateGory> Address_Category_GetByUserID(int userID)
        {
            // Each row's contact count is read from the Contacts column into
            // Address_CateGory.Contacts. It is never written back by CateGoryParameters.
            return GetCateGories("dbo.Pr_Address_CateGory_GetByUserID", Parameter("@UserID", SqlDbType.Int, userID));
        }

        /// <summary>
        /// 联系人所属的联系组
        /// </summary>
        public List<Address_CateGory> Address_Category_GetByContactID(int contactID)
        {
            // Returns an empty list, not null, when the contact belongs to no group.
            return GetCateGories("dbo.Pr_Address_CateGory_GetByContactID", Parameter("@ContactID", SqlDbType.Int, contactID));
        }

        #endregion

        #region 联系组与联系人关系

        /// <summary>
        /// 把联系人加入联系组
        /// </summary>
        public void Address_Category_Contact_Create(int cateGoryID, int contactID)
        {
            // RelationParameters is shared by insert, delete and count, so all three procedures
            // receive the same @CateGoryID and @ContactID names.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_Category_Contact_Insert", RelationParameters(cateGoryID, contactID));
        }

        /// <summary>
        /// 把联系人移出联系组
        /// </summary>
        public void Address_Category_Contact_Delete(int cateGoryID, int contactID)
        {
            // The pair is sent as given. Whether a missing link raises an error is left to the
            // procedure.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_Category_Contact_Delete", RelationParameters(cateGoryID, contactID));
        }

        /// <summary>
        /// 把联系人从一个联系组移到另一个联系组
        /// </summary>
        public void Address_Category_Contact_Update(int newCateGoryID, int oldCateGoryID, int contactID)
        {
            // Both group IDs travel in one call, so the move runs as one procedure execution
            // rather than a delete followed by an insert from this side.
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@NewCateGoryID", SqlDbType.Int),
                new SqlParameter("@OldCateGoryID", SqlDbType.Int),
                new SqlParameter("@ContactID", SqlDbType.Int)};
            commandParameters[0].Value = newCateGoryID;
            commandParameters[1].Value = oldCateGoryID;
            commandParameters[2].Value = contactID;
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_Category_Contact_Update", commandParameters);
        }

        /// <summary>
        /// 联系人是否在联系组中
        /// </summary>
        public bool Address_Category_Contact_IsExist(int cateGoryID, int contactID)
        {
            // ExecuteScalar returns the first column of the first row. A missing row gives null,
            // which Convert.ToInt32 turns into 0, but a NULL column gives DBNull and makes it
            // throw InvalidCastException.
            object count = SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, "dbo.Pr_Address_Category_Contact_Count", RelationParameters(cateGoryID, contactID));
            // For example, a count of 1 or 2 returns true and a count of 0 returns false.
            return Convert.ToInt32(count) > 0;
        }

        #endregion

        /// <summary>
        /// 给通讯录中选中的联系人发站内信、短信或邮件
        /// </summary>
        /// <param name="userType">联系人类别</param>
        /// <param name="messageType">1站内信，2手机短信，3邮件</param>
        /// <param name="users">以逗号分隔的联系人编号</param>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <param name="sendBox">发件人类别：0学生，1其他</param>
        /// <param name="loginName">发件人登录名</param>
        public void Address_AddMessages(int userType, int messageType, string users, string title, string content, int sendBox, string loginName)
        {
            // @Users carries the whole comma-separated ID list in one VarChar(8000) value.
            // @Content is NText, so the message body is not bound by a declared length.
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@UserType", SqlDbType.Int),
                new SqlParameter("@MessageType", SqlDbType.Int),
                new SqlParameter("@Users", SqlDbType.VarChar, 8000),
                new SqlParameter("@Title", SqlDbType.NVarChar, 200),
                new SqlParameter("@Content", SqlDbType.NText),
                new SqlParameter("@SendBox", SqlDbType.Int),
                new SqlParameter("@LoginName", SqlDbType.VarChar, 50)};
            commandParameters[0].Value = userType;
            commandParameters[1].Value = messageType;
            commandParameters[2].Value = users;
            commandParameters[3].Value = title;
            commandParameters[4].Value = content;
            commandParameters[5].Value = sendBox;
            commandParameters[6].Value = loginName;
            // One procedure run covers every recipient in users and the chosen messageType, so any
            // per-recipient splitting happens on the server.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, "dbo.Pr_Address_AddMessages", commandParameters);
        }

        #region 私有方法

        /// <summary>
        /// Wraps a single parameter in an array so single-key calls can hand it straight to
        /// SqlHelper. No size is set, so string lengths are taken from the value, and a null value
        /// becomes DBNull.
        /// </summary>
        private static SqlParameter[] Parameter(string name, SqlDbType type, object value)
        {
            SqlParameter parameter = new SqlParameter(name, type);
            parameter.Value = value ?? DBNull.Value;
            return new SqlParameter[] { parameter };
        }

        /// <summary>
        /// The same two-parameter shape is used for link insert, delete and count, so changing a
        /// name here changes all three calls.
        /// </summary>
        private static SqlParameter[] RelationParameters(int cateGoryID, int contactID)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@CateGoryID", SqlDbType.Int),
                new SqlParameter("@ContactID", SqlDbType.Int)};
            commandParameters[0].Value = cateGoryID;
            commandParameters[1].Value = contactID;
            return commandParameters;
        }

        private static SqlParameter[] ContactParameters(Address_Contact contact)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@ContactID", SqlDbType.Int),
                new SqlParameter("@UserID", SqlDbType.Int),
                new SqlParameter("@BirthDay", SqlDbType.DateTime),
                new SqlParameter("@UserName", SqlDbType.NVarChar, 100),
                new SqlParameter("@RealName", SqlDbType.NVarChar, 100),
                new SqlParameter("@Sex", SqlDbType.NVarChar, 100),
                new SqlParameter("@Email", SqlDbType.NVarChar, 100),
                new SqlParameter("@QQ", SqlDbType.NVarChar, 100),
                new SqlParameter("@MobilePhone", SqlDbType.NVarChar, 100),
                new SqlParameter("@OfficePhone", SqlDbType.NVarChar, 100),
                new SqlParameter("@HomePhone", SqlDbType.NVarChar, 100),
                new SqlParameter("@Fax", SqlDbType.NVarChar, 100),
                new SqlParameter("@Company", SqlDbType.NVarChar, 100),
                new SqlParameter("@Address", SqlDbType.NVarChar, 500),
                new SqlParameter("@PostCode", SqlDbType.NVarChar, 100),
                new SqlParameter("@BlogUrl", SqlDbType.NVarChar, 500),
                new SqlParameter("@University", SqlDbType.NVarChar, 100),
                new SqlParameter("@Lcenter", SqlDbType.NVarChar, 100),
                new SqlParameter("@Speciality", SqlDbType.NVarChar, 100),
                new SqlParameter("@Batch", SqlDbType.NVarChar, 100),
                new SqlParameter("@Explain", SqlDbType.NVarChar, 500),
                new SqlParameter("@Remark", SqlDbType.NVarChar, 500),
                new SqlParameter("@CreateTime", SqlDbType.DateTime)};
            commandParameters[0].Value = contact.ContactID;
            commandParameters[1].Value = contact.UserID;
            // DateTime.MinValue is the "not set" marker and goes out as NULL.
            commandParameters[2].Value = contact.BirthDay == DateTime.MinValue ? (object)DBNull.Value : contact.BirthDay;
            // The cast to object lets ?? combine a string with DBNull.Value. Only null becomes
            // NULL, and an empty string is sent as an empty string.
            commandParameters[3].Value = (object)contact.UserName ?? DBNull.Value;
            commandParameters[4].Value = (object)contact.RealName ?? DBNull.Value;
            commandParameters[5].Value = (object)contact.Sex ?? DBNull.Value;
            commandParameters[6].Value = (object)contact.Email ?? DBNull.Value;
            commandParameters[7].Value = (object)contact.QQ ?? DBNull.Value;
            commandParameters[8].Value = (object)contact.MobilePhone ?? DBNull.Value;
            commandParameters[9].Value = (object)contact.OfficePhone ?? DBNull.Value;
            commandParameters[10].Value = (object)contact.HomePhone ?? DBNull.Value;
            commandParameters[11].Value = (object)contact.Fax ?? DBNull.Value;
            commandParameters[12].Value = (object)contact.Company ?? DBNull.Value;
            commandParameters[13].Value = (object)contact.Address ?? DBNull.Value;
            commandParameters[14].Value = (object)contact.PostCode ?? DBNull.Value;
            commandParameters[15].Value = (object)contact.BlogUrl ?? DBNull.Value;
            commandParameters[16].Value = (object)contact.University ?? DBNull.Value;
            commandParameters[17].Value = (object)contact.Lcenter ?? DBNull.Value;
            commandParameters[18].Value = (object)contact.Speciality ?? DBNull.Value;
            commandParameters[19].Value = (object)contact.Batch ?? DBNull.Value;
            commandParameters[20].Value = (object)contact.Explain ?? DBNull.Value;
            commandParameters[21].Value = (object)contact.Remark ?? DBNull.Value;
            // Follows the same MinValue rule as BirthDay. An unset CreateTime goes out as NULL, so
            // any default is applied by the database.
            commandParameters[22].Value = contact.CreateTime == DateTime.MinValue ? (object)DBNull.Value : contact.CreateTime;
            return commandParameters;
        }

        private static SqlParameter[] CateGoryParameters(Address_CateGory cateGory)
        {
            SqlParameter[] commandParameters = new SqlParameter[] {
                new SqlParameter("@CateGoryID", SqlDbType.Int),
                new SqlParameter("@CateGoryName", SqlDbType.NVarChar, 50),
                new SqlParameter("@UserID", SqlDbType.Int),
                new SqlParameter("@CategoryTypeCode", SqlDbType.VarChar, 10),
                new SqlParameter("@CreateTime", SqlDbType.DateTime)};
            commandParameters[0].Value = cateGory.CateGoryID;
            commandParameters[1].Value = cateGory.CateGoryName;
            commandParameters[2].Value = cateGory.UserID;
            commandParameters[3].Value = (object)cateGory.CategoryTypeCode ?? DBNull.Value;
            commandParameters[4].Value = cateGory.CreateTime == DateTime.MinValue ? (object)DBNull.Value : cateGory.CreateTime;
            return commandParameters;
        }

        /// <summary>
        /// GetOrdinal throws IndexOutOfRangeException if the column is absent. Non-string columns
        /// are turned into text with ToString, so an int 5 reads as "5".
        /// </summary>
        private static string GetString(SqlDataReader reader, string name)
        {
            int index = reader.GetOrdinal(name);
            return reader.IsDBNull(index) ? null : reader.GetValue(index).ToString();
        }

        /// <summary>
        /// Convert.ToInt32 also accepts other numeric column types and throws OverflowException for
        /// out-of-range values. A NULL reads as 0, so 0 cannot be told apart from a missing value.
        /// </summary>
        private static int GetInt32(SqlDataReader reader, string name)
        {
            int index = reader.GetOrdinal(name);
            return reader.IsDBNull(index) ? 0 : Convert.ToInt32(reader.GetValue(index));
        }

        /// <summary>
        /// reader.GetDateTime needs a date/time column. A NULL maps to DateTime.MinValue, which the
        /// parameter builders send back as NULL, so an unset date survives a round trip.
        /// </summary>
        private static DateTime GetDateTime(SqlDataReader reader, string name)
        {
            int index = reader.GetOrdinal(name);
            return reader.IsDBNull(index) ? DateTime.MinValue : reader.GetDateTime(index);
        }

        /// <summary>
        /// The list is filled completely before the reader is disposed, so callers never hold an
        /// open reader or connection.
        /// </summary>
        private static List<Address_Contact> GetContacts(string spName, SqlParameter[] commandParameters)
        {
            List<Address_Contact> list = new List<Address_Contact>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                // Each Read() moves to the next row. The loop ends after the last row of the first
                // result set, and later result sets are ignored.
                while (reader.Read())
                {
                    list.Add(PopulateAddress_ContactFromDataReader(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// Maps rows inline rather than through a populate method. Every procedure that feeds it
        /// must return all six named columns, including Contacts.
        /// </summary>
        private static List<Address_CateGory> GetCateGories(string spName, SqlParameter[] commandParameters)
        {
            List<Address_CateGory> list = new List<Address_CateGory>();
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
            {
                while (reader.Read())
                {
                    Address_CateGory cateGory = new Address_CateGory();
                    cateGory.CateGoryID = GetInt32(reader, "CateGoryID");
                    cateGory.CateGoryName = GetString(reader, "CateGoryName");
                    cateGory.UserID = GetInt32(reader, "UserID");
                    cateGory.CategoryTypeCode = GetString(reader, "CategoryTypeCode");
                    cateGory.CreateTime = GetDateTime(reader, "CreateTime");
                    // A group with no contacts reads as 0 whether the procedure returns 0 or NULL
                    // here.
                    cateGory.Contacts = GetInt32(reader, "Contacts");
                    list.Add(cateGory);
                }
            }
            return list;
        }

        /// <summary>
        /// Every column named here must be in the result; a NULL column leaves the default.
        /// </summary>
        private static Address_Contact PopulateAddress_ContactFromDataReader(SqlDataReader reader)
        {
            // Called only from GetContacts after Read() returned true, so the reader is on a row.
            // Columns are looked up by name, so their order in the result does not matter.
            Address_Contact contact = new Address_Contact();
            contact.ContactID = GetInt32(reader, "ContactID");
            contact.UserID = GetInt32(reader, "UserID");
            contact.BirthDay = GetDateTime(reader, "BirthDay");
            contact.UserName = GetString(reader, "UserName");
            contact.RealName = GetString(reader, "RealName");
            contact.Sex = GetString(reader, "Sex");
            contact.Email = GetString(reader, "Email");
            contact.QQ = GetString(reader, "QQ");
            contact.MobilePhone = GetString(reader, "MobilePhone");
            contact.OfficePhone = GetString(reader, "OfficePhone");
            contact.HomePhone = GetString(reader, "HomePhone");
            contact.Fax = GetString(reader, "Fax");
            contact.Company = GetString(reader, "Company");
            contact.Address = GetString(reader, "Address");
            contact.PostCode = GetString(reader, "PostCode");
            contact.BlogUrl = GetString(reader, "BlogUrl");
            contact.University = GetString(reader, "University");
            contact.Lcenter = GetString(reader, "Lcenter");
            contact.Speciality = GetString(reader, "Speciality");
            contact.Batch = GetString(reader, "Batch");
            contact.Explain = GetString(reader, "Explain");
            contact.Remark = GetString(reader, "Remark");
            contact.CreateTime = GetDateTime(reader, "CreateTime");
            return contact;
        }

        #endregion
    }
}
