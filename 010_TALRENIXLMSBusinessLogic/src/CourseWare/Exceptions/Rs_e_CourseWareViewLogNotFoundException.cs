/*
 * Signals that a courseware view record could not be found by its integer ID. Every public
 * constructor except the parameterless one chains into the three-argument constructor, which
 * passes only the message and inner exception on to the base class.
 */
using System;
using System.Globalization;

using TALRENIX.LMS.BusinessLogic.CourseWare.Resources;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// 表示试图查找某个课件观看记录失败的异常情况。
    /// </summary>
    public class Rs_e_CourseWareViewLogNotFoundException : Exception
    {
        public Rs_e_CourseWareViewLogNotFoundException() { }

        /// <summary>
        /// Formats the resource message with the ID under the current culture, so the ID appears
        /// only in the message text.
        /// </summary>
        public Rs_e_CourseWareViewLogNotFoundException(int courseWareViewID)
            : this(courseWareViewID
            , string.Format(CultureInfo.CurrentCulture
            , ExceptionResource.Rs_e_CourseWareViewLogNotFoundMessage, courseWareViewID)
            , null) { }

        public Rs_e_CourseWareViewLogNotFoundException(int courseWareViewID, string message)
            : this(courseWareViewID, message, null) { }

        public Rs_e_CourseWareViewLogNotFoundException(string message, Exception inner)
            : this(0, message, inner) { }

        public Rs_e_CourseWareViewLogNotFoundException(int courseWareViewID, string message, Exception inner)
            : base(message, inner) { }

        protected Rs_e_CourseWareViewLogNotFoundException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
