#region Using Directives

using System;

using TALRENIX.LMS.BusinessLogic.Teaching.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Teaching.Exceptions
{
    /// <summary>
    /// Level查询无结果异常
    /// </summary>
    [Serializable]
    public class LevelNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// 初始化LevelNotFoundException类的新实例。
        /// </summary>
        public LevelNotFoundException()
            : base()
        {
        }


        /// <summary>
        /// 初始化LevelNotFoundException类的新实例。
        /// </summary>
        /// <param name="levelID">等级编号。</param>
        public LevelNotFoundException(int levelID)
            : this(levelID, String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.LevelNotFoundMessage, levelID))
        {
        }


        /// <summary>
        /// 初始化LevelNotFoundException类的新实例。
        /// </summary>
        /// <param name="levelID">等级编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        public LevelNotFoundException(int levelID, string message)
            : this(levelID, message, null)
        {
        }


        /// <summary>
        /// 初始化LevelNotFoundException类的新实例。
        /// </summary>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public LevelNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }


        /// <summary>
        /// 初始化LevelNotFoundException类的新实例。
        /// </summary>
        /// <param name="levelID">等级编号。</param>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public LevelNotFoundException(int levelID, string message, Exception inner)
            : base(message, inner)
        {
        }


        /// <summary>
        /// 使用指定的序列化和上下文初始化LevelNotFoundException类的新实例。
        /// </summary>
        /// <param name="info">序列化对象数据。</param>
        /// <param name="context">有关源和目标的上下文信息。</param>
        protected LevelNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
