using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Inquiry.Resources; 

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    /// <summary>
    /// Exception thrown when title not found - TitleID.
    /// </summary>
    public class Tb_e_TitleNotFoundException:Exception
    {
        #region Fields and Properties

        /// <summary>
        /// TitleID that is incorrect.
        /// </summary>
        /// <remarks>Format: int.</remarks>
        private int titleIDField;
        /// <summary>
        /// Stays 0 after the parameterless or the (message, inner) constructor, so a TitleID of 0
        /// may mean no title was given rather than title 0 missing.
        /// </summary>
        public int TitleID
        {
            get { return this.titleIDField;  }
            // Message is fixed at construction and does not follow this setter; built with 15 and
            // then set to 3, Message still reports 15.
            set { this.titleIDField = value; }
        }

        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of Tb_e_TitleNotFoundException.
        /// </summary>
        public Tb_e_TitleNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_e_TitleNotFoundException with properties titleID.
        /// </summary>
        /// <param name="titleID">int titleID.</param>
        public Tb_e_TitleNotFoundException(int titleID)
            : this(
                titleID,
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    ExceptionResource.Tb_e_TitleNotFoundMessage,titleID),
                null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_e_TitleNotFoundException with properties titleID
        /// and message.
        /// </summary>
        /// <param name="titleID">int titleID.</param>
        /// <param name="message">Error message.</param>
        public Tb_e_TitleNotFoundException(int titleID, string message)
            : this(titleID, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_e_TitleNotFoundException with properties titleID, 
        /// message and inner.
        /// </summary>
        /// <param name="titleID">int titleID.</param>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Tb_e_TitleNotFoundException(int titleID, string message, Exception inner)
            : base(message, inner)
        {
            // All ID-taking overloads end here, the single point where the ID is kept. The
            // int-only overload fills the resource message using the culture current at creation
            // time, so changing culture later does not alter the text.
            this.titleIDField = titleID;
        }

        /// <summary>
        /// Initializes a new instance of Tb_e_TitleNotFoundException with properties message and inner.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Tb_e_TitleNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of Tb_e_TitleNotFoundException with serialized data.
        /// </summary>
        /// <param name="info">System.Runtime.Serialization.SerializationInfo that holds the serialized 
        /// object data about the exception being thrown.</param>
        /// <param name="context">System.Runtime.Serialization.StreamingContext that contains contextual 
        /// information about the source or destination.</param>
        protected Tb_e_TitleNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
