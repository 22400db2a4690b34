/*
 * Holds one chat area record, with an area type and an area code string alongside a chat ID and a
 * row ID, all stored and returned unchanged by get/set properties.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Chat
{
   /// <summary>
   /// Tb_r_ChatArea
   /// </summary>
   [Serializable]
   public class Tb_r_ChatArea
   {
      #region majority data field define
      /// <summary>
      /// AreaType and AreaCode are free strings; no set of allowed values is enforced here, and
      /// both default to null.
      /// </summary>
      private string areaTypeField;
      private string areaCodeField;
      private int chatIDField;
      private int iDField;
      #endregion

      #region majority data field property

      public string AreaType
      {
         get { return this.areaTypeField; }
         set { this.areaTypeField = value; }
      }

      public string AreaCode
      {
         get { return this.areaCodeField; }
         set { this.areaCodeField = value; }
      }

      public int ChatID
      {
         get { return this.chatIDField; }
         set { this.chatIDField = value; }
      }

      public int ID
      {
         get { return this.iDField; }
         set { this.iDField = value; }
      }
      #endregion
   }
}
