/*
 * Carries one user post with its title, content, creation time, byte status and ID, plus the
 * creator's ID, login name and nick name stored alongside it. All properties pass values straight
 * to private fields, and nothing here keeps the creator name fields in step with CreatorID.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
   /// <summary>
   /// UserMicroBlog
   /// </summary>
   [Serializable]
   public class UserMicroBlog
   {
      #region majority data field define
      private string creatorNickNameField;
      private string creatorLoginNameField;
      private int creatorIDField;
      private string titleField;
      private string contentField;
      private DateTime createTimeField;
      /// <summary>
      /// A byte, so it can hold 0 to 255. UserMicroBlogStatusEnum defines 1 as valid and 0 as
      /// invalid, but this field is not typed to that enum and accepts any byte.
      /// </summary>
      private byte statusField;
      private int iDField;
      #endregion

      #region majority data field property

      public string CreatorNickName
      {
         get { return this.creatorNickNameField; }
         set { this.creatorNickNameField = value; }
      }

      public string CreatorLoginName
      {
         get { return this.creatorLoginNameField; }
         set { this.creatorLoginNameField = value; }
      }

      public int CreatorID
      {
         get { return this.creatorIDField; }
         set { this.creatorIDField = value; }
      }

      public string Title
      {
         get { return this.titleField; }
         set { this.titleField = value; }
      }

      public string Content
      {
         get { return this.contentField; }
         set { this.contentField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public byte Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }

      public int ID
      {
         get { return this.iDField; }
         set { this.iDField = value; }
      }
      #endregion
   }
}
