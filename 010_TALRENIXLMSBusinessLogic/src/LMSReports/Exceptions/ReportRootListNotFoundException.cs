/*
 * Exception type carrying a Guid RootID. Each constructor taking a Guid chains into the
 * three-argument one, the only place RootID is assigned, after base(message, inner) has run.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.LMSReports.Exceptions
{
    public class ReportRootListNotFoundException : Exception
    {
        public Guid RootID { get; set; }

        /// <summary>
        /// Leaves RootID at its default value, Guid.Empty.
        /// </summary>
        public ReportRootListNotFoundException()
        {
        }

        /// <summary>
        /// Formats the Guid into the resource message with the current culture, giving its default
        /// hyphenated text form.
        /// </summary>
        public ReportRootListNotFoundException(Guid rootID)
            : this(rootID, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.ReportRootListNotFoundMessage, rootID))
        {
        }

        public ReportRootListNotFoundException(Guid rootID, string message)
            : this(rootID, message, null)
        {
        }

        public ReportRootListNotFoundException(Guid rootID, string message,
            Exception inner)
            : base(message, inner)
        {
            RootID = rootID;
        }

        /// <summary>
        /// Records Guid.Empty as RootID when no root is supplied.
        /// </summary>
        public ReportRootListNotFoundException(string message, Exception inner)
            : this(Guid.Empty, message, inner)
        {
        }

        protected ReportRootListNotFoundException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
