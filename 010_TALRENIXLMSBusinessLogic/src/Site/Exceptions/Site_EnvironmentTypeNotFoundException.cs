using System;
using System.Globalization;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.Site.Resources;

namespace TALRENIX.LMS.BusinessLogic.Site.Exceptions
{
	/// <summary>
	/// Represents the exception thrown when a TALRENIX_LMS EnvironmentType item cannot be found.
	/// </summary>
	public class Site_EnvironmentTypeNotFoundException : Exception
	{
		/// <summary>
		/// Backs ID. It defaults to 0, which is also what the parameterless and message/inner
		/// constructors leave here, so 0 can mean no number was given.
		/// </summary>
		private int iDField;
		
		/// <summary>
		/// Gets or sets the iD value.
		/// </summary>
		public int ID
		{
			get
			{
				return this.iDField;
			}
			// Changing ID after construction does not update Message, which was formatted once
			// from the constructor's arguments.
			set
			{
				this.iDField = value;
			}
		}

		/// <summary>
		/// Constructs a Site_EnvironmentTypeNotFoundException instance.
		/// </summary>
		public Site_EnvironmentTypeNotFoundException()
			: base()
		{
		}

		/// <summary>
		/// Constructs a Site_EnvironmentTypeNotFoundException instance.
		/// </summary>
		/// <param name="iD">Site_Environment's iD.</param>
		public Site_EnvironmentTypeNotFoundException(int iD)
			: this(iD, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Site_EnvironmentTypeNotFoundMessage, iD), null)
		{
		}
		
		/// <summary>
		/// Constructs a Site_EnvironmentTypeNotFoundException instance.
		/// </summary>
		/// <param name="iD">Site_Environment's iD.</param>
		/// <param name="message">Exception message.</param>
		public Site_EnvironmentTypeNotFoundException(int iD, string message)
			: this(iD, message, null)
		{
		}
		
		/// <summary>
		/// Constructs a Site_EnvironmentTypeNotFoundException instance;
		/// </summary>
		/// <param name="iD">Site_Environment's iD.</param>
		/// <param name="message">Exception message.</param>
		/// <param name="inner">An inner Exception that was thrown.</param>
		public Site_EnvironmentTypeNotFoundException(int iD, string message, Exception inner)
			: base(message, inner)
		{
			// Only constructors that take an iD store it. The message passed alongside may differ
			// from the resource text built by the int-only constructor.
			this.iDField = iD;
		}
		
		/// <summary>
		/// Constructs a Site_EnvironmentTypeNotFoundException instance;
		/// </summary>
		/// <param name="message">Exception message.</param>
		/// <param name="inner">An inner Exception that was thrown.</param>
		public Site_EnvironmentTypeNotFoundException(string message, Exception inner)
			: this(default(int), message, inner)
		{
		}
		
		/// <summary>
		/// Constructs a Site_EnvironmentTypeNotFoundException instance.
		/// </summary>
		/// <param name="info">Serialization info.</param>
		/// <param name="context">Streaming context.</param>
		protected Site_EnvironmentTypeNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
