/*
 * Exception type whose id and message constructors chain into the three-argument one, which passes
 * only the message and inner exception to Exception. The id form builds its message from a
 * resource format string.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    public class GroupMembersNotFoundException : Exception
    {

        public GroupMembersNotFoundException()
        {
        }

        /// <summary>
        /// The id fills the resource format's placeholder using the current culture. It is used
        /// only to build this text and is not stored on the exception.
        /// </summary>
        public GroupMembersNotFoundException(int iD)
            : this(iD, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.GroupMembersNotFoundMessage, iD))
        {
        }

        public GroupMembersNotFoundException(int iD, string message)
            : this(iD, message, null)
        {
        }

        public GroupMembersNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        public GroupMembersNotFoundException(int iD, string message,
            Exception inner)
            : base(message, inner)
        {
        }

        protected GroupMembersNotFoundException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
