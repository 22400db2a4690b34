/*
 * Carries one dictionary parameter, with a column code value, a column name value, a remark and
 * the table's English and Chinese names, all as strings passed through get/set pairs.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Dictionary
{
   /// <summary>
   /// DictionaryParm
   /// </summary>
   [Serializable]
   public class DictionaryParm
   {
      #region majority data field define
      /// <summary>
      /// Every field is a string defaulting to null, so an unset value reads as null, not empty.
      /// </summary>
      private string columnCodeValueField;
      private string columnNameValueField;
      private string remarkField;
      /// <summary>
      /// TableEnglishName and TableChinaName are independent strings; nothing in this class checks
      /// that they name the same table.
      /// </summary>
      private string tableEnglishNameField;
      private string tableChinaNameField;
      #endregion

      #region majority data field property

      public string ColumnCodeValue
      {
         get { return this.columnCodeValueField; }
         set { this.columnCodeValueField = value; }
      }

      public string ColumnNameValue
      {
         get { return this.columnNameValueField; }
         set { this.columnNameValueField = value; }
      }

      public string Remark
      {
         get { return this.remarkField; }
         set { this.remarkField = value; }
      }

      public string TableEnglishName
      {
         get { return this.tableEnglishNameField; }
         set { this.tableEnglishNameField = value; }
      }

      public string TableChinaName
      {
         get { return this.tableChinaNameField; }
         set { this.tableChinaNameField = value; }
      }
      #endregion
   }
}
