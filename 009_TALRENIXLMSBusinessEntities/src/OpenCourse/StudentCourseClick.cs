/*
 * Serializable holder pairing a student ID with a course ID, together with its own record ID and a
 * creation time. It has only get/set properties and two constructors, with no logic or validation.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.OpenCourse
{
   /// <summary>
   /// StudentCourseClick
   /// </summary>
   [Serializable]
   public class StudentCourseClick
   {
      /// <summary>
      /// Leaves the three IDs at 0 and CreateTime at DateTime.MinValue until the setters are used.
      /// </summary>
      public StudentCourseClick()
      {}
      
      #region majority data field define
      private int studentCourseIDField;
      private int studentIDField;
      private int courseIDField;
      private DateTime createTimeField;      
      #endregion

      #region majority data field property
      
      public int StudentCourseID
      {
         get { return this.studentCourseIDField; }
         set { this.studentCourseIDField = value; }
      }
      
      public int StudentID
      {
         get { return this.studentIDField; }
         set { this.studentIDField = value; }
      }
      
      public int CourseID
      {
         get { return this.courseIDField; }
         set { this.courseIDField = value; }
      }
      
      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }
      #endregion

      #region Constructor
      /// <summary>
      /// Copies the four arguments into their fields as given; nothing checks that the IDs are
      /// positive.
      /// </summary>
      public StudentCourseClick(
         int studentCourseID,
         int studentID,
         int courseID,
         DateTime createTime)
      {
         
         this.studentCourseIDField = studentCourseID;
         
         this.studentIDField = studentID;
         
         this.courseIDField = courseID;
         
         this.createTimeField = createTime;
      }
      #endregion
   }   
}
