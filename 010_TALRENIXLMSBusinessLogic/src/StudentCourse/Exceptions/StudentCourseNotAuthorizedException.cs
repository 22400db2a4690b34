using System;
using System.Globalization;

using TALRENIX.LMS.BusinessLogic.StudentCourse.Resources;

namespace TALRENIX.LMS.BusinessLogic.StudentCourse.Exceptions
{
	/// <summary>
	/// Represents the exception thrown when a StudentCourse is not authorized.
	/// </summary>
	public class StudentCourseNotAuthorizedException : Exception
	{
		/// <summary>
		/// Constructs a StudentCourseNotAuthorizedException instance.
		/// </summary>
		/// <param name="courseId">StudentCourse ID.</param>
		public StudentCourseNotAuthorizedException(int courseId)
			: this(string.Format(CultureInfo.CurrentCulture, ExceptionResource.StudentCourseNotAuthorizedMessage, courseId))
		{
		}
		
		/// <summary>
		/// Constructs a StudentCourseNotAuthorizedException instance.
		/// </summary>
		/// <param name="message">Exception message.</param>
		public StudentCourseNotAuthorizedException(string message)
			: this(message, null)
		{
		}
		
		/// <summary>
		/// Constructs a StudentCourseNotAuthorizedException instance;
		/// </summary>
		/// <param name="message">Exception message.</param>
		/// <param name="inner">An inner Exception that was thrown.</param>
		public StudentCourseNotAuthorizedException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
