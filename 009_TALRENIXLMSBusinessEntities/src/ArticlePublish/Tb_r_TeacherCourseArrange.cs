/*
 * Holds one arrangement record pairing a teacher ID with a course ID under an LCenterCode string;
 * each property stores and returns its value unchanged, with no validation.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
   /// <summary>
   /// Tb_r_TeacherCourseArrange
   /// </summary>
   [Serializable]
   public class Tb_r_TeacherCourseArrange
   {
      #region majority data field define
      /// <summary>
      /// A new instance holds 0 in each int field and null in lCenterCodeField until a setter runs,
      /// so an unset ID reads as 0 rather than raising an error.
      /// </summary>
      private int arrangeIDField;
      private int teacherIDField;
      private int courseIDField;
      private string lCenterCodeField;
      #endregion

      #region majority data field property

      public int ArrangeID
      {
         get { return this.arrangeIDField; }
         set { this.arrangeIDField = value; }
      }

      public int TeacherID
      {
         get { return this.teacherIDField; }
         set { this.teacherIDField = value; }
      }

      public int CourseID
      {
         get { return this.courseIDField; }
         set { this.courseIDField = value; }
      }

      public string LCenterCode
      {
         get { return this.lCenterCodeField; }
         set { this.lCenterCodeField = value; }
      }
      #endregion
   }
}
