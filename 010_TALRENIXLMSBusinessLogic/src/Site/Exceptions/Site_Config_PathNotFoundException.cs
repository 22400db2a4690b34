/*
 * Signals that a site configuration path lookup found nothing, and carries the path ID on the
 * exception. Constructors taking an ID chain into the three-argument form, which alone assigns it.
 * The parameterless and message-only forms leave it at 0.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Site.Exceptions
{
    /// <summary>
    /// Site_Config_PathNotFoundException 的摘要说明
    /// </summary>
    public class Site_Config_PathNotFoundException : Exception
    {
        private int pathIdField;

        public int PathId
        {
            get { return this.pathIdField; }
            set { this.pathIdField = value; }
        }

        public Site_Config_PathNotFoundException() : base() { }

        /// <summary>
        /// Inserts pathId into the resource message template under the current culture, and passes
        /// a null inner exception.
        /// </summary>
        public Site_Config_PathNotFoundException(int pathId)
            : this(pathId, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.Site_Config_PathNotFoundMessage, pathId), null) { }

        public Site_Config_PathNotFoundException(int pathId, string message)
            : this(pathId, message, null) { }

        /// <summary>
        /// Message and inner go to the base Exception before PathId is set.
        /// </summary>
        public Site_Config_PathNotFoundException(int pathId, string message, Exception inner) : base(message, inner) { this.pathIdField = pathId; }

        public Site_Config_PathNotFoundException(string message, Exception inner)
            : this(0, message, inner) { }

        protected Site_Config_PathNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
