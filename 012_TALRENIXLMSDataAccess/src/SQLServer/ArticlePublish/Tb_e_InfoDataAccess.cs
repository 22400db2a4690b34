/*
 * Maps article records between Tb_e_Info objects and SQL Server stored procedures: two insert
 * variants, an update, a delete, a single-row fetch, a full fetch and a paged fetch. Writes go
 * through ConnectionString.LMSWrite and reads through ConnectionString.LMSRead. Each method builds
 * its SqlParameter array when none is cached for its connection string and procedure name, stores
 * it with SqlHelperParameterCache, and then fills values by array index, so the order declared in
 * each array must match the order in which values are assigned. All three read methods hand every
 * row to PopulateTb_e_InfoFromDataReader, so every result set must carry the columns it looks up.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

namespace TALRENIX.LMS.DataAccess.SQLServer.ArticlePublish
{
	/// <summary>
	/// Holds no fields; each method gets or builds its own parameter array, so an instance carries
	/// no state from one call to the next.
	/// </summary>
	public class Tb_e_InfoDataAccess
	{
		//<auto_generate>
		#region Method of Add Update Delete Select tb_e_Info
		public void Add( Tb_e_Info tb_e_Info)
		{
			// Inserts one article through Pr_tb_e_Info_Insert and writes the new key back into
			// tb_e_Info.ArticleID, changing the caller's object in place instead of returning a
			// value. A null tb_e_Info throws NullReferenceException at the first property read,
			// before any database work happens.
			string procName = "dbo.Pr_tb_e_Info_Insert";
			
			// The cache key is the pair of connection string and procedure name, so this
			// write-side entry is separate from any entry kept under LMSRead.
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			// Null means nothing is cached yet for this key. Once the array below is stored,
			// construction is skipped.
			if (parameters == null)
			{
				// Positions are fixed: index 0 is the output key and indices 1 to 27 must line up
				// with the assignments below, so inserting a parameter in the middle shifts every
				// later index. VarChar sizes cap what is transmitted, so a 150-character MainHead
				// is sent as its first 100 characters.
				parameters = new SqlParameter[] 
					{
					   	new SqlParameter("@ArticleID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
						new SqlParameter("@CommentItemID", SqlDbType.Int), 
						new SqlParameter("@MainHead", SqlDbType.VarChar, 100), 
						new SqlParameter("@SubHead", SqlDbType.VarChar, 100), 
						new SqlParameter("@Brief", SqlDbType.VarChar, 200), 
						new SqlParameter("@KeyValue", SqlDbType.VarChar, 100), 
						new SqlParameter("@Original", SqlDbType.VarChar, 100), 
						new SqlParameter("@Author", SqlDbType.VarChar, 50), 
						new SqlParameter("@IsTop", SqlDbType.Int), 
						new SqlParameter("@ColumnCode", SqlDbType.VarChar, 6), 
						new SqlParameter("@InfoLevel", SqlDbType.Int), 
						new SqlParameter("@CreateMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@CreateTime", SqlDbType.DateTime), 
						new SqlParameter("@UpdateMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@UpdateTime", SqlDbType.DateTime), 
						new SqlParameter("@CheckMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@CheckTime", SqlDbType.DateTime), 
						new SqlParameter("@ConfirmFlag", SqlDbType.Int), 
						new SqlParameter("@BeginDate", SqlDbType.DateTime), 
						new SqlParameter("@EndDate", SqlDbType.DateTime), 
						new SqlParameter("@IsOpen", SqlDbType.Int), 
						new SqlParameter("@IsComment", SqlDbType.Int), 
						new SqlParameter("@ArticleContent", SqlDbType.Text), 
						new SqlParameter("@Category", SqlDbType.VarChar, 20), 
						new SqlParameter("@Chapter", SqlDbType.VarChar, 20), 
						new SqlParameter("@Section", SqlDbType.VarChar, 20),
                        new SqlParameter("@DeleteDays", SqlDbType.Int),
                        new SqlParameter("@ArticleTypeID", SqlDbType.Int)
					};
				
				// The array is stored only after it is fully built, so the cache never holds a
				// partial set.
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
			}
					
			// Zero is treated as no comment item: CommentItemID 0 is sent as NULL, while 5 is sent
			// as 5. Other integer fields below, such as IsTop or InfoLevel, have no such mapping,
			// so their 0 reaches the procedure as 0.
			if (tb_e_Info.CommentItemID == 0)
				parameters[1].Value = DBNull.Value;//CommentItemID,
			else
				parameters[1].Value = tb_e_Info.CommentItemID;
			// A parameter whose Value is null is not sent to a stored procedure at all, and SQL
			// Server then reports a missing argument unless the procedure declares a default.
			// DBNull.Value sends an explicit NULL instead, and every string field below follows
			// the same pattern.
			if (tb_e_Info.MainHead != null)
				parameters[2].Value = tb_e_Info.MainHead;//MainHead,
			else
				parameters[2].Value = DBNull.Value;
			if (tb_e_Info.SubHead != null)
				parameters[3].Value = tb_e_Info.SubHead;//SubHead,
			else
				parameters[3].Value = DBNull.Value;
			if (tb_e_Info.Brief != null)
				parameters[4].Value = tb_e_Info.Brief;//Brief,
			else
				parameters[4].Value = DBNull.Value;
			if (tb_e_Info.KeyValue != null)
				parameters[5].Value = tb_e_Info.KeyValue;//KeyValue,
			else
				parameters[5].Value = DBNull.Value;
			if (tb_e_Info.Original != null)
				parameters[6].Value = tb_e_Info.Original;//Original,
			else
				parameters[6].Value = DBNull.Value;
			if (tb_e_Info.Author != null)
				parameters[7].Value = tb_e_Info.Author;//Author,
			else
				parameters[7].Value = DBNull.Value;
			// Value-type fields are assigned directly with no null mapping, so whatever the entity
			// holds, including its default, is passed on.
			parameters[8].Value = tb_e_Info.IsTop;//IsTop,
			if (tb_e_Info.ColumnCode != null)
				parameters[9].Value = tb_e_Info.ColumnCode;//ColumnCode,
			else
				parameters[9].Value = DBNull.Value;
			parameters[10].Value = tb_e_Info.InfoLevel;//InfoLevel,
			if (tb_e_Info.CreateMan != null)
				parameters[11].Value = tb_e_Info.CreateMan;//CreateMan,
			else
				parameters[11].Value = DBNull.Value;
			// Date fields are passed as they stand. The course-linked Add and Save follow the same
			// rule.
			parameters[12].Value = tb_e_Info.CreateTime;//CreateTime,
			if (tb_e_Info.UpdateMan != null)
				parameters[13].Value = tb_e_Info.UpdateMan;//UpdateMan,
			else
				parameters[13].Value = DBNull.Value;
			parameters[14].Value = tb_e_Info.UpdateTime;//UpdateTime,
			if (tb_e_Info.CheckMan != null)
				parameters[15].Value = tb_e_Info.CheckMan;//CheckMan,
			else
				parameters[15].Value = DBNull.Value;
			parameters[16].Value = tb_e_Info.CheckTime;//CheckTime,
			parameters[17].Value = tb_e_Info.ConfirmFlag;//ConfirmFlag,
			parameters[18].Value = tb_e_Info.BeginDate;//BeginDate,
			parameters[19].Value = tb_e_Info.EndDate;//EndDate,
			parameters[20].Value = tb_e_Info.IsOpen;//IsOpen,
			parameters[21].Value = tb_e_Info.IsComment;//IsComment,
			// ArticleContent is declared as Text with no size, so its length is taken from the
			// value and long bodies are not capped the way the VarChar fields are.
			if (tb_e_Info.ArticleContent != null)
				parameters[22].Value = tb_e_Info.ArticleContent;//ArticleContent,
			else
				parameters[22].Value = DBNull.Value;
			if (tb_e_Info.Category != null)
				parameters[23].Value = tb_e_Info.Category;//Category,
			else
				parameters[23].Value = DBNull.Value;
			if (tb_e_Info.Chapter != null)
				parameters[24].Value = tb_e_Info.Chapter;//Chapter,
			else
				parameters[24].Value = DBNull.Value;
			if (tb_e_Info.Section != null)
				parameters[25].Value = tb_e_Info.Section;//Section,
			else
				parameters[25].Value = DBNull.Value;
            // DeleteDays and ArticleTypeID are plain ints copied without any zero-to-NULL mapping.
            parameters[26].Value = tb_e_Info.DeleteDays;
            parameters[27].Value = tb_e_Info.ArticleTypeID;

			// If the procedure throws, tb_e_Info.ArticleID is left untouched, because the
			// write-back below is never reached.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);

            // The output value is available only after the command completes. The direct int cast
            // needs the procedure to set @ArticleID; if it is left NULL, the value is DBNull and
            // the cast throws InvalidCastException.
            tb_e_Info.ArticleID = (int)parameters[0].Value;
		}


        /// <summary>
        /// 添加文章并关联课件
        /// </summary>
        /// <param name="tb_e_Info"></param>
        /// <param name="iCourseID"></param>
        public void Add(Tb_e_Info tb_e_Info, int iCourseID)
        {
            // Performs the same insert as the single-argument Add, but through
            // Pr_tb_e_Info_Object_Insert, which also receives iCourseID so the article and its
            // course link are passed in one call. The new key is written back into
            // tb_e_Info.ArticleID the same way.
            string procName = "dbo.Pr_tb_e_Info_Object_Insert";

            // This procedure has its own cache entry, so its 29-parameter array is kept apart from
            // the 28-parameter array of the plain insert.
            SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
            if (parameters == null)
            {
                // Here @CourseID sits at index 27 and @ArticleTypeID moves to 28, whereas the
                // plain insert has ArticleTypeID at 27. Assignment code copied between the two
                // methods must respect this shift.
                parameters = new SqlParameter[] 
					{
					   	new SqlParameter("@ArticleID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
						new SqlParameter("@CommentItemID", SqlDbType.Int), 
						new SqlParameter("@MainHead", SqlDbType.VarChar, 100), 
						new SqlParameter("@SubHead", SqlDbType.VarChar, 100), 
						new SqlParameter("@Brief", SqlDbType.VarChar, 200), 
						new SqlParameter("@KeyValue", SqlDbType.VarChar, 100), 
						new SqlParameter("@Original", SqlDbType.VarChar, 100), 
						new SqlParameter("@Author", SqlDbType.VarChar, 50), 
						new SqlParameter("@IsTop", SqlDbType.Int), 
						new SqlParameter("@ColumnCode", SqlDbType.VarChar, 6), 
						new SqlParameter("@InfoLevel", SqlDbType.Int), 
						new SqlParameter("@CreateMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@CreateTime", SqlDbType.DateTime), 
						new SqlParameter("@UpdateMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@UpdateTime", SqlDbType.DateTime), 
						new SqlParameter("@CheckMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@CheckTime", SqlDbType.DateTime), 
						new SqlParameter("@ConfirmFlag", SqlDbType.Int), 
						new SqlParameter("@BeginDate", SqlDbType.DateTime), 
						new SqlParameter("@EndDate", SqlDbType.DateTime), 
						new SqlParameter("@IsOpen", SqlDbType.Int), 
						new SqlParameter("@IsComment", SqlDbType.Int), 
						new SqlParameter("@ArticleContent", SqlDbType.Text), 
						new SqlParameter("@Category", SqlDbType.VarChar, 20), 
						new SqlParameter("@Chapter", SqlDbType.VarChar, 20), 
						new SqlParameter("@Section", SqlDbType.VarChar, 20),
                        new SqlParameter("@DeleteDays", SqlDbType.Int),
                        new SqlParameter("@CourseID", SqlDbType.Int),
                        new SqlParameter("@ArticleTypeID", SqlDbType.Int)
					};

                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
            }

            // As in the plain insert, CommentItemID 0 becomes NULL.
            if (tb_e_Info.CommentItemID == 0)
                parameters[1].Value = DBNull.Value;//CommentItemID,
            else
                parameters[1].Value = tb_e_Info.CommentItemID;
            if (tb_e_Info.MainHead != null)
                parameters[2].Value = tb_e_Info.MainHead;//MainHead,
            else
                parameters[2].Value = DBNull.Value;
            if (tb_e_Info.SubHead != null)
                parameters[3].Value = tb_e_Info.SubHead;//SubHead,
            else
                parameters[3].Value = DBNull.Value;
            if (tb_e_Info.Brief != null)
                parameters[4].Value = tb_e_Info.Brief;//Brief,
            else
                parameters[4].Value = DBNull.Value;
            if (tb_e_Info.KeyValue != null)
                parameters[5].Value = tb_e_Info.KeyValue;//KeyValue,
            else
                parameters[5].Value = DBNull.Value;
            if (tb_e_Info.Original != null)
                parameters[6].Value = tb_e_Info.Original;//Original,
            else
                parameters[6].Value = DBNull.Value;
            if (tb_e_Info.Author != null)
                parameters[7].Value = tb_e_Info.Author;//Author,
            else
                parameters[7].Value = DBNull.Value;
            parameters[8].Value = tb_e_Info.IsTop;//IsTop,
            if (tb_e_Info.ColumnCode != null)
                parameters[9].Value = tb_e_Info.ColumnCode;//ColumnCode,
            else
                parameters[9].Value = DBNull.Value;
            parameters[10].Value = tb_e_Info.InfoLevel;//InfoLevel,
            if (tb_e_Info.CreateMan != null)
                parameters[11].Value = tb_e_Info.CreateMan;//CreateMan,
            else
                parameters[11].Value = DBNull.Value;
            parameters[12].Value = tb_e_Info.CreateTime;//CreateTime,
            if (tb_e_Info.UpdateMan != null)
                parameters[13].Value = tb_e_Info.UpdateMan;//UpdateMan,
            else
                parameters[13].Value = DBNull.Value;
            parameters[14].Value = tb_e_Info.UpdateTime;//UpdateTime,
            if (tb_e_Info.CheckMan != null)
                parameters[15].Value = tb_e_Info.CheckMan;//CheckMan,
            else
                parameters[15].Value = DBNull.Value;
            parameters[16].Value = tb_e_Info.CheckTime;//CheckTime,
            parameters[17].Value = tb_e_Info.ConfirmFlag;//ConfirmFlag,
            parameters[18].Value = tb_e_Info.BeginDate;//BeginDate,
            parameters[19].Value = tb_e_Info.EndDate;//EndDate,
            parameters[20].Value = tb_e_Info.IsOpen;//IsOpen,
            parameters[21].Value = tb_e_Info.IsComment;//IsComment,
            if (tb_e_Info.ArticleContent != null)
                parameters[22].Value = tb_e_Info.ArticleContent;//ArticleContent,
            else
                parameters[22].Value = DBNull.Value;
            if (tb_e_Info.Category != null)
                parameters[23].Value = tb_e_Info.Category;//Category,
            else
                parameters[23].Value = DBNull.Value;
            if (tb_e_Info.Chapter != null)
                parameters[24].Value = tb_e_Info.Chapter;//Chapter,
            else
                parameters[24].Value = DBNull.Value;
            if (tb_e_Info.Section != null)
                parameters[25].Value = tb_e_Info.Section;//Section,
            else
                parameters[25].Value = DBNull.Value;
            parameters[26].Value = tb_e_Info.DeleteDays;
            // iCourseID is passed as given, so 0 reaches the procedure as 0, not NULL.
            parameters[27].Value = iCourseID;
            parameters[28].Value = tb_e_Info.ArticleTypeID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);

            // Read the same way as in the plain insert, so a NULL output makes the cast throw.
            tb_e_Info.ArticleID = (int)parameters[0].Value;
        }


		/// <summary>
		/// Deletes by key through Pr_tb_e_Info_Delete on the write connection. The row count from
		/// ExecuteNonQuery is discarded, so deleting an ID that matches nothing gives the caller no
		/// signal from this method.
		/// </summary>
		public void Remove(int articleID)
		{
			string procName = "dbo.Pr_tb_e_Info_Delete";
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			if (parameters == null)
			{
				parameters = new SqlParameter[] { new SqlParameter("@ArticleID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
			}
			
			parameters[0].Value = articleID; 

			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
		}
		
		
		/// <summary>
		/// Updates an existing article through Pr_tb_e_Info_Update, keyed by tb_e_Info.ArticleID,
		/// which is an input here rather than an output. Every column is sent, so a field left
		/// unset on the object is passed as its default or as NULL instead of being skipped.
		/// </summary>
		public void Save( Tb_e_Info tb_e_Info )
		{
			string procName = "dbo.Pr_tb_e_Info_Update";
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, procName);
			if (parameters == null)
			{
				// Matches the plain insert's order from index 1 onward, with @ArticleID at index 0
				// declared as an ordinary input.
				parameters = new SqlParameter[] 
					{
						new SqlParameter("@ArticleID", SqlDbType.Int), 
						new SqlParameter("@CommentItemID", SqlDbType.Int), 
						new SqlParameter("@MainHead", SqlDbType.VarChar, 100), 
						new SqlParameter("@SubHead", SqlDbType.VarChar, 100), 
						new SqlParameter("@Brief", SqlDbType.VarChar, 200), 
						new SqlParameter("@KeyValue", SqlDbType.VarChar, 100), 
						new SqlParameter("@Original", SqlDbType.VarChar, 100), 
						new SqlParameter("@Author", SqlDbType.VarChar, 50), 
						new SqlParameter("@IsTop", SqlDbType.Int), 
						new SqlParameter("@ColumnCode", SqlDbType.VarChar, 6), 
						new SqlParameter("@InfoLevel", SqlDbType.Int), 
						new SqlParameter("@CreateMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@CreateTime", SqlDbType.DateTime), 
						new SqlParameter("@UpdateMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@UpdateTime", SqlDbType.DateTime), 
						new SqlParameter("@CheckMan", SqlDbType.VarChar, 20), 
						new SqlParameter("@CheckTime", SqlDbType.DateTime), 
						new SqlParameter("@ConfirmFlag", SqlDbType.Int), 
						new SqlParameter("@BeginDate", SqlDbType.DateTime), 
						new SqlParameter("@EndDate", SqlDbType.DateTime), 
						new SqlParameter("@IsOpen", SqlDbType.Int), 
						new SqlParameter("@IsComment", SqlDbType.Int), 
						new SqlParameter("@ArticleContent", SqlDbType.Text), 
						new SqlParameter("@Category", SqlDbType.VarChar, 20), 
						new SqlParameter("@Chapter", SqlDbType.VarChar, 20), 
						new SqlParameter("@Section", SqlDbType.VarChar, 20),
                        new SqlParameter("@DeleteDays", SqlDbType.Int),
                        new SqlParameter("@ArticleTypeID", SqlDbType.Int)
					};
				
			SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, procName, parameters);
			}
					
			// ArticleID selects the row; an object that was never inserted sends whatever key it
			// holds, such as 0.
			parameters[0].Value = tb_e_Info.ArticleID;//ArticleID,
			// Unlike both inserts, CommentItemID goes through unmapped, so 0 is sent as 0 rather
			// than NULL. An object read with a NULL CommentItemID and then saved sends the value
			// PopulateTb_e_InfoFromDataReader left in place, because that method does not set the
			// property for NULL.
			parameters[1].Value = tb_e_Info.CommentItemID;//CommentItemID,
			if (tb_e_Info.MainHead != null)
				parameters[2].Value = tb_e_Info.MainHead;//MainHead,
			else
				parameters[2].Value = DBNull.Value;
			if (tb_e_Info.SubHead != null)
				parameters[3].Value = tb_e_Info.SubHead;//SubHead,
			else
				parameters[3].Value = DBNull.Value;
			if (tb_e_Info.Brief != null)
				parameters[4].Value = tb_e_Info.Brief;//Brief,
			else
				parameters[4].Value = DBNull.Value;
			if (tb_e_Info.KeyValue != null)
				parameters[5].Value = tb_e_Info.KeyValue;//KeyValue,
			else
				parameters[5].Value = DBNull.Value;
			if (tb_e_Info.Original != null)
				parameters[6].Value = tb_e_Info.Original;//Original,
			else
				parameters[6].Value = DBNull.Value;
			if (tb_e_Info.Author != null)
				parameters[7].Value = tb_e_Info.Author;//Author,
			else
				parameters[7].Value = DBNull.Value;
			parameters[8].Value = tb_e_Info.IsTop;//IsTop,
			if (tb_e_Info.ColumnCode != null)
				parameters[9].Value = tb_e_Info.ColumnCode;//ColumnCode,
			else
				parameters[9].Value = DBNull.Value;
			parameters[10].Value = tb_e_Info.InfoLevel;//InfoLevel,
			if (tb_e_Info.CreateMan != null)
				parameters[11].Value = tb_e_Info.CreateMan;//CreateMan,
			else
				parameters[11].Value = DBNull.Value;
			parameters[12].Value = tb_e_Info.CreateTime;//CreateTime,
			if (tb_e_Info.UpdateMan != null)
				parameters[13].Value = tb_e_Info.UpdateMan;//UpdateMan,
			else
				parameters[13].Value = DBNull.Value;
			parameters[14].Value = tb_e_Info.UpdateTime;//UpdateTime,
			if (tb_e_Info.CheckMan != null)
				parameters[15].Value = tb_e_Info.CheckMan;//CheckMan,
			else
				parameters[15].Value = DBNull.Value;
			parameters[16].Value = tb_e_Info.CheckTime;//CheckTime,
			parameters[17].Value = tb_e_Info.ConfirmFlag;//ConfirmFlag,
			parameters[18].Value = tb_e_Info.BeginDate;//BeginDate,
			parameters[19].Value = tb_e_Info.EndDate;//EndDate,
			parameters[20].Value = tb_e_Info.IsOpen;//IsOpen,
			parameters[21].Value = tb_e_Info.IsComment;//IsComment,
			if (tb_e_Info.ArticleContent != null)
				parameters[22].Value = tb_e_Info.ArticleContent;//ArticleContent,
			else
				parameters[22].Value = DBNull.Value;
			if (tb_e_Info.Category != null)
				parameters[23].Value = tb_e_Info.Category;//Category,
			else
				parameters[23].Value = DBNull.Value;
			if (tb_e_Info.Chapter != null)
				parameters[24].Value = tb_e_Info.Chapter;//Chapter,
			else
				parameters[24].Value = DBNull.Value;
			if (tb_e_Info.Section != null)
				parameters[25].Value = tb_e_Info.Section;//Section,
			else
				parameters[25].Value = DBNull.Value;
            parameters[26].Value = tb_e_Info.DeleteDays;
            parameters[27].Value = tb_e_Info.ArticleTypeID;

			// The affected-row count is discarded, so an ArticleID that matches no row passes
			// without error here.
			SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, procName, parameters);
		}		
		
		//<auto_generate>
		/// <summary>
		/// 根据主键值获取某一条信息
		/// </summary>
		/// <param name="articleID"></param>
		/// <returns></returns>
		public Tb_e_Info GetById(int articleID)
		{
			// Stays null when the procedure returns no row, so callers must check for null. If
			// several rows come back, only the first is mapped.
			Tb_e_Info sysMessage = null;

			string procName = "dbo.Pr_tb_e_Info_GetByPK";

			// Reads use LMSRead, so this cache entry is separate from the write-side ones even for
			// a procedure of the same name.
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
			if (parameters == null)
			{
				parameters = new SqlParameter[] { new SqlParameter("@ArticleID", SqlDbType.Int)};
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
			}
			
			// articleID is sent as given; no check for zero or negative values happens here.
			parameters[0].Value = articleID; 

			// The using block disposes the reader even when mapping a row throws.
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
			{
				if (reader.Read())
				{
					sysMessage = PopulateTb_e_InfoFromDataReader(reader);
				}
			}

			return sysMessage;
		}
		//<auto_generate>
		/// <summary>
		/// 获取所有文章列表
		/// </summary>
		/// <returns></returns>
		public List<Tb_e_Info> GetAll()
		{
			// Loads every row of Pr_tb_e_Info_GetAll into memory at once. With no rows the result
			// is an empty list, never null, and because no parameters are sent, no cache entry is
			// involved.
			string procName = "dbo.Pr_tb_e_Info_GetAll";

			List<Tb_e_Info> sysMessageList = new List<Tb_e_Info>();
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName))
			{
				// Each row becomes a new Tb_e_Info, and the list keeps the order in which the
				// procedure returns rows.
				while (reader.Read())
				{
					sysMessageList.Add(PopulateTb_e_InfoFromDataReader(reader));
				}
			}

			return sysMessageList;
		}
		//<auto_generate>
        /// <summary>
        /// 分页获取文章列表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="criteria"></param>
        /// <param name="totalRecords"></param>
        /// <returns></returns>
        public List<Tb_e_Info> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
		{
			// Passes paging, sort and filter values to Pr_tb_e_Info_GetPagedList and returns one
			// page of rows plus the procedure's return value as totalRecords. Whether
			// startRowIndex counts from 0 or 1, and how sortExpression and criteria are applied,
			// is decided inside the procedure, because this method only forwards them.
			string procName = "dbo.Pr_tb_e_Info_GetPagedList";
			
			List<Tb_e_Info> sysMessageList = new List<Tb_e_Info>();
			
			SqlParameter[] parameters = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, procName);
			if (parameters == null)
			{
				// Index 4 carries the procedure's RETURN value rather than a result-set column.
				// @SortExpression and @Criteria have no declared size, so each call's value
				// determines the length sent.
				parameters = new SqlParameter[]
							 {
							 	new SqlParameter("@StartRowIndex", SqlDbType.Int), 
							 	new SqlParameter("@MaximumRows", SqlDbType.Int), 
							 	new SqlParameter("@SortExpression", SqlDbType.VarChar),
                                new SqlParameter("@Criteria", SqlDbType.VarChar),
							 	new SqlParameter("@ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null)
							 };
							 
				SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, procName, parameters);
			}
			
			parameters[0].Value = startRowIndex;
			parameters[1].Value = maximumRows;
			// A null sortExpression or criteria leaves Value null, and such a parameter is not
			// sent to the procedure at all.
			parameters[2].Value = sortExpression;
            parameters[3].Value = criteria;
			
			using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.StoredProcedure, procName, parameters))
			{
				// The list holds only the rows the procedure returns for this page, in its order.
				while (reader.Read())
				{
					sysMessageList.Add(PopulateTb_e_InfoFromDataReader(reader));
				}
			}
			
			// Read only after the using block, because a command's return and output values become
			// available once its reader is closed. Reading the value inside the loop would find it
			// not yet set.
			totalRecords = (Int32)parameters[4].Value;
			return sysMessageList;
		}
		//<auto_generate>
		
		private Tb_e_Info PopulateTb_e_InfoFromDataReader(SqlDataReader reader)
		{
			// Maps the reader's current row, so the caller must already have called Read
			// successfully. Columns are found by name, so their order in the result set does not
			// matter. GetOrdinal throws IndexOutOfRangeException for a missing name, so every
			// procedure feeding this method must return all 28 columns looked up here.
			Tb_e_Info sysMessage = new Tb_e_Info();
			int fieldOrdinal;
			fieldOrdinal = reader.GetOrdinal("ArticleID");
			// A NULL column leaves the property at whatever a new Tb_e_Info holds, so NULL and
			// that default cannot be told apart afterwards.
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.ArticleID = reader.GetInt32(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("CommentItemID");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.CommentItemID = reader.GetInt32(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("MainHead");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.MainHead = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("SubHead");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.SubHead = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("Brief");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.Brief = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("KeyValue");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.KeyValue = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("Original");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.Original = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("Author");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.Author = reader.GetString(fieldOrdinal);
			// GetInt32 does no conversion: the column must be a SQL int, and a bit or smallint
			// column throws InvalidCastException.
			fieldOrdinal = reader.GetOrdinal("IsTop");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.IsTop = reader.GetInt32(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("ColumnCode");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.ColumnCode = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("InfoLevel");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.InfoLevel = reader.GetInt32(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("CreateMan");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.CreateMan = reader.GetString(fieldOrdinal);
			// GetDateTime likewise expects a date-time column, and a string column holding a date
			// throws rather than being parsed.
			fieldOrdinal = reader.GetOrdinal("CreateTime");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.CreateTime = reader.GetDateTime(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("UpdateMan");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.UpdateMan = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("UpdateTime");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.UpdateTime = reader.GetDateTime(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("CheckMan");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.CheckMan = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("CheckTime");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.CheckTime = reader.GetDateTime(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("ConfirmFlag");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.ConfirmFlag = reader.GetInt32(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("BeginDate");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.BeginDate = reader.GetDateTime(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("EndDate");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.EndDate = reader.GetDateTime(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("IsOpen");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.IsOpen = reader.GetInt32(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("IsComment");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.IsComment = reader.GetInt32(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("ArticleContent");
			// ArticleContent arrives whole as one string, since GetString reads the full value of
			// the column.
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.ArticleContent = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("Category");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.Category = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("Chapter");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.Chapter = reader.GetString(fieldOrdinal);
			fieldOrdinal = reader.GetOrdinal("Section");
			if (!reader.IsDBNull(fieldOrdinal))
				sysMessage.Section = reader.GetString(fieldOrdinal);
            // DeleteDays and ArticleTypeID are looked up like the rest, so the procedures behind
            // GetById, GetAll and GetPagedList must all include them.
            fieldOrdinal = reader.GetOrdinal("DeleteDays");
            if (!reader.IsDBNull(fieldOrdinal))
                sysMessage.DeleteDays = reader.GetInt32(fieldOrdinal);
            fieldOrdinal = reader.GetOrdinal("ArticleTypeID");
            if (!reader.IsDBNull(fieldOrdinal))
                sysMessage.ArticleTypeID = reader.GetInt32(fieldOrdinal);

			return sysMessage;
		}
		//</auto_generate>
		#endregion
	}
}
