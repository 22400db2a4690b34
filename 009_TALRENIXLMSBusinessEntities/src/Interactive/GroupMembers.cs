/*
 * Holds one record linking a member to a work group, with the member's role code, talk permission,
 * join time, last visit and nickname, and derives two role checks from the stored type code. The
 * fields are plain storage behind get/set properties, and only IsManager and IsMember compute
 * anything, both by reading MemberType.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    ///工作组成员 实体。
    /// </summary>
    [System.Serializable]
    public class GroupMembers
    {
        private int iDField;
        private int groupIDField;
        private int memberIDField;
        private byte memberTypeField;
        private byte allowTalkField;
        private DateTime addingTimeField;
        /// <summary>
        /// Nullable, so a member with no recorded visit can carry no value; the parameterised
        /// constructor always supplies one, so only the default constructor or the setter leaves it
        /// null.
        /// </summary>
        private Nullable<DateTime> lastVisitTimeField;
        private string nickNameField;

        /// <summary>
        /// 创建工作组成员信息对象的新实例
        /// </summary>
        public GroupMembers() { }

        /// <summary>
        /// 使用指定的参数创建工作组成员信息对象的新实例
        /// </summary>
        public GroupMembers(int iD, int groupID, int memberID, byte memberType, byte allowTalk, DateTime addingTime, DateTime lastVisitTime)
        {
            // Copies each argument into its field; NickName is not a parameter, so it stays null
            // until the property is set.
            this.iDField = iD;
            this.groupIDField = groupID;
            this.memberIDField = memberID;
            this.memberTypeField = memberType;
            this.allowTalkField = allowTalk;
            this.addingTimeField = addingTime;
            // The DateTime argument converts implicitly to Nullable<DateTime>, so a record built
            // here always has HasValue true.
            this.lastVisitTimeField = lastVisitTime;
        }

        /// <summary>
        /// 获取或设置工作组成员记录编号
        /// </summary>
        public int ID {
            get { return this.iDField; }
            set { this.iDField = value; }
        }

        /// <summary>
        /// 获取或设置工作组编号
        /// </summary>
        public int GroupID {
            get { return this.groupIDField; }
            set { this.groupIDField = value; }
        }

        /// <summary>
        /// 获取或设置成员编号
        /// </summary>
        public int MemberID {
            get { return this.memberIDField; }
            set { this.memberIDField = value; }
        }

        /// <summary>
        /// 获取或设置成员类型
        /// 1 创建人、2 管理员、3 成员、4 申请加入中的成员
        /// </summary>
        public byte MemberType {
            get { return this.memberTypeField; }
            set { this.memberTypeField = value; }
        }

        /// <summary>
        /// 获取或设置是否允许发言
        /// 管理人员可以控制成员是否能够在群内发表新信息（包括讨论、公告、作业及文件）
        /// 1允许
        /// 0不允许
        /// </summary>
        public byte AllowTalk {
            // The setter takes any byte, so values other than the documented 1 and 0 are stored
            // unchanged.
            get { return this.allowTalkField; }
            set { this.allowTalkField = value; }
        }

        /// <summary>
        /// 获取或设置加入日期
        /// </summary>
        public DateTime AddingTime {
            get { return this.addingTimeField; }
            set { this.addingTimeField = value; }
        }

        /// <summary>
        /// 获取或设置上次访问日期
        /// </summary>
        public Nullable<DateTime> LastVisitTime {
            get { return this.lastVisitTimeField; }
            set { this.lastVisitTimeField = value; }
        }

        /// <summary>
        /// 获取或设置成员的昵称
        /// </summary>
        public string NickName
        {
            get { return this.nickNameField; }
            set { this.nickNameField = value; }
        }

        /// <summary>
        /// 表示该成员是否为管理者
        /// </summary>
        public bool IsManager
        {
            // True only for MemberType 2 or 3; type 1, type 4 and any other value yield false. For
            // example, MemberType 3 gives true here and also in IsMember.
            get { return 2 == this.MemberType || 3 == this.MemberType ? true : false; }
        }

        /// <summary>
        /// 表示该成员是否为一般成员
        /// </summary>
        public bool IsMember
        {
            // True for MemberType 2, 3 or 4, so it overlaps IsManager on 2 and 3; type 1 gives
            // false here, as it does in IsManager.
            get { return (this.MemberType == 2 || this.MemberType == 3 || this.MemberType == 4) ? true : false; }
        }
    }
}
