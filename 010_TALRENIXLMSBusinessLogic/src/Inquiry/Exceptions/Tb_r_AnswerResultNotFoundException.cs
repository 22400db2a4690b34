#region ■ Using namespaces ■

using System;
using System.Diagnostics;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.Inquiry.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    /// <summary>
    /// Represents the exception that is thrown when a Tb_r_AnswerResult was not found.
    /// </summary>
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Otsukaresamadesu Generator", "1.0.0.0")]
    [Serializable()]
    [DebuggerDisplay("AnswerResultID = {AnswerResultID}, Message = {Message}")]
    public class Tb_r_AnswerResultNotFoundException : Exception
    {

        private int answerResultIDField;

        /// <summary>
        /// Primary key of the Tb_r_AnswerResult.
        /// </summary>
        public int AnswerResultID
        {
            get
            {
                return this.answerResultIDField;
            }
            set
            {
                this.answerResultIDField = value;
            }
        }

        #region ■ Constructor ■

        /// <summary>
        /// Creates an exception without a message or inner exception.
        /// </summary>
        public Tb_r_AnswerResultNotFoundException()
        {
        }

        /// <summary>
        /// Creates an exception without an inner exception with the specified
        /// Tb_r_AnswerResult identifier.
        /// </summary>
        /// <param name="answerResultID">The Tb_r_AnswerResult identifier.</param>
        public Tb_r_AnswerResultNotFoundException(int answerResultID)
            :
                this(answerResultID,
                    string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        ExceptionResource.Tb_r_AnswerResultNotFoundMessage, answerResultID),
                    null)
        {
        }

        /// <summary>
        /// Creates an exception without an inner exception with the specified
        /// Tb_r_AnswerResult identifier and message.
        /// </summary>
        /// <param name="answerResultID">The Tb_r_AnswerResult identifier.</param>
        /// <param name="message">The exception message.</param>
        public Tb_r_AnswerResultNotFoundException(int answerResultID, String message)
            :
                this(answerResultID, message, null)
        {
        }

        /// <summary>
        /// Creates an exception with a message and inner exception.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="inner">The inner exception.</param>
        public Tb_r_AnswerResultNotFoundException(String message, Exception inner)
            :
                this(0, message, inner)
        {
        }

        /// <summary>
        /// Creates an exception with the specified Tb_r_AnswerResult identifier, message
        /// and inner exception.
        /// </summary>
        /// <param name="answerResultID">The Tb_r_AnswerResult identifier.</param>
        /// <param name="message">The exception message.</param>
        /// <param name="inner">The inner exception.</param>
        public Tb_r_AnswerResultNotFoundException(int answerResultID, String message, Exception inner)
            : base(message, inner)
        {
            this.answerResultIDField = answerResultID;
        }

        /// <summary>
        /// Creates an exception using a SerializationInfo with serialized data
        /// and context information.
        /// </summary>
        /// <param name="info">The SerializationInfo.</param>
        /// <param name="context">The StreamingContext.</param>
        protected Tb_r_AnswerResultNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            :
                base(info, context)
        {
        }

        #endregion
    }
}
