#region Using Directives
using System;
using System.Runtime.Serialization;
using System.Globalization;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Resources;

#endregion
namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions
{
    /// <summary>
    /// The exception that is thrown when a Online_r_BatchCourseExercise with the specified 
    /// Online_r_BatchCourseExercise.Online_r_BatchCourseExerciseID is not found.
    /// </summary>
    /// <seealso cref="System.Exception"/>
    [SerializableAttribute]
    public class Online_r_BatchCourseExerciseNotFoundException : Exception
	{
		/// <summary>
		///		Empty constructor
		/// </summary>
	    public Online_r_BatchCourseExerciseNotFoundException() : base()
	    {}


		/// <summary>
		///	Creates a new exception using the specifc id
		/// </summary>
		/// <param name="batchCourseExerciseID">Integer</param>
	    public Online_r_BatchCourseExerciseNotFoundException(int batchCourseExerciseID) 
            : this(batchCourseExerciseID,string.Format(CultureInfo.CurrentCulture,ExceptionResource.Online_r_BatchCourseExerciseNotFoundMessage, batchCourseExerciseID)
            ,null) 
	    {
	    }

		/// <summary>
		///	Creates a new exception using the specifc id
		/// <param name="batchCourseExerciseID">Integer</param>
		/// <param name="message">The message to be used for the exception</param>
		/// </summary>
        public Online_r_BatchCourseExerciseNotFoundException(int batchCourseExerciseID, string message) 
            : this(batchCourseExerciseID, message, null) 
	    {
	    }

		/// <summary>
		///	The default constructor
		/// </summary>
		/// <param name="message">The message to be used for the exception</param>
		/// <param name="inner">An inner exception</param>
        public Online_r_BatchCourseExerciseNotFoundException(string message, Exception inner) 
            : this(0, message, inner) 
	    {
	    }

		/// <summary>
		///	The default constructor
		/// </summary>
		/// <param name="batchCourseExerciseID">Integer</param>
		/// <param name="message">The message to be used for the exception</param>
		/// <param name="inner">An inner exception</param>
		public Online_r_BatchCourseExerciseNotFoundException(int batchCourseExerciseID, string message, Exception inner) 
            : base(message, inner) 
	    {
        }

		/// <summary>
		///	Protected constructor used for deserialization
		/// </summary>
		/// <param name="info">The serialized object data</param>
		/// <param name="context">The serialization context</param>
        protected Online_r_BatchCourseExerciseNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }

	}
}
