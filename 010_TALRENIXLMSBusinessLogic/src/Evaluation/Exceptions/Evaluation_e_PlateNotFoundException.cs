/*
 * Reports that an evaluation plate id had no match, and keeps that id in PlateID. Constructors
 * that take an id or a message chain to the three-argument overload, which gives the message and
 * inner exception to Exception before storing the id.
 */
using System;

namespace TALRENIX.LMS.BusinessLogic.Evaluation.Exceptions
{
    public class Evaluation_e_PlateNotFoundException : Exception
    {
        private int plateIDField;
        public int PlateID
        {
            get { return plateIDField; }
            set { plateIDField = value; }
        }

        /// <summary>
        /// Leaves PlateID at its default of 0 and uses Exception's default message.
        /// </summary>
        public Evaluation_e_PlateNotFoundException()
        {

        }

        /// <summary>
        /// Formats the resource message with plateID under the current culture, so a caller that
        /// passes only the id still gets descriptive text.
        /// </summary>
        public Evaluation_e_PlateNotFoundException(int plateID)
            : this (plateID, 
                String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.Evaluation_e_PlateNotFoundMessage, plateID), 
                null)
        {
        }

        public Evaluation_e_PlateNotFoundException(int plateID, string message)
            : this (plateID, message, null)
        {
        }

        public Evaluation_e_PlateNotFoundException(int plateID, string message, System.Exception inner)
            : base(message,inner)
        {
            this.plateIDField = plateID;
        }

        public Evaluation_e_PlateNotFoundException(string message, System.Exception inner) 
            : this (0, message, inner)
        {
        }

        protected Evaluation_e_PlateNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
