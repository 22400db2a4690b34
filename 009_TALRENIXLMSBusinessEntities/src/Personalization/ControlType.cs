using System;

namespace TALRENIX.LMS.BusinessEntities.Personalization
{
   /// <summary>
   /// ControlType
   /// </summary>
   [Serializable]
   public class ControlType
   {
      #region majority data field define
      private int iDField;
      private string nameField;
      private string descriptionField;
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

      public string Description
      {
         get { return this.descriptionField; }
         set { this.descriptionField = value; }
      }
      #endregion
   }
}
