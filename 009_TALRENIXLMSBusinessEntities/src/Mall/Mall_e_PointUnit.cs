/*
 * Represents a points unit as a serializable record keyed by a string code, with a display name
 * and a remark, each behind a pass-through property.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Mall
{
	/// <summary>
	/// 积分量纲
	/// </summary>
	[Serializable]
	public class Mall_e_PointUnit
	{
		#region 字段
		/// <summary>
		/// The key is a string code rather than an int ID.
		/// </summary>
		private string pointUnitCodeField;

		private string pointUnitNameField;

		private string remarkField;
		#endregion
		/// 构造函数
		public Mall_e_PointUnit() { }
		/// 构造函数
		public Mall_e_PointUnit(string pointUnitCode, string pointUnitName, string remark)
		{
			// All three strings are stored as passed, null included; the empty constructor leaves
			// them null.
			this.pointUnitCodeField = pointUnitCode;
			this.pointUnitNameField = pointUnitName;
			this.remarkField = remark;
		}

		#region 属性
    /// <summary>
    /// 积分量纲代码
    /// </summary>
    public string PointUnitCode
    {
      get { return this.pointUnitCodeField; }
      set { this.pointUnitCodeField = value; }
    }

    /// <summary>
    /// 积分量纲名
    /// </summary>
    public string PointUnitName
    {
      get { return this.pointUnitNameField; }
      set { this.pointUnitNameField = value; }
    }

    /// <summary>
    /// 备注
    /// </summary>
    public string Remark
    {
      get { return this.remarkField; }
      set { this.remarkField = value; }
    }
		#endregion
	}
}
