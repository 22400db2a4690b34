using System;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// 表示发布者不能查看他人作业状态的异常
    /// </summary>
    public class ViewOtherException : Exception
    {
        /// <summary>
        /// 初始化 ViewOtherException 类的新实例 。
        /// </summary>
        /// <param name="openCardNo">开卡编号</param>
        public ViewOtherException(string openCardNo)
            : this(string.Format(CultureInfo.CurrentCulture, ExceptionResource.ViewOtherMessage, openCardNo), null)
        {
        }

        /// <summary>
        /// 初始化 ViewOtherException 类的新实例 。
        /// </summary>
        /// <param name="message">描述错误的消息。</param>
        /// <param name="inner">导致当前异常的异常。如果 inner 参数不为空（空引用），则在处理内部异常的 catch 块中引发当前异常。</param>
        public ViewOtherException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
