using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    /// <summary>
    /// 不存在指定好友组错误
    /// </summary>
    public class FriendsGroupNotFoundException : Exception
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public FriendsGroupNotFoundException() { }

        /// <summary>
        /// 不存在指定好友组错误
        /// </summary>
        /// <param name="friendsGroupID">指定好友组ID</param>
        public FriendsGroupNotFoundException(int friendsGroupID)
            : this(friendsGroupID, 
                String.Format(CultureInfo.CurrentCulture,
                    Resources.ExceptionResource.FriendsGroupNotFoundMessage, friendsGroupID),
                    null) { }


        /// <summary>
        /// 不存在指定好友组错误
        /// </summary>
        /// <param name="friendsGroupID">指定好友组ID</param>
        /// <param name="message">错误消息</param>
        public FriendsGroupNotFoundException(int friendsGroupID, string message) : this(friendsGroupID, message, null) { }

        /// <summary>
        /// 不存在指定好友组错误
        /// </summary>
        /// <param name="message">错误消息</param>
        /// <param name="inner">错误异常</param>
        public FriendsGroupNotFoundException(string message, Exception inner) : this(0, message, inner) { }

        /// <summary>
        /// 不存在指定好友组错误
        /// </summary>
        /// <param name="friendsGroupID">指定好友组ID</param>
        /// <param name="message">错误消息</param>
        /// <param name="inner">错误异常</param>
        public FriendsGroupNotFoundException(int friendsGroupID, string message,Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 序列化方法
        /// </summary>
        /// <param name="info">异常描述信息</param>
        /// <param name="context">序列化文本信息</param>
        protected FriendsGroupNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
