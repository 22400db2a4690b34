namespace TALRENIX.LMS.BusinessLogic.Site.Exceptions {
    
    
    /// <summary>
    /// Exception for is returned when Site_Config_Controltype_policyNotFound fails to find data by specified pathID.
    /// </summary>
    public class Site_Config_Controltype_policyNotFoundException : System.Exception {
        
        /// <summary>
        /// Holds the path number that was searched for. It is 0 after the parameterless
        /// constructor, the message-and-inner constructor, and deserialization, since the
        /// serialization constructor restores only the base Exception state. A stored 0 therefore
        /// cannot be told apart from a search for path 0.
        /// </summary>
        private int pathIDField;
        
        /// <summary>
        /// Gets pathID
        /// </summary>
        public int PathID {
            get {
                return this.pathIDField;
            }
            // Assigning a new path number later does not change Message, which is fixed when the
            // exception is built.
            set {
                this.pathIDField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the
        ///     Site_Config_Controltype_policyNotFoundException class
        /// </summary>
        public Site_Config_Controltype_policyNotFoundException() {
        }
        
        /// <summary>
        /// Initializes a new instance of the
        ///     Site_Config_Controltype_policyNotFoundException class
        /// </summary>
        /// <param name="pathID">pathID param</param>
        public Site_Config_Controltype_policyNotFoundException(int pathID) : 
                this(pathID, string.Format(System.Globalization.CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.Site.Resources.ExceptionResource.Site_Config_Controltype_policyNotFoundMessage, pathID), null) {
        }
        
        /// <summary>
        /// Initializes a new instance of the
        ///     Site_Config_Controltype_policyNotFoundException class
        /// </summary>
        /// <param name="pathID">pathID param</param>
        /// <param name="message">message param</param>
        public Site_Config_Controltype_policyNotFoundException(int pathID, string message) : 
                this(pathID, message, null) {
        }
        
        /// <summary>
        /// Initializes a new instance of the
        ///     Site_Config_Controltype_policyNotFoundException class
        /// </summary>
        /// <param name="pathID">pathID param</param>
        /// <param name="message">message param</param>
        /// <param name="inner">inner param</param>
        public Site_Config_Controltype_policyNotFoundException(int pathID, string message, System.Exception inner) : 
                base(message, inner) {
            // Every constructor that takes a path number ends here. The one-argument constructor
            // builds its message by formatting the resource text with the current culture. For 7,
            // a {0} placeholder in that text becomes "7".
            this.pathIDField = pathID;
        }
        
        /// <summary>
        /// Initializes a new instance of the
        ///     Site_Config_Controltype_policyNotFoundException class
        /// </summary>
        /// <param name="message">message param</param>
        /// <param name="inner">inner param</param>
        public Site_Config_Controltype_policyNotFoundException(string message, System.Exception inner) : 
                this(0, message, inner) {
        }
        
        /// <summary>
        /// Initializes a new instance of the
        ///     Site_Config_Controltype_policyNotFoundException class
        /// </summary>
        /// <param name="info">SerializationInfo param</param>
        /// <param name="context">StreamingContext param</param>
        protected Site_Config_Controltype_policyNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
