/*
 * Persists PageUrl entities in Site_PageUrl through IDataAccess, and lists page URLs granted
 * either through a role code or directly to a user. Writes go to the write connection and reads to
 * the read connection. The entity members use CreateParameters and ConvertDataRowToPageUrl. Both
 * URL lookups run a join query and hand the resulting data set to ReadUrls, which keeps only the
 * PageURL column.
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
    /// 功能的页面链接（表Site_PageUrl）数据访问
    /// </summary>
    public class PageUrlDataAccess : IDataAccess
    {
        #region SQL 文本

        private static string SelectSql = @"
  SELECT 
       [PageID]
      ,[FunctionID]
      ,[PageURL]
      ,[IsMainPage]
      ,[HelpID]
      ,[Description]
      ,[Status]
  FROM [dbo].[Site_PageUrl] WHERE 1=1 ";

        /// <summary>
        /// Returns the new identity as an int in the same batch, so Add can unbox it.
        /// </summary>
        private static string InsertSql = @"
INSERT INTO [dbo].[Site_PageUrl]([FunctionID],[PageURL],[IsMainPage],[HelpID],[Description],[Status])
VALUES(@FunctionID,@PageURL,@IsMainPage,@HelpID,@Description,@Status);
SELECT CAST(SCOPE_IDENTITY() AS int)";

        private static string UpdateSql = @"
UPDATE [dbo].[Site_PageUrl] SET [FunctionID]=@FunctionID,[PageURL]=@PageURL,[IsMainPage]=@IsMainPage,[HelpID]=@HelpID,[Description]=@Description,[Status]=@Status
WHERE [PageID]=@PageID";

        //角色所有功能的页面链接
        private static string RoleUrlSql = @"
  SELECT P.[PageURL] FROM [dbo].[Site_PageUrl] P
    inner join dbo.Site_RoleFunction RF ON RF.FunctionID=P.FunctionID
    inner join dbo.Site_Role R ON R.RoleID=RF.RoleID
  WHERE R.RoleCode=@RoleCode ";

        //用户单独授权功能的页面链接
        private static string UserUrlSql = @"
  SELECT P.[PageURL] FROM [dbo].[Site_PageUrl] P
    inner join dbo.Site_UserFunction UF ON UF.FunctionID=P.FunctionID
  WHERE UF.UserID=@UserID ";

        #endregion

        #region IDataAccess 成员

        public void Add(object obj)
        {
            PageUrl pageUrl = (PageUrl)obj;
            // The generated PageID is written back onto the passed object.
            pageUrl.PageID = (int)SqlHelper.ExecuteScalar(ConnectionString.LMSWrite, CommandType.Text, InsertSql, CreateParameters(pageUrl));
        }

        public void Update(object obj)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, UpdateSql, CreateParameters((PageUrl)obj));
        }

        public void Delete(object obj)
        {
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.Text, "DELETE FROM [dbo].[Site_PageUrl] WHERE [PageID]=@PageID",
                new SqlParameter("@PageID", ((PageUrl)obj).PageID));
        }

        public object Query(object id)
        {
            // id must box an int. The method returns null when no row has that PageID.
            DataTable table = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + " AND PageID=@PageID", new SqlParameter("@PageID", (int)id)).Tables[0];
            if (table.Rows.Count == 0) return null;
            return ConvertDataRowToPageUrl(table.Rows[0]);
        }

        public object[] Query(string filter)
        {
            List<PageUrl> pageUrls = new List<PageUrl>();
            // filter is appended as raw SQL, so it must be empty or begin with AND. Rows come back
            // ordered by PageID.
            foreach (DataRow row in SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, SelectSql + filter + " order by PageID asc").Tables[0].Rows)
            {
                pageUrls.Add(ConvertDataRowToPageUrl(row));
            }
            return pageUrls.ToArray();
        }

        public object[] Query(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// 角色代码对应角色所有功能的页面链接
        /// </summary>
        public string[] GetPageUrlsByRoleCode(string roleCode)
        {
            // A null roleCode is sent as DBNull, matches nothing and yields an empty array. The
            // query has no DISTINCT, so any repeated join row repeats its URL in the result.
            return ReadUrls(SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, RoleUrlSql, new SqlParameter("@RoleCode", (object)roleCode ?? DBNull.Value)));
        }

        /// <summary>
        /// 用户单独授权功能的页面链接
        /// </summary>
        public string[] GetPageUrlsByUserID(int userID)
        {
            // Only grants stored per user in Site_UserFunction are read here. Role-based grants
            // come from GetPageUrlsByRoleCode.
            return ReadUrls(SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.Text, UserUrlSql, new SqlParameter("@UserID", userID)));
        }

        private static string[] ReadUrls(DataSet dataSet)
        {
            List<string> urls = new List<string>();
            // Only the first table is read, and a NULL PageURL becomes a null entry. No rows gives
            // an empty array rather than null.
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                urls.Add(row["PageURL"] as string);
            }
            return urls.ToArray();
        }

        private static SqlParameter[] CreateParameters(PageUrl pageUrl)
        {
            // HelpID is sent as given, even when it is 0. Reading maps a NULL HelpID to 0, so a
            // row loaded and then updated is stored with 0 instead of NULL.
            return new SqlParameter[]{
                new SqlParameter("@PageID", pageUrl.PageID),
                new SqlParameter("@FunctionID", pageUrl.FunctionID),
                new SqlParameter("@PageURL", (object)pageUrl.PageURL ?? DBNull.Value),
                new SqlParameter("@IsMainPage", pageUrl.IsMainPage),
                new SqlParameter("@HelpID", pageUrl.HelpID),
                new SqlParameter("@Description", (object)pageUrl.Description ?? DBNull.Value),
                new SqlParameter("@Status", pageUrl.Status)};
        }

        private static PageUrl ConvertDataRowToPageUrl(DataRow row)
        {
            PageUrl pageUrl = new PageUrl();
            pageUrl.PageID = (int)row["PageID"];
            pageUrl.FunctionID = (int)row["FunctionID"];
            pageUrl.PageURL = row["PageURL"] as string;
            pageUrl.IsMainPage = Convert.ToInt32(row["IsMainPage"]);
            // HelpID is the only number here that tolerates NULL, which becomes 0. IsMainPage and
            // Status go through Convert.ToInt32, so a bit or other integer column becomes an int
            // (true gives 1), but NULL throws.
            pageUrl.HelpID = row["HelpID"] == DBNull.Value ? 0 : Convert.ToInt32(row["HelpID"]);
            pageUrl.Description = row["Description"] as string;
            pageUrl.Status = Convert.ToInt32(row["Status"]);
            return pageUrl;
        }
    }
}
