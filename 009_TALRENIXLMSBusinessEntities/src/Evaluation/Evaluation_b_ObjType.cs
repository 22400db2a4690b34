/*
 * Pairs an object type code with its name, both strings that default to null and are stored
 * unchanged by their get/set properties.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Evaluation
{
   /// <summary>
   /// Evaluation_b_ObjType
   /// </summary>
   [Serializable]
   public class Evaluation_b_ObjType
   {
      #region majority data field define
      /// <summary>
      /// No check ties ObjTypeName to ObjTypeCode; either can be set alone.
      /// </summary>
      private string objTypeCodeField;
      private string objTypeNameField;
      #endregion

      #region majority data field property

      public string ObjTypeCode
      {
         get { return this.objTypeCodeField; }
         set { this.objTypeCodeField = value; }
      }

      public string ObjTypeName
      {
         get { return this.objTypeNameField; }
         set { this.objTypeNameField = value; }
      }
      #endregion
   }
}
