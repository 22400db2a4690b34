/*
 * Signals a missing column by integer ID, keeping the ID on the exception for whoever catches it.
 * Constructors funnel into the three-argument form, which passes the message and inner exception
 * to the base and then assigns the ID. The ID-only form takes its message from a resource string
 * formatted in the current culture.
 */
using System;


namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    [global::System.Serializable()]
    public class Tb_e_ColumnNotFoundException : Exception
    {
        #region Properties
        /// <summary>
        /// This gets/sets ColumnID for Tb_e_ColumnNotFoundException class
        /// </summary>
        private int columnIDField;

        public int ColumnID
        {
            get { return columnIDField; }
            set { columnIDField = value; }
        }

        #endregion

        #region Constructors

        public Tb_e_ColumnNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// For ID 7, the message is the resource text with 7 formatted under CurrentCulture, and
        /// InnerException is null.
        /// </summary>
        public Tb_e_ColumnNotFoundException(int columnID)
            : this(columnID, string.Format(System.Globalization.CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.Inquiry.Resources.ExceptionResource.Tb_e_ColumnNotFoundMessage, columnID), null)
        {
        }

        public Tb_e_ColumnNotFoundException(int columnID, string message)
            : this(columnID, message, null)
        {
        }

        public Tb_e_ColumnNotFoundException(int columnID, string message, Exception inner)
            : base(message, inner)
        {
            this.columnIDField = columnID;
        }

        /// <summary>
        /// Sets ColumnID to 0 when the caller supplies only a message and a cause.
        /// </summary>
        public Tb_e_ColumnNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        protected Tb_e_ColumnNotFoundException(
            global::System.Runtime.Serialization.SerializationInfo info,
            global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
