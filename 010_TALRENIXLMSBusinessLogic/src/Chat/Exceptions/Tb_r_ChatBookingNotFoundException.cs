namespace TALRENIX.LMS.BusinessLogic.Chat.Exceptions
{
    #region Namespace

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// Exception de référence introuvable
    /// </summary>
    public class Tb_r_ChatBookingNotFoundException : Exception
    {
        #region Properties

        /// <summary>
        /// Identifier of the reserved chat that was not found. It stays 0 when the exception is
        /// built without one (the parameterless or the message-and-inner constructor), so 0 means
        /// no id was given. The base serialization does not write this field, so a deserialized
        /// instance also reports 0.
        /// </summary>
        private int chatBookingIDField;
        /// <summary>
        /// identifiant du chat public réservé
        /// </summary>
        public int ChatBookingID
        {
            get { return this.chatBookingIDField; }
            // Setting the id after construction does not update Message, which keeps the text
            // formatted with the id given to the constructor.
            set { this.chatBookingIDField = value; }
        }

        #endregion

        /// <summary>
        /// Initialise la nouvelle instance de l'exception Tb_r_ChatBooking
        /// </summary>
        public Tb_r_ChatBookingNotFoundException() { }

        /// <summary>
        /// Initialise la nouvelle instance de l'exception Tb_r_ChatBooking
        /// </summary>
        /// <param name="chatBookingID">identifiant du chat public réservé</param>
        public Tb_r_ChatBookingNotFoundException(int chatBookingID)
            : this(chatBookingID, string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Resources.ExceptionResource.Tb_r_ChatBookingNotFoundMessage, chatBookingID)) { }

        /// <summary>
        /// Initialise la nouvelle instance de l'exception Tb_r_ChatBooking
        /// </summary>
        /// <param name="chatBookingID">identifiant du chat public réservé</param>
        /// <param name="message">message décrivant l'erreur</param>
        public Tb_r_ChatBookingNotFoundException(int chatBookingID, string message) : this(chatBookingID, message, null) { }

        /// <summary>
        /// Initialise la nouvelle instance de l'exception Tb_r_ChatBooking
        /// </summary>
        /// <param name="chatBookingID">identifiant du chat public réservé</param>
        /// <param name="message">message décrivant l'erreur</param>
        /// <param name="inner">exception à l'origine de cette erreur</param>
        public Tb_r_ChatBookingNotFoundException(int chatBookingID, string message, Exception inner)
            : base(message, inner)
        {
            // All id-taking constructors end here, so this is the only place the id is stored. The
            // base call has already set Message and InnerException.
            this.chatBookingIDField = chatBookingID;
        }

        /// <summary>
        /// Initialise la nouvelle instance de l'exception Tb_r_ChatBooking
        /// </summary>
        /// <param name="message">message décrivant l'erreur</param>
        /// <param name="inner">exception à l'origine de cette erreur</param>
        public Tb_r_ChatBookingNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// Initialise la nouvelle instance de l'exception Tb_r_ChatBooking
        /// </summary>
        /// <param name="info">information liés à l'exception</param>
        /// <param name="context">défini le context de l'exception</param>
        protected Tb_r_ChatBookingNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
