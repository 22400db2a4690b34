/*
 * Carries one log entry as ten values: its LogId, a time, who acted and their type, a numeric
 * operation type, the target, a server name, an IP address, a page URL and a remark. An instance
 * comes either empty, to be filled value by value, or fully filled through the ten-argument
 * constructor. Nothing is computed or checked.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Logging
{
	/// <summary>
	/// LmsBusinessLog实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class LmsBusinessLog
    {
        #region Model
        private int logIdField;
        /// <summary>
        /// DateTime is a value type, so an instance built with the empty constructor holds
        /// DateTime.MinValue here until it is set.
        /// </summary>
        private DateTime createTimeField;
        private string userNameField;
        private string userTypeField;
        /// <summary>
        /// Stored as a plain int; this class defines no list of allowed operation codes.
        /// </summary>
        private int operationTypeField;
        private string targetField;
        private string serverNameField;
        /// <summary>
        /// Stored as given with no format check, so any text, or null, is accepted.
        /// </summary>
        private string ipAddressField;
        private string pageURLField;
        private string remarkField;
		/// <summary>
		/// LmsBusinessLog
		/// </summary>
		public LmsBusinessLog()
		{}
		#region Model
		/// <summary>
		/// Several neighbouring parameters are strings, so arguments passed in the wrong order
		/// still compile and simply land in the wrong fields.
		/// </summary>
		public LmsBusinessLog(
			int logId,
			DateTime createTime,
			string userName,
			string userType,
			int operationType,
			string target,
			string serverName,
			string ipAddress,
			string pageURL,
			string remark
		)
		{
			this.logIdField=logId;
			this.createTimeField=createTime;
			this.userNameField=userName;
			this.userTypeField=userType;
			this.operationTypeField=operationType;
			this.targetField=target;
			this.serverNameField=serverName;
			this.ipAddressField=ipAddress;
			this.pageURLField=pageURL;
			this.remarkField=remark;
		}
		/// <summary>
		/// 日志ID
		/// </summary>
		public int LogId
		{
			set{ this.logIdField=value;}
			get{return this.logIdField;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ this.createTimeField=value;}
			get{return this.createTimeField;}
		}
		/// <summary>
		/// 操作人
		/// </summary>
		public string UserName
		{
			set{ this.userNameField=value;}
			get{return this.userNameField;}
		}
		/// <summary>
		/// 操作人类型
		/// </summary>
		public string UserType
		{
			set{ this.userTypeField=value;}
			get{return this.userTypeField;}
		}
		/// <summary>
		/// 操作类型
		/// </summary>
		public int OperationType
		{
			set{ this.operationTypeField=value;}
			get{return this.operationTypeField;}
		}
		/// <summary>
		/// 操作对象
		/// </summary>
		public string Target
		{
			set{ this.targetField=value;}
			get{return this.targetField;}
		}
		/// <summary>
		/// 服务器名称
		/// </summary>
		public string ServerName
		{
			set{ this.serverNameField=value;}
			get{return this.serverNameField;}
		}
		/// <summary>
		/// IP地址
		/// </summary>
		public string IpAddress
		{
			set{ this.ipAddressField=value;}
			get{return this.ipAddressField;}
		}
		/// <summary>
		/// 页面路径
		/// </summary>
		public string PageURL
		{
			set{ this.pageURLField=value;}
			get{return this.pageURLField;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ this.remarkField=value;}
			get{return this.remarkField;}
		}
		#endregion Model
        #endregion Model
        
    }
}
