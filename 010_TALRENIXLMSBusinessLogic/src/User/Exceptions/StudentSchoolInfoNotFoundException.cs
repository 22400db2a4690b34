/*
 * Signals that a student's school information could not be found for a given student code. The
 * public constructors chain as in the other not-found exceptions here, ending in the
 * three-argument form that hands the message and inner exception to the base.
 */
using System;
using System.Globalization;

using TALRENIX.LMS.BusinessLogic.User.Resources;

namespace TALRENIX.LMS.BusinessLogic.User.Exceptions
{
    /// <summary>
    /// 表示试图查找某个学生的学校信息失败的异常情况。
    /// </summary>
    public class StudentSchoolInfoNotFoundException: Exception
    {
        public StudentSchoolInfoNotFoundException() { }
        
        /// <summary>
        /// The student code fills the resource format string under the current culture to build the
        /// message.
        /// </summary>
        public StudentSchoolInfoNotFoundException(string studentCode)
            : this(studentCode
            , string.Format(CultureInfo.CurrentCulture
            , ExceptionResource.StudentSchoolInfoNotFoundMessage, studentCode)
            , null) { }

        public StudentSchoolInfoNotFoundException(string studentCode, string message)
            : this(studentCode, message, null) { }
        
        public StudentSchoolInfoNotFoundException(string message, Exception inner)
            : this(string.Empty, message, inner) { }
        
        public StudentSchoolInfoNotFoundException(string studentCode, string message, Exception inner)
            : base(message, inner) { }

        protected StudentSchoolInfoNotFoundException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
