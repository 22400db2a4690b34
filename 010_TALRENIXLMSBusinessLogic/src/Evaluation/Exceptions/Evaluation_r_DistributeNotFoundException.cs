using System;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.Evaluation.Resources;

namespace TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions
{
    /// <summary>
    /// A special exception class for Evaluation_r_Distribute query logic
    /// </summary>
    public class Evaluation_r_DistributeNotFoundException : Exception
    {
        #region Public Property

        /// <summary>
        /// Evaluation_r_Distribute object id
        /// </summary>
        public int DistributeID
        {
            // Returns 0 unless a constructor taking an ID ran. The parameterless, (message, inner)
            // and serialization constructors all leave it at 0, so a deserialized instance no
            // longer carries the ID.
            get { return distributeIDField; }
            // Changing the ID after construction does not rewrite Message, which was already
            // formatted from the ID passed in.
            set { distributeIDField = value; }
        }
        /// <summary>
        /// Set only by the (distributeID, message, inner) constructor, which every ID overload
        /// chains to. For example, passing 7 yields DistributeID 7 and a message formatted with 7
        /// under the current culture.
        /// </summary>
        private int distributeIDField;  //Evaluation_r_Distribute object id
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the Evaluation_r_DistributeNotFoundException class with a specified notification.
        /// </summary>
        public Evaluation_r_DistributeNotFoundException() : base() { }
        /// <summary>
        /// Initializes a new instance of the Evaluation_r_DistributeNotFoundException class with a specified Evaluation_r_Distribute id.
        /// </summary>
        /// <param name="distributeID">Evaluation_r_Distribute id</param> 
        public Evaluation_r_DistributeNotFoundException(int distributeID) : this(distributeID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Evaluation_r_DistributeNotFoundMessage, distributeID), null) { }
        /// <summary>
        /// Initializes a new instance of the Evaluation_r_DistributeNotFoundException class with a specified Evaluation_r_Distribute id error message.
        /// </summary>
        /// <param name="distributeID">Evaluation_r_Distribute id</param> 
        /// <param name="message">The message that describes the error </param>
        public Evaluation_r_DistributeNotFoundException(int distributeID, string message) : this(distributeID, message, null) { }
        /// <summary>
        /// Initializes a new instance of the Evaluation_r_DistributeNotFoundException class with a specified Evaluation_r_Distribute id error message and a reference to the inner exception that is cause of this exception.
        /// </summary>
        /// <param name="distributeID">Evaluation_r_Distribute id</param> 
        /// <param name="message">The message that describes the error</param>
        /// <param name="inner">The exception that is the cause of the current exception</param>
        public Evaluation_r_DistributeNotFoundException(int distributeID, string message, Exception inner) : base(message, inner) { distributeIDField = distributeID; }
        /// <summary>
        /// Initializes a new instance of the Evaluation_r_DistributeNotFoundException class with a specified error message and a reference to the inner exception that is cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error</param>
        /// <param name="inner">The exception that is the cause of the current exception</param>
        public Evaluation_r_DistributeNotFoundException(string message, Exception inner) : this(0, message, inner) { }
        /// <summary>
        /// Initializes a new instance of the Evaluation_r_DistributeNotFoundException class with serialized data.
        /// </summary>
        /// <param name="info">System.Serialization parameter</param>
        /// <param name="context">System.Serialization parameter</param>                                
        protected Evaluation_r_DistributeNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
        #endregion
    }
}
