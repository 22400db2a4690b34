using System;
using System.Runtime.Serialization;
using Resource = TALRENIX.LMS.BusinessLogic.Interactive.Resources.ExceptionResource;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    /// <summary>
    /// Exception occured when message # requested cannot be found.
    /// </summary>
    /// <remarks>
    /// This exception is self define The business component may provide more appropriate exception.
    /// </remarks>
    public class MessageNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of MessageNotFoundException class with default properties.
        /// </summary>
        public MessageNotFoundException() { }

        /// <summary>
        /// Constructor for MessageNotFoundException.  The MessageID.
        /// </summary>
        public MessageNotFoundException(int messageID) : this(messageID, String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource.MessageNotFoundMessage, messageID), (Exception)null) { }
        /// <summary>
        /// Initializes an instance of MessageNotFoundException class with default properties.
        /// </summary>
        /// <param name="messageID">The MessageID.</param>
        /// <param name="message">Message corresponding with the exception raised.</param>
        public MessageNotFoundException(int messageID, string message) : this(messageID, message, (Exception)null) { }
        /// <summary>
        /// Initializes an instance of MessageNotFoundException class with default properties.
        /// </summary>
        /// <param name="message">Message corresponding with the exception raised.</param>
        /// <param name="inner">Inner exception which has caused the current exception.</param>
        public MessageNotFoundException(string message, Exception inner) : this(0, message, inner) { }
        /// <summary>
        /// Initializes an instance of MessageNotFoundException class with default properties.
        /// </summary>
        /// <param name="messageID">The MessageID.</param>
        /// <param name="message">Message corresponding with the exception raised.</param>
        /// <param name="inner">Inner exception which has caused the current exception.</param>
        public MessageNotFoundException(int messageID, string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Initializes an instance of MessageNotFoundException class with default properties.
        /// </summary>
        /// <param name="info">Serialized object data about the exception being thrown.</param>
        /// <param name="context">Contextual information about the source or destination.</param>
        protected MessageNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
       
        #endregion
    }

}
