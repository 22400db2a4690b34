/*
 * Holds an option's name and value, both starting as empty strings.
 */
namespace TALRENIX.LMS.BusinessEntities.Chat.SelectOption
{
	/// <summary>
	/// 选项实体
	/// </summary>
	public class Entity
	{		
		#region 属性
		/// <summary>
		/// 选项名称
		/// </summary>
		public string OptionName
		{
			get{return _OptionName;}
			set{_OptionName = value;}
		}
		/// <summary>
		/// 选项值
		/// </summary>
		public string OptionValue
		{
			get{return _OptionValue;}
			set{_OptionValue = value;}
		}
		#endregion
		#region 私有变量
		private string _OptionName = "";
		private string _OptionValue = "";
		#endregion

		#region 构造函数
		public Entity()
		{
		}
		#endregion

		#region 成员函数
		/// <summary>
		/// 把值转换成整数类型
		/// </summary>
		/// <returns></returns>
		public int GetIntValue()
		{
			// Any parse failure returns -1. For example, "42" gives 42, while "abc", "", null or
			// "99999999999" (overflow) all give -1, so a stored "-1" cannot be told apart from a
			// failure.
			try
			{
				return int.Parse(_OptionValue);
			}
			catch
			{
				return -1;
			}
		}
		#endregion

	}
}
