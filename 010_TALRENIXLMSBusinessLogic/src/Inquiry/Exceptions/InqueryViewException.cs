/*
 * Exception that carries the Tb_e_Query entity involved in a failed inquiry view, so a catch block
 * can read it back through Query. The constructors chain toward the three-argument one, which
 * alone stores the query, and the parameterless one leaves Query null.
 */
using System;
using TALRENIX.LMS.BusinessEntities.Inquiry;

namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    public class InqueryViewException : Exception
    {
        private Tb_e_Query queryField;

        public Tb_e_Query Query
        {
             get { return queryField; }
             set { queryField = value; }
        }

        public InqueryViewException()
        { }

        public InqueryViewException(Tb_e_Query query, string message)
            : this(query, message, null)
        { }

        public InqueryViewException(Tb_e_Query query, string message, Exception inner)
            : base(message, inner)
        {
            queryField = query;
        }

        /// <summary>
        /// Passes null as the query, so Query stays null unless it is assigned later through its
        /// setter.
        /// </summary>
        public InqueryViewException(string message, Exception inner)
            : this(null, message, inner)
        { }

        protected InqueryViewException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }


    }
}
