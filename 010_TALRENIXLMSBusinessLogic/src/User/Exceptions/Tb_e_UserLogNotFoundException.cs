/*
 * Reports a missing user log entry by integer log ID, with the same chain. The ID-only form
 * formats the ID into a culture-aware resource message, and all forms end in Exception(message,
 * inner).
 */
namespace TALRENIX.LMS.BusinessLogic.User.Exceptions
{
    using System;
    using TALRENIX.LMS.BusinessLogic.User.Resources;
    using System.Runtime.Serialization;
    using System.Globalization;
    public class Tb_e_UserLogNotFoundException : Exception
    {
        public Tb_e_UserLogNotFoundException()
            : base()
        { }

        public Tb_e_UserLogNotFoundException(Int32 logID)
            : this(logID,
            string.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_e_UserLogNotFoundMessage, logID))
        {
        }

        public Tb_e_UserLogNotFoundException(Int32 logID, String message)
            : this(logID, message, null)
        {
        }

        /// <summary>
        /// With no ID available, 0 is passed on, and the full constructor discards it as it does
        /// every logID.
        /// </summary>
        public Tb_e_UserLogNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        public Tb_e_UserLogNotFoundException(Int32 logID, string message, Exception inner)
            : base(message, inner)
        {
        }
        protected Tb_e_UserLogNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
