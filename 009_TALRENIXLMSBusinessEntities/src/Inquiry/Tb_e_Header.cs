using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
   /// <summary>
   /// Tb_e_Header
   /// </summary>
   [Serializable]
   public class Tb_e_Header
   {
      #region majority data field define
      private int titleIDField;
      private string headerNameField;
      private int headerNoField;
      private int headerIDField;
      #endregion

      #region majority data field property

      public int TitleID
      {
         get { return this.titleIDField; }
         set { this.titleIDField = value; }
      }

      public string HeaderName
      {
         get { return this.headerNameField; }
         set { this.headerNameField = value; }
      }

      public int HeaderNo
      {
         get { return this.headerNoField; }
         set { this.headerNoField = value; }
      }

      public int HeaderID
      {
         get { return this.headerIDField; }
         set { this.headerIDField = value; }
      }
      #endregion
   }
}
