/*
 * Serializable record of one level entry: a string level code, a comment item id, a display name
 * and an integer score, each in a field behind an unchecked get/set property.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
   /// <summary>
   /// Tb_e_InfoLevel
   /// </summary>
   [Serializable]
   public class Tb_e_InfoLevel
   {
      #region majority data field define
      private string levelCodeField;
      private int commentItemIDField;
      private string levelNameField;
      private int levelScoreField;
      #endregion

      #region majority data field property

      public string LevelCode
      {
         get { return this.levelCodeField; }
         set { this.levelCodeField = value; }
      }

      public int CommentItemID
      {
         get { return this.commentItemIDField; }
         set { this.commentItemIDField = value; }
      }

      public string LevelName
      {
         get { return this.levelNameField; }
         set { this.levelNameField = value; }
      }

      /// <summary>
      /// LevelScore is an int, so any whole number, including a negative one, is accepted.
      /// </summary>
      public int LevelScore
      {
         get { return this.levelScoreField; }
         set { this.levelScoreField = value; }
      }
      #endregion
   }
}
