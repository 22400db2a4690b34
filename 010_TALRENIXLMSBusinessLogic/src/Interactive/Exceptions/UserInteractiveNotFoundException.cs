using System;
using System.Runtime.Serialization;
using Resource = TALRENIX.LMS.BusinessLogic.Interactive.Resources.ExceptionResource;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    /// <summary>
    /// Exception occured when UserInteractive # requested cannot be found.
    /// </summary>
    /// <remarks>
    /// This exception is self define The business component may provide more appropriate exception.
    /// </remarks>
    public class UserInteractiveNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes an instance of UserInteractiveNotFoundException class with default properties.
        /// </summary>
        public UserInteractiveNotFoundException() { }

        /// <summary>
        /// Constructor for UserInteractiveNotFoundException.  The ID.
        /// </summary>
        public UserInteractiveNotFoundException(int iD) : this(iD, String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource.UserInteractiveNotFoundMessage, iD), (Exception)null) { }
        /// <summary>
        /// Initializes an instance of UserInteractiveNotFoundException class with default properties.
        /// </summary>
        /// <param name="iD">The ID.</param>
        /// <param name="message">Message corresponding with the exception raised.</param>
        public UserInteractiveNotFoundException(int iD, string message) : this(iD, message, (Exception)null) { }
        /// <summary>
        /// Initializes an instance of UserInteractiveNotFoundException class with default properties.
        /// </summary>
        /// <param name="message">Message corresponding with the exception raised.</param>
        /// <param name="inner">Inner exception which has caused the current exception.</param>
        public UserInteractiveNotFoundException(string message, Exception inner) : this(0, message, inner) { }
        /// <summary>
        /// Initializes an instance of UserInteractiveNotFoundException class with default properties.
        /// </summary>
        /// <param name="iD">The ID.</param>
        /// <param name="message">Message corresponding with the exception raised.</param>
        /// <param name="inner">Inner exception which has caused the current exception.</param>
        public UserInteractiveNotFoundException(int iD, string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Initializes an instance of UserInteractiveNotFoundException class with default properties.
        /// </summary>
        /// <param name="info">Serialized object data about the exception being thrown.</param>
        /// <param name="context">Contextual information about the source or destination.</param>
        protected UserInteractiveNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
       
        #endregion
    }

}
