/*
 * Reports that a site usercontrol config was not found, keeping the numeric ID of the missing
 * config in the ID property. The constructors that take an ID all chain to the three-argument one,
 * which stores the ID. The ID-only overload builds its message from a resource format string.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.Site.Exceptions
{
    /// <summary>
    /// Exception that is thrown when a config does not exist.
    /// </summary>
    [Serializable]
    public class Site_Config_UsercontrolNotFoundException : Exception
    {
        int iDField;
        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the Site_Config_UsercontrolNotFoundException class.
        /// </summary>
        public Site_Config_UsercontrolNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Formats the resource message with the current culture and the ID as its only argument,
        /// so the text can vary with the thread's culture.
        /// </summary>
        public Site_Config_UsercontrolNotFoundException(int iD)
            : this(iD, string.Format(CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.Site.Resources.ExceptionResource.Site_Config_UsercontrolNotFoundMessage, iD), null)
        {
        }

        public Site_Config_UsercontrolNotFoundException(int iD, string message)
            : this(iD, message, null)
        {
        }

        public Site_Config_UsercontrolNotFoundException(int iD, string message, Exception inner)
            : base(message, inner)
        {
            this.iDField = iD;
        }

        /// <summary>
        /// Chains with 0 as the ID, so ID reads 0 when no ID is supplied.
        /// </summary>
        public Site_Config_UsercontrolNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        { 
        }

        protected Site_Config_UsercontrolNotFoundException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
    }
}
