/*
 * Maps the CMS Post entity to and from stored procedures. Add and Save copy a Post into positional
 * parameters, Publish and Audit send status changes, and the order and catalog methods send plain
 * ids. The read methods return DataTables, a scalar, or a Post built by
 * PopulatePostFromDataReader. Each public method follows one pattern through
 * SqlHelperParameterCache: the parameter array for a procedure is built once per connection string
 * and procedure name, cached, then fetched on later calls with values set by index. This means the
 * array order and the indexes must agree. Writes and the two list queries use LMSWrite, while
 * GetById and GetECPostOrder use LMSRead.
 */
using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.CMS;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using log4net;

namespace TALRENIX.LMS.DataAccess.SQLServer.CMS
{
	/// <summary>
	///内容 数据访问器类。
	/// </summary>
	public class PostDataAccess
	{
		/// <summary>
		/// 添加 
		/// </summary>
		/// <param name="post">Post</param>
		public void Add(TALRENIX.LMS.BusinessEntities.CMS.Post post)
		{
			
			const string spName = "dbo.Pr_CMS_Post_Insert";

			// The cache key is the connection string plus the procedure name. Null means no set is
			// cached yet for this pair, so the array is built and stored below.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (commandParameters == null)
			{
				// Index 0 is an output parameter that receives the new key, and indexes 1 to 12
				// are filled below in this same order. Size -1 on VarChar declares varchar(max).
				commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int,4, ParameterDirection.Output, false, ((System.Byte)(0)), ((System.Byte)(0)), string.Empty, DataRowVersion.Default, null),
					new SqlParameter("@PostConent", SqlDbType.VarChar,-1),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@PostTitle", SqlDbType.VarChar,100),
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@CreatorName", SqlDbType.VarChar,50),
					new SqlParameter("@CatalogID", SqlDbType.Int),
					new SqlParameter("@DepartmentID", SqlDbType.Int),
					new SqlParameter("@ImageUrl", SqlDbType.VarChar,-1),
					new SqlParameter("@Summary", SqlDbType.VarChar,-1),
					new SqlParameter("@PostType", SqlDbType.Int)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
			}
         
         // String fields map null to DBNull, so the procedure receives SQL NULL for a missing
         // value.
         if (post.PostConent != null)
         {
             commandParameters[1].Value = post.PostConent;
         }
         else
         {
             commandParameters[1].Value = DBNull.Value;
         }
         if (post.Creator != null)
         {
             commandParameters[2].Value = post.Creator;
         }
         else
         {
             commandParameters[2].Value = DBNull.Value;
         }
         if (post.PostTitle != null)
         {
             commandParameters[3].Value = post.PostTitle;
         }
         else
         {
             commandParameters[3].Value = DBNull.Value;
         }
         // DateTime.MinValue is treated as not set. For example, a Post whose EndTime equals
         // DateTime.MinValue sends NULL, while any other date is sent unchanged.
         if (post.BeginTime != DateTime.MinValue)
         {
             commandParameters[4].Value = post.BeginTime;
         }
         else
         {
             commandParameters[4].Value = DBNull.Value;
         }
         if (post.EndTime != DateTime.MinValue)
         {
             commandParameters[5].Value = post.EndTime;
         }
         else
         {
             commandParameters[5].Value = DBNull.Value;
         }
         // Status, CatalogID, DepartmentID and PostType are ints sent as they are, so 0 is stored
         // as 0, not as NULL.
         commandParameters[6].Value = post.Status;
         if (post.CreatorName != null)
         {
             commandParameters[7].Value = post.CreatorName;
         }
         else
         {
             commandParameters[7].Value = DBNull.Value;
         }
         commandParameters[8].Value = post.CatalogID;
         commandParameters[9].Value = post.DepartmentID;
         // ImageUrl and Summary map null to DBNull, like the string fields above.
         commandParameters[10].Value = (object)post.ImageUrl ?? DBNull.Value;
         commandParameters[11].Value = (object)post.Summary ?? DBNull.Value;
         commandParameters[12].Value = post.PostType;
         SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, commandParameters);
			// Reads back the key the procedure assigned to @PostID. The unboxing cast needs an int
			// there, so the procedure must set the output or this line throws.
			post.PostID = (int)commandParameters[0].Value;

		}

		/// <summary>
		/// 根据 Primary Key 删除
		/// </summary>
		public void Remove(int postID)
		{			
			const string spName = "dbo.Pr_CMS_Post_Delete";

			// Remove caches a one-parameter set under its own procedure name, separate from the
			// sets used by Add and Save.
			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
			}

			commandParameters[0].Value = postID;

			// The affected-row count from ExecuteNonQuery is discarded, so an id that matches no
			// row raises no error here unless the procedure raises one.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, commandParameters);

		}

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="post">Post</param>
		public void Save(TALRENIX.LMS.BusinessEntities.CMS.Post post)
		{
			// Uses the same field mapping as Add, but @PostID is an input that selects the row and
			// nothing is read back. Its set is cached under this procedure name, apart from Add's
			// output-parameter set.
			const string spName = "dbo.Pr_CMS_Post_Update";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int),
					new SqlParameter("@PostConent", SqlDbType.VarChar,-1),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@PostTitle", SqlDbType.VarChar,100),
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@CreatorName", SqlDbType.VarChar,50),
					new SqlParameter("@CatalogID", SqlDbType.Int),
					new SqlParameter("@DepartmentID", SqlDbType.Int),
					new SqlParameter("@ImageUrl", SqlDbType.VarChar,-1),
					new SqlParameter("@Summary", SqlDbType.VarChar,-1),
					new SqlParameter("@PostType", SqlDbType.Int)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
			}

			// The existing key goes in index 0; the remaining indexes follow the same null and
			// MinValue rules as Add.
			commandParameters[0].Value = post.PostID;
         if (post.PostConent != null)
         {
             commandParameters[1].Value = post.PostConent;
         }
         else
         {
             commandParameters[1].Value = DBNull.Value;
         }
         if (post.Creator != null)
         {
             commandParameters[2].Value = post.Creator;
         }
         else
         {
             commandParameters[2].Value = DBNull.Value;
         }
         if (post.PostTitle != null)
         {
             commandParameters[3].Value = post.PostTitle;
         }
         else
         {
             commandParameters[3].Value = DBNull.Value;
         }
         if (post.BeginTime != DateTime.MinValue)
         {
             commandParameters[4].Value = post.BeginTime;
         }
         else
         {
             commandParameters[4].Value = DBNull.Value;
         }
         if (post.EndTime != DateTime.MinValue)
         {
             commandParameters[5].Value = post.EndTime;
         }
         else
         {
             commandParameters[5].Value = DBNull.Value;
         }
			commandParameters[6].Value = post.Status;
         if (post.CreatorName != null)
         {
             commandParameters[7].Value = post.CreatorName;
         }
         else
         {
             commandParameters[7].Value = DBNull.Value;
         }
         commandParameters[8].Value = post.CatalogID;
         commandParameters[9].Value = post.DepartmentID;
         commandParameters[10].Value = (object)post.ImageUrl ?? DBNull.Value;
         commandParameters[11].Value = (object)post.Summary ?? DBNull.Value;
         commandParameters[12].Value = post.PostType;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, commandParameters);
		}


      /// <summary>
      /// 根据 PostID 更新排序值
      /// </summary>
       /// <param name="postID">公告ID</param>
      /// <param name="catalogID">栏目ID</param>
      /// <param name="order">排序值</param>
      public void UpdateOtherEcPostOrder(int postID, int catalogID, int order)
      {          
        // Takes the same three parameters as UpdateEcPostOrder. The two methods differ only in the
        // procedure they run, and each keeps its own cached set.
        const string spName = "dbo.Pr_CMS_Post_UpdateOtherOrder";

        SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
        if (commandParameters == null)
        {
            commandParameters = new SqlParameter[]{
                    new SqlParameter("@PostID", SqlDbType.Int),
                    new SqlParameter("@CatalogID", SqlDbType.Int),
                    new SqlParameter("@PostOrder", SqlDbType.Int)};

            SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
        }
        commandParameters[0].Value = postID;
        commandParameters[1].Value = catalogID;
        commandParameters[2].Value = order;

        SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

      }
      /// <summary>
      /// 根据 PostID 更新排序值
      /// </summary>
      /// <param name="postID">公告ID</param>
      /// <param name="catalogID">栏目ID</param>
      /// <param name="order">排序值</param>
      public void UpdateEcPostOrder(int postID,int catalogID, int order)
      {
          const string spName = "dbo.Pr_CMS_Post_UpdateOrder";

          SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
          if (commandParameters == null)
          {
            commandParameters = new SqlParameter[]{
                    new SqlParameter("@PostID", SqlDbType.Int),
                    new SqlParameter("@CatalogID", SqlDbType.Int),
                    new SqlParameter("@PostOrder", SqlDbType.Int)};

              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
          }
          commandParameters[0].Value = postID;
          commandParameters[1].Value = catalogID;
          // The order value is passed unchanged. Any range check or renumbering is left to the
          // procedure.
          commandParameters[2].Value = order;
          
          SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, commandParameters);            
      
      }

		/// <summary>
		/// 发布
		/// </summary>
		/// <param name="post">Post</param>
		public void Publish(TALRENIX.LMS.BusinessEntities.CMS.Post post)
		{
			// Sends only the key, Status and publisher fields; every other Post field is ignored
			// by this call.
			const string spName = "dbo.Pr_CMS_Post_Publish";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@publisher", SqlDbType.VarChar,50),
					new SqlParameter("@PublisherName", SqlDbType.VarChar,50)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
			}

			commandParameters[0].Value = post.PostID;
			commandParameters[1].Value = post.Status;
			// Publisher and PublisherName are assigned directly, without the DBNull mapping used
			// in Add and Audit, so a null reaches the parameter as a null Value.
			commandParameters[2].Value = post.Publisher;
			commandParameters[3].Value = post.PublisherName;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, commandParameters);

		}

		/// <summary>
		/// 审核
		/// </summary>
		/// <param name="post">Post</param>
		public void Audit(TALRENIX.LMS.BusinessEntities.CMS.Post post)
		{
			const string spName = "[dbo].[Pr_CMS_Post_Audit]";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
			if (commandParameters == null)
			{
				// Remark is declared with size 200 and the two auditor fields with size 50. Status
				// is sent alongside them, so one call records both the new status and who audited.
				commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@Auditor", SqlDbType.VarChar,50),
					new SqlParameter("@AuditorName", SqlDbType.VarChar,50),
					new SqlParameter("@Remark", SqlDbType.VarChar,200)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
			}

			commandParameters[0].Value = post.PostID;
			commandParameters[1].Value = post.Status;
			// Auditor, AuditorName and Remark map null to DBNull.
			commandParameters[2].Value = (object)post.Auditor ?? DBNull.Value;
			commandParameters[3].Value = (object)post.AuditorName ?? DBNull.Value;
			commandParameters[4].Value = (object)post.Remark ?? DBNull.Value;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, commandParameters);

		}
		/// <summary>
		/// 获取内容的列表
		/// </summary>
		/// <param name="parm">QueryParm</param>
		public DataTable GetPostList(QueryParm parm, int pageIndex, int pageSize, out int totalRecords)
		{			
			// This list query runs on the write connection, unlike GetById and GetECPostOrder.
			const string spName = "[dbo].[Pr_CMS_PostList]";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if (commandParameters == null)
			{
				// Index 7 is a ReturnValue parameter. The procedure's RETURN value, not a result
				// set, supplies totalRecords.
				commandParameters = new SqlParameter[]{
					new SqlParameter("@BeginTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@pageIndex", SqlDbType.Int),
						 new SqlParameter("@pageSize", SqlDbType.Int),
					new SqlParameter("@CatalogID", SqlDbType.Int),
					new SqlParameter("@DepartmentID", SqlDbType.Int),
				new SqlParameter("@ReturnValue",SqlDbType.Int,4, ParameterDirection.ReturnValue,false, 0, 0,string.Empty,DataRowVersion.Default,null)
				};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
			}
			
			// The QueryParm filter values are sent without the null or MinValue mapping applied to
			// Post fields in Add and Save.
			commandParameters[0].Value = parm.BeginTime;
			commandParameters[1].Value = parm.EndTime;
			commandParameters[2].Value = parm.Status;
         // pageIndex and pageSize go through unchanged; how they select rows is decided by the
         // procedure.
         commandParameters[3].Value = pageIndex;
         commandParameters[4].Value = pageSize;
         commandParameters[5].Value = parm.CatalogID;
         commandParameters[6].Value = parm.DepartmentID;
			DataSet ds= SqlHelper.ExecuteDataset(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, commandParameters);
         // The return value can be read because ExecuteDataset has already completed. For example,
         // a RETURN of 137 gives totalRecords 137, while the rows come from Tables[0].
         totalRecords = (int)commandParameters[7].Value;
			return ds.Tables[0];

		}

      /// <summary>
      /// 根据PostID 获取其发布的栏目
      /// </summary>      
    public  DataTable GetPostCatalogList(int postID)
    {
      const string spName = "[dbo].[Pr_CMS_PostCatalogList]";

      // This lookup also runs on LMSWrite and returns only the first result table.
      SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
      if (commandParameters == null)
      {
        commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int)          
				};

        SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
      }

      commandParameters[0].Value = postID;     
      DataSet ds = SqlHelper.ExecuteDataset(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);
      return ds.Tables[0];
    }

    /// <summary>
    /// 发布到栏目，只要同时发布到别的栏目，则要复制一份
    /// </summary>
    public void PostCatalogPublish(int postID, string catalogIDs, string creator, int postOrder)
    {
      // A single call passes one post and a whole set of catalog ids, so one procedure run covers
      // every target catalog.
      const string spName = "[dbo].[Pr_CMS_PostCatalogPublish]";

      SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, spName);
      if (commandParameters == null)
      {
        // @CatalogIDs and @Creator are declared without a size, so ADO.NET infers the length from
        // each value. The catalogIDs string is passed as one value, and its format is interpreted
        // by the procedure.
        commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int),  
					new SqlParameter("@CatalogIDs", SqlDbType.VarChar),
          new SqlParameter("@Creator", SqlDbType.VarChar),
          new SqlParameter("@PostOrder", SqlDbType.Int)
				};

        SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, spName, commandParameters);
      }

      commandParameters[0].Value = postID;
      commandParameters[1].Value = catalogIDs;
      commandParameters[2].Value = creator;
      commandParameters[3].Value = postOrder;
      SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, spName, commandParameters);

    }

		/// <summary>
		/// 根据 Primary Key 返回一个对象
		/// </summary>
		public TALRENIX.LMS.BusinessEntities.CMS.Post GetById(int postID)
		{
			// Stays null when the procedure returns no row, so callers must check for null.
			TALRENIX.LMS.BusinessEntities.CMS.Post post = null;				
			const string spName = "dbo.Pr_CMS_Post_GetByID";

			SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
			if (commandParameters == null)
			{
				commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
			}

			commandParameters[0].Value = postID;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters))
			{
				// Only the first row is mapped and any further rows are ignored. The using block
				// then disposes the reader.
				if (reader.Read())
				{
					post = PopulatePostFromDataReader(reader);
				}
			}
			return post;

		}
      /// <summary>
      /// 根据PostID得出PostOrder
      /// </summary>
      public string GetECPostOrder(int postID)
      {        
        const string spName = "[dbo].[Pr_CMS_Post_GetPostOrder]";

        SqlParameter[] commandParameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, spName);
        if (commandParameters == null)
        {
          commandParameters = new SqlParameter[]{
					new SqlParameter("@PostID", SqlDbType.Int)};

          SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, spName, commandParameters);
        }

        commandParameters[0].Value = postID;
        // ExecuteScalar returns the first column of the first row, or null when there is no row.
        object result = SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, commandParameters);
        // A SQL NULL arrives as DBNull.Value, which is not null but whose ToString() gives an
        // empty string. So both no row and a NULL order yield "", while a value of 5 yields "5".
        if (result != null)
        {
            return result.ToString();
        }
        else
        {
            return "";
        }
      }

		/// <summary>
		/// 从读取器中得到一个对象
		/// </summary>
		/// <param name="reader">SqlDataReader</param>
		/// <returns>TALRENIX.LMS.BusinessEntities.CMS.Post</returns>
		private TALRENIX.LMS.BusinessEntities.CMS.Post PopulatePostFromDataReader(SqlDataReader reader)
		{
			// Each column is looked up by name and copied only when it is not NULL, so a NULL
			// column leaves the property at whatever value a new Post holds. GetOrdinal throws if
			// a column is missing from the result, and each typed getter requires the column to
			// hold that type.
			TALRENIX.LMS.BusinessEntities.CMS.Post post = new TALRENIX.LMS.BusinessEntities.CMS.Post();
			
			int ordinalPostID = reader.GetOrdinal("PostID");
			if (! reader.IsDBNull(ordinalPostID)) 
			{					
				post.PostID = reader.GetInt32(ordinalPostID);
			}
			int ordinalPostConent = reader.GetOrdinal("PostConent");
			if (! reader.IsDBNull(ordinalPostConent)) 
			{					
				post.PostConent = reader.GetString(ordinalPostConent);
			}
			int ordinalCreator = reader.GetOrdinal("Creator");
			if (! reader.IsDBNull(ordinalCreator)) 
			{
				post.Creator = reader.GetString(ordinalCreator);
			}
			// CreateTime, AuditTime and PublishTime are never sent by this class and are only read
			// here. The auditor fields are written only by Audit, and the publisher fields only by
			// Publish.
			int ordinalCreateTime = reader.GetOrdinal("CreateTime");
			if (! reader.IsDBNull(ordinalCreateTime)) 
			{
				post.CreateTime = reader.GetDateTime(ordinalCreateTime);
			}
			int ordinalAuditor = reader.GetOrdinal("Auditor");
			if (! reader.IsDBNull(ordinalAuditor)) 
			{
				post.Auditor = reader.GetString(ordinalAuditor);
			}
			int ordinalPostTitle = reader.GetOrdinal("PostTitle");
			if (! reader.IsDBNull(ordinalPostTitle)) 
			{
				post.PostTitle = reader.GetString(ordinalPostTitle);
			}
			int ordinalAuditTime = reader.GetOrdinal("AuditTime");
			if (! reader.IsDBNull(ordinalAuditTime)) 
			{
				post.AuditTime = reader.GetDateTime(ordinalAuditTime);
			}
			int ordinalPublishTime = reader.GetOrdinal("PublishTime");
			if (! reader.IsDBNull(ordinalPublishTime)) 
			{
				post.PublishTime = reader.GetDateTime(ordinalPublishTime);
			}
			// The result column is named publisher in lower case and is copied into Publisher.
			int ordinalpublisher = reader.GetOrdinal("publisher");
			if (! reader.IsDBNull(ordinalpublisher)) 
			{
				post.Publisher = reader.GetString(ordinalpublisher);
			}
			int ordinalBeginTime = reader.GetOrdinal("BeginTime");
			if (! reader.IsDBNull(ordinalBeginTime)) 
			{
				// A NULL BeginTime or EndTime is not copied. Save will send NULL again only if the
				// Post's default for that field is DateTime.MinValue.
				post.BeginTime = reader.GetDateTime(ordinalBeginTime);
			}
			int ordinalEndTime = reader.GetOrdinal("EndTime");
			if (! reader.IsDBNull(ordinalEndTime)) 
			{
				post.EndTime = reader.GetDateTime(ordinalEndTime);
			}
			int ordinalStatus = reader.GetOrdinal("Status");
			if (! reader.IsDBNull(ordinalStatus)) 
			{
				post.Status = reader.GetInt32(ordinalStatus);
			}
			int ordinalCreatorName = reader.GetOrdinal("CreatorName");
			if (! reader.IsDBNull(ordinalCreatorName)) 
			{
				post.CreatorName = reader.GetString(ordinalCreatorName);
			}
			int ordinalAuditorName = reader.GetOrdinal("AuditorName");
			if (! reader.IsDBNull(ordinalAuditorName)) 
			{
				post.AuditorName = reader.GetString(ordinalAuditorName);
			}
			int ordinalPublisherName = reader.GetOrdinal("PublisherName");
			if (! reader.IsDBNull(ordinalPublisherName)) 
			{
				post.PublisherName = reader.GetString(ordinalPublisherName);
			}
			int ordinalRemark = reader.GetOrdinal("Remark");
			if (! reader.IsDBNull(ordinalRemark)) 
			{
				post.Remark = reader.GetString(ordinalRemark);
			}
         // CatalogID, DepartmentID, ImageUrl, Summary and PostType are the fields also written by
         // Add and Save, so a Post read here can be passed back to Save.
         int ordinalCatalogID = reader.GetOrdinal("CatalogID");
         if (!reader.IsDBNull(ordinalCatalogID))
         {
             post.CatalogID = reader.GetInt32(ordinalCatalogID);
         }
          int ordinalDepartmentID = reader.GetOrdinal("DepartmentID");
          if (!reader.IsDBNull(ordinalDepartmentID))
          {
              post.DepartmentID = reader.GetInt32(ordinalDepartmentID);
          }
         int ordinalImageUrl = reader.GetOrdinal("ImageUrl");
         if (!reader.IsDBNull(ordinalImageUrl))
         {
             post.ImageUrl = reader.GetString(ordinalImageUrl);
         }
         int ordinalSummary = reader.GetOrdinal("Summary");         
         if (!reader.IsDBNull(ordinalSummary))
         {
             post.Summary = reader.GetString(ordinalSummary);
         }
         int ordinalPostType = reader.GetOrdinal("PostType");
         if (!reader.IsDBNull(ordinalPostType))
         {
             post.PostType = reader.GetInt32(ordinalPostType);
         }
			// A new Post is built on each call, and the reader is left on the same row it was
			// given.
			return post;
		}

	}
}
