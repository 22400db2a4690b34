using System;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.Inquiry.Resources;

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    /// <summary>
    /// A special exception class for tb_r_QueryPublish query logic
    /// </summary>
    public class Tb_r_QueryPublishObjectNotFoundException : Exception
    {
        #region Public Property

        /// <summary>
        /// Tb_r_QueryPublish object id
        /// </summary>
        public int QueryPublishID
        {
            // Reads 0 when the parameterless or (message, inner) constructor was used, and also
            // after deserialization, because the serialization constructor restores only base
            // data. A stored 0 therefore cannot be told apart from a real ID of 0.
            get { return queryPublishIDField; }
            // Message is formatted once, at construction, so assigning a new ID here leaves the
            // message naming the old number.
            set { queryPublishIDField = value; }
        }
        private int queryPublishIDField;  //QueryPublish object id
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Tb_r_QueryPublishObjectNotFoundException class with a specified notification.
        /// </summary>
        public Tb_r_QueryPublishObjectNotFoundException() : base() { }

        /// <summary>
        /// Initializes a new instance of the Tb_r_QueryPublishObjectNotFoundException class with a specified QueryPublish id.
        /// </summary>
        /// <param name="queryPublishID">QueryPublish id</param> 
        public Tb_r_QueryPublishObjectNotFoundException(int queryPublishID)
            : this(queryPublishID, string.Format(CultureInfo.CurrentCulture,
                                                 ExceptionResource.Tb_r_QueryPublishObjectNotFoundMessage,
                                                 queryPublishID), null)
        { }

        /// <summary>
        /// Initializes a new instance of the Tb_r_QueryPublishObjectNotFoundException class with a specified QueryPublish id error message.
        /// </summary>
        /// <param name="queryPublishID">QueryPublish id</param> 
        /// <param name="message">The message that describes the error </param>
        public Tb_r_QueryPublishObjectNotFoundException(int queryPublishID, string message)
            : this(queryPublishID, message, null) { }

        /// <summary>
        /// Initializes a new instance of the Tb_r_QueryPublishObjectNotFoundException class with a specified QueryPublish id error message and a reference to the inner exception that is cause of this exception.
        /// </summary>
        /// <param name="queryPublishID">QueryPublish id</param> 
        /// <param name="message">The message that describes the error</param>
        /// <param name="inner">The exception that is the cause of the current exception</param>
        public Tb_r_QueryPublishObjectNotFoundException(int queryPublishID, string message, Exception inner)
            : base(message, inner)
        {
            // Every constructor that takes an ID chains here, so this is the only place the ID is
            // stored. For example, passing 42 to the single-argument constructor formats 42 into
            // the current-culture message and also sets QueryPublishID to 42.
            this.queryPublishIDField = queryPublishID;
        }

        /// <summary>
        /// Initializes a new instance of the Tb_r_QueryPublishObjectNotFoundException class with a specified error message and a reference to the inner exception that is cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        /// <param name="inner">The exception that is the cause of the current exception</param>
        public Tb_r_QueryPublishObjectNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        { }

        /// <summary>
        /// Initializes a new instance of the Tb_r_QueryPublishObjectNotFoundException class with serialized data.
        /// </summary>
        /// <param name="info">System.Serialization parameter</param>
        /// <param name="context">System.Serialization parameter</param>                                
        protected Tb_r_QueryPublishObjectNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        #endregion
    }
}
