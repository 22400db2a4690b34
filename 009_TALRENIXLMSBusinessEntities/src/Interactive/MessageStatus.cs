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
      private byte statusField;
      #endregion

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

      public byte Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }
      #endregion
   }
}
