/*
 * Extends the courseware query parameters of CoursewareParmBase with one course ID, which starts
 * at 0 until set; the constructor does nothing beyond base construction.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
	/// <summary>
	/// Summary description for CoursewareParmCourse.
	/// </summary>
    [Serializable]
    public class CoursewareParmCourse : CoursewareParmBase
	{
		#region properties 
		public int CourseID
		{
			get
			{
				return courseID;
			}
			set
			{
				courseID = value;
			}
		}
		#endregion properties 

		#region defines

        private int courseID = 0;
		#endregion defines 
		public CoursewareParmCourse()
		{

		}
	}
}
