/*
 * Serializable holder for one student's offline homework detail: an integer ID and a name, each
 * kept in a private field behind a get/set property.
 */
namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
	using System;
	
	/// <summary>
	/// 学生离线作业明细
	/// </summary>
	[Serializable]
	public class Gp_e_StudentJobDetail
	{
		#region Properties
		
        /// <summary>
        /// Unset, the ID reads 0 and the name null; neither setter checks its value.
        /// </summary>
        int studentJobIDField;
        string studentJobNameField;
		
		/// <summary>
		/// 学生作业ID
		/// </summary>
		public int StudentJobID
		{
		    get { return this.studentJobIDField; }
            set
            {
                this.studentJobIDField = value;
            }
		}
		/// <summary>
		/// 学生作业名称
		/// </summary>
		public string StudentJobName
		{
		    get { return this.studentJobNameField; }
            set
            {
                this.studentJobNameField = value;
            }
		}
		#endregion
	}
}
