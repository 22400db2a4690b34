/*
 * Persists Role entities in Site_Role through IDataAccess, and adds a lookup by RoleCode. Writes
 * use the write connection and reads the read connection. Add and Update share CreateParameters,
 * and all reads go through ConvertDataRowToRole. Each role carries a parent link in ParentID,
 * mapped to ParentNodeID, plus RoleCode and RoleMapCode strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.DataAccess.SQLServer.Security
{
    /// <summary>
    /// 角色（表Site_Role）数据访问
    /// </summary>
    public class RoleDataAccess : IDataAccess
    {
        #region SQL 文本

        private static string SelectSql = @"
  SELECT 
       [RoleID]
      ,[RoleName]
      ,[ParentID]
      ,[RoleCode]
      ,[RoleMapCode]
      ,[State]
      ,[Description]
      ,[Creator]
      ,[CreateTime]
      ,[Modifier]
      ,[ModifyTime]
      ,[OrderNo]
  FROM [dbo].[Site_Role] WHERE 1=1 ";

        /// <summary>
        /// Returns the new identity cast to int in the same batch, so Add can unbox it into RoleID.
        /// </summary>
        private static string InsertSql = @"
INSERT INTO [dbo].[Site_Role]([RoleName],[ParentID],[RoleCode],[RoleMapCode],[State],[Description],[Creator],[CreateTime],[Modifier],[ModifyTime],[OrderNo])
VALUES(@RoleName,@ParentID,@RoleCode,@RoleMapCode,@State,@Description,@Creator,@CreateTime,@Modifier,@ModifyTime,@OrderNo);
SELECT CAST(SCOPE_IDENTITY() AS int)";

        /// <summary>
        /// Every column is overwritten, including Creator and CreateTime, so the object passed must
        /// hold the values to keep.
        /// </summary>
        private static string UpdateSql = @"
UPDATE [dbo].[Site_Role] SET [RoleName]=@RoleName,[ParentID]=@ParentID,[RoleCode]=@RoleCode,[RoleMapCode]=@RoleMapCode,[State]=@State,
 [Description]=@Description,[Creator]=@Creator,[CreateTime]=@CreateTime,[Modifier]=@Modifier,[ModifyTime]=@ModifyTime,[OrderNo]=@OrderNo
WHERE [RoleID]=@RoleID";

        #endregion

        #region IDataAccess 成员

        public void Add(object obj)
        {
            Role role = (Role)obj;
            // The generated key is written back onto the passed object.
            role.RoleID = (int)SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.Text, InsertSql, CreateParameters(role));
        }

        public void Update(object obj)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, UpdateSql, CreateParameters((Role)obj));
        }

        public void Delete(object obj)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, "DELETE FROM [dbo].[Site_Role] WHERE [RoleID]=@RoleID",
                new SqlParameter("@RoleID", ((Role)obj).RoleID));
        }

        public object Query(object id)
        {
            // id must box an int. The method returns null when no row has that RoleID.
            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + " AND RoleID=@RoleID", new SqlParameter("@RoleID", (int)id)).Tables[0];
            if (table.Rows.Count == 0) return null;
            return ConvertDataRowToRole(table.Rows[0]);
        }

        /// <summary>
        /// 按RoleCode查询，未找到时返回null
        /// </summary>
        public Role QueryByRoleCode(string code)
        {
            // A null code becomes DBNull and matches no row, so the method returns null. When
            // codes repeat, only the first returned row is used.
            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + " AND RoleCode=@Code", new SqlParameter("@Code", (object)code ?? DBNull.Value)).Tables[0];
            if (table.Rows.Count == 0) return null;
            return ConvertDataRowToRole(table.Rows[0]);
        }

        public object[] Query(string filter)
        {
            List<Role> roles = new List<Role>();
            // Ordering by len(RoleCode) sorts by code length before OrderNo. For example, code
            // "01" with OrderNo 9 comes before "0101" with OrderNo 1. filter must be empty or
            // begin with AND.
            foreach (DataRow row in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + filter + " order by len(RoleCode) asc,OrderNo asc,RoleID asc").Tables[0].Rows)
            {
                roles.Add(ConvertDataRowToRole(row));
            }
            return roles.ToArray();
        }

        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        private static SqlParameter[] CreateParameters(Role role)
        {
            // Null strings become DBNull.Value. An unset DateTime.MinValue in CreateTime or
            // ModifyTime is below the SQL datetime range and makes the command fail.
            return new SqlParameter[]{
                new SqlParameter("@RoleID", role.RoleID),
                new SqlParameter("@RoleName", (object)role.RoleName ?? DBNull.Value),
                new SqlParameter("@ParentID", role.ParentNodeID),
                new SqlParameter("@RoleCode", (object)role.RoleCode ?? DBNull.Value),
                new SqlParameter("@RoleMapCode", (object)role.RoleMapCode ?? DBNull.Value),
                new SqlParameter("@State", role.State),
                new SqlParameter("@Description", (object)role.Description ?? DBNull.Value),
                new SqlParameter("@Creator", (object)role.Creator ?? DBNull.Value),
                new SqlParameter("@CreateTime", role.CreateTime),
                new SqlParameter("@Modifier", (object)role.Modifier ?? DBNull.Value),
                new SqlParameter("@ModifyTime", role.ModifyTime),
                new SqlParameter("@OrderNo", role.OrderNo)};
        }

        private static Role ConvertDataRowToRole(DataRow row)
        {
            Role role = new Role();
            // ParentID and OrderNo are unboxed as int, and the two time columns as DateTime. A
            // NULL in any of them, or an OrderNo stored as another integer type, throws
            // InvalidCastException. State goes through Convert.ToInt32 and accepts any numeric
            // type, but not NULL.
            role.RoleID = (int)row["RoleID"];
            role.RoleName = row["RoleName"] as string;
            role.ParentNodeID = (int)row["ParentID"];
            role.RoleCode = row["RoleCode"] as string;
            role.RoleMapCode = row["RoleMapCode"] as string;
            role.State = Convert.ToInt32(row["State"]);
            role.Description = row["Description"] as string;
            role.Creator = row["Creator"] as string;
            role.CreateTime = (DateTime)row["CreateTime"];
            role.Modifier = row["Modifier"] as string;
            role.ModifyTime = (DateTime)row["ModifyTime"];
            role.OrderNo = (int)row["OrderNo"];
            return role;
        }
    }
}
