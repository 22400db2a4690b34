/*
 * Records one query entry linking a user name and user type to a resource, identified by
 * ResourceTypeCode and ResourceCode, along with a QueryID, a BatchID and a creation time. It is a
 * serializable field bag: every property returns exactly what was last assigned, and nothing
 * relates BatchID to QueryID or checks the codes.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
   /// <summary>
   /// Tb_r_UserResourceQueryResult
   /// </summary>
   [Serializable]
   public class Tb_r_UserResourceQueryResult
   {
      #region majority data field define
      private string userNameField;
      private string userTypeField;
      private int queryIDField;
      private string resourceTypeCodeField;
      private string resourceCodeField;
      /// <summary>
      /// Not set automatically; if it is never assigned, it reads as DateTime.MinValue.
      /// </summary>
      private DateTime createTimeField;
      /// <summary>
      /// Defaults to 0 until assigned, like the other int fields.
      /// </summary>
      private int batchIDField;
      #endregion

      #region majority data field property

      public string UserName
      {
         get { return this.userNameField; }
         set { this.userNameField = value; }
      }

      public string UserType
      {
         get { return this.userTypeField; }
         set { this.userTypeField = value; }
      }

      public int QueryID
      {
         get { return this.queryIDField; }
         set { this.queryIDField = value; }
      }

      public string ResourceTypeCode
      {
         get { return this.resourceTypeCodeField; }
         set { this.resourceTypeCodeField = value; }
      }

      public string ResourceCode
      {
         get { return this.resourceCodeField; }
         set { this.resourceCodeField = value; }
      }

      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }

      public int BatchID
      {
         get { return this.batchIDField; }
         set { this.batchIDField = value; }
      }
      #endregion
   }
}
