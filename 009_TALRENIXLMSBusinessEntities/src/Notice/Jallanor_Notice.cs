/*
 * Carries a notice with a title, Context text, a Flag string, a creation date, ViewOrder and an ID
 * in a serializable object; every property returns exactly what was last set.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Notice
{
   /// <summary>
   /// Jallanor_Notice
   /// </summary>
   [Serializable]
   public class Jallanor_Notice
   {
      #region majority data field define
      private string titleField;
      private string contextField;
      /// <summary>
      /// A string rather than a bool or an enum, so any text is accepted; nothing here defines
      /// which values are valid.
      /// </summary>
      private string flagField;
      private DateTime createDateField;
      /// <summary>
      /// A plain int; any ordering by it happens outside this class.
      /// </summary>
      private int viewOrderField;
      private int iDField;
      #endregion

      #region majority data field property

      public string Title
      {
         get { return this.titleField; }
         set { this.titleField = value; }
      }

      public string Context
      {
         get { return this.contextField; }
         set { this.contextField = value; }
      }

      public string Flag
      {
         get { return this.flagField; }
         set { this.flagField = value; }
      }

      public DateTime CreateDate
      {
         get { return this.createDateField; }
         set { this.createDateField = value; }
      }

      public int ViewOrder
      {
         get { return this.viewOrderField; }
         set { this.viewOrderField = value; }
      }

      public int ID
      {
         get { return this.iDField; }
         set { this.iDField = value; }
      }
      #endregion
   }
}
