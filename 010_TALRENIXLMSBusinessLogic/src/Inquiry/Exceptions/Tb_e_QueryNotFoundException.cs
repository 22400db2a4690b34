/*
 * Exception for a Tb_e_Query that could not be found by its integer ID, and the ID is kept in
 * QueryID. The ID-only constructor builds the message and then chains to the three-argument
 * constructor, which is the one that stores the ID.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.Inquiry.Resources;

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    public class Tb_e_QueryNotFoundException : Exception
    {
        private int queryIDField;

        public int QueryID
        {
            get { return queryIDField; }
            set { queryIDField = value; }
        }

        public Tb_e_QueryNotFoundException()
        { }

        /// <summary>
        /// The ID, for example 42, is the single format argument to
        /// ExceptionResource.Tb_e_QueryNotFoundMessage, so the final wording depends on the
        /// resource text chosen for the current culture.
        /// </summary>
        public Tb_e_QueryNotFoundException(int queryID)
            : this(queryID, String.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_e_QueryNotFoundMessage, queryID))
        { }

        public Tb_e_QueryNotFoundException(int queryID, string message)
            : this(queryID, message, null)
        { }

        public Tb_e_QueryNotFoundException(int queryID, string message, Exception inner)
            : base(message, inner)
        {
            queryIDField = queryID;
        }

        /// <summary>
        /// Chains with 0 as the ID, so QueryID reads 0 until it is set through its setter.
        /// </summary>
        public Tb_e_QueryNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        { }

        protected Tb_e_QueryNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { } 
    }
}
