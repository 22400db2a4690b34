/*
 * Reports that a subjective result identified by an integer ID was not found, and keeps that ID
 * readable on the exception. All non-default constructors route to the three-argument one: the
 * base receives the message and inner exception, then the ID is stored. Only the ID-only form
 * builds its own message, formatting a resource string with the ID under the current culture.
 */
using System;


namespace TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions
{
    [global::System.Serializable()]
    public class Evaluation_e_ResultSubjectiveNotFoundException : Exception
    {
        #region Properties
        /// <summary>
        /// This gets/sets ResultSubID for Evaluation_e_ResultSubjectiveNotFoundException class
        /// </summary>
        private int resultSubIDField;

        public int ResultSubID
        {
            get { return resultSubIDField; }
            set { resultSubIDField = value; }
        }

        #endregion

        #region Constructors

        public Evaluation_e_ResultSubjectiveNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// The inner exception is null here, so InnerException stays empty for callers that only
        /// know the ID.
        /// </summary>
        public Evaluation_e_ResultSubjectiveNotFoundException(int resultSubID)
            : this(resultSubID, string.Format(System.Globalization.CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.Evaluation.Resources.ExceptionResource.Evaluation_e_ResultSubjectiveNotFoundMessage, resultSubID), null)
        {
        }

        public Evaluation_e_ResultSubjectiveNotFoundException(int resultSubID, string message)
            : this(resultSubID, message, null)
        {
        }

        public Evaluation_e_ResultSubjectiveNotFoundException(int resultSubID, string message, Exception inner)
            : base(message, inner)
        {
            this.resultSubIDField = resultSubID;
        }

        /// <summary>
        /// Stores 0 as the ID when only a message and a cause are known.
        /// </summary>
        public Evaluation_e_ResultSubjectiveNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        protected Evaluation_e_ResultSubjectiveNotFoundException(
            global::System.Runtime.Serialization.SerializationInfo info,
            global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
