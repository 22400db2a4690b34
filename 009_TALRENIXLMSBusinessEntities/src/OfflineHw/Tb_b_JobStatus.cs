/*
 * Pairs a job status code with its description text, both strings, and only stores them.
 */
namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
	using System;
	
	/// <summary>
	/// 离线作业状态
	/// </summary>
	[Serializable]
	public class Tb_b_JobStatus
	{
		#region Properties
		
        string statusField;
        string statusDescField;
		
		/// <summary>
		/// 作业状态
		/// </summary>
		public string Status
		{
		    get { return this.statusField; }
            set
            {
                this.statusField = value;
            }
		}
		/// <summary>
		/// 作业状态描述
		/// </summary>
		public string StatusDesc
		{
		    get { return this.statusDescField; }
            set
            {
                this.statusDescField = value;
            }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public Tb_b_JobStatus()
		{
		}
		/// <summary>
		/// 构造函数
		/// </summary>
        public Tb_b_JobStatus(string status, string statusDesc)
		{
			// The constructor goes through the property setters instead of the fields. Since the
			// setters only assign, this matches setting both properties afterwards, and any setter
			// logic would also run here.
			this.Status = status;
			this.StatusDesc = statusDesc;
        }
		#endregion
	}
}
