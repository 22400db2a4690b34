#region Using Directives
using System;
using System.Runtime.Serialization;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.Interactive.Resources;

#endregion
namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
    /// <summary>
    /// The exception that is thrown when a Friends with the specified 
    /// Friends.ID is not found.
    /// </summary>
    /// <seealso cref="System.Exception"/>
    [SerializableAttribute]
    public class FriendsNotFoundException : Exception
	{
		/// <summary>
		///		Empty constructor
		/// </summary>
	    public FriendsNotFoundException() : base()
	    {}


		/// <summary>
		///	Creates a new exception using the specifc id
		/// </summary>
		/// <param name="iD">Integer</param>
	    public FriendsNotFoundException(int iD) 
            : this(iD,string.Format(CultureInfo.CurrentCulture,ExceptionResource.FriendsNotFoundMessage, iD)
            ,null) 
	    {
	    }

		/// <summary>
		///	Creates a new exception using the specifc id
		/// <param name="iD">Integer</param>
		/// <param name="message">The message to be used for the exception</param>
		/// </summary>
        public FriendsNotFoundException(int iD, string message) 
            : this(iD, message, null) 
	    {
	    }

		/// <summary>
		///	The default constructor
		/// </summary>
		/// <param name="message">The message to be used for the exception</param>
		/// <param name="inner">An inner exception</param>
        public FriendsNotFoundException(string message, Exception inner) 
            : this(0, message, inner) 
	    {
	    }

		/// <summary>
		///	The default constructor
		/// </summary>
		/// <param name="iD">Integer</param>
		/// <param name="message">The message to be used for the exception</param>
		/// <param name="inner">An inner exception</param>
		public FriendsNotFoundException(int iD, string message, Exception inner) 
            : base(message, inner) 
	    {
        }

		/// <summary>
		///	Protected constructor used for deserialization
		/// </summary>
		/// <param name="info">The serialized object data</param>
		/// <param name="context">The serialization context</param>
        protected FriendsNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

	}
}
