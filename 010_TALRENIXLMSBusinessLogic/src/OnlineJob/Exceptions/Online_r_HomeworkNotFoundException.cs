using System;
using System.Globalization;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.OnlineJob.Resources;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions
{
	/// <summary>
	/// Represents the exception thrown when a TALRENIX_LMS Online_r_Homework item cannot be found.
	/// </summary>
	public class Online_r_HomeworkNotFoundException : Exception
	{
		/// <summary>
		/// Constructs a Online_r_HomeworkNotFoundException instance.
		/// </summary>
		public Online_r_HomeworkNotFoundException()
			: base()
		{
		}
		
		/// <summary>
		/// Constructs a Online_r_HomeworkNotFoundException instance.
		/// </summary>
		/// <param name="homeworkId">Online_r_Homework's HomeworkId.</param>
		public Online_r_HomeworkNotFoundException(Guid homeworkId)
			: this(homeworkId, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Online_r_HomeworkNotFoundMessage, homeworkId), null)
		{
		}
		
		/// <summary>
		/// Constructs a Online_r_HomeworkNotFoundException instance.
		/// </summary>
		/// <param name="homeworkId">Online_r_Homework's HomeworkId.</param>
		/// <param name="message">Exception message.</param>
		public Online_r_HomeworkNotFoundException(Guid homeworkId, string message)
			: this(homeworkId, message, null)
		{
		}
		
		/// <summary>
		/// Constructs a Online_r_HomeworkNotFoundException instance;
		/// </summary>
		/// <param name="message">Exception message.</param>
		/// <param name="inner">An inner Exception that was thrown.</param>
		public Online_r_HomeworkNotFoundException(string message, Exception inner)
			: this(default(Guid), message, inner)
		{
		}
		
		/// <summary>
		/// Constructs a Online_r_HomeworkNotFoundException instance;
		/// </summary>
		/// <param name="homeworkId">Online_r_Homework's HomeworkId.</param>
		/// <param name="message">Exception message.</param>
		/// <param name="inner">An inner Exception that was thrown.</param>
		public Online_r_HomeworkNotFoundException(Guid homeworkId, string message, Exception inner)
			: base(message, inner)
		{
		}
		
		/// <summary>
		/// Constructs a Online_r_HomeworkNotFoundException instance.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected Online_r_HomeworkNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
