namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Resources;

    /// <summary>
    /// The RandomTestPaper Not Found exception.
    /// </summary>
    public class RandomTestPaperNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomTestPaperNotFoundException"/> class.
        /// </summary>
        public RandomTestPaperNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomTestPaperNotFoundException"/> class.
        /// </summary>
        /// <param name="exerciseId">The Exercise id.</param>
        /// <param name="exceptTestPaperIds">The exceptTestPaperIds.</param>
        public RandomTestPaperNotFoundException(Guid exerciseId, string exceptTestPaperIds)
            : this(string.Format(CultureInfo.CurrentCulture, ExceptionResource.RandomTestPaperNotFoundMessage, exerciseId, exceptTestPaperIds), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomTestPaperNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public RandomTestPaperNotFoundException(string message)
            : base(message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomTestPaperNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public RandomTestPaperNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RandomTestPaperNotFoundException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected RandomTestPaperNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
