using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
	/// <summary>
	/// 课程课件执行顺序
	/// </summary>
	[Serializable]
	public class Rs_r_CourseWareExecuteOrder
	{
		#region 字段
		private int courseIDField;

		private int courseWareIDField;

		/// <summary>
		/// Together with CourseID and CourseWareID, this forms one link of a per-course ordering.
		/// The class stores the link only, and an unset value stays 0.
		/// </summary>
		private int preCourseWareIDField;

		private int userIDField;

		/// <summary>
		/// Named createtime but documented as the modification time; holds DateTime.MinValue if
		/// never assigned.
		/// </summary>
		private System.DateTime createtimeField;
		#endregion
		/// 构造函数
		public Rs_r_CourseWareExecuteOrder() { }
		/// 构造函数
		public Rs_r_CourseWareExecuteOrder(int courseID, int courseWareID, int preCourseWareID, int userID, System.DateTime createtime)
		{
			// Each argument is copied straight into the matching field, with no range or existence
			// checks on the IDs.
			this.courseIDField = courseID;
			this.courseWareIDField = courseWareID;
			this.preCourseWareIDField = preCourseWareID;
			this.userIDField = userID;
			this.createtimeField = createtime;
		}

		#region 属性
    /// <summary>
    /// 课程ID
    /// </summary>
    public int CourseID
    {
      get { return this.courseIDField; }
      set { this.courseIDField = value; }
    }

    /// <summary>
    /// 课件ID
    /// </summary>
    public int CourseWareID
    {
      get { return this.courseWareIDField; }
      set { this.courseWareIDField = value; }
    }

    /// <summary>
    /// 前置课件ID
    /// </summary>
    public int PreCourseWareID
    {
      get { return this.preCourseWareIDField; }
      set { this.preCourseWareIDField = value; }
    }

    /// <summary>
    /// 修改人ID
    /// </summary>
    public int UserID
    {
      get { return this.userIDField; }
      set { this.userIDField = value; }
    }

    /// <summary>
    /// 修改时间
    /// </summary>
    public System.DateTime Createtime
    {
      get { return this.createtimeField; }
      set { this.createtimeField = value; }
    }
		#endregion
	}

	/// <summary>
	/// 课件版权信息
	/// </summary>
    [Serializable]
    public class Rs_e_CwCopyrightInfo
    {
        #region 字段
        private int copyrightInfoIDField;

        private string copyrightNameField;

        private string copyrightAddressField;

        private string copyrightTelField;

        private string copyrightEmailField;
        #endregion
        /// 构造函数
        public Rs_e_CwCopyrightInfo() { }
        /// 构造函数
        public Rs_e_CwCopyrightInfo(int copyrightInfoID, string copyrightName, string copyrightAddress, string copyrightTel, string copyrightEmail)
        {
            // All five values are stored as given; the empty constructor instead leaves the ID at
            // 0 and every string null.
            this.copyrightInfoIDField = copyrightInfoID;
            this.copyrightNameField = copyrightName;
            this.copyrightAddressField = copyrightAddress;
            this.copyrightTelField = copyrightTel;
            this.copyrightEmailField = copyrightEmail;
        }

        #region 属性
        /// <summary>
        /// 课件版权信息ID
        /// </summary>
        public int CopyrightInfoID
        {
            get { return this.copyrightInfoIDField; }
            set { this.copyrightInfoIDField = value; }
        }

        /// <summary>
        /// 版权单位名
        /// </summary>
        public string CopyrightName
        {
            get { return this.copyrightNameField; }
            set { this.copyrightNameField = value; }
        }

        /// <summary>
        /// 版权单位地址
        /// </summary>
        public string CopyrightAddress
        {
            get { return this.copyrightAddressField; }
            set { this.copyrightAddressField = value; }
        }

        /// <summary>
        /// 版权单位电话
        /// </summary>
        public string CopyrightTel
        {
            get { return this.copyrightTelField; }
            set { this.copyrightTelField = value; }
        }

        /// <summary>
        /// 版权单位邮箱
        /// </summary>
        public string CopyrightEmail
        {
            get { return this.copyrightEmailField; }
            set { this.copyrightEmailField = value; }
        }
        #endregion
    }
}
