#region ■ Using namespaces ■

using System;
using System.Diagnostics;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.Interactive.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
	/// <summary>
	/// Represents the exception that is thrown when a UserInfo was not found.
	/// </summary>
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Otsukaresamadesu Generator", "1.0.0.0")]
	[Serializable()]
	[DebuggerDisplay("Message = {Message}")]
	public class UserInfoNotFoundException : Exception
	{
		#region ■ Constructor ■

		/// <summary>
		/// Creates an exception without a message or inner exception.
		/// </summary>
		public UserInfoNotFoundException()
		{
		}
		/// <summary>
		/// Creates an exception without an inner exception with the specified
		/// UserInfo identifier.
		/// </summary>
		/// <param name="userID">The UserInfo identifier.</param>
		public UserInfoNotFoundException(int userID)
			: this(userID, string.Format(System.Globalization.CultureInfo.CurrentCulture,
			ExceptionResource.UserInfoNotFoundMessage, userID), null)
		{
		}
		/// <summary>
		/// Creates an exception without an inner exception with the specified
		/// UserInfo identifier and message.
		/// </summary>
		/// <param name="userID">The UserInfo identifier.</param>
		/// <param name="message">The exception message.</param>
		public UserInfoNotFoundException(int userID, String message)
			: this(userID, message, null)
		{
		}
		/// <summary>
		/// Creates an exception with a message and inner exception.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="inner">The inner exception.</param>
		public UserInfoNotFoundException(String message, Exception inner)
			: this(0, message, inner)
		{
		}
		/// <summary>
		/// Creates an exception with the specified UserInfo identifier, message
		/// and inner exception.
		/// </summary>
		/// <param name="userID">The UserInfo identifier.</param>
		/// <param name="message">The exception message.</param>
		/// <param name="inner">The inner exception.</param>
		public UserInfoNotFoundException(int userID, String message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Creates an exception using a SerializationInfo with serialized data
		/// and context information.
		/// </summary>
		/// <param name="info">The SerializationInfo.</param>
		/// <param name="context">The StreamingContext.</param>
		protected UserInfoNotFoundException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}
}
