/*
 * Holds an integer ID and a name for a privacy type in a serializable object; both properties read
 * and write their private fields directly, with no defaults beyond 0 and null.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Interactive
{
   /// <summary>
   /// PrivacyType
   /// </summary>
   [Serializable]
   public class PrivacyType
   {
      #region majority data field define
      private string privacyTypeNameField;
      private int privacyTypeIDField;
      #endregion

      #region majority data field property

      public string PrivacyTypeName
      {
         get { return this.privacyTypeNameField; }
         set { this.privacyTypeNameField = value; }
      }

      public int PrivacyTypeID
      {
         get { return this.privacyTypeIDField; }
         set { this.privacyTypeIDField = value; }
      }
      #endregion
   }
}
