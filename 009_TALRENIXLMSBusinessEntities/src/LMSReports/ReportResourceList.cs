/*
 * Describes one report resource entry: a group name, a Guid id, a display name, a description, a
 * post URL, an ordering number, an integer state and a root Guid. It is a Serializable container
 * whose properties store and return their fields unchanged, filled either through the
 * eight-argument constructor or one property at a time.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.LMSReports
{
	/// <summary>
	/// ReportResourceList:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ReportResourceList
	{
		/// <summary>
		/// Leaves the strings null, the numbers zero and both Guids as Guid.Empty.
		/// </summary>
		public ReportResourceList()
		{}
		/// <summary>
		/// Copies the eight arguments straight into their fields with no checks, so an empty Guid
		/// or a null string is stored as given.
		/// </summary>
		public ReportResourceList( string sourceGroup, Guid sourceId, string sourceName, string description, string postUrl, int orderId, int state, Guid rootId )
		{
			this.sourceGroupField = sourceGroup;
			this.sourceIdField = sourceId;
			this.sourceNameField = sourceName;
			this.descriptionField = description;
			this.postUrlField = postUrl;
			this.orderIdField = orderId;
			this.stateField = state;
			this.rootIdField = rootId;
		}


		#region Model
		private string sourceGroupField;
		private Guid sourceIdField;
		private string sourceNameField;
		private string descriptionField;
		private string postUrlField;
		private int orderIdField;
		private int stateField;
		private Guid rootIdField;
		public string SourceGroup
		{
			set{ sourceGroupField=value;}
			get{return sourceGroupField;}
		}
		public Guid SourceId
		{
			set{ sourceIdField=value;}
			get{return sourceIdField;}
		}
		public string SourceName
		{
			set{ sourceNameField=value;}
			get{return sourceNameField;}
		}
		public string Description
		{
			set{ descriptionField=value;}
			get{return descriptionField;}
		}
		public string PostUrl
		{
			set{ postUrlField=value;}
			get{return postUrlField;}
		}
		public int OrderId
		{
			set{ orderIdField=value;}
			get{return orderIdField;}
		}
		public int State
		{
			set{ stateField=value;}
			get{return stateField;}
		}
		public Guid RootId
		{
			set{ rootIdField=value;}
			get{return rootIdField;}
		}
		#endregion Model

	}
}
