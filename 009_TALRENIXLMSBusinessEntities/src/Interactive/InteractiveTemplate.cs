/*
 * Holds a template's ID, name, content text and icon string, plus two byte-sized settings,
 * AllowConfig and Sort, in a serializable object with pass-through properties.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
   /// <summary>
   /// InteractiveTemplate
   /// </summary>
   [Serializable]
   public class InteractiveTemplate
   {
      #region majority data field define
      private int templateIDField;
      private string templateNameField;
      private string templateContentField;
      private string templateIconField;
      /// <summary>
      /// Stored as a byte, so it can hold 0 to 255; no code here restricts it to a flag value.
      /// </summary>
      private byte allowConfigField;
      /// <summary>
      /// Also a byte, so an ordering value above 255 needs an explicit cast, which wraps the value;
      /// for example, (byte)256 gives 0 in an unchecked context.
      /// </summary>
      private byte sortField;
      #endregion

      #region majority data field property

      public int TemplateID
      {
         get { return this.templateIDField; }
         set { this.templateIDField = value; }
      }

      public string TemplateName
      {
         get { return this.templateNameField; }
         set { this.templateNameField = value; }
      }

      public string TemplateContent
      {
         get { return this.templateContentField; }
         set { this.templateContentField = value; }
      }

      public string TemplateIcon
      {
         get { return this.templateIconField; }
         set { this.templateIconField = value; }
      }

      public byte AllowConfig
      {
         get { return this.allowConfigField; }
         set { this.allowConfigField = value; }
      }

      public byte Sort
      {
         get { return this.sortField; }
         set { this.sortField = value; }
      }
      #endregion
   }
}
