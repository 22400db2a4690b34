/*
 * Holds a points rule's ID, name, integer status, creator string and creation time in a
 * serializable object, with each property reading and writing its own private field directly.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Mall
{
   /// <summary>
   /// Mall_e_PointsRule
   /// </summary>
   [Serializable]
   public class Mall_e_PointsRule
   {
      #region majority data field define
      private string pointsRuleNameField;
      /// <summary>
      /// An int with no enum tied to it here, so any value is accepted.
      /// </summary>
      private int statusField;
      private string creatorField;
      /// <summary>
      /// Not filled in automatically; if it is never set, it reads as DateTime.MinValue.
      /// </summary>
      private DateTime createTimeField;
      private int pointsRuleIDField;
      #endregion

      #region majority data field property

      public string PointsRuleName
      {
         get { return this.pointsRuleNameField; }
         set { this.pointsRuleNameField = value; }
      }

      public int Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }

      public string Creator
      {
         get { return this.creatorField; }
         set { this.creatorField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public int PointsRuleID
      {
         get { return this.pointsRuleIDField; }
         set { this.pointsRuleIDField = value; }
      }
      #endregion
   }
}
