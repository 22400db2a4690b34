/*
 * Exception type whose id, message and inner-exception constructors chain into the three-argument
 * one, which hands only the message and inner exception to Exception. The serialization
 * constructor goes straight to the base.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    public class UserSignatureNotFoundException : Exception
    {
        public UserSignatureNotFoundException()
        {
        }

        public UserSignatureNotFoundException(int iD)
            : this(iD, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.UserSignatureNotFoundMessage, iD))
        {
        }

        public UserSignatureNotFoundException(int iD, string message)
            : this(iD, message, null)
        {
        }

        /// <summary>
        /// Supplies 0 for the id, which the target constructor discards, so this behaves like
        /// base(message, inner).
        /// </summary>
        public UserSignatureNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        public UserSignatureNotFoundException(int iD, string message,
            Exception inner)
            : base(message, inner)
        {
        }

        protected UserSignatureNotFoundException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
