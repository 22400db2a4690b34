using System;
using System.Runtime.Serialization;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.Site.Resources;

namespace TALRENIX.LMS.BusinessLogic.Site.Exceptions
{
    /// <summary>
    /// This exception is thrown when a site function type could not be found.
    /// </summary>
    public class Site_FunctionTypeNotFoundException : Exception
    {
        /// <summary>
        /// Stays 0 when built through the parameterless or the message-and-inner constructors, so a
        /// TypeID of 0 cannot be told apart from a real id of 0.
        /// </summary>
        private int typeIDField;

        /// <summary>
        /// ID of not found type.
        /// </summary>
        public int TypeID
        {
            get { return typeIDField; }
            // The message is formatted only once, in the constructor, so setting a new id here
            // does not change Message; built with 5 and then set to 7, TypeID reads 7 while
            // Message still uses 5.
            set { typeIDField = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Site_FunctionTypeNotFoundException"/> class.
        /// </summary>
        public Site_FunctionTypeNotFoundException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Site_FunctionTypeNotFoundException"/> class.
        /// </summary>
        /// <param name="typeID">
        /// ID of not found type.
        /// </param>
        public Site_FunctionTypeNotFoundException(int typeID)
            : this(typeID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Site_FunctionTypeNotFoundMessage, typeID), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Site_FunctionTypeNotFoundException"/> class.
        /// </summary>
        /// <param name="typeID">
        /// ID of not found type.
        /// </param>
        /// <param name="message">The message.</param>
        public Site_FunctionTypeNotFoundException(int typeID, string message)
            : this(typeID, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Site_FunctionTypeNotFoundException"/> class.
        /// </summary>
        /// <param name="typeID">
        /// ID of not found type.
        /// </param>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public Site_FunctionTypeNotFoundException(int typeID, string message, Exception inner)
            : base(message, inner)
        {
            // Every constructor that takes an id ends here, so this is where the id is stored.
            this.typeIDField = typeID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Site_FunctionTypeNotFoundException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public Site_FunctionTypeNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Site_FunctionTypeNotFoundException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected Site_FunctionTypeNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
