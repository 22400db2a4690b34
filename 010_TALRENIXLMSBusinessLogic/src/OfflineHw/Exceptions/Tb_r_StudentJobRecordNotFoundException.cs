using System;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    /// <summary>
    /// 表示在 Tb_r_StudentJobRecord 表中未找到记录的异常
    /// </summary>
    public class Tb_r_StudentJobRecordNotFoundException : Exception
    {
        /// <summary>
        /// Only the constructors taking an ID store a value here. The parameterless and
        /// serialization constructors leave it at 0, and the (message, inner) overload passes 0
        /// itself, so a 0 can also mean no ID was given.
        /// </summary>
        private int studentJobIDField;

        /// <summary>
        /// 获取或设置 StudentJobID 值。
        /// </summary>
        public int StudentJobID
        {
            get { return this.studentJobIDField; }
            // Setting the ID after construction does not rebuild Message, which keeps the ID it
            // was formatted with.
            set { this.studentJobIDField = value; }
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordNotFoundException 类的新实例 。
        /// </summary>
        public Tb_r_StudentJobRecordNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="studentJobID">学生作业 ID。</param>
        public Tb_r_StudentJobRecordNotFoundException(int studentJobID)
            : this(studentJobID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_r_StudentJobRecordNotFoundMessage, studentJobID), null)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="studentJobID">学生作业 ID。</param>
        /// <param name="message">描述错误的消息。</param>
        public Tb_r_StudentJobRecordNotFoundException(int studentJobID, string message)
            : this(studentJobID, message, null)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="studentJobID">学生作业 ID。</param>
        /// <param name="message">描述错误的消息。</param>
        /// <param name="inner">导致当前异常的异常。如果 inner 参数不为空（空引用），则在处理内部异常的 catch 块中引发当前异常。</param>
        public Tb_r_StudentJobRecordNotFoundException(int studentJobID, string message, Exception inner)
            : base(message, inner)
        {
            // Every ID-taking overload funnels into this assignment after base(message, inner).
            // With the one-argument overload, ID 1234 is format argument 0, written in the current
            // culture at throw time, so digit grouping can differ by culture.
            this.studentJobIDField = studentJobID;
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="message">描述错误的消息。</param>
        /// <param name="inner">导致当前异常的异常。如果 inner 参数不为空（空引用），则在处理内部异常的 catch 块中引发当前异常。</param>
        public Tb_r_StudentJobRecordNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// 初始化 Tb_r_StudentJobRecordNotFoundException 类的新实例 。
        /// </summary>
        /// <param name="info">它保存有关所引发异常的序列化的对象数据。</param>
        /// <param name="context">一个 StreamingContext，它包含有关源或目标的上下文信息。</param>
        protected Tb_r_StudentJobRecordNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
