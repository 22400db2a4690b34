/*
 * Records one favorite entry for a user, pointing at a product price ID and copying the product's
 * name, image URL and main type ID, each kept as given by a get/set pair.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Course
{
   /// <summary>
   /// Course_r_Favorite
   /// </summary>
   [Serializable]
   public class Course_r_Favorite
   {
      #region majority data field define
      private int userIDField;
      /// <summary>
      /// ProductPriceID is an int but ProductMainTypeID is a string, so the two IDs compare and
      /// sort by different rules.
      /// </summary>
      private int productPriceIDField;
      private string productNameField;
      private int favoriteIDField;
      /// <summary>
      /// The image URL is an unchecked string; an empty or null value is stored as is.
      /// </summary>
      private string productImgURLField;
      private string productMainTypeIDField;
      #endregion

      #region majority data field property

      public int UserID
      {
         get { return this.userIDField; }
         set { this.userIDField = value; }
      }

      public int ProductPriceID
      {
         get { return this.productPriceIDField; }
         set { this.productPriceIDField = value; }
      }

      public string ProductName
      {
         get { return this.productNameField; }
         set { this.productNameField = value; }
      }

      public int FavoriteID
      {
         get { return this.favoriteIDField; }
         set { this.favoriteIDField = value; }
      }

      public string ProductImgURL
      {
         get { return this.productImgURLField; }
         set { this.productImgURLField = value; }
      }

      public string ProductMainTypeID
      {
         get { return this.productMainTypeIDField; }
         set { this.productMainTypeIDField = value; }
      }
      #endregion
   }
}
