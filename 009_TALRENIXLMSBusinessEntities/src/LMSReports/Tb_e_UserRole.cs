/*
 * Combines a source entry (group, Guid ID, name, description, PostUrl, OrderId, State and RootId)
 * with a role (UserRoleCode and UserRoleName) in one serializable row object. Each property stores
 * and returns its field as it is, so any ordering by OrderId or any meaning of State must be
 * applied by the code that reads these objects.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.LMSReports
{
   /// <summary>
   /// Tb_e_UserRole
   /// </summary>
   [Serializable]
   public class Tb_e_UserRole
   {
      #region majority data field define
      private string sourceGroupField;
      private Guid sourceIdField;
      private string sourceNameField;
      private string descriptionField;
      private string postUrlField;
      /// <summary>
      /// A plain int with no ordering logic here; any sorting by it is left to callers.
      /// </summary>
      private int orderIdField;
      /// <summary>
      /// An int with no enum bound to it, so any value can be assigned.
      /// </summary>
      private int stateField;
      /// <summary>
      /// If it is never set, it keeps the default Guid value; nothing here links it to SourceId.
      /// </summary>
      private Guid rootIdField;
      private string userRoleCodeField;
      private string userRoleNameField;
      #endregion

      #region majority data field property

      public string SourceGroup
      {
         get { return this.sourceGroupField; }
         set { this.sourceGroupField = value; }
      }

      public Guid SourceId
      {
         get { return this.sourceIdField; }
         set { this.sourceIdField = value; }
      }

      public string SourceName
      {
         get { return this.sourceNameField; }
         set { this.sourceNameField = value; }
      }

      public string Description
      {
         get { return this.descriptionField; }
         set { this.descriptionField = value; }
      }

      public string PostUrl
      {
         get { return this.postUrlField; }
         set { this.postUrlField = value; }
      }

      public int OrderId
      {
         get { return this.orderIdField; }
         set { this.orderIdField = value; }
      }

      public int State
      {
         get { return this.stateField; }
         set { this.stateField = value; }
      }

      public Guid RootId
      {
         get { return this.rootIdField; }
         set { this.rootIdField = value; }
      }

      public string UserRoleCode
      {
         get { return this.userRoleCodeField; }
         set { this.userRoleCodeField = value; }
      }

      public string UserRoleName
      {
         get { return this.userRoleNameField; }
         set { this.userRoleNameField = value; }
      }
      #endregion
   }
}
