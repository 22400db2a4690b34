namespace SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Exceptions
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.Resources;

    /// <summary>
    /// The Exercise Not Found exception.
    /// </summary>
    public class ExerciseNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseNotFoundException"/> class.
        /// </summary>
        public ExerciseNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseNotFoundException"/> class.
        /// </summary>
        /// <param name="exerciseId">The Exercise id.</param>
        public ExerciseNotFoundException(Guid exerciseId)
            : this(exerciseId, string.Format(CultureInfo.CurrentCulture, ExceptionResource.ExerciseNotFoundMessage, exerciseId), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseNotFoundException"/> class.
        /// </summary>
        /// <param name="exerciseId">The  Exercise id.</param>
        /// <param name="message">The message.</param>
        public ExerciseNotFoundException(Guid exerciseId, string message)
            : this(exerciseId, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public ExerciseNotFoundException(string message, Exception inner)
            : this(Guid.Empty, message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseNotFoundException"/> class.
        /// </summary>
        /// <param name="exerciseId">The  Exercise id.</param>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public ExerciseNotFoundException(Guid exerciseId, string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExerciseNotFoundException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected ExerciseNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
