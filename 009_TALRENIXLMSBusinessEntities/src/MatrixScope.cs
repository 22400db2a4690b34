using System;

namespace TALRENIX.LMS.BusinessEntities
{
	/// <summary>
	/// 矩阵应用数据范围对象
	/// </summary>
	[Serializable]
	public class MatrixScope
	{
		private int m_ID;
		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			get{ return m_ID; }
			set{ m_ID = value; }
		}

		private string m_Name;
		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			get{ return m_Name; }
			set{ m_Name = value; }
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public MatrixScope(){}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="name">名称</param>
		public MatrixScope(int id,string name)
		{
			// Stores both values as given, with no check, so a null name or a zero or duplicate ID
			// is kept.
			m_ID = id;
			m_Name = name;
		}
	}
}
