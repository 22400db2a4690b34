/*
 * Serializable record of one feedback entry: the proposal text, when and by whom it was created,
 * the id of the object it concerns and a FeedBackID, each held in a private field behind an
 * unchecked get/set property.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.ArticlePublish
{
   /// <summary>
   /// Tb_r_InfoFeedBack
   /// </summary>
   [Serializable]
   public class Tb_r_InfoFeedBack
   {
      #region majority data field define
      private string proposalField;
      private DateTime createTimeField;
      private string createManField;
      private int sendObjectIDField;
      private int feedBackIDField;
      #endregion

      #region majority data field property

      public string Proposal
      {
         get { return this.proposalField; }
         set { this.proposalField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      /// <summary>
      /// CreateMan is a string rather than a numeric id.
      /// </summary>
      public string CreateMan
      {
         get { return this.createManField; }
         set { this.createManField = value; }
      }

      public int SendObjectID
      {
         get { return this.sendObjectIDField; }
         set { this.sendObjectIDField = value; }
      }

      public int FeedBackID
      {
         get { return this.feedBackIDField; }
         set { this.feedBackIDField = value; }
      }
      #endregion
   }
}
