/*
 * Builds the SQL filter text for managing messages. ToCriteria always starts with a status
 * condition, then adds " AND ..." fragments for message types, sender login name, title and
 * content when those strings are non-empty. The type filter is a comma-separated list. The private
 * ToIntegerList parses it and rewrites it as plain integers before it goes into an IN list.
 */
namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    using System;

    using Open.Framework;

    /// <summary>
    /// 消息Criteria
    /// </summary>
    public class MessageManageCriteria
    {
        /// <summary>
        /// This field is not nullable, so there is always a status to test; only the Deleted value
        /// is handled differently.
        /// </summary>
        private MessageStatusEnum statusField;

        private string typeField;
        private string senderLoginNameField;
        private string titleField;
        private string contentField;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MessageManageCriteria()
            : base()
        { }
        #endregion

        #region Properties
        /// <summary>
        /// 消息状态
        /// </summary>
        public MessageStatusEnum Status
        {
            get { return this.statusField; }
            set
            {
                this.statusField = value;
            }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public string Type
        {
            get { return this.typeField; }
            set
            {
                this.typeField = value;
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
        /// 消息主题
        /// </summary>
        public string Title
        {
            get { return this.titleField; }
            set
            {
                this.titleField = value;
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
            // Deleted selects only deleted messages. Every other Status value gives the same "not
            // deleted" condition, so the result is never empty.
            if (this.statusField == MessageStatusEnum.Deleted)
            {
                result.Append(" AND [Status] = " + ((int)MessageStatusEnum.Deleted).ToString());
            }
            else
            {
                result.Append(" AND [Status] != " + ((int)MessageStatusEnum.Deleted).ToString());
            }
            if (!string.IsNullOrEmpty(this.typeField))
            {
                // The check runs before parsing and gets the field by ref, so ToIntegerList sees
                // the value the check leaves.
                SqlDBArgumentUtility.CheckStringArgument(ref this.typeField, "消息类别", true);
                result.Append(" AND [MessageType] IN (" + ToIntegerList(this.typeField, "消息类别") + ")");
            }
            if (!string.IsNullOrEmpty(this.senderLoginNameField))
            {
                SqlDBArgumentUtility.CheckStringArgument(ref this.senderLoginNameField, "发送人", true);
                result.Append(" AND [SenderID] IN (SELECT UserID FROM [dbo].[tb_e_UserInfo] WHERE [LoginName] LIKE '%" + this.senderLoginNameField + "%')");
            }
            if (!string.IsNullOrEmpty(this.titleField))
            {
                SqlDBArgumentUtility.CheckStringArgument(ref this.titleField, "消息主题", true);
                result.Append(" AND [MessageTitle] LIKE '%" + this.titleField + "%'");
            }
            if (!string.IsNullOrEmpty(this.contentField))
            {
                SqlDBArgumentUtility.CheckStringArgument(ref this.contentField, "消息内容", true);
                result.Append(" AND [MessageContent] LIKE '%" + this.contentField + "%'");
            }
            return result.ToString();
        }

        /// <summary>
        /// Splits on commas, parses each trimmed part as an invariant-culture integer and joins the
        /// results with commas. For "1, 3" it returns "1,3", and "+03" becomes "3". An empty part
        /// (as in "1,,3" or a trailing comma), text such as "a", or a number outside the int range
        /// makes TryParse fail and throws ArgumentException with argumentName as its message.
        /// </summary>
        private static string ToIntegerList(string value, string argumentName)
        {
            string[] parts = value.Split(',');
            string[] numbers = new string[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                int number;
                if (!int.TryParse(parts[i].Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number))
                {
                    throw new ArgumentException(argumentName);
                }
                // Formatting the parsed number instead of the original part means only digits and
                // an optional minus sign reach the SQL text.
                numbers[i] = number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Join(",", numbers);
        }
        #endregion
    }
}
