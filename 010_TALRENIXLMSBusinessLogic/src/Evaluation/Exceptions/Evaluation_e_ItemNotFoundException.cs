#region ■ Using namespaces ■

using System;
using System.Diagnostics;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.Evaluation.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions
{
    /// <summary>
    /// Represents the exception that is thrown when a Evaluation_e_Item was not found.
    /// </summary>
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Otsukaresamadesu Generator", "1.0.0.0")]
    [Serializable()]
    [DebuggerDisplay("ItemID = {ItemID}, Message = {Message}")]
    public class Evaluation_e_ItemNotFoundException : Exception
    {

        private int itemIDField;

        /// <summary>
        /// Primary key of the Evaluation_e_Item.
        /// </summary>
        public int ItemID
        {
            get
            {
                return this.itemIDField;
            }
            set
            {
                this.itemIDField = value;
            }
        }

        #region ■ Constructor ■

        /// <summary>
        /// Creates an exception without a message or inner exception.
        /// </summary>
        public Evaluation_e_ItemNotFoundException()
        {
        }

        /// <summary>
        /// Creates an exception without an inner exception with the specified
        /// Evaluation_e_Item identifier.
        /// </summary>
        /// <param name="itemID">The Evaluation_e_Item identifier.</param>
        public Evaluation_e_ItemNotFoundException(int itemID)
            :
                this(itemID,
                    string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        ExceptionResource.Evaluation_e_ItemNotFoundMessage, itemID),
                    null)
        {
        }

        /// <summary>
        /// Creates an exception without an inner exception with the specified
        /// Evaluation_e_Item identifier and message.
        /// </summary>
        /// <param name="itemID">The Evaluation_e_Item identifier.</param>
        /// <param name="message">The exception message.</param>
        public Evaluation_e_ItemNotFoundException(int itemID, String message)
            :
                this(itemID, message, null)
        {
        }

        /// <summary>
        /// Creates an exception with a message and inner exception.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="inner">The inner exception.</param>
        public Evaluation_e_ItemNotFoundException(String message, Exception inner)
            :
                this(0, message, inner)
        {
        }

        /// <summary>
        /// Creates an exception with the specified Evaluation_e_Item identifier, message
        /// and inner exception.
        /// </summary>
        /// <param name="itemID">The Evaluation_e_Item identifier.</param>
        /// <param name="message">The exception message.</param>
        /// <param name="inner">The inner exception.</param>
        public Evaluation_e_ItemNotFoundException(int itemID, String message, Exception inner)
            : base(message, inner)
        {
            this.itemIDField = itemID;
        }

        /// <summary>
        /// Creates an exception using a SerializationInfo with serialized data
        /// and context information.
        /// </summary>
        /// <param name="info">The SerializationInfo.</param>
        /// <param name="context">The StreamingContext.</param>
        protected Evaluation_e_ItemNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            :
                base(info, context)
        {
        }

        #endregion
    }
}
