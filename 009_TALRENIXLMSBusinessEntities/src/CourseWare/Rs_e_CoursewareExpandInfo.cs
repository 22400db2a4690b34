/*
 * Holds the extended descriptive metadata for one courseware item, linked by CoursewareID and
 * identified by its own ExpandInfoID. Most entries are code strings, free-text descriptions or
 * contributor names; two int IDs, an int size and a make time are the only non-string fields.
 * Every property is a direct get/set over its private field, so no validation, trimming or
 * defaulting happens in this class.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_e_CoursewareExpandInfo
   /// </summary>
   [Serializable]
   public class Rs_e_CoursewareExpandInfo
   {
      #region majority data field define
      /// <summary>
      /// CoursewareID and, at the end, ExpandInfoID are both ints that default to 0, and neither
      /// setter checks for a positive value.
      /// </summary>
      private int coursewareIDField;
      private string oSCodeField;
      /// <summary>
      /// OSCode, BrowserCode and the other *Code strings hold codes as given; this class does not
      /// look them up or check them against any list.
      /// </summary>
      private string browserCodeField;
      private string userTypeCodeField;
      private string userLevelCodeField;
      private string difficultyCodeField;
      /// <summary>
      /// MakeTime is a non-nullable DateTime, so an unknown time can only be represented by leaving
      /// DateTime.MinValue in place.
      /// </summary>
      private DateTime makeTimeField;
      private string otherRequireField;
      /// <summary>
      /// CourseFee is kept as a string, not a number, so any arithmetic on it needs parsing first,
      /// and a non-numeric value is accepted.
      /// </summary>
      private string courseFeeField;
      private string introduceField;
      /// <summary>
      /// Version is free text; nothing in this class orders or compares versions.
      /// </summary>
      private string versionField;
      /// <summary>
      /// Keyword is one string; no splitting into separate keywords happens in this class.
      /// </summary>
      private string keywordField;
      private string languageCodeField;
      private string prelectorNameField;
      private string resourceCreaterField;
      private string responsibilityPersonField;
      private string cooperatorField;
      private string coveredScopeField;
      /// <summary>
      /// CoursewareSize is an int, so it tops out at int.MaxValue (2,147,483,647); the unit is not
      /// fixed by this class and the setter accepts negative values.
      /// </summary>
      private int coursewareSizeField;
      private string userAgeCodeField;
      private string interactLevelCodeField;
      private string targetCodeField;
      private string emotionTypeCodeField;
      private string resolutionCodeField;
      /// <summary>
      /// SketchLocation is stored as a string with no path or URL checks.
      /// </summary>
      private string sketchLocationField;
      private int expandInfoIDField;
      #endregion

      #region majority data field property

      /// <summary>
      /// Each property below returns exactly what its setter last stored, with no conversion.
      /// </summary>
      public int CoursewareID
      {
         get { return this.coursewareIDField; }
         set { this.coursewareIDField = value; }
      }

      public string OSCode
      {
         get { return this.oSCodeField; }
         set { this.oSCodeField = value; }
      }

      public string BrowserCode
      {
         get { return this.browserCodeField; }
         set { this.browserCodeField = value; }
      }

      public string UserTypeCode
      {
         get { return this.userTypeCodeField; }
         set { this.userTypeCodeField = value; }
      }

      public string UserLevelCode
      {
         get { return this.userLevelCodeField; }
         set { this.userLevelCodeField = value; }
      }

      public string DifficultyCode
      {
         get { return this.difficultyCodeField; }
         set { this.difficultyCodeField = value; }
      }

      public DateTime MakeTime
      {
         get { return this.makeTimeField; }
         set { this.makeTimeField = value; }
      }

      public string OtherRequire
      {
         get { return this.otherRequireField; }
         set { this.otherRequireField = value; }
      }

      public string CourseFee
      {
         get { return this.courseFeeField; }
         set { this.courseFeeField = value; }
      }

      public string Introduce
      {
         get { return this.introduceField; }
         set { this.introduceField = value; }
      }

      public string Version
      {
         get { return this.versionField; }
         set { this.versionField = value; }
      }

      public string Keyword
      {
         get { return this.keywordField; }
         set { this.keywordField = value; }
      }

      public string LanguageCode
      {
         get { return this.languageCodeField; }
         set { this.languageCodeField = value; }
      }

      public string PrelectorName
      {
         get { return this.prelectorNameField; }
         set { this.prelectorNameField = value; }
      }

      public string ResourceCreater
      {
         get { return this.resourceCreaterField; }
         set { this.resourceCreaterField = value; }
      }

      public string ResponsibilityPerson
      {
         get { return this.responsibilityPersonField; }
         set { this.responsibilityPersonField = value; }
      }

      public string Cooperator
      {
         get { return this.cooperatorField; }
         set { this.cooperatorField = value; }
      }

      public string CoveredScope
      {
         get { return this.coveredScopeField; }
         set { this.coveredScopeField = value; }
      }

      public int CoursewareSize
      {
         get { return this.coursewareSizeField; }
         set { this.coursewareSizeField = value; }
      }

      public string UserAgeCode
      {
         get { return this.userAgeCodeField; }
         set { this.userAgeCodeField = value; }
      }

      public string InteractLevelCode
      {
         get { return this.interactLevelCodeField; }
         set { this.interactLevelCodeField = value; }
      }

      public string TargetCode
      {
         get { return this.targetCodeField; }
         set { this.targetCodeField = value; }
      }

      public string EmotionTypeCode
      {
         get { return this.emotionTypeCodeField; }
         set { this.emotionTypeCodeField = value; }
      }

      public string ResolutionCode
      {
         get { return this.resolutionCodeField; }
         set { this.resolutionCodeField = value; }
      }

      public string SketchLocation
      {
         get { return this.sketchLocationField; }
         set { this.sketchLocationField = value; }
      }

      public int ExpandInfoID
      {
         get { return this.expandInfoIDField; }
         set { this.expandInfoIDField = value; }
      }
      #endregion
   }
}
