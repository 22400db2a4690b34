/*
 * Represents one group as a serializable record with its ID, name, type, description, notice,
 * icon, creator, creation time and status. It also has four display fields: the type name, the
 * creator name, the creator nickname and the member count. The full constructor fills only the
 * nine stored fields. The display fields must be set afterwards through their properties, and
 * otherwise they stay null or 0.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
	//实体对象：群表
	[Serializable]
    public class Group
	{
		//构造函数：默认构造函数
		public Group()
		{}
		//构造函数：完全构造函数
		public Group(int groupID, string groupName, int groupTypeID, string description, string notice, string icon, int creatorID, DateTime createTime, byte status)
        {
			this.groupIDField=groupID;
			this.groupNameField=groupName;
			this.groupTypeIDField=groupTypeID;
			this.descriptionField=description;
			this.noticeField=notice;
			this.iconField=icon;
			this.creatorIDField=creatorID;
			this.createTimeField=createTime;
			this.statusField=status;
        }
	
		//群ID
		private int groupIDField;
		public int GroupID
		{
			get{return this.groupIDField;}
			set{this.groupIDField=value;}
		}
        //群名称
		private string groupNameField;
		public string GroupName
		{
			get{return this.groupNameField;}
			set{this.groupNameField=value;}
		}
        //群组类型 学校/自定义组
		private int groupTypeIDField;
		/// <summary>
		/// GroupTypeID is an int code and GroupTypeName carries its readable name, but setting one
		/// does not update the other.
		/// </summary>
		public int GroupTypeID
		{
			get{return this.groupTypeIDField;}
			set{this.groupTypeIDField=value;}
		}
		//描述
		private string descriptionField;
		public string Description
		{
			get{return this.descriptionField;}
			set{this.descriptionField=value;}
		}
		//群公告
		private string noticeField;
		public string Notice
		{
			get{return this.noticeField;}
			set{this.noticeField=value;}
		}
		//群头像
		private string iconField;
		public string Icon
		{
			get{return this.iconField;}
			set{this.iconField=value;}
		}
		//创建人ID
		private int creatorIDField;
		public int CreatorID
		{
			get{return this.creatorIDField;}
			set{this.creatorIDField=value;}
		}
		//创建时间
		private DateTime createTimeField;
		public DateTime CreateTime
		{
			get{return this.createTimeField;}
			set{this.createTimeField=value;}
		}
		//用户状态 1表示正常、0表示异常
		private byte statusField;
		/// <summary>
		/// Status is a byte, so any assigned value must fit from 0 to 255, and an int needs an
		/// explicit cast. The constructor's status parameter is already a byte.
		/// </summary>
		public byte Status
		{
			get{return this.statusField;}
			set{this.statusField=value;}
		}
        //群组类型名称
        private string groupTypeNameField;
        public string GroupTypeName
        {
            get { return this.groupTypeNameField; }
            set { this.groupTypeNameField = value; }
        }
        //创建人名称
        private string creatorNameField;
        /// <summary>
        /// CreatorName and CreatorNickName are kept separately from CreatorID and are not looked up
        /// from it.
        /// </summary>
        public string CreatorName
        {
            get { return this.creatorNameField; }
            set { this.creatorNameField = value; }
        }
        //创建人昵称
        private string creatorNickNameField;
        public string CreatorNickName
        {
            get { return this.creatorNickNameField; }
            set { this.creatorNickNameField = value; }
        }
        //群人数
        private int memberCountField;
        /// <summary>
        /// MemberCount is a stored value, not counted from any member list, so it changes only when
        /// something assigns it.
        /// </summary>
        public int MemberCount
        {
            get { return this.memberCountField; }
            set { this.memberCountField = value; }
        }
	}
}
