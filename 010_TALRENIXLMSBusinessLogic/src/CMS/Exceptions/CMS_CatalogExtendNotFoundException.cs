/*
 * Signals that a catalog extension lookup found nothing, and keeps the catalog ID on the
 * exception. Each constructor that takes an ID chains into the three-argument one, which is the
 * only place the ID is stored. The other paths leave it at 0.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.CMS.Exceptions
{
    /// <summary>
    /// CMS_CatalogExtendNotFoundException 的摘要说明
    /// </summary>
    public class CMS_CatalogExtendNotFoundException : Exception
    {
        private int catalogIDField;

        public int CatalogID
        {
            get { return this.catalogIDField; }
            set { this.catalogIDField = value; }
        }

        public CMS_CatalogExtendNotFoundException() : base() { }

        /// <summary>
        /// Formats the resource message with catalogID under the current culture, then chains on
        /// with no inner exception.
        /// </summary>
        public CMS_CatalogExtendNotFoundException(int catalogID)
            : this(catalogID, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.CMS_CatalogExtendNotFoundMessage, catalogID), null) { }

        public CMS_CatalogExtendNotFoundException(int catalogID, string message)
            : this(catalogID, message, null) { }

        public CMS_CatalogExtendNotFoundException(int catalogID, string message, Exception inner) : base(message, inner) { this.catalogIDField = catalogID; }

        /// <summary>
        /// No ID is known here, so CatalogID is set to 0.
        /// </summary>
        public CMS_CatalogExtendNotFoundException(string message, Exception inner)
            : this(0, message, inner) { }

        protected CMS_CatalogExtendNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
