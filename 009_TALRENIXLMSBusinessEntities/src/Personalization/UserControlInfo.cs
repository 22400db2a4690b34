using System;

namespace TALRENIX.LMS.BusinessEntities.Personalization
{
   /// <summary>
   /// UserControlInfo
   /// </summary>
   [Serializable]
   public class UserControlInfo
   {
      #region majority data field define
      private int iDField;
      private string nameField;
      private string pathField;
      private int statusField;
      private string descriptionField;
      private int typeIDField;
      #endregion

      #region majority data field property

      public int ID
      {
         get { return this.iDField; }
         set { this.iDField = value; }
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

      public int TypeID
      {
         get { return this.typeIDField; }
         set { this.typeIDField = value; }
      }
      #endregion
   }
}
