using System;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// 表示在 OfflineMessage 表中未找到记录的异常
    /// </summary>
    public class Tb_r_OfflineMessageNotFoundException : Exception
    {
        /// <summary>
        /// Only the constructors taking an ID store a value here. The parameterless and
        /// serialization constructors leave it at 0, and the (message, inner) overload passes 0
        /// itself, so 0 is not proof of a real message ID.
        /// </summary>
        private int offMessageIDField;

        /// <summary>
        /// 获取或设置 OffMessageID 值。
        /// </summary>
        public int OffMessageID
        {
            get { return this.offMessageIDField; }
            // Changing the ID later leaves Message as it was, still showing the ID used at
            // construction.
            set { this.offMessageIDField = value; }
        }

        /// <summary>
        /// 初始化 Tb_r_OfflineMessageNotFoundException 类的新实例 。
        /// </summary>
        public Tb_r_OfflineMessageNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// 初始化 Tb_r_OfflineMessageNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="offMessageID">离线消息 ID。</param>
        public Tb_r_OfflineMessageNotFoundException(int offMessageID)
            : this(offMessageID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_r_OfflineMessageNotFoundMessage, offMessageID), null)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_OfflineMessageNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="offMessageID">离线消息 ID。</param>
        /// <param name="message">描述错误的消息。</param>
        public Tb_r_OfflineMessageNotFoundException(int offMessageID, string message)
            : this(offMessageID, message, null)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_OfflineMessageNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="offMessageID">离线消息 ID。</param>
        /// <param name="message">描述错误的消息。</param>
        /// <param name="inner">导致当前异常的异常。如果 inner 参数不为空（空引用），则在处理内部异常的 catch 块中引发当前异常。</param>
        public Tb_r_OfflineMessageNotFoundException(int offMessageID, string message, Exception inner)
            : base(message, inner)
        {
            // All ID-taking overloads end here after base(message, inner). For ID 1234 the
            // one-argument overload formats the resource text with 1234 as argument 0 under the
            // current culture, so the digits can differ between cultures.
            this.offMessageIDField = offMessageID;
        }

        /// <summary>
        /// 初始化 Tb_r_OfflineMessageNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="message">描述错误的消息。</param>
        /// <param name="inner">导致当前异常的异常。如果 inner 参数不为空（空引用），则在处理内部异常的 catch 块中引发当前异常。</param>
        public Tb_r_OfflineMessageNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_OfflineMessageNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="info">它保存有关所引发异常的序列化的对象数据。</param>
        /// <param name="context">一个 StreamingContext，它包含有关源或目标的上下文信息。</param>
        protected Tb_r_OfflineMessageNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
