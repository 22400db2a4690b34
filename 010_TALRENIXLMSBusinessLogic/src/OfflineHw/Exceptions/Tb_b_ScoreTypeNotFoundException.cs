using System;
using System.Globalization;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;


namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// thrown when the score type record is not found in Tb_b_ScoreType
    /// </summary>
    [Serializable()]
    public class Tb_b_ScoreTypeNotFoundException : Exception
    {
        /// <summary>
        /// Null after the default or serialization constructor and empty after the
        /// message-and-inner constructor; only the constructors taking a score type code store one.
        /// </summary>
        private String scoreTypeCodeField;

        /// <summary>
        /// The score type that is not found
        /// </summary>
        public String ScoreTypeCode
        {
            get { return scoreTypeCodeField; }
            // Setting the code later leaves Message as it was, because the localized text is
            // formatted once, in the current culture, when the exception is built.
            set { scoreTypeCodeField = value; }
        }


        /// <summary>
        /// default constructor
        /// </summary>
        public Tb_b_ScoreTypeNotFoundException()
            :base()
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="scoreTypeCode">The score type that is not found</param>
        public Tb_b_ScoreTypeNotFoundException(String scoreTypeCode)
            : this(scoreTypeCode, String.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_b_ScoreTypeNotFoundMessage, scoreTypeCode), null)
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="scoreTypeCode">The score type that is not found</param>
        /// <param name="message">a exception message</param>
        public Tb_b_ScoreTypeNotFoundException(String scoreTypeCode, String message)
            : this(scoreTypeCode, message, null)
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="scoreTypeCode">The score type that is not found</param>
        /// <param name="message">a exception message</param>
        /// <param name="inner">a inner exception</param>
        public Tb_b_ScoreTypeNotFoundException(String scoreTypeCode, String message, Exception inner)
            : base(message, inner)
        {
            // Every constructor that takes a code ends here, so this is the one place it is
            // stored; the base call has already set Message and InnerException.
            this.scoreTypeCodeField = scoreTypeCode;
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message">a exception message</param>
        /// <param name="inner">a inner exception</param>
        public Tb_b_ScoreTypeNotFoundException(String message, Exception inner)
            : this(String.Empty, message, inner)
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"> used for deserialization; used to
        /// construct a <see cref="Tb_b_ScoreTypeNotFoundException"/> and throws a
        /// <see cref="ArgumentNullException"/> if <paramref name="info"/> is a null reference</param>
        /// <param name="context">used for deserialization; used to
        /// construct a <see cref="Tb_b_ScoreTypeNotFoundException"/> and throws a
        /// <see cref="ArgumentNullException"/> if <paramref name="info"/> is a null reference</param>
        protected Tb_b_ScoreTypeNotFoundException(SerializationInfo info,
                                    StreamingContext context)
            : base(info, context)
        {
        }
    }
}
