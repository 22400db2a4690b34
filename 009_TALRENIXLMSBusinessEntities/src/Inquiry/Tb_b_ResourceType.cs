/*
 * Pairs a resource type code with its name and a Guid in a serializable object whose properties
 * pass values straight through to private fields with no checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
   /// <summary>
   /// Tb_b_ResourceType
   /// </summary>
   [Serializable]
   public class Tb_b_ResourceType
   {
      #region majority data field define
      private string resourceTypeCodeField;
      private string resourceTypeNameField;
      /// <summary>
      /// If it is never set, this keeps the default Guid value, because the class never generates
      /// one itself.
      /// </summary>
      private Guid publicCodeField;
      #endregion

      #region majority data field property

      public string ResourceTypeCode
      {
         get { return this.resourceTypeCodeField; }
         set { this.resourceTypeCodeField = value; }
      }

      public string ResourceTypeName
      {
         get { return this.resourceTypeNameField; }
         set { this.resourceTypeNameField = value; }
      }

      public Guid PublicCode
      {
         get { return this.publicCodeField; }
         set { this.publicCodeField = value; }
      }
      #endregion
   }
}
