/*
 * Reports an option that cannot be found by its integer ID. Unlike the other not-found exceptions
 * here, it keeps that ID in a field readable through OptionID. Every ID-taking constructor funnels
 * into the three-argument one, the only place the field is set.
 */
namespace TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using TALRENIX.LMS.BusinessLogic.Inquiry.Resources;
    using System.Globalization;

    public class Tb_e_OptionNotFoundException : Exception
    {
        private int optionIDField;

        public int OptionID
        {
            get { return optionIDField; }
            set { optionIDField = value; }
        }

        public Tb_e_OptionNotFoundException()
            : base()
        { }

        /// <summary>
        /// The message is the resource format string with the ID filled in using the current
        /// culture's formatting.
        /// </summary>
        public Tb_e_OptionNotFoundException(int optionID)
            : this(optionID,
            string.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_e_OptionNotFoundMessage, optionID))
        {
        }

        public Tb_e_OptionNotFoundException(int optionID, String message)
            : this(optionID, message, null)
        {
        }

        public Tb_e_OptionNotFoundException(int optionID, string message, Exception inner)
            : base(message, inner)
        {
            optionIDField = optionID;
        }

        /// <summary>
        /// With no ID given, OptionID reads 0.
        /// </summary>
        public Tb_e_OptionNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        protected Tb_e_OptionNotFoundException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        { }
    }
}
