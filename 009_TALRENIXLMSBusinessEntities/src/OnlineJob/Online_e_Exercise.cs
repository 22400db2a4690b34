/*
 * Serializable holder for the settings of an exercise: IDs, a name and description, the
 * paper-building mode, answer display, attempt and time limits, an open window, question-selection
 * filters, course and creator, a paper count, a pass score, a delete marker and a rule ID. It has
 * no logic. Values enter through the 24-argument constructor or the setters and are returned
 * unchanged. Nothing here checks that the values agree with one another, so any consistency rules
 * belong to the callers.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.OnlineJob
{
   /// <summary>
   /// Online_e_Exercise
   /// </summary>
   [Serializable]
   public class Online_e_Exercise 
   {
      /// <summary>
      /// Leaves the ints and PassScore at 0, the strings and nothing else at null, and all five
      /// DateTime fields at DateTime.MinValue.
      /// </summary>
      public Online_e_Exercise()
      {}
      
      #region majority data field define

      /// <summary>
      /// Under [Serializable], these private field names are what runtime serialization writes, so
      /// renaming a field changes the serialized form.
      /// </summary>
      private Guid exerciseIdField;
      private String exerciseNameField;
      private String exerciseDescField;
      private int exerciseTypeField;
      private int paperBuildingModeField;
      /// <summary>
      /// isShowAnswer, and isDeleted further down, are ints rather than bools. Any integer is
      /// stored, and which values count as set is left to the callers.
      /// </summary>
      private int isShowAnswerField;
      /// <summary>
      /// ShowAnswerCondition, Chapters and QuestionType are plain strings; any list or condition
      /// format inside them is neither parsed nor checked here.
      /// </summary>
      private String showAnswerConditionField;
      /// <summary>
      /// MaxTimesOfTrying and PaperLimitingTime accept zero and negative values; this class applies
      /// no limit with them.
      /// </summary>
      private int maxTimesOfTryingField;
      private int paperLimitingTimeField;
      /// <summary>
      /// StartDate may be later than EndDate, and QuestionCreateTimeFrom later than
      /// QuestionCreateTimeTo; no ordering is enforced.
      /// </summary>
      private DateTime startDateField;
      private DateTime endDateField;
      private String chaptersField;
      private int questionSourceField;
      private String questionTypeField;
      private DateTime questionCreateTimeFromField;
      private DateTime questionCreateTimeToField;
      private int courseIDField;
      private int creatorIdField;
      private String createNameField;
      private DateTime createTimeField;
      private int paperNumField;
      /// <summary>
      /// PassScore is a float, so a value such as 0.1 is stored only approximately. Comparing it by
      /// exact equality with a computed score can therefore fail.
      /// </summary>
      private float passScoreField;
      private int isDeletedField;
      private Guid  ruleIDField;

      #endregion

      #region properties
      public Guid ExerciseId
      {
         get { return this.exerciseIdField; }
         set { this.exerciseIdField = value; }
      }

      public String ExerciseName
      {
         get { return this.exerciseNameField; }
         set { this.exerciseNameField = value; }
      }

      public String ExerciseDesc
      {
         get { return this.exerciseDescField; }
         set { this.exerciseDescField = value; }
      }

      public int ExerciseType
      {
         get { return this.exerciseTypeField; }
         set { this.exerciseTypeField = value; }
      }
      public int PaperBuildingMode
      {
         get { return this.paperBuildingModeField; }
         set { this.paperBuildingModeField = value; }
      }

      public int IsShowAnswer
      {
         get { return this.isShowAnswerField; }
         set { this.isShowAnswerField = value; }
      }
      public String ShowAnswerCondition
      {
         get { return this.showAnswerConditionField; }
         set { this.showAnswerConditionField = value; }
      }

      public int MaxTimesOfTrying
      {
         get { return this.maxTimesOfTryingField; }
         set { this.maxTimesOfTryingField = value; }
      }
      public int PaperLimitingTime
      {
         get { return this.paperLimitingTimeField; }
         set { this.paperLimitingTimeField = value; }
      }

      public DateTime StartDate
      {
         get { return this.startDateField; }
         set { this.startDateField = value; }
      }

      public DateTime EndDate
      {
         get { return this.endDateField; }
         set { this.endDateField = value; }
      }

      public String Chapters
      {
         get { return this.chaptersField; }
         set { this.chaptersField = value; }
      }

      public int QuestionSource
      {
         get { return this.questionSourceField; }
         set { this.questionSourceField = value; }
      }
      public String QuestionType
      {
         get { return this.questionTypeField; }
         set { this.questionTypeField = value; }
      }
      public DateTime QuestionCreateTimeFrom
      {
         get { return this.questionCreateTimeFromField; }
         set { this.questionCreateTimeFromField = value; }
      }
      public DateTime QuestionCreateTimeTo
      {
         get { return this.questionCreateTimeToField; }
         set { this.questionCreateTimeToField = value; }
      }

      public int CourseID
      {
         get { return this.courseIDField; }
         set { this.courseIDField = value; }
      }

      public int CreatorId
      {
         get { return this.creatorIdField; }
         set { this.creatorIdField = value; }
      }

      public String CreateName
      {
         get { return this.createNameField; }
         set { this.createNameField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public int PaperNum
      {
         get { return this.paperNumField; }
         set { this.paperNumField = value; }
      }

      public float PassScore
      {
         get { return this.passScoreField; }
         set { this.passScoreField = value; }
      }

      public int IsDeleted
      {
         get { return this.isDeletedField; }
         set { this.isDeletedField = value; }
      }

      public Guid RuleID
      {
          get { return this.ruleIDField; }
          set { this.ruleIDField = value; }
      }
      #endregion 

      #region Constructor
      /// <summary>
      /// Each argument is copied straight into its field. Because the arguments are positional,
      /// swapping two of the same type, such as maxTimesOfTrying and paperLimitingTime, or
      /// startDate and endDate, still compiles and stores the values in the wrong fields.
      /// </summary>
      public Online_e_Exercise(
         Guid exerciseId,
         String exerciseName,
         String exerciseDesc,
         int exerciseType,
         int paperBuildingMode,
         int isShowAnswer,
         String showAnswerCondition,
         int maxTimesOfTrying,
         int paperLimitingTime,
         DateTime startDate,
         DateTime endDate,
         String chapters,
         int questionSource,
         String questionType,
         DateTime questionCreateTimeFrom,
         DateTime questionCreateTimeTo,
         int courseID,
         int creatorId,
         String createName,
         DateTime createTime,
         int paperNum,
         float passScore,
         int isDeleted,
         Guid RuleID)
      {
         
         this.exerciseIdField = exerciseId;
         
         this.exerciseNameField = exerciseName;
         
         this.exerciseDescField = exerciseDesc;
         
         this.exerciseTypeField = exerciseType;
         
         this.paperBuildingModeField = paperBuildingMode;
         
         this.isShowAnswerField = isShowAnswer;
         
         this.showAnswerConditionField = showAnswerCondition;
         
         this.maxTimesOfTryingField = maxTimesOfTrying;
         
         this.paperLimitingTimeField = paperLimitingTime;
         
         this.startDateField = startDate;
         
         this.endDateField = endDate;
         
         this.chaptersField = chapters;
         
         this.questionSourceField = questionSource;
         
         this.questionTypeField = questionType;
         
         this.questionCreateTimeFromField = questionCreateTimeFrom;
         
         this.questionCreateTimeToField = questionCreateTimeTo;
         
         this.courseIDField = courseID;
         
         this.creatorIdField = creatorId;
         
         this.createNameField = createName;
         
         this.createTimeField = createTime;
         
         this.paperNumField = paperNum;
         
         this.passScoreField = passScore;
         
         this.isDeletedField = isDeleted;
         // Inside this constructor, RuleID names the parameter, which hides the property of the
         // same name. The field gets the argument directly and the property setter is not run.
         this.ruleIDField = RuleID;
      }
      #endregion
    }
}
