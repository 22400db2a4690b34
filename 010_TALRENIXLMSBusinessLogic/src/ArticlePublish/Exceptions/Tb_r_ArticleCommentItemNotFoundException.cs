/*
 * Signals that a comment item could not be found for a given article, and records both IDs. The
 * two-ID constructor formats a resource template under the current culture, with the article ID as
 * argument {0} and the comment item ID as argument {1}. It then chains through the three-argument
 * form to the four-argument one, which passes the message and inner exception to the base class
 * and stores both IDs.
 */
using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Resources;
namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    /// <summary>
    /// The parameterless, message-plus-inner and serialization constructors leave both ArticleID
    /// and CommentItemID at 0. The serialization constructor reads neither ID from info, so both
    /// come back as 0 after a serialize and deserialize round trip.
    /// </summary>
    public class Tb_r_ArticleCommentItemNotFoundException : Exception
    {
        private int articleIDField;
        /// <summary>
        /// 文章ID
        /// </summary>
        public int ArticleID
        {
            get { return articleIDField; }
            // Writable after construction without validation, and changing it does not rewrite the
            // message that was already formatted.
            set { articleIDField = value; }
        }

        private int commentItemIDField;
        /// <summary>
        /// 评论项ID
        /// </summary>
        public int CommentItemID
        {
            get { return commentItemIDField; }
            // Like ArticleID, this can be set freely, and the message keeps whatever value was
            // formatted into it at construction.
            set { commentItemIDField = value; }
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_r_ArticleCommentItemNotFoundException"/>类的新实例。
        /// </summary>
        public Tb_r_ArticleCommentItemNotFoundException()
        {
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_r_ArticleCommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="articleID">文章ID</param>
        /// <param name="commentItemID">评论项ID</param>
        public Tb_r_ArticleCommentItemNotFoundException(int articleID, int commentItemID)
            : this(articleID, commentItemID, string.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.Tb_r_ArticleCommentItemNotFoundMessage, articleID, commentItemID))
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_r_ArticleCommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="articleID">文章ID</param>
        /// <param name="commentItemID">评论项ID</param>
        /// <param name="message">消息</param>
        public Tb_r_ArticleCommentItemNotFoundException(int articleID, int commentItemID, string message)
            : this(articleID, commentItemID, message, null)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_r_ArticleCommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="articleID">文章ID</param>
        /// <param name="commentItemID">评论项ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_r_ArticleCommentItemNotFoundException(int articleID, int commentItemID, string message, Exception inner)
            : base(message, inner)
        {
            // Callers must keep the argument order. For new
            // Tb_r_ArticleCommentItemNotFoundException(7, 42), the article ID 7 lands here and the
            // item ID 42 on the next line. Because both are int, swapping them compiles and
            // silently stores the wrong IDs.
            articleIDField = articleID;
            commentItemIDField = commentItemID;
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_r_ArticleCommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_r_ArticleCommentItemNotFoundException(string message, Exception inner)
            : this(default(int), default(int), message, inner)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_r_ArticleCommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">上下文</param>
        protected Tb_r_ArticleCommentItemNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            
        }
    }
}
