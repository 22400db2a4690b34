/*
 * Carries one view-log entry as a serializable data holder: a log ID, student code, user name,
 * course and courseware IDs, user type, load and unload times, an online-time count and a client
 * IP. It has no logic. Values enter through the full constructor or the setters and come back out
 * of the getters unchanged.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_e_CourseWareViewLog
   /// </summary>
   [Serializable]
   public class Rs_e_CourseWareViewLog 
   {
      /// <summary>
      /// Leaves every field at its default: 0 for the ints, null for the strings and
      /// DateTime.MinValue for both dates. Anything filled through setters must be set before it is
      /// read.
      /// </summary>
      public Rs_e_CourseWareViewLog()
      {}
      
      #region majority data field define
      /// <summary>
      /// Under [Serializable], runtime serialization writes these private fields by name. Renaming
      /// one therefore changes the serialized form even if the property names stay the same.
      /// </summary>
      private int courseWareViewIDField;
      private String studentCodeField;
      private String userNameField;
      private int courseIDField;
      private int coursewareIDField;
      private String userTypeField;
      private DateTime loadDateField;
      private DateTime unloadDateField;
      /// <summary>
      /// Stored exactly as given. Nothing here derives it from LoadDate and UnloadDate, or checks
      /// that UnloadDate is not earlier than LoadDate.
      /// </summary>
      private int onlineTimeField;
      private String clientIPField;
      #endregion

      #region majority data field property
      
      public int CourseWareViewID
      {
         get { return this.courseWareViewIDField; }
         set { this.courseWareViewIDField = value; }
      }
      
      public String StudentCode
      {
         get { return this.studentCodeField; }
         set { this.studentCodeField = value; }
      }
      
      public String UserName
      {
         get { return this.userNameField; }
         set { this.userNameField = value; }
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
      
      public String UserType
      {
         get { return this.userTypeField; }
         set { this.userTypeField = value; }
      }
      
      public DateTime LoadDate
      {
         get { return this.loadDateField; }
         set { this.loadDateField = value; }
      }
      
      public DateTime UnloadDate
      {
         get { return this.unloadDateField; }
         set { this.unloadDateField = value; }
      }
      
      public int OnlineTime
      {
         get { return this.onlineTimeField; }
         set { this.onlineTimeField = value; }
      }
      
      public String ClientIP
      {
         get { return this.clientIPField; }
         set { this.clientIPField = value; }
      }
      #endregion

      #region Constructor
      /// <summary>
      /// Copies each argument into its field with no validation, so null strings, negative IDs and
      /// any dates are accepted.
      /// </summary>
      public Rs_e_CourseWareViewLog(
         int courseWareViewID,
         String studentCode,
         String userName,
         int courseID,
         int coursewareID,
         String userType,
         DateTime loadDate,
         DateTime unloadDate,
         int onlineTime,
         String clientIP)
      {
         
         this.courseWareViewIDField = courseWareViewID;
         
         this.studentCodeField = studentCode;
         
         this.userNameField = userName;
         
         this.courseIDField = courseID;
         
         this.coursewareIDField = coursewareID;
         
         this.userTypeField = userType;
         
         this.loadDateField = loadDate;
         
         this.unloadDateField = unloadDate;
         
         this.onlineTimeField = onlineTime;
         
         this.clientIPField = clientIP;
      }
      #endregion
   }   
}
