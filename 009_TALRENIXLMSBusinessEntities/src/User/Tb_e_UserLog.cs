/*
 * Records one user login as a serializable entry: a log ID, a user ID, the client IP as text and
 * the login time, each behind a pass-through property.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.User
{
	/// <summary>
	/// 用户登录记录
	/// </summary>
	[Serializable]
	public class Tb_e_UserLog
	{
		#region 字段
		private int logIDField;

		private int userIDField;

		/// <summary>
		/// The client IP is kept as a string, so IPv4 and IPv6 text both fit and no address parsing
		/// takes place.
		/// </summary>
		private string clientIPField;

		private System.DateTime createTimeField;
		#endregion
		/// 构造函数
		public Tb_e_UserLog() { }
		/// 构造函数
		public Tb_e_UserLog(int logID, int userID, string clientIP, System.DateTime createTime)
		{
			// Fields are set from the arguments as given, and the time is not stamped
			// automatically.
			this.logIDField = logID;
			this.userIDField = userID;
			this.clientIPField = clientIP;
			this.createTimeField = createTime;
		}

		#region 属性
    /// <summary>
    /// 序号
    /// </summary>
    public int LogID
    {
      get { return this.logIDField; }
      set { this.logIDField = value; }
    }

    /// <summary>
    /// 用户ID
    /// </summary>
    public int UserID
    {
      get { return this.userIDField; }
      set { this.userIDField = value; }
    }

    /// <summary>
    /// 登录IP
    /// </summary>
    public string ClientIP
    {
      get { return this.clientIPField; }
      set { this.clientIPField = value; }
    }

    /// <summary>
    /// 登录时间
    /// </summary>
    public System.DateTime CreateTime
    {
      get { return this.createTimeField; }
      set { this.createTimeField = value; }
    }
		#endregion
	}
}
