using System;

namespace TALRENIX.LMS.BusinessEntities.Personalization
{
   /// <summary>
   /// PathInfo
   /// </summary>
   [Serializable]
   public class PathInfo
   {
      #region majority data field define
      private int pathIDField;
      private string nameField;
      private string pathField;
      private int statusField;
      private string descriptionField;
      #endregion

      #region majority data field property

      public int PathID
      {
         get { return this.pathIDField; }
         set { this.pathIDField = value; }
      }

      public string Name
      {
         get { return this.nameField; }
         set { this.nameField = value; }
      }

      public string Path
      {
         get { return this.pathField; }
         set { this.pathField = value; }
      }

      public int Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }

      public string Description
      {
         get { return this.descriptionField; }
         set { this.descriptionField = value; }
      }
      #endregion
   }
}
