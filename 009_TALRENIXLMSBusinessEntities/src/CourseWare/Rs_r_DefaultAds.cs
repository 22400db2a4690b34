/*
 * Holds a default video ad setting for a play point and terminal type, with fly-word location,
 * creator and creation time, keyed by DefaultAdsID; properties pass values through unchanged.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_r_DefaultAds
   /// </summary>
   [Serializable]
   public class Rs_r_DefaultAds
   {
      #region majority data field define
      /// <summary>
      /// Apart from the key, these fields match Rs_r_CourseWareAd's except that there is no
      /// CourseID or Status, so a default entry is not tied to a course.
      /// </summary>
      private string playpointCodeField;
      private string terminalTypeCodeField;
      /// <summary>
      /// FlyWordLocation is an int accepted as given, as in Rs_r_CourseWareAd.
      /// </summary>
      private int flyWordLocationField;
      private int videoAdsIDField;
      /// <summary>
      /// CreateTime defaults to DateTime.MinValue until set.
      /// </summary>
      private DateTime createTimeField;
      private int creatorField;
      private int defaultAdsIDField;
      #endregion

      #region majority data field property

      public string PlaypointCode
      {
         get { return this.playpointCodeField; }
         set { this.playpointCodeField = value; }
      }

      public string TerminalTypeCode
      {
         get { return this.terminalTypeCodeField; }
         set { this.terminalTypeCodeField = value; }
      }

      public int FlyWordLocation
      {
         get { return this.flyWordLocationField; }
         set { this.flyWordLocationField = value; }
      }

      public int VideoAdsID
      {
         get { return this.videoAdsIDField; }
         set { this.videoAdsIDField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public int Creator
      {
         get { return this.creatorField; }
         set { this.creatorField = value; }
      }

      public int DefaultAdsID
      {
         get { return this.defaultAdsIDField; }
         set { this.defaultAdsIDField = value; }
      }
      #endregion
   }
}
