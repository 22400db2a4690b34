#region Using Directives
using System;
using System.Runtime.Serialization;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.ExResource.Resources;

#endregion
namespace TALRENIX.LMS.BusinessLogic.ExResource.Exceptions
{
    /// <summary>
    /// The exception that is thrown when a Ex_r_ResourceExchange with the specified 
    /// Ex_r_ResourceExchange.ResourceExchangeID is not found.
    /// </summary>
    /// <seealso cref="System.Exception"/>
    [SerializableAttribute]
    public class Ex_r_ResourceExchangeNotFoundException : Exception
	{
		#region Public Properties
		int resourceExchangeIDField;
        /// <summary>
		/// The id of the resource exchange that was not found
		/// </summary>
		public int ResourceExchangeID
		{
            get{ return this.resourceExchangeIDField; } 
			// Setting the id after construction does not change Message, which was formatted once
			// from the constructor's id using the current culture.
			set{ this.resourceExchangeIDField = value; }
        }
        #endregion Public Properties

		/// <summary>
		///		Empty constructor
		/// </summary>
	    public Ex_r_ResourceExchangeNotFoundException() : base()
	    {}


		/// <summary>
		///	Creates a new exception using the specifc id
		/// </summary>
		/// <param name="resourceExchangeID">Integer</param>
	    public Ex_r_ResourceExchangeNotFoundException(int resourceExchangeID) 
            : this(resourceExchangeID,string.Format(CultureInfo.CurrentCulture,ExceptionResource.Ex_r_ResourceExchangeNotFoundMessage, resourceExchangeID)
            ,null) 
	    {
	    }

		/// <summary>
		///	Creates a new exception using the specifc id
		/// <param name="resourceExchangeID">Integer</param>
		/// <param name="message">The message to be used for the exception</param>
		/// </summary>
        public Ex_r_ResourceExchangeNotFoundException(int resourceExchangeID, string message) 
            : this(resourceExchangeID, message, null) 
	    {
	    }

		/// <summary>
		/// The default constructor
		/// </summary>
		/// <param name="resourceExchangeID">Integer</param>
		/// <param name="message">The message to be used for the exception</param>
		/// <param name="inner">An inner exception</param>
		public Ex_r_ResourceExchangeNotFoundException(int resourceExchangeID, string message, Exception inner) 
            : base(message, inner) 
        {
            // This is the only constructor that stores the id; every other overload either chains
            // here or, in the parameterless case, leaves the field at 0. The (message, inner)
            // overload passes 0, so 0 means no id was supplied.
            this.resourceExchangeIDField=resourceExchangeID;
        }

		/// <summary>
		///	The constructor
		/// </summary>
		/// <param name="message">The message to be used for the exception</param>
		/// <param name="inner">An inner exception</param>
        public Ex_r_ResourceExchangeNotFoundException(string message, Exception inner) 
            : this(0, message, inner) 
	    {
	    }

		/// <summary>
		///	Protected constructor used for deserialization
		/// </summary>
		/// <param name="info">The serialized object data</param>
		/// <param name="context">The serialization context</param>
        protected Ex_r_ResourceExchangeNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

	}
}
