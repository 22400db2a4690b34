using System;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.Security.Resources;

namespace TALRENIX.LMS.BusinessLogic.Security.Exceptions
{
    /// <summary>
    /// This exception is thrown when current Context does not have 
    /// sufficient rights to access a page.
    /// </summary>
    public class PageNotAuthorizedException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageNotAuthorizedException"/> class.
        /// </summary>
        public PageNotAuthorizedException()
            : this(string.Format(CultureInfo.CurrentCulture, ExceptionResource.PageNotAuthorizedMessage))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageNotAuthorizedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public PageNotAuthorizedException(string message)
            : this(message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageNotAuthorizedException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public PageNotAuthorizedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
