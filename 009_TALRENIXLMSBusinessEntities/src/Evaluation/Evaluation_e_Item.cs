/*
 * Carries one scored item that belongs to a plate: an item id, the owning plate id, a name, an
 * integer score, a creator and a creation time. The class is Serializable, and its properties only
 * store and return their fields.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.Evaluation
{
	/// <summary>
	/// Evaluation_e_Item:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Evaluation_e_Item
	{
		/// <summary>
		/// Leaves every field at its default (0, null, DateTime.MinValue) so a serializer or caller
		/// can fill the properties afterwards.
		/// </summary>
		public Evaluation_e_Item()
		{}
		/// <summary>
		/// Sets all six fields in one call, in parameter order; no value is checked, so a null name
		/// or a negative score is stored as given.
		/// </summary>
		public Evaluation_e_Item( int itemID, int plateID, string itemName, int score, string creator, DateTime createTime )
		{
			this.itemIDField = itemID ;
			this.plateIDField = plateID ;
			this.itemNameField = itemName ;
			this.scoreField = score ;
			this.creatorField = creator ;
			this.createTimeField = createTime ;
		}


		#region Model
		private int itemIDField;
		private int plateIDField;
		private string itemNameField;
		private int scoreField;
		private string creatorField;
		private DateTime createTimeField;
		public int ItemID
		{
			set{ itemIDField=value;}
			get{return itemIDField;}
		}
		public int PlateID
		{
			set{ plateIDField=value;}
			get{return plateIDField;}
		}
		public string ItemName
		{
			set{ itemNameField=value;}
			get{return itemNameField;}
		}
		public int Score
		{
			set{ scoreField=value;}
			get{return scoreField;}
		}
		
		public string Creator
		{
			set{ creatorField=value;}
			get{return creatorField;}
		}
		public DateTime CreateTime
		{
			set{ createTimeField=value;}
			get{return createTimeField;}
		}
		#endregion Model

	}
}
