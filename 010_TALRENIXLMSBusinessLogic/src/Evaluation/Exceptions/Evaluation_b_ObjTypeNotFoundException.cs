using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Evaluation.Resources;

namespace TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions
{
    /// <summary>
    /// Exception thrown when Objtype not found - ObjTypeCode.
    /// </summary>
    public class Evaluation_b_ObjTypeNotFoundException:Exception
    {
        #region Fields and Properties

        /// <summary>
        /// ObjTypeCode that is incorrect.
        /// </summary>
        /// <remarks>Format: string.</remarks>
        private string objTypeCodeField;
        /// <summary>
        /// Null after the parameterless constructor and string.Empty after the (message, inner)
        /// constructor; both mean no code was given, so a check for a missing code must test for
        /// either.
        /// </summary>
        public string ObjTypeCode
        {
            get { return this.objTypeCodeField; }
            // Message does not follow later changes here; it was built once from the code passed
            // to the constructor, so built with "A" and then set to "B", it still names "A".
            set { this.objTypeCodeField = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of Evaluation_b_ObjTypeNotFoundException.
        /// </summary>
        public Evaluation_b_ObjTypeNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of Evaluation_b_ObjTypeNotFoundException with property objTypeCode.
        /// </summary>
        /// <param name="objTypeCode">string objTypeCode.</param>
        public Evaluation_b_ObjTypeNotFoundException(string objTypeCode)
            : this(
                objTypeCode,
                string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    ExceptionResource.Evaluation_b_ObjTypeNotFoundMessage, objTypeCode),
                null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Evaluation_b_ObjTypeNotFoundException with objTypeCode and message.
        /// </summary>
        /// <param name="objTypeCode">string objTypeCode.</param>
        /// <param name="message">Error message.</param>
        public Evaluation_b_ObjTypeNotFoundException(string objTypeCode, string message)
            : this(objTypeCode, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of Evaluation_b_ObjTypeNotFoundException with objTypeCode, message and inner.
        /// </summary>
        /// <param name="objTypeCode">string objTypeCode.</param>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Evaluation_b_ObjTypeNotFoundException(string objTypeCode, string message, Exception inner)
            : base(message, inner)
        {
            // Every code-taking overload chains here. The single-string overload treats its
            // argument as the code, not as the message, unlike Exception(string). A null code is
            // formatted as empty text in that overload's message.
            this.objTypeCodeField = objTypeCode;
        }

        /// <summary>
        /// Initializes a new instance of Evaluation_b_ObjTypeNotFoundException with message and inner.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="inner">An Exception that is the cause of the current Exception.</param>
        public Evaluation_b_ObjTypeNotFoundException(string message, Exception inner)
            : this(string.Empty, message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of Evaluation_b_ObjTypeNotFoundException with serialized data.
        /// </summary>
        /// <param name="info">System.Runtime.Serialization.SerializationInfo that holds the serialized 
        /// object data about the exception being thrown.</param>
        /// <param name="context">System.Runtime.Serialization.StreamingContext that contains contextual 
        /// information about the source or destination.</param>
        protected Evaluation_b_ObjTypeNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
