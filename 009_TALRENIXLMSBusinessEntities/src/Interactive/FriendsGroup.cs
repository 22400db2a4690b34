/*
 * Describes a friends group by ID, name, byte type code and creator ID, plus a FriendsCount value
 * that the four-argument constructor never sets.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
	/// <summary>
	/// [Serializable] covers every private field, so friendsCountField is serialized with the rest
	/// even though the database has no column for it.
	/// </summary>
	[Serializable]
	
	public class FriendsGroup
	{
        private int friendsGroupIDField;
        private string friendsGroupNameField;
        private byte friendsGroupTypeField;
        private int creatorIDField;
        /// <summary>
        /// Explicitly 0, which is also the int default. Both constructors leave it there, so a
        /// caller that wants a count must set FriendsCount after construction.
        /// </summary>
        private int friendsCountField = 0;

        public FriendsGroup()
        {
        }
		/// <summary>
	    /// 构造函数实例
	    /// </summary>
	    /// <param name="friendsGroupID">好友组ID</param>
	    /// <param name="friendsGroupName">组名称</param>
	    /// <param name="friendsGroupType">组类型</param>
	    /// <param name="creatorID">创建人</param>
		public FriendsGroup(int friendsGroupID,
			string friendsGroupName,
            byte friendsGroupType,
            int creatorID)
		{
			// Values are stored as given. FriendsGroupType is a byte, so callers holding an int
			// must cast it, and an unchecked cast of a value above 255 keeps only the low 8 bits
			// (300 becomes 44).
			this.friendsGroupIDField = friendsGroupID;
			this.friendsGroupNameField = friendsGroupName;
			this.friendsGroupTypeField = friendsGroupType;
			this.creatorIDField = creatorID;
		}
		
		#region 属性
        /// <summary>
        /// 好友组ID
        /// </summary>
		public int FriendsGroupID
		{
		    get
			{
				return this.friendsGroupIDField;
			}
			set
			{
				this.friendsGroupIDField = value;
			}
		}

        /// <summary>
        /// 组名称
        /// </summary>
        public string FriendsGroupName
		{
		    get
			{
				return this.friendsGroupNameField;
			}
			set
			{
				this.friendsGroupNameField = value;
			}
		}

        /// <summary>
        /// 组类型
        /// </summary>
        public byte FriendsGroupType
		{
		    get
			{
				return this.friendsGroupTypeField;
			}
			set
			{
				this.friendsGroupTypeField = value;
			}
		}

        /// <summary>
        /// 创建人
        /// </summary>
        public int CreatorID
		{
		    get
			{
				return this.creatorIDField;
			}
			set
			{
				this.creatorIDField = value;
			}
		}

        /// <summary>
        /// 添加时的人数。
        /// 用于临时存储，本身数据库是不存在此字段的，
        /// 同时创建的时候如果指定了添加的好友数，则同时添加
        /// 指定数量的好友进组
        /// </summary>
        public int FriendsCount
        {
            get
            {
                return this.friendsCountField;
            }
            set
            {
                this.friendsCountField = value;
            }
        }

		#endregion
	}
}
