using System.Runtime.Serialization;
using System;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    /// <summary>
    /// 文章不存在异常类．
    /// </summary>
    public class Tb_e_InfoNotFoundException : Exception
    {
        /// <summary>
        /// Holds 0 when built by the parameterless or the message-and-inner constructor; 0 stands
        /// for no article ID.
        /// </summary>
        private int articleIDField;

        /// <summary>
        /// 文章ID
        /// </summary>
        public int ArticleID
        {
            get
            {
                return articleIDField;
            }
            // Changing the ID after construction does not touch Message, which was already
            // formatted from the resource text with the ID given then.
            set
            {
                articleIDField = value;
            }
        }

        /// <summary>
        /// 初始化Tb_e_InfoNotFoundException的新实例．
        /// </summary>
        public Tb_e_InfoNotFoundException() : base() { }

        /// <summary>
        /// 初始化Tb_e_InfoNotFoundException的新实例．
        /// </summary>
        /// <param name="articleID">文章ID</param>
        public Tb_e_InfoNotFoundException(int articleID) : this(articleID, string.Format(CultureInfo.CurrentCulture,
            Resources.ExceptionResource.Tb_e_InfoNotFoundMessage, articleID), null) { }

        /// <summary>
        /// 初始化Tb_e_InfoNotFoundException的新实例．
        /// </summary>
        /// <param name="articleID">文章ID</param>
        /// <param name="message">自定义消息</param>
        public Tb_e_InfoNotFoundException(int articleID, string message) : this(articleID, message, null) { }

        /// <summary>
        /// 初始化Tb_e_InfoNotFoundException的新实例．
        /// </summary>
        /// <param name="articleID">文章ID</param>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Tb_e_InfoNotFoundException(int articleID, string message, Exception inner) : base(message, inner) { this.articleIDField = articleID; }

        /// <summary>
        /// 初始化Tb_e_InfoNotFoundException的新实例．
        /// </summary>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Tb_e_InfoNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 初始化Tb_e_InfoNotFoundException的新实例．
        /// </summary>
        /// <param name="info">数据</param>
        /// <param name="context">内容</param>
        protected Tb_e_InfoNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
