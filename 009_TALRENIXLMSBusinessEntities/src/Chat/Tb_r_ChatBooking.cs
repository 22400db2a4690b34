/*
 * Describes one booking of a user against a chat plan, holding IDs, the user's type, a booking
 * power value, an entry indicator and a creation time; each property is a direct get/set over its
 * field with no checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Chat
{
   /// <summary>
   /// Tb_r_ChatBooking
   /// </summary>
   [Serializable]
   public class Tb_r_ChatBooking
   {
      #region majority data field define
      private int chatPlanIDField;
      private int userIDField;
      /// <summary>
      /// Defaults to DateTime.MinValue until set; as a non-nullable struct it cannot represent a
      /// missing time.
      /// </summary>
      private DateTime createTimeField;
      private string userTypeField;
      private int powerForBookingField;
      private int chatBookingIDField;
      /// <summary>
      /// IsEnter is an int rather than a bool, so any int value is accepted.
      /// </summary>
      private int isEnterField;
      #endregion

      #region majority data field property

      public int ChatPlanID
      {
         get { return this.chatPlanIDField; }
         set { this.chatPlanIDField = value; }
      }

      public int UserID
      {
         get { return this.userIDField; }
         set { this.userIDField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public string UserType
      {
         get { return this.userTypeField; }
         set { this.userTypeField = value; }
      }

      public int PowerForBooking
      {
         get { return this.powerForBookingField; }
         set { this.powerForBookingField = value; }
      }

      public int ChatBookingID
      {
         get { return this.chatBookingIDField; }
         set { this.chatBookingIDField = value; }
      }

      public int IsEnter
      {
         get { return this.isEnterField; }
         set { this.isEnterField = value; }
      }
      #endregion
   }
}
