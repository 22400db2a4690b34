using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// Represents Copyright Not found exception.
    /// </summary>
    [Serializable]
    public class Rs_e_CwCopyrightInfoNotFoundException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Rs_e_CwCopyrightInfoNotFoundException"/> class.
        /// </summary>
        public Rs_e_CwCopyrightInfoNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Rs_e_CwCopyrightInfoNotFoundException"/> class with copy
        /// right ID.
        /// </summary>
        /// <param name="copyrightInfoID">
        /// An integer that specifies copy right Id.
        /// </param>
        public Rs_e_CwCopyrightInfoNotFoundException(int copyrightInfoID)
            : this(
                copyrightInfoID,
                string.Format(
                    CultureInfo.CurrentCulture,
                    Resources.ExceptionResource
                        .Rs_e_CwCopyrightInfoNotFoundMessage,
                    copyrightInfoID),
                null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Rs_e_CwCopyrightInfoNotFoundException"/> class with copy
        /// right ID and message.
        /// </summary>
        /// <param name="copyrightInfoID">
        /// An integer that specifies copy right Id.
        /// </param>
        /// <param name="message">
        /// A string that represents exception message.
        /// </param>
        public Rs_e_CwCopyrightInfoNotFoundException(
            int copyrightInfoID,
            string message)
            : this(copyrightInfoID, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Rs_e_CwCopyrightInfoNotFoundException"/> class with
        /// message and inner exception details.
        /// </summary>
        /// <param name="message">
        /// A string that represents exception message.
        /// </param>
        /// <param name="inner">
        /// <see cref="Exception"/> object that specifies inner exception.
        /// </param>
        public Rs_e_CwCopyrightInfoNotFoundException(
            string message,
            Exception inner)
            : this(0, message, inner)
        { }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Rs_e_CwCopyrightInfoNotFoundException"/> class.
        /// </summary>
        /// <param name="copyrightInfoID">
        /// An integer that specifies copy right Id.
        /// </param>
        /// <param name="message">
        /// A string that represents exception message.
        /// </param>
        /// <param name="inner">
        /// <see cref="Exception"/> object that specifies inner exception.
        /// </param>
        public Rs_e_CwCopyrightInfoNotFoundException(
            int copyrightInfoID,
            string message,
            Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Rs_e_CwCopyrightInfoNotFoundException"/> class.
        /// </summary>
        /// <param name="info">
        /// The information.
        /// </param>
        /// <param name="context">
        /// The context.
        /// </param>
        protected Rs_e_CwCopyrightInfoNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
