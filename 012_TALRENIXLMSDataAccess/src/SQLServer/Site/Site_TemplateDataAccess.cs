/*
 * Reads and writes Site_Template rows through stored procedures only: inserts, updates and deletes
 * use the write connection, and lookups use the read connection. Each method gets its procedure's
 * parameter array from SqlHelperParameterCache, building and caching it on first use, then fills
 * it by position, so the slot order in each array must match the assignments. All read methods
 * hand each reader row to PopulateSite_TemplateFromDataReader, which copies non-null columns onto
 * a new Site_Template. GetPagedList also takes the total row count from the procedure's return
 * value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.Site;


namespace TALRENIX.LMS.DataAccess.SQLServer.Site
{	
	public class Site_TemplateDataAccess
	{
		/// <summary>
		/// Inserts the template and writes the key produced by the procedure back to its
		/// TemplateID.
		/// </summary>
		public void Add(Site_Template site_Template)
		{
			const string spName = "dbo.Pr_Site_Template_Insert";

			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if(parms == null)
			{
				// The sizes given here, such as 50 for Name and 100 for Path, set the most text
				// SqlClient sends for each string; a longer value is cut to that length.
				parms = new SqlParameter[]{
					new SqlParameter("@TemplateID", SqlDbType.Int,4, ParameterDirection.Output,false, 0, 0, String.Empty, DataRowVersion.Default, null),
					new SqlParameter("@SiteID", SqlDbType.Int),
					new SqlParameter("@Name", SqlDbType.VarChar,50),
					new SqlParameter("@Path", SqlDbType.VarChar,100),
					new SqlParameter("@ImageUrl", SqlDbType.VarChar,100),
					new SqlParameter("@Description", SqlDbType.VarChar,200),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@Modifier", SqlDbType.VarChar,50),
					new SqlParameter("@ModifyTime", SqlDbType.DateTime)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,spName,parms);
			}

		// Strings that are null are sent as DBNull.Value so the procedure stores SQL NULL; fields
		// set without a check, such as SiteID and Status, are sent as they are.
		parms[1].Value = site_Template.SiteID;
		if( site_Template.Name != null ) 
			parms[2].Value = site_Template.Name;
		else
			parms[2].Value = DBNull.Value;
		if( site_Template.Path != null ) 
			parms[3].Value = site_Template.Path;
		else
			parms[3].Value = DBNull.Value;
		if( site_Template.ImageUrl != null ) 
			parms[4].Value = site_Template.ImageUrl;
		else
			parms[4].Value = DBNull.Value;
		if( site_Template.Description != null ) 
			parms[5].Value = site_Template.Description;
		else
			parms[5].Value = DBNull.Value;
		parms[6].Value = site_Template.Status;
		if( site_Template.Creator != null ) 
			parms[7].Value = site_Template.Creator;
		else
			parms[7].Value = DBNull.Value;
		parms[8].Value = site_Template.CreateTime;
		if( site_Template.Modifier != null ) 
			parms[9].Value = site_Template.Modifier;
		else
			parms[9].Value = DBNull.Value;
		parms[10].Value = site_Template.ModifyTime;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, parms);
			// Slot 0 is the output parameter, so it holds the new key only after ExecuteNonQuery
			// returns.
			site_Template.TemplateID = (int)parms[0].Value;
		}

		/// <summary>
		/// Deletes by key alone, so the caller needs no Site_Template object.
		/// </summary>
		public void Remove(int templateID)
		{
			const string spName = "dbo.Pr_Site_Template_Delete";

			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if(parms == null)
			{
				parms = new SqlParameter[1];
				parms[0] = new SqlParameter("@TemplateID", SqlDbType.Int);
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,spName,parms);
			}

			parms[0].Value = templateID;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, parms);
		}

		/// <summary>
		/// Uses the same slots as Add, except that slot 0 is an input that picks the row to update;
		/// every field is passed to the procedure, including Creator and CreateTime.
		/// </summary>
		public void Save(Site_Template site_Template)
		{
			const string spName = "dbo.Pr_Site_Template_Update";

			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite,spName);
			if(parms == null)
			{
				parms = new SqlParameter[]{
					new SqlParameter("@TemplateID", SqlDbType.Int),
					new SqlParameter("@SiteID", SqlDbType.Int),
					new SqlParameter("@Name", SqlDbType.VarChar,50),
					new SqlParameter("@Path", SqlDbType.VarChar,100),
					new SqlParameter("@ImageUrl", SqlDbType.VarChar,100),
					new SqlParameter("@Description", SqlDbType.VarChar,200),
					new SqlParameter("@Status", SqlDbType.Int),
					new SqlParameter("@Creator", SqlDbType.VarChar,50),
					new SqlParameter("@CreateTime", SqlDbType.DateTime),
					new SqlParameter("@Modifier", SqlDbType.VarChar,50),
					new SqlParameter("@ModifyTime", SqlDbType.DateTime)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite,spName,parms);
			}

		parms[0].Value = site_Template.TemplateID;
		parms[1].Value = site_Template.SiteID;
		if( site_Template.Name != null ) 
			parms[2].Value = site_Template.Name;
		else
			parms[2].Value = DBNull.Value;
		if( site_Template.Path != null ) 
			parms[3].Value = site_Template.Path;
		else
			parms[3].Value = DBNull.Value;
		if( site_Template.ImageUrl != null ) 
			parms[4].Value = site_Template.ImageUrl;
		else
			parms[4].Value = DBNull.Value;
		if( site_Template.Description != null ) 
			parms[5].Value = site_Template.Description;
		else
			parms[5].Value = DBNull.Value;
		parms[6].Value = site_Template.Status;
		if( site_Template.Creator != null ) 
			parms[7].Value = site_Template.Creator;
		else
			parms[7].Value = DBNull.Value;
		parms[8].Value = site_Template.CreateTime;
		if( site_Template.Modifier != null ) 
			parms[9].Value = site_Template.Modifier;
		else
			parms[9].Value = DBNull.Value;
		parms[10].Value = site_Template.ModifyTime;

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite,CommandType.StoredProcedure, spName, parms);
		}

		/// <summary>
		/// Returns null when the procedure yields no row; if it yields several, only the first is
		/// used.
		/// </summary>
		public Site_Template GetById(int templateID)
		{
			Site_Template site_Template = null;
			const string spName = "dbo.Pr_Site_Template_GetByPK";

			// Read procedures cache their parameter arrays under the read connection string, so
			// the same procedure name under the write string would be a separate cache entry.
			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if(parms == null)
			{
				parms = new SqlParameter[1];
				parms[0] = new SqlParameter("@TemplateID", SqlDbType.Int);
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,parms);
			}

			parms[0].Value = templateID;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms))
			{
				if (reader.Read())
				{		
					site_Template = PopulateSite_TemplateFromDataReader(reader);
				}
			}
			return site_Template;
		}

		public System.Collections.Generic.List<Site_Template> GetAll()
		{
			const string spName = "dbo.Pr_Site_Template_GetAll";

System.Collections.Generic.List<Site_Template> Site_TemplateCollection = new System.Collections.Generic.List<Site_Template>();

			// No parameters are passed, so nothing is cached; each row becomes one template, and
			// an empty result gives an empty list.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, null ))
			{
				while (reader.Read())
				{				
					Site_TemplateCollection.Add(PopulateSite_TemplateFromDataReader(reader));
				}
			}
			return Site_TemplateCollection;
		}

		/// <summary>
		/// Passes paging, sort and criteria to the procedure as parameters; the rows returned form
		/// the page, and totalRecords receives the procedure's return value.
		/// </summary>
		public System.Collections.Generic.List<Site_Template> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
System.Collections.Generic.List<Site_Template> Site_TemplateCollection = new System.Collections.Generic.List<Site_Template>();
			const string spName = "dbo.Pr_Site_Template_GetPagedList";

			SqlParameter[] parms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead,spName);
			if(parms == null)
			{
				// The last slot has direction ReturnValue and receives the procedure's RETURN
				// value, which is later read into totalRecords.
				parms = new SqlParameter[]{					
					new SqlParameter("@StartRowIndex", SqlDbType.Int),
					new SqlParameter("@MaximumRows", SqlDbType.Int),
					new SqlParameter("@SortExpression", SqlDbType.VarChar),
					new SqlParameter("@Criteria", SqlDbType.VarChar),
					new SqlParameter("@ReturnValue", SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,String.Empty,DataRowVersion.Default,null)};

				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead,spName,parms);
			}

			parms[0].Value = startRowIndex;
			parms[1].Value = maximumRows;
			parms[2].Value = sortExpression;
			parms[3].Value = criteria;

			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, spName, parms))
			{
				while (reader.Read())
				{					
					Site_TemplateCollection.Add(PopulateSite_TemplateFromDataReader(reader));
				}
			}
			// Read only after the using block has closed the reader, because SQL Server sends a
			// procedure's return value after its result rows, and the parameter is not filled
			// until the reader is closed.
			totalRecords = (int)parms[4].Value;
			return Site_TemplateCollection;
}

		 /// <summary>
		 /// Looks each column up by name, so the procedure's result must include every column
		 /// listed here or GetOrdinal throws; a NULL column leaves that property at the value a new
		 /// Site_Template has.
		 /// </summary>
		 private Site_Template  PopulateSite_TemplateFromDataReader(SqlDataReader reader)
		{
			Site_Template site_Template = new Site_Template();
			int TemplateIDColumn = reader.GetOrdinal("TemplateID");
			if ( !reader.IsDBNull(TemplateIDColumn) )
				site_Template.TemplateID = reader.GetInt32(TemplateIDColumn);

			int SiteIDColumn = reader.GetOrdinal("SiteID");
			if ( !reader.IsDBNull(SiteIDColumn) )
				site_Template.SiteID = reader.GetInt32(SiteIDColumn);

			int NameColumn = reader.GetOrdinal("Name");
			if ( !reader.IsDBNull(NameColumn) )
				site_Template.Name = reader.GetString(NameColumn);

			int PathColumn = reader.GetOrdinal("Path");
			if ( !reader.IsDBNull(PathColumn) )
				site_Template.Path = reader.GetString(PathColumn);

			int ImageUrlColumn = reader.GetOrdinal("ImageUrl");
			if ( !reader.IsDBNull(ImageUrlColumn) )
				site_Template.ImageUrl = reader.GetString(ImageUrlColumn);

			int DescriptionColumn = reader.GetOrdinal("Description");
			if ( !reader.IsDBNull(DescriptionColumn) )
				site_Template.Description = reader.GetString(DescriptionColumn);

			// Status and the ID columns are read with GetInt32, so they must be int columns in the
			// result, not bigint or smallint.
			int StatusColumn = reader.GetOrdinal("Status");
			if ( !reader.IsDBNull(StatusColumn) )
				site_Template.Status = reader.GetInt32(StatusColumn);

			int CreatorColumn = reader.GetOrdinal("Creator");
			if ( !reader.IsDBNull(CreatorColumn) )
				site_Template.Creator = reader.GetString(CreatorColumn);

			int CreateTimeColumn = reader.GetOrdinal("CreateTime");
			if ( !reader.IsDBNull(CreateTimeColumn) )
				site_Template.CreateTime = reader.GetDateTime(CreateTimeColumn);

			int ModifierColumn = reader.GetOrdinal("Modifier");
			if ( !reader.IsDBNull(ModifierColumn) )
				site_Template.Modifier = reader.GetString(ModifierColumn);

			int ModifyTimeColumn = reader.GetOrdinal("ModifyTime");
			if ( !reader.IsDBNull(ModifyTimeColumn) )
				site_Template.ModifyTime = reader.GetDateTime(ModifyTimeColumn);

			return site_Template;
		}
	}
}
