using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Teaching.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Exceptions {
    /// <summary>
    /// Thrown when a recruitment batch cannot be found; the ID-only constructor formats its message
    /// with the current culture.
    /// </summary>
    public class RecruitBatchNotFoundException : Exception {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public RecruitBatchNotFoundException() : base() { }

        /// <summary>
        /// Constructors the specified recruitBatchID.
        /// </summary>
        /// <param name="recruitBatchID">The recruitBatchID.</param>
        public RecruitBatchNotFoundException(Int32 recruitBatchID)
            : this(recruitBatchID, String.Format(CultureInfo.CurrentCulture, ExceptionResource.RecruitBatchNotFoundMessage, recruitBatchID), null) { }

        /// <summary>
        /// Constructors the specified recruitBatchID and message.
        /// </summary>
        /// <param name="recruitBatchID">The recruitBatchID.</param>
        /// <param name="message">The message.</param>
        public RecruitBatchNotFoundException(Int32 recruitBatchID, String message)
            : this(recruitBatchID, message, null) { }

        /// <summary>
        /// Wraps a cause when no batch ID is at hand; passes 0 as the ID.
        /// </summary>
        public RecruitBatchNotFoundException(String message, Exception inner)
            : this(0, message, inner) { }

        /// <summary>
        /// Only the message and inner exception reach the base class.
        /// </summary>
        public RecruitBatchNotFoundException(Int32 recruitBatchID, String message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Restores base state only, as the class adds no fields.
        /// </summary>
        protected RecruitBatchNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
