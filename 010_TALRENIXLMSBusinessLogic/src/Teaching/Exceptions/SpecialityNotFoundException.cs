using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Teaching.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Teaching.Exceptions {
    /// <summary>
    /// Exception when speciality is not found
    /// </summary>
    public class SpecialityNotFoundException : Exception {
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public SpecialityNotFoundException() : base() { }

        /// <summary>
        /// Constructors the specified specialityID.
        /// </summary>
        /// <param name="specialityID">The specialityID.</param>
        public SpecialityNotFoundException(Int32 specialityID)
            : this(specialityID, String.Format(CultureInfo.CurrentCulture, ExceptionResource.SpecialityNotFoundMessage, specialityID), null) { }

        /// <summary>
        /// Constructors the specified specialityID and message.
        /// </summary>
        /// <param name="specialityID">The specialityID.</param>
        /// <param name="message">The message.</param>
        public SpecialityNotFoundException(Int32 specialityID, String message)
            : this(specialityID, message, null) { }

        /// <summary>
        /// Wraps a cause when no speciality ID is at hand; passes 0 as the ID and uses the message
        /// as given.
        /// </summary>
        public SpecialityNotFoundException(String message, Exception inner)
            : this(0, message, inner) { }

        /// <summary>
        /// Every other constructor except the parameterless and serialization ones ends here; only
        /// the message and inner exception reach the base class.
        /// </summary>
        public SpecialityNotFoundException(Int32 specialityID, String message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Rebuilds the exception from serialized data; the class keeps no fields of its own, so
        /// the base state is all there is to restore.
        /// </summary>
        protected SpecialityNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

    }
}
