using System;
using System.Runtime.Serialization;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Resources;

namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions
{
	/// <summary>
	/// A <see cref="Exception">exception</see> so that when a testpaper cound not be found a new exception could be thrown
	/// by the system
	/// </summary>
	public class TestPaperNotFoundException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TestPaperNotFoundException"/> class.
		/// </summary>
		public TestPaperNotFoundException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TestPaperNotFoundException"/> class.
		/// </summary>
		/// <param name="testPaperId">The test paper id.</param>
		/// <param name="exerciseId">The exercise id.</param>
		public TestPaperNotFoundException(Guid testPaperId, Guid exerciseId)
			: this(
				testPaperId, exerciseId, 
				String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.TestPaperNotFoundMessage, testPaperId, exerciseId), null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TestPaperNotFoundException"/> class.
		/// </summary>
		/// <param name="testPaperId">The test paper id.</param>
		/// <param name="exerciseId">The exercise id.</param>
		/// <param name="message">The message.</param>
		public TestPaperNotFoundException(Guid testPaperId, Guid exerciseId, string message)
			: this(testPaperId, exerciseId, message, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TestPaperNotFoundException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public TestPaperNotFoundException(string message, Exception inner)
			: this(Guid.Empty, Guid.Empty, message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TestPaperNotFoundException"/> class.
		/// </summary>
		/// <param name="testPaperId">The test paper id.</param>
		/// <param name="exerciseId">The exercise id.</param>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public TestPaperNotFoundException(Guid testPaperId, Guid exerciseId, string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TestPaperNotFoundException"/> class.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected TestPaperNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
