/*
 * Exception for an offline job that could not be found, and the job's integer ID is carried in
 * JobID. The ID-only constructor formats ExceptionResource.Tb_e_OffLineJobNotFoundMessage with the
 * ID under the current culture. Every public constructor except the parameterless one chains to
 * the three-argument constructor, which is where the ID is stored.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Resources;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions
{
    public class Tb_e_OffLineJobNotFoundException : Exception
    {
        private int jobIDField;

        public int JobID
        {
            get { return jobIDField; }
            set { jobIDField = value; }
        }

        public Tb_e_OffLineJobNotFoundException()
        { }

        public Tb_e_OffLineJobNotFoundException(int jobID)
            : this(jobID, String.Format(CultureInfo.CurrentCulture, ExceptionResource.Tb_e_OffLineJobNotFoundMessage, jobID))
        { }

        public Tb_e_OffLineJobNotFoundException(int jobID, string message)
            : this(jobID, message, null)
        { }

        public Tb_e_OffLineJobNotFoundException(int jobID, string message, Exception inner)
            : base(message, inner)
        {
            jobIDField = jobID;
        }

        /// <summary>
        /// Chains with 0 as the job ID, so JobID reads 0 here, though it can still be assigned
        /// afterwards through its setter.
        /// </summary>
        public Tb_e_OffLineJobNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        { }

        protected Tb_e_OffLineJobNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { } 
    }
}
