/*
 * Reports that a catalog type id had no match, and keeps the id in TypeID for handlers that need
 * it as a value rather than as text. The other constructors chain toward the three-argument
 * overload, the only one that assigns the id field.
 */
using System;

namespace TALRENIX.LMS.BusinessLogic.CMS.Exceptions
{
    public class CMS_CatalogTypeNotFoundException :Exception
    {
        private int typeIDField;
        public int TypeID
        {
            get { return typeIDField; }
            set { typeIDField = value; }
        }

        public CMS_CatalogTypeNotFoundException()
        {
        }

        /// <summary>
        /// The message comes from the resource entry, formatted with typeID under the current
        /// culture.
        /// </summary>
        public CMS_CatalogTypeNotFoundException(int typeID)
            : this (typeID, 
                String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.CMS_CatalogTypeNotFoundMessage,  typeID), 
                null)
        {
        }

        public CMS_CatalogTypeNotFoundException(int typeID, string message)
            : this (typeID, message, null)
        {
        }

        public CMS_CatalogTypeNotFoundException(int typeID, string message, System.Exception inner)
            : base(message,inner)
        {
            this.typeIDField = typeID;
        }

        /// <summary>
        /// Without an id, TypeID ends up 0, the same value the parameterless constructor leaves by
        /// default.
        /// </summary>
        public CMS_CatalogTypeNotFoundException(string message, System.Exception inner) 
            : this (0, message, inner)
        {
        }

        protected CMS_CatalogTypeNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
