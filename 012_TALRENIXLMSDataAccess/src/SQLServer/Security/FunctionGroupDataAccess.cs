/*
 * Maps FunctionGroup entities to Site_FunctionGroup rows through IDataAccess, and adds a lookup by
 * GroupCode. Writes use the write connection and reads the read connection. Add and Update share
 * CreateParameters, while every read turns rows into entities with
 * FunctionGroup.ConvertDataRowToRole. The ParentID column is filled from the entity's
 * ParentNodeID.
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
    /// 功能组（表Site_FunctionGroup）数据访问
    /// </summary>
    public class FunctionGroupDataAccess : IDataAccess
    {
        #region SQL 文本

        private static string SelectSql = @"
  SELECT 
       [GroupID]
      ,[GroupName]
      ,[ParentID]
      ,[GroupCode]
      ,[State]
      ,[Description]
      ,[Creator]
      ,[CreateTime]
      ,[Modifier]
      ,[ModifyTime]
      ,[OrderNo]
  FROM [dbo].[Site_FunctionGroup] WHERE 1=1 ";

        /// <summary>
        /// Returns the new identity cast to int, so Add can unbox the scalar and store it in
        /// GroupID.
        /// </summary>
        private static string InsertSql = @"
INSERT INTO [dbo].[Site_FunctionGroup]([GroupName],[ParentID],[GroupCode],[State],[Description],[Creator],[CreateTime],[Modifier],[ModifyTime],[OrderNo])
VALUES(@GroupName,@ParentID,@GroupCode,@State,@Description,@Creator,@CreateTime,@Modifier,@ModifyTime,@OrderNo);
SELECT CAST(SCOPE_IDENTITY() AS int)";

        /// <summary>
        /// Every column is overwritten, including Creator and CreateTime. Callers must pass an
        /// object that holds the current values, or those columns take whatever the object carries.
        /// </summary>
        private static string UpdateSql = @"
UPDATE [dbo].[Site_FunctionGroup] SET [GroupName]=@GroupName,[ParentID]=@ParentID,[GroupCode]=@GroupCode,[State]=@State,
 [Description]=@Description,[Creator]=@Creator,[CreateTime]=@CreateTime,[Modifier]=@Modifier,[ModifyTime]=@ModifyTime,[OrderNo]=@OrderNo
WHERE [GroupID]=@GroupID";

        #endregion

        #region IDataAccess 成员

        public void Add(object obj)
        {
            FunctionGroup group = (FunctionGroup)obj;
            // The generated key is written back onto the passed object.
            group.GroupID = (int)SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.Text, InsertSql, CreateParameters(group));
        }

        public void Update(object obj)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, UpdateSql, CreateParameters((FunctionGroup)obj));
        }

        public void Delete(object obj)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, "DELETE FROM [dbo].[Site_FunctionGroup] WHERE [GroupID]=@GroupID",
                new SqlParameter("@GroupID", ((FunctionGroup)obj).GroupID));
        }

        public object Query(object id)
        {
            // id must box an int. The method returns null when no row has that GroupID.
            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + " AND GroupID=@GroupID", new SqlParameter("@GroupID", (int)id)).Tables[0];
            if (table.Rows.Count == 0) return null;
            return FunctionGroup.ConvertDataRowToRole(table.Rows[0]);
        }

        /// <summary>
        /// 按GroupCode查询，未找到时返回null
        /// </summary>
        public FunctionGroup QueryByGroupCode(string code)
        {
            // A null code is sent as DBNull, and "= NULL" matches no row under ANSI_NULLS, so a
            // null code returns null. If several groups share a code, only the first row returned
            // is used, with no ordering applied.
            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + " AND GroupCode=@Code", new SqlParameter("@Code", (object)code ?? DBNull.Value)).Tables[0];
            if (table.Rows.Count == 0) return null;
            return FunctionGroup.ConvertDataRowToRole(table.Rows[0]);
        }

        public object[] Query(string filter)
        {
            List<FunctionGroup> groups = new List<FunctionGroup>();
            // Ordering by len(GroupCode) puts shorter codes first, so "01" comes before "0101"
            // whatever their OrderNo. Ties go by OrderNo, then GroupID. filter must be empty or
            // begin with AND.
            foreach (DataRow row in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + filter + " order by len(GroupCode) asc,OrderNo asc,GroupID asc").Tables[0].Rows)
            {
                groups.Add(FunctionGroup.ConvertDataRowToRole(row));
            }
            return groups.ToArray();
        }

        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        private static SqlParameter[] CreateParameters(FunctionGroup group)
        {
            // Null strings become DBNull.Value. CreateTime and ModifyTime are sent as they are and
            // infer a SQL datetime type, so an unset DateTime.MinValue falls below its 1753 lower
            // bound and the command fails.
            return new SqlParameter[]{
                new SqlParameter("@GroupID", group.GroupID),
                new SqlParameter("@GroupName", (object)group.GroupName ?? DBNull.Value),
                new SqlParameter("@ParentID", group.ParentNodeID),
                new SqlParameter("@GroupCode", (object)group.GroupCode ?? DBNull.Value),
                new SqlParameter("@State", group.State),
                new SqlParameter("@Description", (object)group.Description ?? DBNull.Value),
                new SqlParameter("@Creator", (object)group.Creator ?? DBNull.Value),
                new SqlParameter("@CreateTime", group.CreateTime),
                new SqlParameter("@Modifier", (object)group.Modifier ?? DBNull.Value),
                new SqlParameter("@ModifyTime", group.ModifyTime),
                new SqlParameter("@OrderNo", group.OrderNo)};
        }
    }
}
