/*
 * Holds optional filters for group members, a nickname and a nullable group number, and turns them
 * into a SQL condition fragment through ToCriteria. Only filters that are set add a clause.
 */
using System;
using System.Linq;
using System.Text;


using Open.Framework;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    [Serializable]
    public class GroupMembersCriteria
    {
        private string nickNameField;
        private int? groupIDField;

        #region Constructor
        public GroupMembersCriteria()
        { }
        #endregion

        /// <summary>
        /// Gets/Sets 成员名称
        /// </summary>
        public string NickName
        {
            get { return nickNameField; }
            set { nickNameField = value; }
        }

        /// <summary>
        /// Gets/Sets 分组编号
        /// </summary>
        public int? GroupID
        {
            get { return groupIDField; }
            set { groupIDField = value; }
        }

        /// <summary>
        /// 根据输入条件构造查询Where条件，不包含where字符
        /// </summary>
        /// <returns></returns>
        public string ToCriteria()
        {
            // Each clause starts with ' AND ', so the result can follow another condition; with no
            // filters it is empty. For GroupID 5 and NickName ann it yields ' AND GroupID = 5 AND
            // NickName like '%ann%''.
            StringBuilder where = new StringBuilder();
            if (groupIDField != null)
            {
                where.Append(" AND GroupID = " + groupIDField.ToString());
            }
            // An empty nickname counts as unset, the same as null, and adds no clause.
            if (!string.IsNullOrEmpty(nickNameField))
            {
                // The field is passed by ref, so whatever value the call leaves in it is both
                // appended below and kept for later reads of NickName.
                SqlDBArgumentUtility.CheckStringArgument(ref nickNameField, "成员名称", true);
                where.Append(" AND NickName like '%" + nickNameField + "%'");
            }
            return where.ToString();
        }

    }
}
