/*
 * Records the publication of one courseware item within a course: who published it, by ID and by
 * name, when, its state, its order position, an IsPrePass int and a remark. There is no separate
 * key field; each property passes its value straight through.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
   /// <summary>
   /// Rs_r_CoursewarePromulgate
   /// </summary>
   [Serializable]
   public class Rs_r_CoursewarePromulgate
   {
      #region majority data field define
      private int courseIDField;
      private int coursewareIDField;
      /// <summary>
      /// PromulgatorID and PromulgatorName are independent fields; setting one leaves the other
      /// unchanged.
      /// </summary>
      private int promulgatorIDField;
      private string promulgatorNameField;
      private DateTime promulgateTimeField;
      private int promulgateStateField;
      /// <summary>
      /// PromulgateOrder is a plain int; nothing in this class keeps order values unique or
      /// contiguous within a course.
      /// </summary>
      private int promulgateOrderField;
      private string remarkField;
      /// <summary>
      /// IsPrePass is an int rather than a bool, so any integer is accepted.
      /// </summary>
      private int isPrePassField;
      #endregion

      #region majority data field property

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

      public int PromulgatorID
      {
         get { return this.promulgatorIDField; }
         set { this.promulgatorIDField = value; }
      }

      public string PromulgatorName
      {
         get { return this.promulgatorNameField; }
         set { this.promulgatorNameField = value; }
      }

      public DateTime PromulgateTime
      {
         get { return this.promulgateTimeField; }
         set { this.promulgateTimeField = value; }
      }

      public int PromulgateState
      {
         get { return this.promulgateStateField; }
         set { this.promulgateStateField = value; }
      }

      public int PromulgateOrder
      {
         get { return this.promulgateOrderField; }
         set { this.promulgateOrderField = value; }
      }

      public string Remark
      {
         get { return this.remarkField; }
         set { this.remarkField = value; }
      }

      public int IsPrePass
      {
         get { return this.isPrePassField; }
         set { this.isPrePassField = value; }
      }
      #endregion
   }
}
