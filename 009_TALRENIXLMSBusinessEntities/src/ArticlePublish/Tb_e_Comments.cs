/*
 * Serializable record of one comment row: who wrote it and as what user type, its text, a level
 * code, the id of the object it is sent to, the creation time and its own id. Every member is a
 * bare field behind a get/set property with no checks or defaults beyond the type's own.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
   /// <summary>
   /// Tb_e_Comments
   /// </summary>
   [Serializable]
   public class Tb_e_Comments
   {
      #region majority data field define
      private int userIDField;
      private string commentConentField;
      private string levelCodeField;
      private int sendObjectIDField;
      private DateTime createTimeField;
      private string userTypeField;
      private int commentIDField;
      #endregion

      #region majority data field property

      public int UserID
      {
         get { return this.userIDField; }
         set { this.userIDField = value; }
      }

      public string CommentConent
      {
         get { return this.commentConentField; }
         set { this.commentConentField = value; }
      }

      /// <summary>
      /// Tb_e_InfoLevel carries a LevelCode of the same name and type.
      /// </summary>
      public string LevelCode
      {
         get { return this.levelCodeField; }
         set { this.levelCodeField = value; }
      }

      public int SendObjectID
      {
         get { return this.sendObjectIDField; }
         set { this.sendObjectIDField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public string UserType
      {
         get { return this.userTypeField; }
         set { this.userTypeField = value; }
      }

      public int CommentID
      {
         get { return this.commentIDField; }
         set { this.commentIDField = value; }
      }
      #endregion
   }
}
