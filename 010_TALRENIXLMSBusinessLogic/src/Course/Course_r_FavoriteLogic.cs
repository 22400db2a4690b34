/*
 * Passes a user's favourite-course operations straight to one shared data-access object. No
 * checks, logging or transactions are added here, so empty, duplicate or missing input is handled
 * only by the data layer.
 */
using System.Data;
using System.Transactions;
using TALRENIX.LMS.DataAccess.SQLServer.Course;
using TALRENIX.LMS.DataAccess.SQLServer.Evaluation;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;


using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Logging;


namespace TALRENIX.LMS.BusinessLogic.Course
{
    public class Course_r_FavoriteLogic
    {
        static readonly Course_r_FavoriteDataAccess course_r_FavoriteDal = new Course_r_FavoriteDataAccess();

         public void Add(Course_r_Favorite course_r_Favorite)
        {
            course_r_FavoriteDal.Add(course_r_Favorite);
        }
         /// <summary>
         /// Same shape as Add but calls the data layer's ECAdd.
         /// </summary>
         public void ECAdd(Course_r_Favorite course_r_Favorite)
        {
            course_r_FavoriteDal.ECAdd(course_r_Favorite);
        }
        public DataTable GetMyFavoriteCourses(int userid)
        {
             return course_r_FavoriteDal.GetMyFavoriteCourses(userid);
        }

        public void Delete(int favoriteid)
        {
            course_r_FavoriteDal.Delete(favoriteid);
        }
        /// <summary>
        /// The count comes back as a string, exactly as the data layer returns it.
        /// </summary>
        public string GetMyFavoriteCoursesNum(int userid)
        {
            return course_r_FavoriteDal.GetMyFavoriteCoursesNum(userid);
        }

    }

}
