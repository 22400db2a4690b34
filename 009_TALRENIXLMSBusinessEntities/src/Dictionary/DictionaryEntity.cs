/*
 * Holds four independent string values as one serializable object. Nothing in the class links them
 * or checks them.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Dictionary
{
	/// <summary>
	///字典实体类
	/// </summary>
    [Serializable]
    public class DictionaryEntity
    {
		#region private
        /// <summary>
        /// Every backing field starts as null, and the getters return null rather than an empty
        /// string. Callers therefore need to check before using the text.
        /// </summary>
        private string tableEnglishName;
        private string tableChinaName;
        private string columnCodeText;
        private string columnNameText;
		#endregion private
        #region Model
		/// <summary>
		/// 表名
		/// </summary>
		public string TableEnglishName
        {
            get { return tableEnglishName; }
            set { tableEnglishName = value; }
        }

		/// <summary>
		/// 标题
		/// </summary>
		public string TableChinaName
         {
             get { return tableChinaName; }
             set { tableChinaName = value; }
         }

        /// <summary>
        /// 列
        /// </summary>
        public string ColumnCodeText
        {
            get { return columnCodeText; }
            set { columnCodeText = value; }
        }

        /// <summary>
        /// 行表述
        /// </summary>
        public string ColumnNameText
        {
            get { return columnNameText; }
            set { columnNameText = value; }
        }
        #endregion Model
    }
}
