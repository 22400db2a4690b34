namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    #region Namespace

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// the exception tb_e_comments_not_found occurs when a request on technical article comments is triggered but the comment does not exist in the data base.
    /// </summary>
    public class Tb_e_CommentsNotFoundException : Exception
    {
        #region Properties

        /// <summary>
        /// Holds the comment id. It stays 0 when the exception is built without one (the
        /// parameterless or the message-and-inner constructor), so 0 means no id was given. The
        /// base serialization does not write this field, so a deserialized instance also reports 0.
        /// </summary>
        private int commentIDField;
        /// <summary>
        /// Gets or Sets the comment id
        /// </summary>
        public int CommentID
        {
            get { return this.commentIDField; }
            // Setting the id after construction does not update Message, which keeps the text
            // formatted with the id given to the constructor.
            set { this.commentIDField = value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new e_CommentsNotFound exception instance
        /// </summary>
        public Tb_e_CommentsNotFoundException() { }

        /// <summary>
        /// Initializes a new e_CommentsNotFound exception instance
        /// </summary>
        /// <param name="commentID">comment's id</param>
        public Tb_e_CommentsNotFoundException(int commentID)
            : this(commentID, string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Resources.ExceptionResource.Tb_e_CommentsNotFoundMessage, commentID)) { }

        /// <summary>
        /// Initializes a new e_CommentsNotFound exception instance
        /// </summary>
        /// <param name="commentID">comment's id</param>
        /// <param name="message">error message</param>
        public Tb_e_CommentsNotFoundException(int commentID, string message) : this(commentID, message, null) { }

        /// <summary>
        /// Initializes a new e_CommentsNotFound exception instance
        /// </summary>
        /// <param name="commentID">comment's id</param>
        /// <param name="message">error message</param>
        /// <param name="inner">Inner exception</param>
        public Tb_e_CommentsNotFoundException(int commentID, string message, Exception inner)
            : base(message, inner)
        {
            // All id-taking constructors end here, so this is the only place the id is stored. The
            // base call has already set Message and InnerException.
            this.commentIDField = commentID;
        }

        /// <summary>
        /// Initializes a new e_CommentsNotFound exception instance
        /// </summary>
        /// <param name="message">error message</param>
        /// <param name="inner">Inner exception</param>
        public Tb_e_CommentsNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// Initializes a new e_CommentsNotFound exception instance
        /// </summary>
        /// <param name="info">serialization information related to this exception</param>
        /// <param name="context">context of this exception</param>
        protected Tb_e_CommentsNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
