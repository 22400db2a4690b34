/*
 * Holds one record as a plain serializable data carrier: each property reads and writes its own
 * private field with no validation, defaulting or change tracking, so whatever a caller assigns is
 * returned unchanged. The [Serializable] attribute lets runtime serializers copy the private
 * fields directly, so renaming a field changes the serialized form even when the property names
 * stay the same.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Evaluation
{
   /// <summary>
   /// Evaluation_e_ResultSubjective
   /// </summary>
   [Serializable]
   public class Evaluation_e_ResultSubjective
   {
      #region majority data field define
      private int resultSubIDField;
      private string studentCodeField;
      private string universityCodeField;
      private int courseIDField;
      private int coursewareIDField;
      private int plateIDField;
      private string remarkField;
      /// <summary>
      /// Until assigned, this stays at default(DateTime), which is DateTime.MinValue, because
      /// nothing in the class fills in the current time.
      /// </summary>
      private DateTime createTimeField;
      #endregion

      #region majority data field property

      public int ResultSubID
      {
         get { return this.resultSubIDField; }
         set { this.resultSubIDField = value; }
      }

      public string StudentCode
      {
         get { return this.studentCodeField; }
         set { this.studentCodeField = value; }
      }

      public string UniversityCode
      {
         get { return this.universityCodeField; }
         set { this.universityCodeField = value; }
      }

      public int CourseID
      {
         get { return this.courseIDField; }
         set { this.courseIDField = value; }
      }

      public int CoursewareID
      {
         get { return this.coursewareIDField; }
         set { this.coursewareIDField = value; }
      }

      public int PlateID
      {
         get { return this.plateIDField; }
         set { this.plateIDField = value; }
      }

      public string Remark
      {
         get { return this.remarkField; }
         set { this.remarkField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }
      #endregion
   }
}
