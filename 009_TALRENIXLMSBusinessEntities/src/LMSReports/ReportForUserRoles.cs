/*
 * Pairs a SourceID Guid with a UserRoleCode string; both properties store and return values
 * unchanged, and the [Serializable] attribute makes the two private fields the serialized state.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.LMSReports
{
   /// <summary>
   /// ReportForUserRoles
   /// </summary>
   [Serializable]
   public class ReportForUserRoles
   {
      #region majority data field define
      private Guid sourceIDField;
      private string userRoleCodeField;
      #endregion

      #region majority data field property

      public Guid SourceID
      {
         get { return this.sourceIDField; }
         set { this.sourceIDField = value; }
      }

      public string UserRoleCode
      {
         get { return this.userRoleCodeField; }
         set { this.userRoleCodeField = value; }
      }
      #endregion
   }
}
