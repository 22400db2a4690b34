/*
 * Ties a message ID and a user ID to a short status value in a serializable object. One
 * constructor is empty, for filling through the setters, and the other sets all three fields at
 * once.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
   /// <summary>
   /// MessageStatus
   /// </summary>
   [Serializable]
   public class MessageStatus
   {
      #region majority data field define
      private int messageIDField;
      private int userIDField;
      /// <summary>
      /// Any short can be stored here; nothing restricts it to the values defined in
      /// MessageStatusEnum.
      /// </summary>
      private short statusField;
      #endregion

      /// <summary>
      /// 构造函数
      /// </summary>
      public MessageStatus()
      {
      }

      /// <summary>
      /// 构造函数
      /// </summary>
      /// <param name="messageID">消息ID</param>
      /// <param name="userID">用户ID</param>
      /// <param name="status">消息状态</param>
      public MessageStatus(int messageID, int userID, short status)
      {
         // The arguments are stored exactly as given, with no validation.
         this.messageIDField = messageID;
         this.userIDField = userID;
         this.statusField = status;
      }

      #region majority data field property

      public int MessageID
      {
         get { return this.messageIDField; }
         set { this.messageIDField = value; }
      }

      public int UserID
      {
         get { return this.userIDField; }
         set { this.userIDField = value; }
      }

      public short Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }
      #endregion
   }
}
