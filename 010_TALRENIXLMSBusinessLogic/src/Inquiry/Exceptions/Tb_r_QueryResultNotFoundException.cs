using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Inquiry.Resources; 

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    /// <summary>
    /// Exception thrown when Queryresult not found - QueryResultID.
    /// </summary>
    public class Tb_r_QueryResultNotFoundException:Exception
    {
        #region Fields and Properties

        /// <summary>
        /// QueryResultID that is incorrect.
        /// </summary>
        /// <remarks>Format: int.</remarks>
        private int queryResultIDField;
        /// <summary>
        /// Holds 0 when built by the parameterless or the (message, inner) constructor, so 0 reads
        /// as "no ID given" and cannot be told apart from a real QueryResultID of 0.
        /// </summary>
        public int QueryResultID
        {
            get { return this.queryResultIDField;  }
            // Setting this after construction does not change Message, which was formatted once
            // from the ID passed in; built with 42 and then set to 7, Message still names 42.
            set { this.queryResultIDField = value; }
        }

        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of Tb_r_QueryResultNotFoundException.
        /// </summary>
        public Tb_r_QueryResultNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_r_QueryResultNotFoundException with properties queryResultID.
        /// </summary>
        /// <param name="queryResultID">int queryResultID.</param>
        public Tb_r_QueryResultNotFoundException(int queryResultID)
            : this(
                queryResultID,
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    ExceptionResource.Tb_r_QueryResultNotFoundMessage,queryResultID),
                null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_r_QueryResultNotFoundException with properties queryResultID
        /// and message.
        /// </summary>
        /// <param name="queryResultID">int queryResultID.</param>
        /// <param name="message">Error message.</param>
        public Tb_r_QueryResultNotFoundException(int queryResultID, string message)
            : this(queryResultID, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_r_QueryResultNotFoundException with properties queryResultID, 
        /// message and inner.
        /// </summary>
        /// <param name="queryResultID">int queryResultID.</param>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Tb_r_QueryResultNotFoundException(int queryResultID, string message, Exception inner)
            : base(message, inner)
        {
            // Every constructor that takes an ID chains here, so this is the only place the ID is
            // stored. The int-only overload formats its message with the current culture when the
            // exception is created, not when it is caught or logged.
            this.queryResultIDField = queryResultID;
        }

        /// <summary>
        /// Initializes a new instance of Tb_r_QueryResultNotFoundException with properties message and inner.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Tb_r_QueryResultNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_r_QueryResultNotFoundException with serialized data.
        /// </summary>
        /// <param name="info">System.Runtime.Serialization.SerializationInfo that holds the serialized 
        /// object data about the exception being thrown.</param>
        /// <param name="context">System.Runtime.Serialization.StreamingContext that contains contextual 
        /// information about the source or destination.</param>
        protected Tb_r_QueryResultNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
