/*
 * Serializable record for one point-score batch of a university: its name, a batch date range, a
 * separate point-score date range, who created it and when, its status, a current-batch flag and
 * its ID. Each value sits in a private field behind a plain get/set property, with no validation
 * and no checks between fields.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Pts
{
   /// <summary>
   /// Tb_e_PtScoreBatch
   /// </summary>
   [Serializable]
   public class Tb_e_PtScoreBatch
   {
      #region majority data field define
      private string universityCodeField;
      private string batchNameField;
      /// <summary>
      /// Unset DateTime fields hold DateTime.MinValue rather than null, and nothing here requires
      /// BeginDate to precede EndDate or ties the point-score range to the batch range.
      /// </summary>
      private DateTime beginDateField;
      private DateTime endDateField;
      private DateTime pointScoreBeginDateField;
      private DateTime pointScoreEndDateField;
      private int creatorIdField;
      private DateTime createTimeField;
      /// <summary>
      /// Status and IsCurrent are plain ints with no range check; a batch never assigned them reads
      /// 0 for both.
      /// </summary>
      private int statusField;
      private int isCurrentField;
      private int batchIDField;
      #endregion

      #region majority data field property

      public string UniversityCode
      {
         get { return this.universityCodeField; }
         set { this.universityCodeField = value; }
      }

      public string BatchName
      {
         get { return this.batchNameField; }
         set { this.batchNameField = value; }
      }

      public DateTime BeginDate
      {
         get { return this.beginDateField; }
         set { this.beginDateField = value; }
      }

      public DateTime EndDate
      {
         get { return this.endDateField; }
         set { this.endDateField = value; }
      }

      public DateTime PointScoreBeginDate
      {
         get { return this.pointScoreBeginDateField; }
         set { this.pointScoreBeginDateField = value; }
      }

      public DateTime PointScoreEndDate
      {
         get { return this.pointScoreEndDateField; }
         set { this.pointScoreEndDateField = value; }
      }

      public int CreatorId
      {
         get { return this.creatorIdField; }
         set { this.creatorIdField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public int Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }

      public int IsCurrent
      {
         get { return this.isCurrentField; }
         set { this.isCurrentField = value; }
      }

      public int BatchID
      {
         get { return this.batchIDField; }
         set { this.batchIDField = value; }
      }
      #endregion
   }
}
