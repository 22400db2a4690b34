namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions {
    
    
    /// <summary>
    /// Exception for is returned when Tb_r_InfoClickRecordNotFound fails to find data by specified ArticleClickID.
    /// </summary>
    public class Tb_r_InfoClickRecordNotFoundException : System.Exception {
        
        /// <summary>
        /// Holds the click record number that was searched for. It is 0 after the parameterless
        /// constructor, the message-and-inner constructor, and deserialization, since the
        /// serialization constructor restores only the base Exception state. A stored 0 therefore
        /// cannot be told apart from a search for record 0.
        /// </summary>
        private int articleClickIDField;
        
        /// <summary>
        /// Gets ArticleClickID
        /// </summary>
        public int ArticleClickID {
            get {
                return this.articleClickIDField;
            }
            // Assigning a new number later does not change Message, which is fixed when the
            // exception is built.
            set {
                this.articleClickIDField = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the Tb_r_InfoClickRecordNotFoundException
        ///     class
        /// </summary>
        public Tb_r_InfoClickRecordNotFoundException() {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_r_InfoClickRecordNotFoundException
        ///     class
        /// </summary>
        /// <param name="articleClickID">articleClickID param</param>
        public Tb_r_InfoClickRecordNotFoundException(int articleClickID) : 
                this(articleClickID, string.Format(System.Globalization.CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.ArticlePublish.Resources.ExceptionResource.Tb_r_InfoClickRecordNotFoundMessage, articleClickID), null) {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_r_InfoClickRecordNotFoundException
        ///     class
        /// </summary>
        /// <param name="articleClickID">articleClickID param</param>
        /// <param name="message">message param</param>
        public Tb_r_InfoClickRecordNotFoundException(int articleClickID, string message) : 
                this(articleClickID, message, null) {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_r_InfoClickRecordNotFoundException
        ///     class
        /// </summary>
        /// <param name="articleClickID">articleClickID param</param>
        /// <param name="message">message param</param>
        /// <param name="inner">inner param</param>
        public Tb_r_InfoClickRecordNotFoundException(int articleClickID, string message, System.Exception inner) : 
                base(message, inner) {
            // Every constructor that takes a number ends here. The one-argument constructor builds
            // its message by formatting the resource text with the current culture. For 42, a {0}
            // placeholder in that text becomes "42".
            this.articleClickIDField = articleClickID;
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_r_InfoClickRecordNotFoundException
        ///     class
        /// </summary>
        /// <param name="message">message param</param>
        /// <param name="inner">inner param</param>
        public Tb_r_InfoClickRecordNotFoundException(string message, System.Exception inner) : 
                this(0, message, inner) {
        }
        
        /// <summary>
        /// Initializes a new instance of the Tb_r_InfoClickRecordNotFoundException
        ///     class
        /// </summary>
        /// <param name="info">SerializationInfo param</param>
        /// <param name="context">StreamingContext param</param>
        protected Tb_r_InfoClickRecordNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
        }
    }
}
