#region ■ Using namespaces ■

using System;
using System.Diagnostics;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.Interactive.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.Interactive.Exceptions
{
	/// <summary>
	/// Represents the exception that is thrown when a UserPrivacy was not found.
	/// </summary>
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Otsukaresamadesu Generator", "1.0.0.0")]
	[Serializable()]
	[DebuggerDisplay("Message = {Message}")]
	public class UserPrivacyNotFoundException : Exception
	{
		#region ■ Constructor ■

		/// <summary>
		/// Creates an exception without a message or inner exception.
		/// </summary>
		public UserPrivacyNotFoundException()
		{
		}
		/// <summary>
		/// Creates an exception without an inner exception with the specified
		/// UserPrivacy identifier.
		/// </summary>
		/// <param name="iD">The UserPrivacy identifier.</param>
		public UserPrivacyNotFoundException(int iD)
			: this(iD, string.Format(System.Globalization.CultureInfo.CurrentCulture,
			ExceptionResource.UserPrivacyNotFoundMessage, iD), null)
		{
		}
		/// <summary>
		/// Creates an exception without an inner exception with the specified
		/// UserPrivacy identifier and message.
		/// </summary>
		/// <param name="iD">The UserPrivacy identifier.</param>
		/// <param name="message">The exception message.</param>
		public UserPrivacyNotFoundException(int iD, String message)
			: this(iD, message, null)
		{
		}
		/// <summary>
		/// Creates an exception with a message and inner exception.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="inner">The inner exception.</param>
		public UserPrivacyNotFoundException(String message, Exception inner)
			: this(0, message, inner)
		{
		}
		/// <summary>
		/// Creates an exception with the specified UserPrivacy identifier, message
		/// and inner exception.
		/// </summary>
		/// <param name="iD">The UserPrivacy identifier.</param>
		/// <param name="message">The exception message.</param>
		/// <param name="inner">The inner exception.</param>
		public UserPrivacyNotFoundException(int iD, String message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Creates an exception using a SerializationInfo with serialized data
		/// and context information.
		/// </summary>
		/// <param name="info">The SerializationInfo.</param>
		/// <param name="context">The StreamingContext.</param>
		protected UserPrivacyNotFoundException(
			System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		#endregion
	}
}
