using System;

namespace TALRENIX.LMS.BusinessLogic.Security.Exceptions
{
    /// <summary>
    /// A security related exception.
    /// </summary>
    public class SecurityException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityException"/> class.
        /// </summary>
        public SecurityException(string message)
            : this(message, null)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityException"/> class.
        /// </summary>
        public SecurityException(string message, System.Exception inner)
            : base(message, inner)
        { 
        }
    }
}
