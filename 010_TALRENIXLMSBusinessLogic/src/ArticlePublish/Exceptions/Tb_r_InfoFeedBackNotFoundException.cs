/*
 * Signals that a feedback record looked up by integer id was not found, and carries that id
 * alongside the message. Each constructor that takes an id or a message chains into the
 * three-argument one, which passes the message and inner exception to Exception and then stores
 * the id.
 */
using System;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    public class Tb_r_InfoFeedBackNotFoundException :Exception
    {
        private int feedBackIDField;
        public int FeedBackID
        {
            get { return feedBackIDField; }
            set { feedBackIDField = value; }
        }

        public Tb_r_InfoFeedBackNotFoundException()
        {
        }

        /// <summary>
        /// Builds the message by formatting the resource text with the id under the current
        /// culture, so the number follows the thread's formatting rules.
        /// </summary>
        public Tb_r_InfoFeedBackNotFoundException(int feedBackID)
            : this(feedBackID, 
                String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.Tb_r_InfoFeedBackNotFoundMessage,feedBackID),
                null)
        {
        }

        public Tb_r_InfoFeedBackNotFoundException(int feedBackID, string message)
            : this(feedBackID, message, null)
        {
        }

        public Tb_r_InfoFeedBackNotFoundException(int feedBackID, string message, System.Exception inner)
            : base(message,inner)
        {
            this.feedBackIDField = feedBackID;
        }

        /// <summary>
        /// No id is known here, so FeedBackID is set to 0.
        /// </summary>
        public Tb_r_InfoFeedBackNotFoundException(string message, System.Exception inner) 
            : this(0, message, inner)
        {
        }

        protected Tb_r_InfoFeedBackNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
