/*
 * Describes a point item with its code, name, a CommandFunc string and an integer ID, in a
 * serializable object whose properties copy values in and out without checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Mall
{
   /// <summary>
   /// Mall_e_PointItem
   /// </summary>
   [Serializable]
   public class Mall_e_PointItem
   {
      #region majority data field define
      private string pointItemCodeField;
      private string pointItemNameField;
      /// <summary>
      /// Stored only as text; this class never interprets or runs what the string holds.
      /// </summary>
      private string commandFuncField;
      private int pointItemIDField;
      #endregion

      #region majority data field property

      public string PointItemCode
      {
         get { return this.pointItemCodeField; }
         set { this.pointItemCodeField = value; }
      }

      public string PointItemName
      {
         get { return this.pointItemNameField; }
         set { this.pointItemNameField = value; }
      }

      public string CommandFunc
      {
         get { return this.commandFuncField; }
         set { this.commandFuncField = value; }
      }

      public int PointItemID
      {
         get { return this.pointItemIDField; }
         set { this.pointItemIDField = value; }
      }
      #endregion
   }
}
