/*
 * Carries the play point code of a failed lookup alongside the exception message, so a catcher can
 * read which code was missing. Every constructor that takes a code or a message funnels into the
 * three-argument one, which hands the message and inner exception to the base class and then
 * stores the code. The code-only form builds its message by formatting a resource string with the
 * code in the current culture.
 */
using System;


namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    [global::System.Serializable()]
    public class Rs_e_PlayPointNotFoundException : Exception
    {
        #region Properties
        /// <summary>
        /// This gets/sets PlaypointCode for Rs_e_PlayPointNotFoundException class
        /// </summary>
        private string playpointCodeField;

        /// <summary>
        /// The public setter lets the code be changed after construction; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public string PlaypointCode
        {
            get { return playpointCodeField; }
            set { playpointCodeField = value; }
        }

        #endregion

        #region Constructors

        public Rs_e_PlayPointNotFoundException()
            : base()
        {
        }

        public Rs_e_PlayPointNotFoundException(string playpointCode)
            : this(playpointCode, string.Format(System.Globalization.CultureInfo.CurrentCulture, TALRENIX.LMS.BusinessLogic.CourseWare.Resources.ExceptionResource.Rs_e_PlayPointNotFoundMessage, playpointCode), null)
        {
        }

        public Rs_e_PlayPointNotFoundException(string playpointCode, string message)
            : this(playpointCode, message, null)
        {
        }

        public Rs_e_PlayPointNotFoundException(string playpointCode, string message, Exception inner)
            : base(message, inner)
        {
            this.playpointCodeField = playpointCode;
        }

        /// <summary>
        /// With no code supplied, the code is stored as an empty string rather than null.
        /// </summary>
        public Rs_e_PlayPointNotFoundException(string message, Exception inner)
            : this(string.Empty, message, inner)
        {
        }

        protected Rs_e_PlayPointNotFoundException(
            global::System.Runtime.Serialization.SerializationInfo info,
            global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
