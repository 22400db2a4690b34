namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions {
    
    
    /// <summary>
    /// Exception for is returned when Tb_b_ResourceTypeNotFound fails to find data by specified ResourceTypeCode.
    /// </summary>
    public class Tb_b_ResourceTypeNotFoundException : System.Exception {
        
        /// <summary>
        /// Holds the code that was searched for. It stays null after the parameterless constructor
        /// and after deserialization, because the serialization constructor restores only the base
        /// Exception state. The message-and-inner constructor stores string.Empty instead of null.
        /// </summary>
        private string resourceTypeCodeField;
        
        /// <summary>
        /// Gets ResourceTypeCode
        /// </summary>
        public string ResourceTypeCode {
            get {
                return this.resourceTypeCodeField;
            }
            // Assigning a new code later does not change Message, which is fixed when the
            // exception is built.
            set {
                this.resourceTypeCodeField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the Tb_b_ResourceTypeNotFoundException
        ///     class
        /// </summary>
        public Tb_b_ResourceTypeNotFoundException() {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_b_ResourceTypeNotFoundException
        ///     class
        /// </summary>
        /// <param name="resourceTypeCode">resourceTypeCode param</param>
        public Tb_b_ResourceTypeNotFoundException(string resourceTypeCode) : 
                this(resourceTypeCode, string.Format(System.Globalization.CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.Inquiry.Resources.ExceptionResource.Tb_b_ResourceTypeNotFoundMessage, resourceTypeCode), null) {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_b_ResourceTypeNotFoundException
        ///     class
        /// </summary>
        /// <param name="resourceTypeCode">resourceTypeCode param</param>
        /// <param name="message">message param</param>
        public Tb_b_ResourceTypeNotFoundException(string resourceTypeCode, string message) : 
                this(resourceTypeCode, message, null) {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_b_ResourceTypeNotFoundException
        ///     class
        /// </summary>
        /// <param name="resourceTypeCode">resourceTypeCode param</param>
        /// <param name="message">message param</param>
        /// <param name="inner">inner param</param>
        public Tb_b_ResourceTypeNotFoundException(string resourceTypeCode, string message, System.Exception inner) : 
                base(message, inner) {
            // Every constructor that takes a code ends here. The one-argument constructor builds
            // its message by formatting the resource text with the current culture. For code
            // "PDF", a {0} placeholder in that text becomes "PDF", and a null code becomes an
            // empty string.
            this.resourceTypeCodeField = resourceTypeCode;
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_b_ResourceTypeNotFoundException
        ///     class
        /// </summary>
        /// <param name="message">message param</param>
        /// <param name="inner">inner param</param>
        public Tb_b_ResourceTypeNotFoundException(string message, System.Exception inner) : 
                this(string.Empty, message, inner) {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_b_ResourceTypeNotFoundException
        ///     class
        /// </summary>
        /// <param name="info">SerializationInfo param</param>
        /// <param name="context">StreamingContext param</param>
        protected Tb_b_ResourceTypeNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
