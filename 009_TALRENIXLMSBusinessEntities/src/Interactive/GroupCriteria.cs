/*
 * Collects optional filters for groups and turns them into a chain of " AND ..." SQL conditions
 * with ToCriteria, in the fixed order status, type, name, description, notice, creator. The checks
 * read the public properties, but each string is validated through its backing field by ref.
 * Because the getters return those same fields, the text appended is the value left after the
 * check.
 */
namespace TALRENIX.LMS.BusinessEntities.Interactive
{
	using System;
	
	using Open.Framework;
	
	/// <summary>
	/// 圈子Criteria
	/// </summary>
	[Serializable]
	public class GroupCriteria
	{

		#region Properties
		
		private int? groupStatusField = null;
		private int? groupTypeIDField = null;
		/// <summary>
		/// Three text filters start as empty strings and the creator name starts as null.
		/// ToCriteria uses IsNullOrEmpty, so both defaults mean no filter.
		/// </summary>
		private string groupNameField = "";
		private string groupDescriptionField = "";
		private string groupNoticeField = "";
		private string creatorLoginNameField;
		/// <summary>
		/// 圈子状态
		/// </summary>
		public int? GroupStatus
		{
		    get { return this.groupStatusField; }
		    set {this.groupStatusField = value;}
		}
		/// <summary>
		/// 圈子类别
		/// </summary>
		public int? GroupTypeID
		{
		    get { return this.groupTypeIDField; }
		    set {this.groupTypeIDField = value;}
		}
		/// <summary>
		/// 圈子名称
		/// </summary>
		public string GroupName
		{
		    get { return this.groupNameField; }
		    set {this.groupNameField = value;}
		}
		/// <summary>
		/// 圈子说明
		/// </summary>
		public string GroupDescription
		{
		    get { return this.groupDescriptionField; }
		    set {this.groupDescriptionField = value;}
		}
		/// <summary>
		/// 圈子公告
		/// </summary>
		public string GroupNotice
		{
		    get { return this.groupNoticeField; }
		    set {this.groupNoticeField = value;}
		}
		/// <summary>
		/// 创建人登录名
		/// </summary>
		public string CreatorLoginName
		{
		    get { return this.creatorLoginNameField; }
		    set
			{
				this.creatorLoginNameField = value;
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
			if(GroupStatus != null)
			{
				// For GroupStatus 1 and GroupTypeID 3 the result begins " AND [Status] = 1 AND
				// [GroupTypeID] = 3"; a null value adds nothing.
				result.Append(" AND [Status] = " + GroupStatus.ToString());
			}
			if(GroupTypeID != null)
			{
				result.Append(" AND [GroupTypeID] = " + GroupTypeID.ToString());
			}
			if(!string.IsNullOrEmpty(GroupName))
			{
                SqlDBArgumentUtility.CheckStringArgument(ref this.groupNameField, "圈子名称", true);
				result.Append(" AND [GroupName] LIKE '%" + GroupName + "%'");
			}
			if(!string.IsNullOrEmpty(GroupDescription))
			{
                SqlDBArgumentUtility.CheckStringArgument(ref this.groupDescriptionField, "圈子说明", true);
				result.Append(" AND [Description] LIKE '%" + GroupDescription + "%'");
			}
			if(!string.IsNullOrEmpty(GroupNotice))
			{
                SqlDBArgumentUtility.CheckStringArgument(ref this.groupNoticeField, "圈子公告", true);
				result.Append(" AND [Notice] LIKE '%" + GroupNotice + "%'");
			}
			if(!string.IsNullOrEmpty(CreatorLoginName))
			{
                SqlDBArgumentUtility.CheckStringArgument(ref this.creatorLoginNameField, "圈子创建人", true);
				// The creator is matched by login name in tb_e_UserInfo, and group rows are kept
				// when CreatorID is among the matching UserIDs, so several users can match one
				// pattern.
				result.Append(" AND [CreatorID] IN (SELECT UserID FROM [dbo].[tb_e_UserInfo] WHERE [LoginName] LIKE '%" + CreatorLoginName + "%')");
			}
			return result.ToString();
		}
		#endregion
	}
}
