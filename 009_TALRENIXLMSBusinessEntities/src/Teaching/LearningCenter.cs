/*
 * Carries a learning center's code and name as two string properties over private fields, with no
 * logic or validation.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Teaching
{
   /// <summary>
   /// LearningCenter
   /// </summary>
   [Serializable]
   public class LearningCenter
   {
      #region majority data field define
      /// <summary>
      /// Both fields start as null and keep whatever string is assigned, including empty or
      /// untrimmed values.
      /// </summary>
      private string learningCenterCodeField;
      private string learningCenterNameField;
      #endregion

      #region majority data field property

      public string LearningCenterCode
      {
         get { return this.learningCenterCodeField; }
         set { this.learningCenterCodeField = value; }
      }

      public string LearningCenterName
      {
         get { return this.learningCenterNameField; }
         set { this.learningCenterNameField = value; }
      }
      #endregion
   }
}
