/*
 * Stores the settings of one site: identity, title, description, icon address, meta text, template
 * and style numbers, header and footer navigation values, and who created or last changed it and
 * when. The fourteen-argument constructor copies each value into its field in parameter order. The
 * empty constructor leaves strings null, IDs at 0 and times at DateTime.MinValue. All values are
 * kept as given, with no validation and no derived fields.
 */
using System;
namespace TALRENIX.LMS.BusinessEntities.Site
{
	/// <summary>
	/// Site_Setting(空间设置表)实例类。
	/// Version 1.0
	/// </summary>
	[Serializable()]
	public class Site_Setting
	{
		#region 构造函数

		public Site_Setting()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public Site_Setting(
			int settingID, int siteID, string title, string description, string iconUrl, string metas, 
			int templateID, int styleID, string headerNavigates, string footerNavigates, 
			string creator, DateTime createTime, string modifier, DateTime modifyTime
		)
		{
			// SettingID and SiteID are separate: the first identifies this settings row, the
			// second the site it belongs to.
			this.settingIDField = settingID;
			this.siteIDField = siteID;
			this.titleField = title;
			this.descriptionField = description;
			this.iconUrlField = iconUrl;
			// Metas, HeaderNavigates and FooterNavigates are each a single string, and nothing
			// here splits or joins them, so any structure inside them, such as several navigation
			// items, is left to the code that reads and writes them.
			this.metasField = metas;
			// TemplateID and StyleID are plain ints; nothing here checks that they refer to an
			// existing template or style.
			this.templateIDField = templateID;
			this.styleIDField = styleID;
			this.headerNavigatesField = headerNavigates;
			this.footerNavigatesField = footerNavigates;
			// Creator and Modifier are strings, unlike the int creator and modifier IDs on
			// Rs_e_Courseware.
			this.creatorField = creator;
			this.createTimeField = createTime;
			// ModifyTime is set independently of CreateTime; nothing keeps it at or after the
			// creation time.
			this.modifierField = modifier;
			this.modifyTimeField = modifyTime;
		}

		#endregion 构造函数

		#region 属性设置

		/// <summary>
		/// 空间设置编号。
		/// </summary>
		public int SettingID
		{
			get { return this.settingIDField; }
			set { this.settingIDField = value; }
		}
		/// <summary>
		/// 空间编号。
		/// </summary>
		public int SiteID
		{
			get { return this.siteIDField; }
			set { this.siteIDField = value; }
		}
		/// <summary>
		/// 标题。
		/// </summary>
		public string Title
		{
			get { return this.titleField; }
			set { this.titleField = value; }
		}
		/// <summary>
		/// 描述。
		/// </summary>
		public string Description
		{
			get { return this.descriptionField; }
			set { this.descriptionField = value; }
		}
		/// <summary>
		/// 图标地址。
		/// </summary>
		public string IconUrl
		{
			get { return this.iconUrlField; }
			set { this.iconUrlField = value; }
		}
		/// <summary>
		/// 元数据(metadata)。
		/// </summary>
		public string Metas
		{
			get { return this.metasField; }
			set { this.metasField = value; }
		}
		/// <summary>
		/// 版面编号(模板)。
		/// </summary>
		public int TemplateID
		{
			get { return this.templateIDField; }
			set { this.templateIDField = value; }
		}
		/// <summary>
		/// 样式编号。
		/// </summary>
		public int StyleID
		{
			get { return this.styleIDField; }
			set { this.styleIDField = value; }
		}
		/// <summary>
		/// 顶部导航条的值(对配置文件headerNavigates.config中的每一个项)。
		/// </summary>
		public string HeaderNavigates
		{
			get { return this.headerNavigatesField; }
			set { this.headerNavigatesField = value; }
		}
		/// <summary>
		/// 底部导航条的值(对配置文件footerNavigates.config中的每一个项)。
		/// </summary>
		public string FooterNavigates
		{
			get { return this.footerNavigatesField; }
			set { this.footerNavigatesField = value; }
		}
		/// <summary>
		/// 创建人。
		/// </summary>
		public string Creator
		{
			get { return this.creatorField; }
			set { this.creatorField = value; }
		}
		/// <summary>
		/// 创建时间。
		/// </summary>
		public DateTime CreateTime
		{
			get { return this.createTimeField; }
			set { this.createTimeField = value; }
		}
		/// <summary>
		/// 修改人。
		/// </summary>
		public string Modifier
		{
			get { return this.modifierField; }
			set { this.modifierField = value; }
		}
		/// <summary>
		/// 修改时间。
		/// </summary>
		public DateTime ModifyTime
		{
			get { return this.modifyTimeField; }
			set { this.modifyTimeField = value; }
		}

		private int settingIDField;
		private int siteIDField;
		private string titleField;
		private string descriptionField;
		private string iconUrlField;
		private string metasField;
		private int templateIDField;
		private int styleIDField;
		private string headerNavigatesField;
		private string footerNavigatesField;
		private string creatorField;
		private DateTime createTimeField;
		private string modifierField;
		private DateTime modifyTimeField;

		#endregion 属性设置
	} // end Site_Setting 
}
