using System;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// The parameterless constructor reads its text from ExceptionResource when it runs. The others
    /// pass the given message through unchanged, and a null message gives the default Exception
    /// text.
    /// </summary>
    public class Tb_r_StudentJobRecordStatusException : Exception
    {
        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordStatusException 类的新实例 。
        /// </summary>
        public Tb_r_StudentJobRecordStatusException()
            : this(ExceptionResource.Tb_r_StudentJobRecordStatusExceptionMessage)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordStatusException 类的新实例 。
        /// </summary>
        /// <param name="message">描述错误的消息。</param>
        public Tb_r_StudentJobRecordStatusException(string message)
            : this(message, null)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordStatusException 类的新实例 。
        /// </summary>
        /// <param name="message">描述错误的消息。</param>
        /// <param name="inner">导致当前异常的异常。如果 inner 参数不为空（空引用），则在处理内部异常的 catch 块中引发当前异常。</param>
        public Tb_r_StudentJobRecordStatusException(string message, Exception inner)
            : base(message, inner)
        {
        }

    }
}
