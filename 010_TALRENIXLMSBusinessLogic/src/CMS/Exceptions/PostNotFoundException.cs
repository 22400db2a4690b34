using System;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.CMS.Resources;

namespace TALRENIX.LMS.BusinessLogic.CMS.Exceptions
{
    /// <summary>
    /// A special exception class for post query logic
    /// </summary>
    public class PostNotFoundException : Exception
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the PostNotFoundException class with a specified notification.
        /// </summary>
        public PostNotFoundException() : base() { }
        /// <summary>
        /// Initializes a new instance of the PostNotFoundException class with a specified post id.
        /// </summary>
        /// <param name="postID">post id</param> 
        public PostNotFoundException(int postID) : this(postID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.PostNotFoundMessage, postID), null) { }
        /// <summary>
        /// Initializes a new instance of the PostNotFoundException class with a specified post id error message.
        /// </summary>
        /// <param name="postID">post id</param> 
        /// <param name="message">The message that describes the error </param>
        public PostNotFoundException(int postID, string message) : this(postID, message, null) { }
        /// <summary>
        /// Initializes a new instance of the PostNotFoundException class with a specified post id error message and a reference to the inner exception that is cause of this exception.
        /// </summary>
        /// <param name="postID">post id</param> 
        /// <param name="message">The message that describes the error</param>
        /// <param name="inner">The exception that is the cause of the current exception</param>
        public PostNotFoundException(int postID, string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Initializes a new instance of the PostNotFoundException class with a specified error message and a reference to the inner exception that is cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        /// <param name="inner">The exception that is the cause of the current exception</param>
        public PostNotFoundException(string message, Exception inner) : this(0, message, inner) { }
        /// <summary>
        /// Initializes a new instance of the PostNotFoundException class with serialized data.
        /// </summary>
        /// <param name="info">System.Serialization parameter</param>
        /// <param name="context">System.Serialization parameter</param>                                
        protected PostNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        #endregion
    }
}
