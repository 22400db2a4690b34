/*
 * Holds one question attached to a courseware item, with its text, type, score, option and answer
 * strings, creator and creation time, all exposed as unchecked get/set properties.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_e_Question
   /// </summary>
   [Serializable]
   public class Rs_e_Question
   {
      #region majority data field define
      private int courseWareIDField;
      private string questionNameField;
      /// <summary>
      /// QuestionType is an int with no fixed set of allowed values in this class.
      /// </summary>
      private int questionTypeField;
      /// <summary>
      /// QuestionScore is an int, so fractional scores cannot be held and negative scores are not
      /// rejected.
      /// </summary>
      private int questionScoreField;
      /// <summary>
      /// OptionItem and Answer are single strings; how several options or answers are packed into
      /// them is not defined in this class.
      /// </summary>
      private string optionItemField;
      private string answerField;
      /// <summary>
      /// CreateUser is an int ID, not a name.
      /// </summary>
      private int createUserField;
      private DateTime createTimeField;
      private int questionIDField;
      #endregion

      #region majority data field property

      public int CourseWareID
      {
         get { return this.courseWareIDField; }
         set { this.courseWareIDField = value; }
      }

      public string QuestionName
      {
         get { return this.questionNameField; }
         set { this.questionNameField = value; }
      }

      public int QuestionType
      {
         get { return this.questionTypeField; }
         set { this.questionTypeField = value; }
      }

      public int QuestionScore
      {
         get { return this.questionScoreField; }
         set { this.questionScoreField = value; }
      }

      public string OptionItem
      {
         get { return this.optionItemField; }
         set { this.optionItemField = value; }
      }

      public string Answer
      {
         get { return this.answerField; }
         set { this.answerField = value; }
      }

      public int CreateUser
      {
         get { return this.createUserField; }
         set { this.createUserField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public int QuestionID
      {
         get { return this.questionIDField; }
         set { this.questionIDField = value; }
      }
      #endregion
   }
}
