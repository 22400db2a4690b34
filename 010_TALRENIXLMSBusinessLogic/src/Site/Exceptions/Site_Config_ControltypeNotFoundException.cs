/*
 * Signals that a site config control type with a given integer ID was not found, carrying that ID
 * alongside the message. The constructors chain toward the three-argument one, which sets the
 * message, inner exception and ID.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace TALRENIX.LMS.BusinessLogic.Site.Exceptions
{
    public class Site_Config_ControltypeNotFoundException : Exception
    {
        public int ID { get; set; }

        #region ConstructorS
        public Site_Config_ControltypeNotFoundException()
        {
        }

        /// <summary>
        /// Builds the message by formatting the resource text with the ID under the current
        /// culture.
        /// </summary>
        public Site_Config_ControltypeNotFoundException(Int32 iD)
            : this(iD, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.Site_Config_ControltypeNotFoundMessage, iD))
        {
        }

        public Site_Config_ControltypeNotFoundException(Int32 iD, String message)
            : this(iD, message, null as Exception)
        {
        }

        /// <summary>
        /// The only constructor that assigns ID.
        /// </summary>
        public Site_Config_ControltypeNotFoundException(Int32 iD, String message, Exception inner)
            : base(message, inner)
        {
            ID = iD;
        }

        /// <summary>
        /// Uses 0 as the ID when none is given.
        /// </summary>
        public Site_Config_ControltypeNotFoundException(String message, Exception inner)
            : this(0, message, inner)
        {
        }

        #endregion
        #region Serializable

        protected Site_Config_ControltypeNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
