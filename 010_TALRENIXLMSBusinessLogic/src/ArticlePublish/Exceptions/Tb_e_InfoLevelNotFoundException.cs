/*
 * Signals that an article directory code could not be resolved, and carries the code alongside the
 * message. The single-code constructor builds its message by formatting a resource template with
 * the code under the current culture. Every code-taking constructor funnels into the
 * three-argument one, which passes the message and inner exception to Exception and then stores
 * the code. The (message, inner) overload records an empty code, while the parameterless and
 * serialization constructors leave it null.
 */
using System.Runtime.Serialization;
using System;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    /// <summary>
    /// 文章目录不存在异常类．
    /// </summary>
    public class Tb_e_InfoLevelNotFoundException : Exception
    {
        /// <summary>
        /// Backing store for LevelCode; it stays null unless a code-taking constructor or the
        /// setter assigns it.
        /// </summary>
        private string levelCodeField;

        /// <summary>
        /// 文章目录代码
        /// </summary>
        public string LevelCode
        {
            get
            {
                return levelCodeField;
            }
            // The setter is public, so a handler can change the code after construction, but the
            // message is not rebuilt to match.
            set
            {
                levelCodeField = value;
            }
        }

        /// <summary>
        /// 初始化Tb_e_InfoLevelNotFoundException的新实例．
        /// </summary>
        public Tb_e_InfoLevelNotFoundException() : base() { }

        /// <summary>
        /// 初始化Tb_e_InfoLevelNotFoundException的新实例．
        /// </summary>
        /// <param name="levelCode">文章目录代码</param>
        public Tb_e_InfoLevelNotFoundException(string levelCode) : this(levelCode, string.Format(CultureInfo.CurrentCulture,
            Resources.ExceptionResource.Tb_e_InfoLevelNotFoundMessage, levelCode), null) { }

        /// <summary>
        /// 初始化Tb_e_InfoLevelNotFoundException的新实例．
        /// </summary>
        /// <param name="levelCode">文章目录代码</param>
        /// <param name="message">自定义消息</param>
        public Tb_e_InfoLevelNotFoundException(string levelCode, string message) : this(levelCode, message, null) { }

        /// <summary>
        /// 初始化Tb_e_InfoLevelNotFoundException的新实例．
        /// </summary>
        /// <param name="levelCode">文章目录代码</param>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Tb_e_InfoLevelNotFoundException(string levelCode, string message, Exception inner) : base(message, inner) { this.LevelCode = levelCode; }

        /// <summary>
        /// 初始化Tb_e_InfoLevelNotFoundException的新实例．
        /// </summary>
        /// <param name="message">自定义消息</param>
        /// <param name="inner">内部异常</param>
        public Tb_e_InfoLevelNotFoundException(string message, Exception inner) : this(string.Empty, message, inner) { }

        /// <summary>
        /// 初始化Tb_e_InfoLevelNotFoundException的新实例．
        /// </summary>
        /// <param name="info">数据</param>
        /// <param name="context">内容</param>
        protected Tb_e_InfoLevelNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
