/*
 * Carries the numeric default ads ID of a failed lookup together with the exception message.
 * Constructors chain into the three-argument form, which passes the message and inner exception to
 * the base and then records the ID. The ID-only form formats a resource message in the current
 * culture, so an ID of 42 is the single argument substituted into that string.
 */
using System;


namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    [global::System.Serializable()]
    public class Rs_r_DefaultAdsNotFoundException : Exception
    {
        #region Properties
        /// <summary>
        /// This gets/sets DefaultAdsID for Rs_r_DefaultAdsNotFoundException class
        /// </summary>
        private int defaultAdsIDField;

        public int DefaultAdsID
        {
            get { return defaultAdsIDField; }
            set { defaultAdsIDField = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves DefaultAdsID at 0, the same value the message-and-inner constructor stores, so a
        /// 0 does not tell which form was used.
        /// </summary>
        public Rs_r_DefaultAdsNotFoundException()
            : base()
        {
        }

        public Rs_r_DefaultAdsNotFoundException(int defaultAdsID)
            : this(defaultAdsID, string.Format(System.Globalization.CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.CourseWare.Resources.ExceptionResource.Rs_r_DefaultAdsNotFoundMessage, defaultAdsID), null)
        {
        }

        public Rs_r_DefaultAdsNotFoundException(int defaultAdsID, string message)
            : this(defaultAdsID, message, null)
        {
        }

        public Rs_r_DefaultAdsNotFoundException(int defaultAdsID, string message, Exception inner)
            : base(message, inner)
        {
            this.defaultAdsIDField = defaultAdsID;
        }

        public Rs_r_DefaultAdsNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        protected Rs_r_DefaultAdsNotFoundException(
            global::System.Runtime.Serialization.SerializationInfo info,
            global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
