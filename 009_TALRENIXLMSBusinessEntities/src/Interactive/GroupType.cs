namespace TALRENIX.LMS.BusinessEntities.Interactive
{
	using System;
	
	/// <summary>
	/// 圈子类型
	/// </summary>
	[Serializable]
	public class GroupType
	{
        /// <summary>
        /// This is a plain pair of ID and name. The parameterless constructor leaves GroupTypeID at
        /// 0 and GroupTypeName null, so an unset instance reads as ID 0.
        /// </summary>
        private int groupTypeIDField;

        private string groupTypeNameField;
		#region Properties

		
		/// <summary>
		/// 类型编号
		/// </summary>
		public int GroupTypeID
		{
		    get { return this.groupTypeIDField; }
		    set
			{
				this.groupTypeIDField = value;
			}
		}
		/// <summary>
		/// 类型名称
		/// </summary>
		public string GroupTypeName
		{
		    get { return this.groupTypeNameField; }
		    set
			{
				this.groupTypeNameField = value;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// 空构造函数
		/// </summary>
		public GroupType()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="groupTypeID"> 类型编号</param>
		/// <param name="groupTypeName"> 类型名称</param>
		public GroupType(int groupTypeID,string groupTypeName)
		{
            this.groupTypeIDField = groupTypeID;
            this.groupTypeNameField = groupTypeName;
		}

		#endregion
	}
}
