/*
 * Holds one friend relation: its own ID, the owning UserID, the FriendsID, a group ID, the time it
 * was added, a remark and a status byte, plus nickname and avatar strings. The seven-argument
 * constructor fills only the first seven, so FriendsNickName and Avatar stay null until set
 * through their properties.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
	/// <summary>
	/// Tb_s_Friends 朋友实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class Friends
    {
        #region Model
		private int iDField;
		private int userIDField;
		private int friendsIDField;
		private int friendsGroupIDField;
		private DateTime addingTimeField;
		private string remarkField;
		/// <summary>
		/// Being a byte, the status can only hold 0 to 255, and this class gives those numbers no
		/// meaning.
		/// </summary>
		private byte statusField;
        /// <summary>
        /// No constructor sets this or the avatar field; only the property setters do.
        /// </summary>
        private string friendsNickNameField;
        private string avatarField;
        public string FriendsNickName
        {
            get { return friendsNickNameField; }
            set { friendsNickNameField = value; }
        }
        public string Avatar
        {
            get { return avatarField; }
            set { avatarField = value; }
        }
		/// <summary>
		/// Tb_s_Friends
		/// </summary>
		public Friends()
		{}
		#region Model
		/// <summary>
		/// Copies the values directly with no range or null checks; AddingTime is kept exactly as
		/// passed.
		/// </summary>
		public Friends(
			int iD,
			int userID,
			int friendsID,
			int friendsGroupID,
			DateTime addingTime,
			string remark,
			byte status
		)
		{
			this.iDField=iD;
			this.userIDField=userID;
			this.friendsIDField=friendsID;
			this.friendsGroupIDField=friendsGroupID;
			this.addingTimeField=addingTime;
			this.remarkField=remark;
			this.statusField=status;
		}
		/// <summary>
		/// 唯一编码 自增
		/// </summary>
		public int ID
		{
			set{ this.iDField=value;}
			get{return this.iDField;}
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public int UserID
		{
			set{ this.userIDField=value;}
			get{return this.userIDField;}
		}
		/// <summary>
		/// 朋友ID
		/// </summary>
		public int FriendsID
		{
			set{ this.friendsIDField=value;}
			get{return this.friendsIDField;}
		}
		/// <summary>
		/// 朋友组ID
		/// </summary>
		public int FriendsGroupID
		{
			set{ this.friendsGroupIDField=value;}
			get{return this.friendsGroupIDField;}
		}
		/// <summary>
		/// 添加朋友时间
		/// </summary>
		public DateTime AddingTime
		{
			set{ this.addingTimeField=value;}
			get{return this.addingTimeField;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ this.remarkField=value;}
			get{return this.remarkField;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public byte Status
		{
			set{ this.statusField=value;}
			get{return this.statusField;}
		}
		#endregion Model
        #endregion Model
	}
}
