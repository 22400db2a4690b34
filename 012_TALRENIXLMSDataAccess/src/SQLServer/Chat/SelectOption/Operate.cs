/*
 * Builds name/value option lists of courses and teachers scoped to the universities linked to a
 * user's teacher record, and looks up a user id from a teacher id. Each list method runs
 * parameterized text SQL on the read connection, caching its parameter array under the SQL text
 * itself. It then reads rows through a data reader and maps each one to an Entity with
 * PopulateOptionFromDataReader. The queries alias their columns to Name and Value because that
 * mapper reads only those two. The class keeps no state, so its methods can be called in any
 * order.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using log4net;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Chat.SelectOption;
using TALRENIX.LMS.BusinessEntities.CourseWare;
namespace TALRENIX.LMS.DataAccess.SQLServer.Chat.SelectOption
{
    public class Operate
    {
       /// <summary>
       /// Returns the courses of every university linked to the user's teacher record, ordered by
       /// course name. Status and UniversityCode are selected but not mapped. A user with no
       /// TeacherID, or with no university link, gets an empty list.
       /// </summary>
       public List<Entity> GetAllCourseByUser(int userID)
        {
            string sql = @"        SELECT
                                    [CourseID] as [Value],
                                    [CourseName] as [Name],
                                    [Status],
                                    [UniversityCode]
                                FROM [dbo].[tb_e_Course]  
                               where UniversityCode in 
                                (
                                        SELECT     dbo.tb_r_UniversityTeacher.UniversityCode
                                        FROM         dbo.tb_e_UserInfo INNER JOIN
                                                      dbo.tb_r_UniversityTeacher ON dbo.tb_e_UserInfo.TeacherID = dbo.tb_r_UniversityTeacher.TeacherID
                                        where  dbo.tb_e_UserInfo.UserID =@UserID
                                ) order by [Name]";

            List<Entity> ogList = new List<Entity>();
            // The cache key is the SQL text, so changing the query string creates a new cache
            // entry instead of reusing the old parameter array.
            SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
            if (spParms == null)
            {
                spParms = new SqlParameter[] {
					new SqlParameter("@UserID", SqlDbType.Int),
				};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, spParms);
            }
            spParms[0].Value = userID;

            // The using block disposes the reader when reading ends, even if mapping a row throws.
            using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.Text, sql, spParms))
            {
                while (reader.Read())
                {
                    ogList.Add(PopulateOptionFromDataReader(reader));
                }
            }

            return ogList;
        }

         
       /// <summary>
       /// Returns a list rather than a single Entity; the list is empty when no course has the id.
       /// </summary>
       public List<Entity> GetCourseListByCourseID(int courseID)
       {
           string sql = "select  [CourseID] as [Value], [CourseName] as [Name] from [tb_e_Course] where [courseID]=@CourseID";

           List<Entity> ogList = new List<Entity>();
           SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
           if (spParms == null)
           {
               spParms = new SqlParameter[] {
					new SqlParameter("@CourseID", SqlDbType.Int),
				};
               SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, spParms);
           }
           spParms[0].Value = courseID;

           using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.Text, sql, spParms))
           {
               while (reader.Read())
               {
                   ogList.Add(PopulateOptionFromDataReader(reader));
               }
           }

           return ogList;
       }
       /// <summary>
       /// Lists every teacher who shares at least one university with the user's own teacher
       /// record, including that teacher. Because of the IN subqueries, each teacher row appears
       /// once even when several universities are shared. There is no ORDER BY, so row order is
       /// whatever the server returns.
       /// </summary>
       public List<Entity> GetAllTeacherByUserID(int userID)
       {
           string sql = @"
select [RealName] as [Name],[TeacherID] as [Value] from dbo.tb_e_TeacherInfo 
where teacherID in
(
	select TeacherID from dbo.tb_r_UniversityTeacher
	where UniversityCode
	in
	(
		SELECT     dbo.tb_r_UniversityTeacher.UniversityCode
		FROM         dbo.tb_r_UniversityTeacher INNER JOIN
		dbo.tb_e_UserInfo 
		ON dbo.tb_r_UniversityTeacher.TeacherID = dbo.tb_e_UserInfo.TeacherID where dbo.tb_e_UserInfo.[userid]=@UserID
	)
) 
";

           List<Entity> ogList = new List<Entity>();
           SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
           if (spParms == null)
           {
               spParms = new SqlParameter[] {
					new SqlParameter("@UserID", SqlDbType.Int),
				};
               SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, spParms);
           }
           spParms[0].Value = userID;

           using (SqlDataReader reader = SqlHelper.ExecuteReader(ConnectionString.LMSRead, CommandType.Text, sql, spParms))
           {
               while (reader.Read())
               {
                   ogList.Add(PopulateOptionFromDataReader(reader));
               }
           }

           return ogList;
   
       }
       /// <summary>
       /// Maps a teacher id to the UserID of the tb_e_UserInfo row that holds that TeacherID.
       /// </summary>
       public int GetUserIDByTeacherID(int TeacherID)
       {
           string sql = @" SELECT     UserID from         tb_e_UserInfo where [TeacherID]=@TeacherID";

           List<Entity> ogList = new List<Entity>();
           SqlParameter[] spParms = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, sql);
           if (spParms == null)
           {
               spParms = new SqlParameter[] {
					new SqlParameter("@TeacherID", SqlDbType.Int),
				};
               SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, sql, spParms);
           }
           spParms[0].Value = TeacherID;
          // ExecuteScalar returns the first column of the first row; if several users share the
          // TeacherID, which one comes back is not fixed.
          object userID = SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.Text, sql, spParms);
          // No matching row gives null and a NULL UserID gives DBNull. Neither is an int, so both
          // become 0, and callers cannot tell "not found" from a user id of 0.
          return userID is int ? (int)userID : 0;

        
       } 
        #region Private Methods

        /// <summary>
        /// Maps the current reader row to an Entity using only the Name and Value columns, each
        /// converted to a string. If a column is missing or reading it fails, the exception is
        /// dropped and that property keeps its default, while the other can still be filled.
        /// </summary>
        private Entity PopulateOptionFromDataReader(SqlDataReader reader)
        {
            Entity sex = new Entity();
            try
            {
                sex.OptionName = reader["Name"].ToString();
            }
            catch { }
            try
            {
                sex.OptionValue = reader["Value"].ToString();
            }
            catch
            {
            }
            return sex;
        }
        #endregion
    }
}
