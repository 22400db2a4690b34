using System;
using System.Globalization;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.OnlineJob.Resources;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions
{
	/// <summary>
	/// Represents the exception thrown when a TALRENIX_LMS Online_e_TestPaper item cannot be found.
	/// </summary>
	public class Online_e_TestPaperNotFoundException : Exception
	{
		/// <summary>
		/// Constructs a Online_e_TestPaperNotFoundException instance.
		/// </summary>
		public Online_e_TestPaperNotFoundException()
			: base()
		{
		}
		
		/// <summary>
		/// Constructs a Online_e_TestPaperNotFoundException instance.
		/// </summary>
		/// <param name="testPaperId">Online_e_TestPaper's TestPaperId.</param>
		public Online_e_TestPaperNotFoundException(Guid testPaperId)
			: this(testPaperId, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Online_e_TestPaperNotFoundMessage, testPaperId), null)
		{
		}
		
		/// <summary>
		/// Constructs a Online_e_TestPaperNotFoundException instance.
		/// </summary>
		/// <param name="testPaperId">Online_e_TestPaper's TestPaperId.</param>
		/// <param name="message">Exception message.</param>
		public Online_e_TestPaperNotFoundException(Guid testPaperId, string message)
			: this(testPaperId, message, null)
		{
		}
		
		/// <summary>
		/// Constructs a Online_e_TestPaperNotFoundException instance;
		/// </summary>
		/// <param name="message">Exception message.</param>
		/// <param name="inner">An inner Exception that was thrown.</param>
		public Online_e_TestPaperNotFoundException(string message, Exception inner)
			: this(default(Guid), message, inner)
		{
		}
		
		/// <summary>
		/// Constructs a Online_e_TestPaperNotFoundException instance;
		/// </summary>
		/// <param name="testPaperId">Online_e_TestPaper's TestPaperId.</param>
		/// <param name="message">Exception message.</param>
		/// <param name="inner">An inner Exception that was thrown.</param>
		public Online_e_TestPaperNotFoundException(Guid testPaperId, string message, Exception inner)
			: base(message, inner)
		{
		}
		
		/// <summary>
		/// Constructs a Online_e_TestPaperNotFoundException instance.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected Online_e_TestPaperNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
