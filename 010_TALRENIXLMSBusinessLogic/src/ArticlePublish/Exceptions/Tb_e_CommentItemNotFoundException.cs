/*
 * Signals a missing comment item and carries its ID alongside the message. Each constructor that
 * takes an ID funnels into the three-argument one, which hands the message and inner exception to
 * the base class and then stores the ID. The single-ID form first builds its message from a
 * resource template formatted under the current culture.
 */
using System;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.ArticlePublish.Resources;
namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    /// <summary>
    /// The parameterless, message-plus-inner and serialization constructors leave CommentItemID at
    /// 0, so an unset ID cannot be told apart from a real ID of 0.
    /// </summary>
    public class Tb_e_CommentItemNotFoundException : Exception
    {
        private int commentItemIDField;
        /// <summary>
        /// 评论项ID
        /// </summary>
        public int CommentItemID
        {
            get { return commentItemIDField; }
            // The public setter lets the ID change after construction with no range check, and the
            // already formatted message is not updated to match.
            set { commentItemIDField = value; }
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_CommentItemNotFoundException"/>类的新实例。
        /// </summary>
        public Tb_e_CommentItemNotFoundException()
        {
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_CommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="commentItemID">评论项ID</param>
        public Tb_e_CommentItemNotFoundException(int commentItemID)
            : this(commentItemID, string.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.Tb_e_CommentItemNotFoundMessage, commentItemID))
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_CommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="commentItemID">评论项ID</param>
        /// <param name="message">消息</param>
        public Tb_e_CommentItemNotFoundException(int commentItemID, string message)
            : this(commentItemID, message, null)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_CommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="commentItemID">评论项ID</param>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_e_CommentItemNotFoundException(int commentItemID, string message, Exception inner)
            : base(message, inner)
        {
            // This is the only assignment of the field. For example, new
            // Tb_e_CommentItemNotFoundException(42) formats the resource template with 42 as
            // argument {0}, passes that text here, and leaves CommentItemID equal to 42.
            commentItemIDField = commentItemID;
        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_CommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="inner">异常实例</param>
        public Tb_e_CommentItemNotFoundException(string message, Exception inner)
            : this(default(int), message, inner)
        {

        }

        /// <summary>
        /// 初始化一个<see cref="Tb_e_CommentItemNotFoundException"/>类的新实例。
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">上下文</param>
        protected Tb_e_CommentItemNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            
        }
    }
}
