/*
 * Declares three not-found exceptions, for message statuses, group types and group chats, which
 * share one constructor chain. An ID-only form builds a culture-aware message from
 * ExceptionResource and forwards it. Every form ends in the full constructor, which hands only the
 * message and inner exception to Exception. The IDs serve only to build the text and none is
 * stored, so a handler can see them only in Message.
 */
namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;

    using TALRENIX.LMS.BusinessLogic.Interactive.Resources;

    public class MessageStatusNotFoundException : Exception
    {
        public MessageStatusNotFoundException()
            : base()
        { }

        /// <summary>
        /// Both IDs fill the resource format string in order: messageID is argument 0 and userID is
        /// argument 1.
        /// </summary>
        public MessageStatusNotFoundException(Int32 messageID,Int32 userID)
            : this(messageID,userID,
            string.Format(CultureInfo.CurrentCulture, ExceptionResource.MessageStatusNotFoundMessage, messageID,userID))
        {
        }

        public MessageStatusNotFoundException(Int32 messageID, Int32 userID, String message)
            : this(messageID, userID, message, null)
        {
        }

        /// <summary>
        /// The zeros passed here go to parameters the full constructor never reads, so they change
        /// nothing.
        /// </summary>
        public MessageStatusNotFoundException(String message, Exception inner)
            : this(0, 0, message, inner)
        {
        }

        public MessageStatusNotFoundException(Int32 messageID, Int32 userID, String message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Lets the runtime rebuild the exception from serialized data; the message and inner
        /// exception come back through the base Exception.
        /// </summary>
        protected MessageStatusNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }

    public class GroupTypeNotFoundException : Exception
    {
        public GroupTypeNotFoundException()
            : base()
        { }

        /// <summary>
        /// Same pattern with a single argument: groupTypeID is the only value placed into
        /// GroupTypeNotFoundMessage.
        /// </summary>
        public GroupTypeNotFoundException(Int32 groupTypeID)
            : this(groupTypeID,
            string.Format(CultureInfo.CurrentCulture, ExceptionResource.GroupTypeNotFoundMessage, groupTypeID))
        {
        }

        public GroupTypeNotFoundException(Int32 groupTypeID, String message)
            : this(groupTypeID, message, null)
        {
        }

        public GroupTypeNotFoundException(String message, Exception inner)
            : this(0, message, inner)
        {
        }

        public GroupTypeNotFoundException(Int32 groupTypeID, string message, Exception inner)
            : base(message, inner)
        { }

        protected GroupTypeNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }

    public class GroupChatNotFoundException : Exception
    {
        public GroupChatNotFoundException()
            : base()
        { }

        /// <summary>
        /// chatID alone fills GroupChatNotFoundMessage, and the resulting text is the only trace of
        /// the ID left on the exception.
        /// </summary>
        public GroupChatNotFoundException(Int32 chatID)
            : this(chatID,
            string.Format(CultureInfo.CurrentCulture, ExceptionResource.GroupChatNotFoundMessage, chatID))
        {
        }

        public GroupChatNotFoundException(Int32 chatID, String message)
            : this(chatID, message, null)
        {
        }

        public GroupChatNotFoundException(String message, Exception inner)
            : this(0, message, inner)
        {
        }

        public GroupChatNotFoundException(Int32 chatID, string message, Exception inner)
            : base(message, inner)
        { }

        protected GroupChatNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
