/*
 * Carries one evaluation entry for a course, with who wrote it, what it says, its status and two
 * timestamps; properties pass values straight through with no validation.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Course
{
   /// <summary>
   /// Course_r_Evaluation
   /// </summary>
   [Serializable]
   public class Course_r_Evaluation
   {
      #region majority data field define
      private int courseIDField;
      private string evaluationItemCodeField;
      private string evaluationContentField;
      /// <summary>
      /// UserID and StudentCode are separate fields, and nothing keeps them consistent with each
      /// other.
      /// </summary>
      private int userIDField;
      private string studentCodeField;
      /// <summary>
      /// CreateTime and AuthorTime are non-nullable DateTime fields and read as DateTime.MinValue
      /// until assigned.
      /// </summary>
      private DateTime createTimeField;
      private string remarkField;
      /// <summary>
      /// EvaluationID defaults to 0 on a new instance.
      /// </summary>
      private int evaluationIDField;
      /// <summary>
      /// Status is an int here; no range is checked, so any value a caller sets is kept.
      /// </summary>
      private int statusField;
      /// <summary>
      /// Author is an int, while its timestamp sits separately in authorTimeField; setting one does
      /// not set the other.
      /// </summary>
      private int authorField;
      private DateTime authorTimeField;
      #endregion

      #region majority data field property

      public int CourseID
      {
         get { return this.courseIDField; }
         set { this.courseIDField = value; }
      }

      public string EvaluationItemCode
      {
         get { return this.evaluationItemCodeField; }
         set { this.evaluationItemCodeField = value; }
      }

      public string EvaluationContent
      {
         get { return this.evaluationContentField; }
         set { this.evaluationContentField = value; }
      }

      public int UserID
      {
         get { return this.userIDField; }
         set { this.userIDField = value; }
      }

      public string StudentCode
      {
         get { return this.studentCodeField; }
         set { this.studentCodeField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public string Remark
      {
         get { return this.remarkField; }
         set { this.remarkField = value; }
      }

      public int EvaluationID
      {
         get { return this.evaluationIDField; }
         set { this.evaluationIDField = value; }
      }

      public int Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
      }

      public int Author
      {
         get { return this.authorField; }
         set { this.authorField = value; }
      }

      public DateTime AuthorTime
      {
         get { return this.authorTimeField; }
         set { this.authorTimeField = value; }
      }
      #endregion
   }
}
