/*
 * Stores and reads a user's favorite-course rows by calling stored procedures through the Data
 * Application Block's SqlHelper. Every method follows the same order: look up a parameter array
 * cached under the connection string and procedure name, build and cache it on a miss, fill the
 * values by position, then execute. The two inserts and the delete run on the LMSWrite connection,
 * while the list and count queries run on LMSRead. Add and ECAdd do not return the new key; they
 * write it back onto the entity passed in.
 */
#region Using Directives
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.ApplicationBlocks.Data;

using TALRENIX.LMS.BusinessEntities.Course;
#endregion
namespace TALRENIX.LMS.DataAccess.SQLServer.Course
{
	/// <summary>
	/// This class is responsible for all of the database access related operations
	/// on the Course_r_Favorite table.
	/// </summary>
	
	public class Course_r_FavoriteDataAccess
	{
         /// <summary>
		/// Adds a new Course_r_Favorite record in the database.
		/// </summary>
        public void Add(Course_r_Favorite course_r_Favorite)
        {
             // Set up the parameters
             string SPName = "dbo.Pr_Course_r_Favorite_Insert";

             // The cache is keyed by connection string plus procedure name, so each procedure
             // keeps one parameter layout for the life of the process, and every index used below
             // depends on that layout.
             SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SPName);
             if (parameterArray==null)
             {
                  // The order here is the contract for the assignments below: index 0 is the
                  // output key, 1 to 3 are inputs, and 4 receives the procedure's return value.
                  parameterArray = new SqlParameter[]{
                          new SqlParameter("@favoriteID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                          new SqlParameter("@UserID", SqlDbType.Int, 4),
                          new SqlParameter("@ProductPriceID", SqlDbType.Int, 4),
                          new SqlParameter("@ProductName", SqlDbType.NVarChar, 200),
                          new SqlParameter("@RtnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null) };
	             // Only reached on a cache miss, so later calls reuse this array instead of
	             // building a new one.
	             SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SPName, parameterArray);
             }
        
             // Set up the parameter values
			parameterArray[1].Value = course_r_Favorite.UserID;
			// Values are set by index, not by name, so reordering the array above without changing
			// these lines would send each value to the wrong parameter.
			parameterArray[2].Value = course_r_Favorite.ProductPriceID;
			parameterArray[3].Value = course_r_Favorite.ProductName;
            
             // The output and return-value parameters are filled only when this call completes,
             // which is why they are read after it and not before.
             SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SPName, parameterArray);
             // Only a return value of 1 copies the generated key into FavoriteID; any other value
             // leaves the entity's FavoriteID as it was before the call.
             if ((int) parameterArray[4].Value==1)
             {
                 course_r_Favorite.FavoriteID = (int) parameterArray[0].Value;
             }
        }
        /// <summary>
        /// 为EC项目新增课程收藏
        /// </summary>
        /// <param name="course_r_Favorite"></param>
        public void ECAdd(Course_r_Favorite course_r_Favorite)
        {
            // Set up the parameters
            string SPName = "dbo.Pr_EC_Course_r_Favorite_Insert";

            // Uses its own procedure name, so its seven-parameter layout is cached apart from the
            // one Add uses, even though both share LMSWrite.
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SPName);
            if (parameterArray == null)
            {
                // Adds the image URL and main type ID as inputs at indexes 4 and 5, which moves
                // the return value to index 6.
                parameterArray = new SqlParameter[]{
                          new SqlParameter("@favoriteID", SqlDbType.Int, 4, ParameterDirection.Output, false, 0, 0, string.Empty, DataRowVersion.Default, null),
                          new SqlParameter("@UserID", SqlDbType.Int, 4),
                          new SqlParameter("@ProductPriceID", SqlDbType.Int, 4),
                          new SqlParameter("@ProductName", SqlDbType.NVarChar, 200),
                          new SqlParameter("@ProductImgURL", SqlDbType.NVarChar, 500),
                          new SqlParameter("@ProductMainTypeID",SqlDbType.NVarChar,10),
                          new SqlParameter("@RtnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null) };
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SPName, parameterArray);
            }

            // Set up the parameter values
            parameterArray[1].Value = course_r_Favorite.UserID;
            parameterArray[2].Value = course_r_Favorite.ProductPriceID;
            parameterArray[3].Value = course_r_Favorite.ProductName;
            parameterArray[4].Value = course_r_Favorite.ProductImgURL;
            parameterArray[5].Value = course_r_Favorite.ProductMainTypeID;

            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SPName, parameterArray);
            // Same success check as Add, read from index 6 because of the two extra inputs.
            if ((int)parameterArray[6].Value == 1)
            {
                course_r_Favorite.FavoriteID = (int)parameterArray[0].Value;
            }

        }
        /// <summary>
        /// 得到用户收藏的课程列表
        /// </summary>
        /// <param name="userid">userid</param>
        /// <returns>table</returns>
        public DataTable GetMyFavoriteCourses(int userid)
        {
            DataTable dt = new DataTable();

            // Set up the parameters
            string SPName = "dbo.Pr_Course_r_Favorite_GetMyFavorites";
            // Read queries use LMSRead, so their cached layouts are kept apart from any on
            // LMSWrite.
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SPName);
             if (parameterArray==null)
             {
                  parameterArray = new SqlParameter[]{
                          new SqlParameter("@UserID", SqlDbType.Int, 4)};
	              SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SPName, parameterArray);
	         }
        
            // Set up the parameter values
            parameterArray[0].Value = userid;
            // Only the first table of the dataset is returned; any further result sets the
            // procedure produces are dropped.
            dt = SqlHelper.ExecuteDataset(ConnectionString.LMSRead, CommandType.StoredProcedure, SPName, parameterArray).Tables[0];

            return dt;
        }

        /// <summary>
        /// 删除“我喜爱的课程”
        /// </summary>
        /// <param name="favoriteid">favoriteid</param>
        public void Delete(int favoriteid)
        {
            // Set up the parameters
            string SPName = "dbo.Pr_Course_r_Favorite_Delete";
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSWrite, SPName);
            if (parameterArray == null)
            {
                parameterArray = new SqlParameter[]{
                          new SqlParameter("@favoriteID", SqlDbType.Int, 4)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSWrite, SPName, parameterArray);
            }

            // Set up the parameter values
            parameterArray[0].Value = favoriteid;
            // No return-value parameter is declared, so the caller gets no count of the rows the
            // delete affected.
            SqlHelper.ExecuteNonQuery(ConnectionString.LMSWrite, CommandType.StoredProcedure, SPName, parameterArray);
        }

        /// <summary>
        /// 得到用户收藏的课程列表数量
        /// </summary>
        /// <param name="userid">userid</param>
        /// <returns>数量</returns>
        public string GetMyFavoriteCoursesNum(int userid)
        {
            // Replaced by the scalar result below; the method returns this "0" only if execution
            // does not reach that assignment.
            string sNum = "0";
            // Set up the parameters
            string SPName = "dbo.Pr_Course_r_Favorite_GetMyFavoritesNum";
            SqlParameter[] parameterArray = SqlHelperParameterCache.GetCachedParameterSet(ConnectionString.LMSRead, SPName);
            if (parameterArray == null)
            {
                parameterArray = new SqlParameter[]{
                          new SqlParameter("@UserID", SqlDbType.Int, 4)};
                SqlHelperParameterCache.CacheParameterSet(ConnectionString.LMSRead, SPName, parameterArray);
            }

            // Set up the parameter values
            parameterArray[0].Value = userid;
            // ExecuteScalar yields the first column of the first row, and ToString turns it into
            // text, so a count of 12 comes back as "12".
            sNum = SqlHelper.ExecuteScalar(ConnectionString.LMSRead, CommandType.StoredProcedure, SPName, parameterArray).ToString();

            return sNum;
        }
	}

    


}
