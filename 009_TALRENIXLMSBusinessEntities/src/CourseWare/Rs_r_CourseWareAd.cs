/*
 * Links a video ad to a course for one play point and terminal type, with a fly-word location, a
 * status, a creator and a creation time; the record's own key is TerminalVideoAdsID. Properties
 * store and return values unchanged.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_r_CourseWareAd
   /// </summary>
   [Serializable]
   public class Rs_r_CourseWareAd
   {
      #region majority data field define
      private int terminalVideoAdsIDField;
      private int courseIDField;
      private int videoAdsIDField;
      private string playpointCodeField;
      private string terminalTypeCodeField;
      /// <summary>
      /// FlyWordLocation is an int; this class gives no meaning to particular values and accepts
      /// any.
      /// </summary>
      private int flyWordLocationField;
      /// <summary>
      /// Status is an int with no range check, defaulting to 0.
      /// </summary>
      private int statusField;
      private DateTime createTimeField;
      /// <summary>
      /// Creator is an int here, whereas Catalog assigns a string to its Creator, so the two cannot
      /// be mixed without conversion.
      /// </summary>
      private int creatorField;
      #endregion

      #region majority data field property

      public int TerminalVideoAdsID
      {
         get { return this.terminalVideoAdsIDField; }
         set { this.terminalVideoAdsIDField = value; }
      }

      public int CourseID
      {
         get { return this.courseIDField; }
         set { this.courseIDField = value; }
      }

      public int VideoAdsID
      {
         get { return this.videoAdsIDField; }
         set { this.videoAdsIDField = value; }
      }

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

      public int Status
      {
         get { return this.statusField; }
         set { this.statusField = value; }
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
      #endregion
   }
}
