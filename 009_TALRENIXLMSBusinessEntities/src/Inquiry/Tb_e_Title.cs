/*
 * Serializable data holder for seven values: title and column IDs, a name, a type ID, a number, a
 * creation time and a scope type. It has public get/set properties over private fields and no
 * behavior of its own, so the constructor and the setters are the only ways values get in.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
   /// <summary>
   /// Tb_e_Title
   /// </summary>
   [Serializable]
   public class Tb_e_Title 
   {
      /// <summary>
      /// Leaves the ints at 0, TitleName at null and CreateTime at DateTime.MinValue, so an unset
      /// value cannot be told apart from a real zero.
      /// </summary>
      public Tb_e_Title()
      {}
      
      #region majority data field define
      private int titleIDField;
      private int columnIDField;
      private String titleNameField;
      private int titleTypeIDField;
      /// <summary>
      /// TitleNo, TitleTypeID and ScopeType are free integers; no range, uniqueness or ordering is
      /// enforced here.
      /// </summary>
      private int titleNoField;
      private DateTime createTimeField;
      private int scopeTypeField;
      #endregion

      #region majority data field property
      
      public int TitleID
      {
         get { return this.titleIDField; }
         set { this.titleIDField = value; }
      }
      
      public int ColumnID
      {
         get { return this.columnIDField; }
         set { this.columnIDField = value; }
      }
      
      public String TitleName
      {
         get { return this.titleNameField; }
         set { this.titleNameField = value; }
      }
      
      public int TitleTypeID
      {
         get { return this.titleTypeIDField; }
         set { this.titleTypeIDField = value; }
      }
      
      public int TitleNo
      {
         get { return this.titleNoField; }
         set { this.titleNoField = value; }
      }
      
      public DateTime CreateTime
      {
         get { return this.createTimeField; }
         set { this.createTimeField = value; }
      }
      
      public int ScopeType
      {
         get { return this.scopeTypeField; }
         set { this.scopeTypeField = value; }
      }
      #endregion

      #region Constructor
      /// <summary>
      /// Assigns each argument to its matching field with no checks.
      /// </summary>
      public Tb_e_Title(
         int titleID,
         int columnID,
         String titleName,
         int titleTypeID,
         int titleNo,
         DateTime createTime,
         int scopeType)
      {
         
         this.titleIDField = titleID;
         
         this.columnIDField = columnID;
         
         this.titleNameField = titleName;
         
         this.titleTypeIDField = titleTypeID;
         
         this.titleNoField = titleNo;
         
         this.createTimeField = createTime;
         
         this.scopeTypeField = scopeType;
      }
      #endregion
   }
   
}
