/*
 * Reports a learning center looked up by a string code. The code-only constructor formats the code
 * into a culture-aware resource message. All constructors end in one that gives only the message
 * and inner exception to Exception, so the code is not kept.
 */
namespace TALRENIX.LMS.BusinessLogic.Teaching.Exceptions
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;

    using TALRENIX.LMS.BusinessLogic.Teaching.Resources;
    public class LearningCenterNotFoundException : Exception
    {
        public LearningCenterNotFoundException()
            : base()
        { }

        /// <summary>
        /// A null code is rendered as empty text by string.Format rather than causing a failure.
        /// </summary>
        public LearningCenterNotFoundException(String code)
            : this(code,
            string.Format(CultureInfo.CurrentCulture, ExceptionResource.LearningCenterNotFoundMessage, code))
        {

        }

        public LearningCenterNotFoundException(String code, String message)
            : this(code, message, null)
        {
        }

        public LearningCenterNotFoundException(String message, Exception inner)
            : this(string.Empty, message, inner)
        {
        }

        public LearningCenterNotFoundException(String code, String message, Exception inner)
            : base(message, inner)
        { }
        protected LearningCenterNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {

        }

    }
}
