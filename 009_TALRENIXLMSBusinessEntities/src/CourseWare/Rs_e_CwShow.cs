/*
 * Describes one way a courseware item is shown, with a path, a source, a format code and a remark,
 * plus ShowID as its own int key, each passed through a get/set pair unchanged.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_e_CwShow
   /// </summary>
   [Serializable]
   public class Rs_e_CwShow
   {
      #region majority data field define
      private string showPathField;
      private string showFromField;
      private string formatCodeField;
      private string remarkField;
      /// <summary>
      /// ShowID is the only non-string field; it defaults to 0 while the four strings default to
      /// null.
      /// </summary>
      private int showIDField;
      #endregion

      #region majority data field property

      public string ShowPath
      {
         get { return this.showPathField; }
         set { this.showPathField = value; }
      }

      public string ShowFrom
      {
         get { return this.showFromField; }
         set { this.showFromField = value; }
      }

      public string FormatCode
      {
         get { return this.formatCodeField; }
         set { this.formatCodeField = value; }
      }

      public string Remark
      {
         get { return this.remarkField; }
         set { this.remarkField = value; }
      }

      public int ShowID
      {
         get { return this.showIDField; }
         set { this.showIDField = value; }
      }
      #endregion
   }
}
