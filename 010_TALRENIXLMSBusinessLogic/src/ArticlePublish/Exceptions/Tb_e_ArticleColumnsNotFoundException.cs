/*
 * Signals that an article column could not be found, and carries the column code in ColumnCode.
 * Every public constructor except the parameterless one chains to the three-argument constructor,
 * which passes the message and inner exception to the base and stores the code.
 */
using System;
using System.Globalization;

using TALRENIX.LMS.BusinessLogic.ArticlePublish.Resources;

namespace TALRENIX.LMS.BusinessLogic.ArticlePublish.Exceptions
{
    /// <summary>
    /// 表示时查询文章栏目发生异常的情况。
    /// </summary>
    public class Tb_e_ArticleColumnsNotFoundException : Exception
    {
        /// <summary>
        /// Stays null after the parameterless constructor, and is an empty string after the
        /// message-and-inner-exception constructor.
        /// </summary>
        private string columnCodeField;
        /// <summary>
        /// 获取或设置导致异常的文章栏目编号。
        /// </summary>
        public string ColumnCode
        {
            get { return this.columnCodeField; }
            set { this.columnCodeField = value; }
        }

        public Tb_e_ArticleColumnsNotFoundException() { }

        /// <summary>
        /// The message comes from the resource format string, filled with the code under the
        /// current culture.
        /// </summary>
        public Tb_e_ArticleColumnsNotFoundException(string columnCode)
            : this(columnCode
            , string.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_e_ArticleColumnsNotFoundMessage, columnCode)
            , null) { }

        public Tb_e_ArticleColumnsNotFoundException(string columnCode, string message)
            : this(columnCode, message, null) { }

        public Tb_e_ArticleColumnsNotFoundException(string columnCode, string message, Exception inner)
            : base(message, inner) { this.columnCodeField = columnCode; }

        public Tb_e_ArticleColumnsNotFoundException(string message, Exception inner)
            : this(string.Empty, message, inner) { }

        protected Tb_e_ArticleColumnsNotFoundException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
