/*
 * Carries extension settings for one catalog, keyed by CatalogID, through get/set pairs that pass
 * each value straight through with no checks or conversions.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CMS
{
   /// <summary>
   /// CMS_CatalogExtend
   /// </summary>
   [Serializable]
   public class CMS_CatalogExtend
   {
      #region majority data field define
      private int catalogIDField;
      private string catalogIconField;
      /// <summary>
      /// IsPublic is an int, not a bool, and the setter accepts any int, so code reading it must
      /// decide how values other than 0 and 1 are treated.
      /// </summary>
      private int isPublicField;
      private int catalogTypeIDField;
      /// <summary>
      /// Config is kept as an opaque string; nothing in this class parses it.
      /// </summary>
      private string configField;
      #endregion

      #region majority data field property

      public int CatalogID
      {
         get { return this.catalogIDField; }
         set { this.catalogIDField = value; }
      }

      public string CatalogIcon
      {
         get { return this.catalogIconField; }
         set { this.catalogIconField = value; }
      }

      public int IsPublic
      {
         get { return this.isPublicField; }
         set { this.isPublicField = value; }
      }

      public int CatalogTypeID
      {
         get { return this.catalogTypeIDField; }
         set { this.catalogTypeIDField = value; }
      }

      public string Config
      {
         get { return this.configField; }
         set { this.configField = value; }
      }
      #endregion
   }
}
