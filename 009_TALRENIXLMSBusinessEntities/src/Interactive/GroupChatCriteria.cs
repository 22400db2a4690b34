/*
 * Holds optional filters for group chat messages and turns them into SQL condition text through
 * ToCriteria. Each property only stores its value. ToCriteria appends one " AND ..." fragment for
 * each filter that is set, skipping null numbers and null or empty strings, so with nothing set it
 * returns an empty string. For GroupID 5 and Status 1 the result is " AND [GroupID] = 5 AND
 * [Status] = 1".
 */
namespace TALRENIX.LMS.BusinessEntities.Interactive
{
	using System;
	
	using Open.Framework;
	
	/// <summary>
	/// 圈子聊天信息Criteria
	/// </summary>
	[Serializable]
	public class GroupChatCriteria
	{
		#region Properties
        /// <summary>
        /// These are nullable so that null means no filter; any value, including 0, adds an
        /// equality condition.
        /// </summary>
        private int? groupIDField = null;
        private int? statusField = null;
        private string groupNameField;
        private string senderLoginNameField;
        private string contentField;

		/// <summary>
		/// 圈子ID
		/// </summary>
		public int? GroupID
		{
		    get { return this.groupIDField; }
		    set
			{
				this.groupIDField = value;
			}
		}
		/// <summary>
		/// 信息状态
		/// </summary>
		public int? Status
		{
		    get { return this.statusField; }
		    set {this.statusField = value;}
		}
		/// <summary>
		/// 圈子名称
		/// </summary>
		public string GroupName
		{
		    get { return this.groupNameField; }
		    set
			{
				this.groupNameField = value;
			}
		}
		/// <summary>
		/// 发送人登录名
		/// </summary>
		public string SenderLoginName
		{
		    get { return this.senderLoginNameField; }
		    set
			{
				this.senderLoginNameField = value;
			}
		}
		/// <summary>
		/// 消息内容
		/// </summary>
		public string Content
		{
		    get { return this.contentField; }
		    set
			{
				this.contentField = value;
			}
		}
		#endregion

		#region Business Methods

		/// <summary>
		/// 转换成为查询条件
		/// </summary>
		public string ToCriteria()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			if(this.groupIDField != null)
			{
                result.Append(" AND [GroupID] = " + this.groupIDField.ToString());
			}
			if(this.statusField != null)
			{
                result.Append(" AND [Status] = " + this.statusField.ToString());
			}
			if(!string.IsNullOrEmpty(this.groupNameField))
			{
                // The field is passed by ref, so the value the check leaves in it is what gets
                // appended next, and the property returns that value afterwards too.
                SqlDBArgumentUtility.CheckStringArgument(ref this.groupNameField, "圈子名称", true);
				// The group name is matched indirectly: matching names are looked up in FI_Group,
				// and chat rows are kept by their GroupID.
				result.Append(" AND [GroupID] IN (SELECT [GroupID] FROM [FI_Group] WHERE [GroupName] LIKE '%" + this.groupNameField + "%')");
			}
			if(!string.IsNullOrEmpty(this.contentField))
			{
                SqlDBArgumentUtility.CheckStringArgument(ref this.contentField, "消息内容", true);
				result.Append(" AND [Content] LIKE '%" + this.contentField + "%'");
			}
			if(!string.IsNullOrEmpty(this.senderLoginNameField))
			{
                SqlDBArgumentUtility.CheckStringArgument(ref this.senderLoginNameField, "发送人", true);
				// The sender is found by login name in tb_e_UserInfo, so one pattern can match
				// several senders.
				result.Append(" AND [SenderID] IN (SELECT UserID FROM [dbo].[tb_e_UserInfo] WHERE [LoginName] LIKE '%" + this.senderLoginNameField + "%')");
			}
			return result.ToString();
		}
		#endregion
	}
}
