/*
 * Holds one detail line linking a rule, by PointsRuleID, to a point item, by PointItemID. It also
 * carries a status, UnitPoints, MaxPoints, PreDays, a PointUnitCode, a creator, a creation time,
 * explanation text and its own RuleID. It is a serializable field bag: no calculation uses these
 * values here, and nothing checks that MaxPoints is at least UnitPoints or that the linked IDs
 * exist.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Mall
{
   /// <summary>
   /// Mall_r_PointsRuleDetail
   /// </summary>
   [Serializable]
   public class Mall_r_PointsRuleDetail
   {
      #region majority data field define
      /// <summary>
      /// Has the same name and type as Mall_e_PointsRule.PointsRuleID, but only the integer is
      /// kept, not an object reference.
      /// </summary>
      private int pointsRuleIDField;
      private int pointItemIDField;
      private int statusField;
      /// <summary>
      /// Stored as plain ints; zero or negative values are accepted, because neither setter checks
      /// its input.
      /// </summary>
      private int unitPointsField;
      private int maxPointsField;
      private int preDaysField;
      private string pointUnitCodeField;
      private string creatorField;
      private DateTime createTimeField;
      private string ruleExplainField;
      private int ruleIDField;
      #endregion

      #region majority data field property

      public int PointsRuleID
      {
         get { return this.pointsRuleIDField; }
         set { this.pointsRuleIDField = value; }
      }

      public int PointItemID
      {
         get { return this.pointItemIDField; }
         set { this.pointItemIDField = value; }
      }

      public int Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }

      public int UnitPoints
      {
         get { return this.unitPointsField; }
         set { this.unitPointsField = value; }
      }

      public int MaxPoints
      {
         get { return this.maxPointsField; }
         set { this.maxPointsField = value; }
      }

      public int PreDays
      {
         get { return this.preDaysField; }
         set { this.preDaysField = value; }
      }

      public string PointUnitCode
      {
         get { return this.pointUnitCodeField; }
         set { this.pointUnitCodeField = value; }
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

      public string RuleExplain
      {
         get { return this.ruleExplainField; }
         set { this.ruleExplainField = value; }
      }

      public int RuleID
      {
         get { return this.ruleIDField; }
         set { this.ruleIDField = value; }
      }
      #endregion
   }
}
