namespace TALRENIX.LMS.BusinessLogic.LMSReports.Exceptions
{
    using System;
    using System.Runtime.Serialization;

    using TALRENIX.LMS.BusinessLogic.LMSReports.Resources;
    using System.Globalization;


    /// <summary>
    /// thrown when the report for user roles record is not found in Tb_b_ReportForUserRoles
    /// </summary>
    [Serializable()]
    public class ReportForUserRolesNotFoundException : Exception
    {
        /// <summary>
        /// Stays Guid.Empty after the default, message-and-inner and serialization constructors, so
        /// an empty Guid here can also mean no source was given.
        /// </summary>
        private Guid sourceIDField;

        /// <summary>
        /// Null after the default or serialization constructor and empty after the
        /// message-and-inner constructor.
        /// </summary>
        private String userRoleCodeField;


        /// <summary>
        /// The source ID
        /// </summary>
        public Guid SourceID
        {
            get { return sourceIDField; }
            // Changing SourceID or UserRoleCode later leaves Message unchanged; the two-key
            // constructor formats the text once, source first and role second, in the current
            // culture.
            set { sourceIDField = value; }
        }


        /// <summary>
        /// The user role code
        /// </summary>
        public String UserRoleCode
        {
            get { return userRoleCodeField; }
            set { userRoleCodeField = value; }
        }


        /// <summary>
        /// default constructor
        /// </summary>
        public ReportForUserRolesNotFoundException()
            :base()
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sourceID">The source ID</param>
        /// <param name="userRoleCode">The user role code</param>
        public ReportForUserRolesNotFoundException(Guid sourceID, String userRoleCode)
            : this(sourceID, userRoleCode, String.Format(CultureInfo.CurrentCulture, ExceptionResource.ReportForUserRolesNotFoundMessage, sourceID, userRoleCode), null)
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sourceID">The source ID</param>
        /// <param name="userRoleCode">The user role code</param>
        /// <param name="message">a exception message</param>
        public ReportForUserRolesNotFoundException(Guid sourceID, String userRoleCode, String message)
            : this(sourceID, userRoleCode, message, null)
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sourceID">The source ID</param>
        /// <param name="userRoleCode">The user role code</param>
        /// <param name="message">a exception message</param>
        /// <param name="inner">a inner exception</param>
        public ReportForUserRolesNotFoundException(Guid sourceID, String userRoleCode, String message, Exception inner)
            : base(message, inner)
        {
            // Every constructor that takes keys ends here, so both keys are always stored
            // together, after the base call has set Message and InnerException.
            this.sourceIDField = sourceID;
            this.userRoleCodeField = userRoleCode;
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message">a exception message</param>
        /// <param name="inner">a inner exception</param>
        public ReportForUserRolesNotFoundException(String message, Exception inner)
            : this(Guid.Empty, String.Empty, message, inner)
        {
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"> used for deserialization; used to
        /// construct a <see cref="ReportForUserRolesNotFoundException"/> and throws a
        /// <see cref="ArgumentNullException"/> if <paramref name="info"/> is a null reference</param>
        /// <param name="context">used for deserialization; used to
        /// construct a <see cref="ReportForUserRolesNotFoundException"/> and throws a
        /// <see cref="ArgumentNullException"/> if <paramref name="info"/> is a null reference</param>
        protected ReportForUserRolesNotFoundException(SerializationInfo info,
                                    StreamingContext context)
            : base(info, context)
        {
        }
    }
}
