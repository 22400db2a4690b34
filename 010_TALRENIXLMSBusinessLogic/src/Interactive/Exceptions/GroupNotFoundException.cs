/*
 * Exception for a group that could not be found by its integer ID. The ID-only constructor formats
 * ExceptionResource.GroupNotFoundMessage with that ID under the current culture. It then chains
 * through the two- and three-argument constructors to the base Exception, which holds the message
 * and any inner exception.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Interactive.Resources;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    public class GroupNotFoundException : Exception
    {
        public GroupNotFoundException()
        { }

        public GroupNotFoundException(int groupID)
            : this(groupID, String.Format(CultureInfo.CurrentCulture, ExceptionResource.GroupNotFoundMessage, groupID))
        { }

        public GroupNotFoundException(int groupID, string message)
            : this(groupID, message, null)
        { }

        /// <summary>
        /// Chains with 0 as the group ID, and the given message and inner exception are used as
        /// they stand.
        /// </summary>
        public GroupNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        { }

        public GroupNotFoundException(int groupID, string message, Exception inner)
            : base(message, inner)
        { }

        protected GroupNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
