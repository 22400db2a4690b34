using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.ExResource.Resources;

namespace TALRENIX.LMS.BusinessLogic.ExResource.Exceptions
{
    /// <summary>
    /// Exception thrown when resource not found - ResourceID.
    /// </summary>
    public class Ex_e_ResourceNotFoundException:Exception
    {
        #region Fields and Properties

        /// <summary>
        /// ResourceID that is incorrect.
        /// </summary>
        /// <remarks>Format: int.</remarks>
        private int resourceIDField;
        /// <summary>
        /// Left at 0 by the parameterless and the (message, inner) constructors, so callers cannot
        /// tell an unset ResourceID from a real resource numbered 0.
        /// </summary>
        public int ResourceID
        {
            get { return this.resourceIDField; }
            // Changing the ID here leaves Message untouched, since Message was formatted once from
            // the constructor argument; built with 100 and then set to 5, it still names 100.
            set { this.resourceIDField = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of Ex_e_ResourceNotFoundException.
        /// </summary>
        public Ex_e_ResourceNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of Ex_e_ResourceNotFoundException with property resourceID.
        /// </summary>
        /// <param name="resourceID">int resourceID.</param>
        public Ex_e_ResourceNotFoundException(int resourceID)
            : this(
                resourceID,
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    ExceptionResource.Ex_e_ResourceNotFoundMessage, resourceID),
                null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Ex_e_ResourceNotFoundException with resourceID and message.
        /// </summary>
        /// <param name="resourceID">int resourceID.</param>
        /// <param name="message">Error message.</param>
        public Ex_e_ResourceNotFoundException(int resourceID, string message)
            : this(resourceID, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Ex_e_ResourceNotFoundException with resourceID, message and inner.
        /// </summary>
        /// <param name="resourceID">int resourceID.</param>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Ex_e_ResourceNotFoundException(int resourceID, string message, Exception inner)
            : base(message, inner)
        {
            // Each overload that carries an ID chains to this constructor, so the field is written
            // only here during construction. The int-only overload builds its text from the
            // resource string in the current culture at creation.
            this.resourceIDField = resourceID;
        }

        /// <summary>
        /// Initializes a new instance of Ex_e_ResourceNotFoundException with message and inner.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Ex_e_ResourceNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of Ex_e_ResourceNotFoundException with serialized data.
        /// </summary>
        /// <param name="info">System.Runtime.Serialization.SerializationInfo that holds the serialized 
        /// object data about the exception being thrown.</param>
        /// <param name="context">System.Runtime.Serialization.StreamingContext that contains contextual 
        /// information about the source or destination.</param>
        protected Ex_e_ResourceNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
