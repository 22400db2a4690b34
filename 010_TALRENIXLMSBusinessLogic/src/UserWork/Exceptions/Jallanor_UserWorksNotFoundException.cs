/*
 * Exception raised when a user work cannot be found. Every constructor except the parameterless
 * and serialization ones chains to the three-argument form, which passes only the message and
 * inner exception to the base Exception.
 */
using System;

namespace TALRENIX.LMS.BusinessLogic.UserWork.Exceptions
{  
    public class Jallanor_UserWorksNotFoundException : Exception
    {
        public Jallanor_UserWorksNotFoundException() : base() {}

        /// <summary>
        /// Builds the message by formatting the resource template with worksID under the current
        /// culture.
        /// </summary>
        public Jallanor_UserWorksNotFoundException(int worksID) : this(worksID, String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.Jallanor_UserWorksNotFoundMessage, worksID), null) {}
        public Jallanor_UserWorksNotFoundException(int worksID, string message) : this(worksID, message, null) {}

        /// <summary>
        /// Uses 0 as the works ID when the caller has none.
        /// </summary>
        public Jallanor_UserWorksNotFoundException(string message, Exception inner) : this(0, message, inner) {}
        public Jallanor_UserWorksNotFoundException(int worksID, string message, Exception inner) : base(message, inner) {}

        /// <summary>
        /// Rebuilds the exception from serialized data.
        /// </summary>
        protected
        Jallanor_UserWorksNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context
            ) : base(info, context) { }
    }
}
