using System;
using System.Runtime.Serialization;
using Resource = TALRENIX.LMS.BusinessLogic.OfflineHw.Resources.ExceptionResource;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// Exception occured when status of specific offlinehw item not found in offlinehw_status table. 
    /// </summary>
    /// <remarks>
    /// This exception is self define The component may provide more appropriate exception.
    /// </remarks>
    public class Tb_b_JobStatusNotFoundException : Exception
    {
        #region Variable Declarations
        /// <summary>
        /// Requested status.
        ///</summary>
        string statusField;

        #endregion

        #region Property Definitions

        ///<summary>
        /// Status property.
        ///</summary> 
         public string Status
         {
             get
             {
                 // Callers should expect null as well as empty here, since each depends on which
                 // constructor built the exception.
                 return this.statusField;
             }
             set
             {
                 // Changing Status after construction leaves the message untouched. The
                 // status-only constructor formatted that message once from the original value, so
                 // it keeps showing the old status.
                 this.statusField = value;
             }
         }

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes an instance of Tb_b_JobStatusNotFoundException class with default properties.
        /// </summary>
        public Tb_b_JobStatusNotFoundException()
        {
        }
        ///<summary>
        /// Constructor for Tb_b_JobStatusNotFoundException. This is a parameterized constructor for property 'status'.
        ///</summary>
        /// <param name="status">Status corresponding with the exception raised.</param> 
        public Tb_b_JobStatusNotFoundException(string status) : this(status, String.Format(System.Globalization.CultureInfo.CurrentCulture, Resource.Tb_b_JobStatusNotFoundMessage, status), (Exception)null) { }
        /// <summary>
        /// Initializes an instance of Tb_b_JobStatusNotFoundException class with default properties.
        /// </summary>
        /// <param name="status">Status corresponding with the exception raised.</param>
        /// <param name="message">Message corresponding with the exception raised.</param>
        public Tb_b_JobStatusNotFoundException(string status, string message) : this(status, message, (Exception)null)
        {

        }
        /// <summary>
        /// Initializes an instance of Tb_b_JobStatusNotFoundException class with default properties.
        /// </summary>
        /// <param name="status">Status corresponding with the exception raised.</param>
        /// <param name="message">Message corresponding with the exception raised.</param>
        /// <param name="inner">Inner exception which has caused the current exception.</param>
        public Tb_b_JobStatusNotFoundException(string status, string message, Exception inner)
            : base(message, inner)
        {
            // Only the constructors taking a status store it. The message-and-inner constructor
            // passes an empty string, and the parameterless constructor leaves the field null. The
            // message is passed on unchanged, so Status and the message text may disagree when a
            // custom message is given.
            statusField = status;           
        }
        /// <summary>
        /// Initializes an instance of Tb_b_JobStatusNotFoundException class with default properties.
        /// </summary>
        /// <param name="message">Message corresponding with the exception raised.</param>
        /// <param name="inner">Inner exception which has caused the current exception.</param>
        public Tb_b_JobStatusNotFoundException(string message, Exception inner) : this(string.Empty, message, inner) { }
        /// <summary>
        /// Initializes an instance of Tb_b_JobStatusNotFoundException class with default properties.
        /// </summary>
        /// <param name="info">Serialized object data about the exception being thrown.</param>
        /// <param name="context">Contextual information about the source or destination.</param>
        protected Tb_b_JobStatusNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
       
        #endregion
    }	
}
