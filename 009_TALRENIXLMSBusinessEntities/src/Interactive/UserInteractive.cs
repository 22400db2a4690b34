/*
 * Represents one user interaction entry: the user's ID, login name and nick name, the TemplateID
 * of the template it uses, a Parameters string, a creation time, and its own ID. Every property is
 * a plain pass-through to a private field, so the object does not check that TemplateID names an
 * existing template and does not parse Parameters.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
   /// <summary>
   /// UserInteractive
   /// </summary>
   [Serializable]
   public class UserInteractive
   {
      #region majority data field define
      private int userIDField;
      private int templateIDField;
      /// <summary>
      /// Kept as an opaque string; this class never splits or formats it.
      /// </summary>
      private string parametersField;
      private DateTime createTimeField;
      private int iDField;
      private string loginNameField;
      private string nickNameField;
      #endregion

      #region majority data field property

      public int UserID
      {
         get { return this.userIDField; }
         set { this.userIDField = value; }
      }

      public int TemplateID
      {
         get { return this.templateIDField; }
         set { this.templateIDField = value; }
      }

      public string Parameters
      {
         get { return this.parametersField; }
         set { this.parametersField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public int ID
      {
         get { return this.iDField; }
         set { this.iDField = value; }
      }

      public string LoginName
      {
         get { return this.loginNameField; }
         set { this.loginNameField = value; }
      }

      public string NickName
      {
         get { return this.nickNameField; }
         set { this.nickNameField = value; }
      }
      #endregion
   }
}
