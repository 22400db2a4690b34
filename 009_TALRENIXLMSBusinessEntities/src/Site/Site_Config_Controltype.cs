/*
 * Serializable holder for an ID, a name and a description, exposed through get/set properties. It
 * has no logic, and values pass through unchanged.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Site
{
   /// <summary>
   /// Site_Config_Controltype
   /// </summary>
   [Serializable]
   public class Site_Config_Controltype {
      /// <summary>
      /// Leaves ID at 0 and both strings at null.
      /// </summary>
      public Site_Config_Controltype()
      {}
      
      #region majority data field define
      private int iDField;
      private String nameField;
      private String descriptionField;
      #endregion

      #region majority data field property
      
      public int ID
      {
         get { return this.iDField; }
         set { this.iDField = value; }
      }
      
      public String Name
      {
         get { return this.nameField; }
         set { this.nameField = value; }
      }
      
      public String Description
      {
         get { return this.descriptionField; }
         set { this.descriptionField = value; }
      }
      #endregion

      #region Constructor
      /// <summary>
      /// Stores the three arguments without validation, so null or empty strings are accepted.
      /// </summary>
      public Site_Config_Controltype(
         int iD,
         String name,
         String description)
      {
         
         this.iDField = iD;
         
         this.nameField = name;
         
         this.descriptionField = description;
      }
      #endregion
   }
}
