/*
 * Carries an integer ID and a name for a title type; both properties store and return values
 * unchanged, and the [Serializable] attribute makes the two private fields the serialized state.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
   /// <summary>
   /// Tb_b_TitleType
   /// </summary>
   [Serializable]
   public class Tb_b_TitleType
   {
      #region majority data field define
      private int titleTypeIDField;
      private string titleTypeNameField;
      #endregion

      #region majority data field property

      public int TitleTypeID
      {
         get { return this.titleTypeIDField; }
         set { this.titleTypeIDField = value; }
      }

      public string TitleTypeName
      {
         get { return this.titleTypeNameField; }
         set { this.titleTypeNameField = value; }
      }
      #endregion
   }
}
