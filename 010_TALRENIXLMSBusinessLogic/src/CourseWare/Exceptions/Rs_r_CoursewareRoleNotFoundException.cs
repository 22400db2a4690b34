/*
 * Reports a courseware role id with no match. The class holds no id field of its own, so the id
 * appears only in the message text. Overloads chain to the three-argument constructor, which
 * passes the message and inner exception to Exception.
 */
using System;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    public class Rs_r_CoursewareRoleNotFoundException :Exception
    {
        public Rs_r_CoursewareRoleNotFoundException()
        { }

        /// <summary>
        /// The id is formatted into the resource message under the current culture.
        /// </summary>
        public Rs_r_CoursewareRoleNotFoundException(int coursewareRoleID)
            : this(coursewareRoleID, 
                String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.Rs_r_CoursewareRoleNotFoundMessage, coursewareRoleID),
                null)
        { }

        public Rs_r_CoursewareRoleNotFoundException(string message, Exception inner)
            : this (0, message, inner)
        { }

        public Rs_r_CoursewareRoleNotFoundException(int coursewareRoleID, string message)
            : this (coursewareRoleID, message, null)
        { }

        public Rs_r_CoursewareRoleNotFoundException(int coursewareRoleID, string message, System.Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Hands the serialized state straight to Exception, which restores the message and inner
        /// exception.
        /// </summary>
        protected Rs_r_CoursewareRoleNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
