using System;
using System.Runtime.Serialization;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Resources;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions
{
	/// <summary>
	/// when thrown, indicates that the homework history could not be found
	/// </summary>
	public class HomeworkHistoryNotFoundException : Exception
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkHistoryNotFoundException"/> class.
		/// </summary>
		public HomeworkHistoryNotFoundException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkHistoryNotFoundException"/> class.
		/// </summary>
		/// <param name="homeworkId">The homework id.</param>
		public HomeworkHistoryNotFoundException(Guid homeworkId)
			: this(
				homeworkId, 
				string.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.HomeworkHistoryNotFoundMessage, homeworkId), 
				null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkHistoryNotFoundException"/> class.
		/// </summary>
		/// <param name="homeworkId">The homework id.</param>
		/// <param name="message">The message.</param>
		public HomeworkHistoryNotFoundException(Guid homeworkId, string message)
			: this(homeworkId, message, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkHistoryNotFoundException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public HomeworkHistoryNotFoundException(string message, Exception inner)
			: this(Guid.Empty, message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkHistoryNotFoundException"/> class.
		/// </summary>
		/// <param name="homeworkId">The homework id.</param>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public HomeworkHistoryNotFoundException(Guid homeworkId, string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkHistoryNotFoundException"/> class.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected HomeworkHistoryNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
	}
}
