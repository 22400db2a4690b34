namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using TALRENIX.LMS.BusinessLogic.ArticlePublish.Resources;

    /// <summary>
    /// <para>The 'Tb_r_SendObjectNotFoundException' exception.</para>
    /// </summary>
    public class Tb_r_SendObjectNotFoundException : System.Exception
    {

        #region Data members

        /// <summary>
        /// <para>Field containing the relevant sent object id.</para>
        /// </summary>
        private int sentObjectIDField;

        #endregion

        #region Proeprties

        /// <summary>
        /// Gets or sets the relevant sent object id.
        /// </summary>
        /// <value>The relevant sent object id.</value>
        public int SentObjectID
        {
            // Returns 0 when the exception was created without an id.
            get { return sentObjectIDField; }
            // Changing the id after construction does not rewrite Message, which was fixed when
            // the exception was built.
            set { sentObjectIDField = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// <para>Initializes a new instance of the exception class.</para>
        /// </summary>
        public Tb_r_SendObjectNotFoundException()
        {
        }

        /// <summary>
        /// <para>Initializes a new instance of the exception class.</para>
        /// </summary>
        /// <param name="sentObjectID">The id of the sent object that was not found.</param>
        public Tb_r_SendObjectNotFoundException(int sentObjectID)
            : this(sentObjectID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_r_SendObjectNotFoundMessage, sentObjectID), null)
        {
        }

        /// <summary>
        /// <para>Initializes a new instance of the exception class.</para>
        /// </summary>
        /// <param name="sentObjectID">The id of the sent object that was not found.</param>
        /// <param name="message">The error message.</param>
        public Tb_r_SendObjectNotFoundException(int sentObjectID, string message)
            : this(sentObjectID, message, null)
        {
        }

        /// <summary>
        /// <para>Initializes a new instance of the exception class.</para>
        /// </summary>
        /// <param name="sentObjectID">The id of the sent object that was not found.</param>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception.</param>
        public Tb_r_SendObjectNotFoundException(int sentObjectID, string message, System.Exception inner)
            : base(message, inner)
        {
            // Every constructor that takes an id funnels through here, so this is the only place
            // the id is stored at construction. The constructor taking just a message and inner
            // exception passes 0, and the parameterless one leaves the field at its default of 0.
            // A value of 0 therefore also means no id was given. The single-argument constructor
            // formats the localized message with the current culture before reaching this point,
            // so id 42 appears in the text as rendered for that culture.
            this.sentObjectIDField = sentObjectID;
        }

        /// <summary>
        /// <para>Initializes a new instance of the exception class.</para>
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception.</param>
        public Tb_r_SendObjectNotFoundException(string message, System.Exception inner) : this(0, message, inner)
        {
        }
        #endregion

        #region De/Serialize implementation.

        /// <summary>
        /// <para>Initializes a new instance of the exception class with serialized data.</para>
        /// </summary>
        /// <param name="info">
        /// <para>
        /// The 
        /// <see cref="SerializationInfo"/>
        /// that holds the serialized object data about the exception being thrown.
        /// </para>
        /// </param>
        /// <param name="context">
        /// <para>
        /// The 
        /// <see cref="StreamingContext"/>
        /// that contains contextual information about the source or destination.
        /// </para>
        /// </param>
        protected Tb_r_SendObjectNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        #endregion
    }
}
