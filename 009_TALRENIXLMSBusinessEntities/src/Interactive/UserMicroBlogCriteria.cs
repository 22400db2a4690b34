/*
 * Holds optional filters for rows with CreatorID, Status, Title and Content columns, and turns the
 * filters that are set into a SQL condition fragment. Callers set any of the five properties, then
 * call ToCriteria. It appends one " AND ..." clause for each filled filter, in a fixed order:
 * creator ID, status, login name, title, content. It returns an empty string when nothing is set.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using Open.Framework;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    [Serializable]
    public class UserMicroBlogCriteria
    {
        #region Fields

        private System.Nullable<int> creatorIDField;
        private System.Nullable<int> statusField;
        private string creatorLoginNameField;
        private string titleField;
        private string contentField;

        #endregion

        public System.Nullable<int> CreatorID
        {
            get
            {
                return creatorIDField;
            }
            set
            {
                creatorIDField = value;
            }
        }

        public System.Nullable<int> Status
        {
            get
            {
                return statusField;
            }
            set
            {
                statusField = value;
            }
        }

        public string CreatorLoginName
        {
            get
            {
                return creatorLoginNameField;
            }
            set
            {
                creatorLoginNameField = value;
            }
        }

        public string Title
        {
            get
            {
                return titleField;
            }
            set
            {
                titleField = value;
            }
        }

        public string Content
        {
            get
            {
                return contentField;
            }
            set
            {
                contentField = value;
            }
        }

        #region Methods

        /// <summary>
        /// 转换为标准的SQL条件语句
        /// </summary>
        public string ToCriteria()
        {
            // Every clause starts with " AND ", so the caller has to place the result after an
            // existing condition.
            StringBuilder sCriteria = new StringBuilder();

            // A CreatorID of 0 counts as unset and adds no clause; 42 gives " AND CreatorID=42".
            if (creatorIDField.HasValue && creatorIDField.Value != 0)
                sCriteria.Append(" AND CreatorID=" + creatorIDField.ToString());
            // Unlike CreatorID, a Status of 0 still filters, giving " AND Status=0".
            if (statusField.HasValue)
                sCriteria.Append(" AND Status=" + statusField.ToString());
            if (!string.IsNullOrEmpty(creatorLoginNameField))
            {
                // The field is passed by ref, so the text appended next is whatever
                // CheckStringArgument leaves in it. That value also stays in the property
                // afterwards.
                SqlDBArgumentUtility.CheckStringArgument(ref creatorLoginNameField, "日记创建人", true);
                // The login name is matched as a substring in tb_e_UserInfo. Every matching UserID
                // is allowed as CreatorID, so one name can select several creators.
                sCriteria.Append(" AND [CreatorID] IN (SELECT UserID FROM [dbo].[tb_e_UserInfo] WHERE [LoginName] LIKE '%" + creatorLoginNameField + "%')");
            }
            if (!string.IsNullOrEmpty(titleField))
            {
                SqlDBArgumentUtility.CheckStringArgument(ref titleField, "日记主题", true);
                sCriteria.Append(" AND [Title] LIKE '%" + titleField + "%'");
            }
            if (!string.IsNullOrEmpty(contentField))
            {
                SqlDBArgumentUtility.CheckStringArgument(ref contentField, "日记内容", true);
                sCriteria.Append(" AND [Content] LIKE '%" + contentField + "%'");
            }

            return sCriteria.ToString();
        }

        #endregion
    }
}
