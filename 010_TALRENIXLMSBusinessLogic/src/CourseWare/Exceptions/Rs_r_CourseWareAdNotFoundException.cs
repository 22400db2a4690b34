/*
 * Signals that a courseware ad record could not be found and carries the ID that was looked up.
 * Every constructor that takes an ID chains into the three-argument one, which passes the message
 * and inner exception to Exception and then stores the ID. The ID-only overload builds its message
 * by formatting a resource string with the current culture, for example inserting 42 into its
 * placeholder.
 */
using System;
using TALRENIX.LMS.BusinessLogic.CourseWare.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    public class Rs_r_CourseWareAdNotFoundException : Exception
    {


        #region 属性 Properties

        private Int32 terminalVideoAdsIDField;


        /// <summary>
        /// Stays 0 when the parameterless or message-and-inner constructors are used, so 0 means no
        /// ID was given.
        /// </summary>
        public Int32 TerminalVideoAdsID
        {
            get
            {
                return this.terminalVideoAdsIDField;
            }

            set
            {
                this.terminalVideoAdsIDField = value;
            }
        }

        #endregion
        #region 构造器 Constructors

        public Rs_r_CourseWareAdNotFoundException() { }

        /// <summary>
        /// 用对象不存在时引发的异常
        /// </summary>
        /// <param name="terminalVideoAdsID">当前要检查的对象的ID</param>
        public Rs_r_CourseWareAdNotFoundException(Int32 terminalVideoAdsID)
            : this(terminalVideoAdsID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Rs_r_CourseWareAdNotFoundMessage, terminalVideoAdsID), null)
        { }


        /// <summary>
        /// 用自定义的消息引发该异常
        /// </summary>
        /// <param name="terminalVideoAdsID">当前要检查的对象的ID</param>
        /// <param name="message">异常消息</param>
        public Rs_r_CourseWareAdNotFoundException(Int32 terminalVideoAdsID, string message) : this(terminalVideoAdsID, message, null) { }


        /// <summary>
        /// 用自定义的异常对象引发该异常
        /// </summary>
        /// <param name="terminalVideoAdsID">当前要检查的对象的ID</param>
        /// <param name="message">异常消息</param>
        /// <param name="inner">自定义的异常对象</param>
        public Rs_r_CourseWareAdNotFoundException(Int32 terminalVideoAdsID, string message, Exception inner)
            : base(message, inner)
        {
            this.TerminalVideoAdsID = terminalVideoAdsID;
        }



        /// <summary>
        /// 用自定义的异常对象引发该异常
        /// </summary>
        /// <param name="message">异常消息</param>
        /// <param name="inner">自定义的异常对象</param>
        public Rs_r_CourseWareAdNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        { }

        /// <summary>
        /// Restores only the base exception state. TerminalVideoAdsID is not written to or read
        /// from the serialization data, so it is 0 after deserialization.
        /// </summary>
        protected Rs_r_CourseWareAdNotFoundException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }

        #endregion
    }
}
