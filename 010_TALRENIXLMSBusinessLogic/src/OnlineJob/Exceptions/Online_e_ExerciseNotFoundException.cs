/*
 * Reports an exercise that cannot be found by its Guid key. The Guid-only constructor writes the
 * ID into a culture-formatted resource message. All paths end in a constructor that passes just
 * the message and inner exception to Exception, so the Guid itself is not kept.
 */
namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using TALRENIX.LMS.BusinessLogic.OnlineJob.Resources;
    using System.Globalization;

    public class Online_e_ExerciseNotFoundException : Exception
    {
        public Online_e_ExerciseNotFoundException()
            : base()
        { }

        public Online_e_ExerciseNotFoundException(Guid exerciseId)
            : this(exerciseId,
            string.Format(CultureInfo.CurrentCulture, ExceptionResource.Online_e_ExerciseNotFoundMessage, exerciseId))
        {
        }

        public Online_e_ExerciseNotFoundException(Guid exerciseId, String message)
            : this(exerciseId, message, null)
        {
        }

        /// <summary>
        /// Guid.Empty is passed when no exercise ID is supplied, and the full constructor ignores
        /// it either way.
        /// </summary>
        public Online_e_ExerciseNotFoundException(String message, Exception inner)
            : this(Guid.Empty, message, inner)
        {
        }

        public Online_e_ExerciseNotFoundException(Guid exerciseId, string message, Exception inner)
            : base(message, inner)
        { }
        protected Online_e_ExerciseNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
