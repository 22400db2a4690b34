/*
 * Serializable row of imported score data tying an import batch to a course, a student, an
 * LCenterCode and a score, each held in a private field behind a plain get/set property.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Pts
{
   /// <summary>
   /// Tb_e_PtScoreOther_ImportData
   /// </summary>
   [Serializable]
   public class Tb_e_PtScoreOther_ImportData
   {
      #region majority data field define
      /// <summary>
      /// ImportBatchID is an int while BatchID is kept as a string, so matching it against an
      /// integer batch ID takes a conversion by the caller.
      /// </summary>
      private int importBatchIDField;
      private string batchIDField;
      private string courseIDField;
      private string courseNameField;
      private string studentCodeField;
      private string studentNameField;
      private string lCenterCodeField;
      /// <summary>
      /// Score stays text as imported; nothing here parses or range-checks it, so empty or
      /// non-numeric values pass through unchanged.
      /// </summary>
      private string scoreField;
      #endregion

      #region majority data field property

      public int ImportBatchID
      {
         get { return this.importBatchIDField; }
         set { this.importBatchIDField = value; }
      }

      public string BatchID
      {
         get { return this.batchIDField; }
         set { this.batchIDField = value; }
      }

      public string CourseID
      {
         get { return this.courseIDField; }
         set { this.courseIDField = value; }
      }

      public string CourseName
      {
         get { return this.courseNameField; }
         set { this.courseNameField = value; }
      }

      public string StudentCode
      {
         get { return this.studentCodeField; }
         set { this.studentCodeField = value; }
      }

      public string StudentName
      {
         get { return this.studentNameField; }
         set { this.studentNameField = value; }
      }

      public string LCenterCode
      {
         get { return this.lCenterCodeField; }
         set { this.lCenterCodeField = value; }
      }

      public string Score
      {
         get { return this.scoreField; }
         set { this.scoreField = value; }
      }
      #endregion
   }
}
