using System;
using System.Runtime.Serialization;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Resources;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions
{
	/// <summary>
	/// A <see cref="Exception">exception</see> that is to be thrown when the homework cannot be found
	/// </summary>
	public class HomeworkNotFoundException : Exception
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkNotFoundException"/> class.
		/// </summary>
		public HomeworkNotFoundException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkNotFoundException"/> class.
		/// </summary>
		/// <param name="homeworkId">The homework id.</param>
		public HomeworkNotFoundException(Guid homeworkId)
			: this(
				homeworkId, 
				string.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.HomeworkNotFoundMessage, homeworkId), 
				null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkNotFoundException"/> class.
		/// </summary>
		/// <param name="homeworkId">The homework id.</param>
		/// <param name="message">The message.</param>
		public HomeworkNotFoundException(Guid homeworkId, string message)
			: this(homeworkId, message, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkNotFoundException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public HomeworkNotFoundException(string message, Exception inner)
			: this(Guid.Empty, message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkNotFoundException"/> class.
		/// </summary>
		/// <param name="homeworkId">The homework id.</param>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public HomeworkNotFoundException(Guid homeworkId, string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HomeworkNotFoundException"/> class.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected HomeworkNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
	}
}
