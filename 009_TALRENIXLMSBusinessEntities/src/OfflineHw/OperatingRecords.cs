/*
 * Holds one operating record as a code, a name and two integer counters for reads and score. The
 * class is Serializable, and its properties just store and return their fields.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
	/// <summary>
	/// OperatingRecords:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OperatingRecords
	{
		/// <summary>
		/// Leaves both strings null and both integers zero.
		/// </summary>
		public OperatingRecords()
		{}
		/// <summary>
		/// Sets all four fields from the arguments without checking them.
		/// </summary>
		public OperatingRecords(string recordsCode, string recordsName, int recordsRead, int recordsScore)
		{
			this.recordsCodeField = recordsCode;
			this.recordsNameField = recordsName;
			this.recordsReadField = recordsRead;
			this.recordsScoreField = recordsScore;
		}


		#region Model
		private string recordsCodeField;
		private string recordsNameField;
		private int recordsReadField;
		private int recordsScoreField;
		public string RecordsCode
		{
			set{ recordsCodeField=value;}
			get{return recordsCodeField;}
		}
		public string RecordsName
		{
			set{ recordsNameField=value;}
			get{return recordsNameField;}
		}
		public int RecordsRead
		{
			set{ recordsReadField=value;}
			get{return recordsReadField;}
		}
		public int RecordsScore
		{
			set{ recordsScoreField=value;}
			get{return recordsScoreField;}
		}
		#endregion Model

	}
}
