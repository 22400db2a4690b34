/*
 * Holds one error log record as a serializable object with ten private fields. The full
 * constructor fills all ten in order, and each field has a get/set property that stores and
 * returns the value with no checks or conversions. A caller can use either the full constructor or
 * the parameterless one followed by setters, and both routes give the same state.
 */
namespace TALRENIX.LMS.BusinessEntities.Logging
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// LmsErrorLog对象，与表LmsErrorLog对应
	/// </summary>
	[Serializable]
	public class LmsErrorLog
	{
		private int logIdField;
		private DateTime createTimeField;
		private string userNameField;
		private string userTypeField;
		private int errorPriorityField;
		private string notifyMessageField;
		private string baseErrorMessageField;
		private string traceField;
		private string errorMethodsField;
		private string remarkField;

		/// <summary>
		/// Leaves every field at its type default: LogId and ErrorPriority are 0, CreateTime is
		/// DateTime.MinValue, and all eight strings are null, so readers must expect nulls until
		/// the properties are set.
		/// </summary>
		public LmsErrorLog()
		{
		}
		
		/// <summary>
		/// Arguments are stored exactly as given, with no validation. userName and userType are
		/// adjacent strings, as are the six trailing ones, so swapping two of them compiles without
		/// warning and files text under the wrong column.
		/// </summary>
		public LmsErrorLog(int logId, DateTime createTime, string userName, string userType, int errorPriority, string notifyMessage, string baseErrorMessage, string trace, string errorMethods, string remark)
		{			
			this.logIdField = logId;
			this.createTimeField = createTime;
			this.userNameField = userName;
			this.userTypeField = userType;
			this.errorPriorityField = errorPriority;
			this.notifyMessageField = notifyMessage;
			this.baseErrorMessageField = baseErrorMessage;
			this.traceField = trace;
			this.errorMethodsField = errorMethods;
			this.remarkField = remark;
		}
		
		public int LogId
		{
			get { return logIdField; }
			set { this.logIdField = value; }
		}
		
		public DateTime CreateTime
		{
			get { return createTimeField; }
			set { this.createTimeField = value; }
		}
		
		public string UserName
		{
			get { return userNameField; }
			set { this.userNameField = value; }
		}
		
		public string UserType
		{
			get { return userTypeField; }
			set { this.userTypeField = value; }
		}
		
		public int ErrorPriority
		{
			get { return errorPriorityField; }
			set { this.errorPriorityField = value; }
		}
		
		public string NotifyMessage
		{
			get { return notifyMessageField; }
			set { this.notifyMessageField = value; }
		}
		
		public string BaseErrorMessage
		{
			get { return baseErrorMessageField; }
			set { this.baseErrorMessageField = value; }
		}
		
		public string Trace
		{
			get { return traceField; }
			set { this.traceField = value; }
		}
		
		public string ErrorMethods
		{
			get { return errorMethodsField; }
			set { this.errorMethodsField = value; }
		}
		
		public string Remark
		{
			get { return remarkField; }
			set { this.remarkField = value; }
		}
	}
}
