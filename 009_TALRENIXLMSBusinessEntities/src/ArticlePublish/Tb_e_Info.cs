/*
 * Serializable record of one published article: headings, brief, keywords, source and author,
 * column, level, content and chapter placement, plus who created, updated and checked it and when,
 * a display window from BeginDate to EndDate, and int flags for top placement, confirmation,
 * openness and comments. Each value sits in a private field behind a get/set property; nothing is
 * computed or validated, so every rule about these values lives outside this class.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
   /// <summary>
   /// Tb_e_Info
   /// </summary>
   [Serializable]
   public class Tb_e_Info
   {
      #region majority data field define
      /// <summary>
      /// Binary serialization of a [Serializable] type records these private field names, so
      /// renaming a field breaks reading earlier serialized data.
      /// </summary>
      private int commentItemIDField;
      private string mainHeadField;
      private string subHeadField;
      private string briefField;
      private string keyValueField;
      private string originalField;
      private string authorField;
      private int isTopField;
      private string columnCodeField;
      private int infoLevelField;
      private string createManField;
      /// <summary>
      /// CreateTime, UpdateTime and CheckTime are non-nullable and read DateTime.MinValue until
      /// set, e.g. for an article never checked.
      /// </summary>
      private DateTime createTimeField;
      private string updateManField;
      private DateTime updateTimeField;
      private string checkManField;
      private DateTime checkTimeField;
      private int confirmFlagField;
      private DateTime beginDateField;
      private DateTime endDateField;
      private int isOpenField;
      private int isCommentField;
      private string articleContentField;
      private string categoryField;
      private string chapterField;
      private string sectionField;
      private int deleteDaysField;
      private int articleTypeIDField;
      private int articleIDField;
      #endregion

      #region majority data field property

      /// <summary>
      /// CommentItemID has the same name and type as the one in Tb_e_InfoLevel.
      /// </summary>
      public int CommentItemID
      {
         get { return this.commentItemIDField; }
         set { this.commentItemIDField = value; }
      }

      public string MainHead
      {
         get { return this.mainHeadField; }
         set { this.mainHeadField = value; }
      }

      public string SubHead
      {
         get { return this.subHeadField; }
         set { this.subHeadField = value; }
      }

      public string Brief
      {
         get { return this.briefField; }
         set { this.briefField = value; }
      }

      public string KeyValue
      {
         get { return this.keyValueField; }
         set { this.keyValueField = value; }
      }

      public string Original
      {
         get { return this.originalField; }
         set { this.originalField = value; }
      }

      public string Author
      {
         get { return this.authorField; }
         set { this.authorField = value; }
      }

      /// <summary>
      /// IsTop, ConfirmFlag, IsOpen and IsComment are ints rather than bools, so any integer is
      /// accepted; the class does not restrict them to 0 and 1.
      /// </summary>
      public int IsTop
      {
         get { return this.isTopField; }
         set { this.isTopField = value; }
      }

      public string ColumnCode
      {
         get { return this.columnCodeField; }
         set { this.columnCodeField = value; }
      }

      /// <summary>
      /// InfoLevel is an int, unlike the string LevelCode used by Tb_e_InfoLevel.
      /// </summary>
      public int InfoLevel
      {
         get { return this.infoLevelField; }
         set { this.infoLevelField = value; }
      }

      /// <summary>
      /// CreateMan, UpdateMan and CheckMan are strings, so the person is stored as text rather than
      /// a numeric id.
      /// </summary>
      public string CreateMan
      {
         get { return this.createManField; }
         set { this.createManField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public string UpdateMan
      {
         get { return this.updateManField; }
         set { this.updateManField = value; }
      }

      public DateTime UpdateTime
      {
         get { return this.updateTimeField; }
         set { this.updateTimeField = value; }
      }

      public string CheckMan
      {
         get { return this.checkManField; }
         set { this.checkManField = value; }
      }

      public DateTime CheckTime
      {
         get { return this.checkTimeField; }
         set { this.checkTimeField = value; }
      }

      public int ConfirmFlag
      {
         get { return this.confirmFlagField; }
         set { this.confirmFlagField = value; }
      }

      /// <summary>
      /// Nothing checks that BeginDate is not after EndDate.
      /// </summary>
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

      public int IsOpen
      {
         get { return this.isOpenField; }
         set { this.isOpenField = value; }
      }

      public int IsComment
      {
         get { return this.isCommentField; }
         set { this.isCommentField = value; }
      }

      /// <summary>
      /// ArticleContent holds the body as one string with no length limit here.
      /// </summary>
      public string ArticleContent
      {
         get { return this.articleContentField; }
         set { this.articleContentField = value; }
      }

      public string Category
      {
         get { return this.categoryField; }
         set { this.categoryField = value; }
      }

      /// <summary>
      /// Category, Chapter and Section are independent strings; no hierarchy between them is
      /// enforced.
      /// </summary>
      public string Chapter
      {
         get { return this.chapterField; }
         set { this.chapterField = value; }
      }

      public string Section
      {
         get { return this.sectionField; }
         set { this.sectionField = value; }
      }

      /// <summary>
      /// DeleteDays is a plain int; the class applies no meaning or range to it.
      /// </summary>
      public int DeleteDays
      {
         get { return this.deleteDaysField; }
         set { this.deleteDaysField = value; }
      }

      /// <summary>
      /// ArticleTypeID is an int with no check that it refers to an existing type.
      /// </summary>
      public int ArticleTypeID
      {
         get { return this.articleTypeIDField; }
         set { this.articleTypeIDField = value; }
      }

      public int ArticleID
      {
         get { return this.articleIDField; }
         set { this.articleIDField = value; }
      }
      #endregion
   }
}
