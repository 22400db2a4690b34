using System;

namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
	/// <summary>
	/// Tb_e_OffLineJob 的摘要说明。 线下作业
	/// </summary>
	/// <summary xml:lang="zh-tw">
	/// Tb_e_OffLineJob 的摘要說明。 線下作業
	/// </summary>
	[Serializable]
	public class Tb_e_OffLineJob
	{
        /// <summary>
        /// Leaves every field at its default: strings null, ints 0 and dates DateTime.MinValue.
        /// Status therefore reads 0, the first documented state, until set.
        /// </summary>
        public Tb_e_OffLineJob()
        { }

        /// <summary>
        /// Arguments are positional and most are int, so swapping two of them, such as isMessage,
        /// isSms and isEmail, still compiles and silently stores the wrong value. The five
        /// notification texts (MessageTitle, Message, Sms, EmailTitle, Email) are not parameters;
        /// they stay null unless set through their properties afterwards.
        /// </summary>
        public Tb_e_OffLineJob(int jobID, int courseID, string jobName, string jobDescription, string jobFileName, int isMessage, int isSms, int isEmail, int status, int downLoadNum, int uploadNum, int readNum, DateTime beginDate, DateTime endDate, string iPAddress, DateTime createTime, int teacherID, string scoreTypeCode, int templateJobID,int evaluatedSubmit,int platformSubmit)
        {
            this.jobIDField = jobID;
            this.courseIDField = courseID;
            this.jobNameField = jobName;
            this.jobDescriptionField = jobDescription;
            this.jobFileNameField = jobFileName;
            // The three notification flags are plain ints; nothing here limits them to 0 and 1, so
            // any other value is stored as given.
            this.isMessageField = isMessage;
            this.isSmsField = isSms;
            this.isEmailField = isEmail;
            // Status is stored as given; values outside the documented 0 to 3 are not rejected
            // here.
            this.statusField = status;
            // The counters are assigned outright, not incremented, and get no bound or sign check,
            // so a negative count is kept.
            this.downLoadNumField = downLoadNum;
            this.uploadNumField = uploadNum;
            this.readNumField = readNum;
            // Begin and end dates are independent, so an end date before the begin date is
            // accepted.
            this.beginDateField = beginDate;
            this.endDateField = endDate;
            // The IP address is kept as a free string with no format check.
            this.iPAddressField = iPAddress;
            this.createTimeField = createTime;
            this.teacherIDField = teacherID;
            // The score type is a code string; its allowed values are not checked here.
            this.scoreTypeCodeField = scoreTypeCode;
            // Zero is stored like any other ID; this class does not verify the referenced
            // template.
            this.templateJobIDField = templateJobID;
            // EvaluatedSubmit and PlatformSubmit use the same 0/1 int convention as the
            // notification flags, also without range checks.
            this.evaluatedSubmitField = evaluatedSubmit;
            this.platformSubmitField = platformSubmit;
        }


        /// <summary>
        /// 线下作业ID
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 線下作業ID
        /// </summary>
        private int jobIDField;

        /// <summary>
        /// 班级ID
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 班級ID
        /// </summary>
        private int courseIDField;

        /// <summary>
        /// 名称
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 名稱
        /// </summary>
        private string jobNameField;

        /// <summary>
        /// 描述
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 描述
        /// </summary>
        private string jobDescriptionField;

        /// <summary>
        /// 文件名称
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 文件名稱
        /// </summary>
        private string jobFileNameField;

        /// <summary>
        /// 是否站内信（0：否 1：是）
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 是否站內信（0：否 1：是）
        /// </summary>
        private int isMessageField;

        /// <summary>
        /// 是否短信（0：否 1：是）
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 是否短信（0：否 1：是）
        /// </summary>
        private int isSmsField;

        /// <summary>
        /// 是否邮件（0：否 1：是）
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 是否郵件（0：否 1：是）
        /// </summary>
        private int isEmailField;

        /// <summary>
        /// 状态（0：课件任务未开始 1：课件任务已截至 2：回收完毕 3：课件联系正在进行）
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 狀態（0：課件任務未開始 1：課件任務已截至 2：回收完畢 3：課件聯系正在進行）
        /// </summary>
        private int statusField;

        /// <summary>
        /// 下载附件数
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 下載附件數
        /// </summary>
        private int downLoadNumField;

        /// <summary>
        /// 上传文件数
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 上傳文件數
        /// </summary>
        private int uploadNumField;

        /// <summary>
        /// 阅读人数
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 閱讀人數
        /// </summary>
        private int readNumField;

        /// <summary>
        /// 开始时间
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 開始時間
        /// </summary>
        private DateTime beginDateField;

        /// <summary>
        /// 截至时间
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 截至時間
        /// </summary>
        private DateTime endDateField;

        /// <summary>
        /// IP地址
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// IP地址
        /// </summary>
        private string iPAddressField;

        /// <summary>
        /// 创建时间
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 創建時間
        /// </summary>
        private DateTime createTimeField;

        /// <summary>
        /// 教师ID
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 教師ID
        /// </summary>
        private int teacherIDField;

        /// <summary>
        /// 评分方式编码
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 評分方式編碼
        /// </summary>
        private string scoreTypeCodeField;

        /// <summary>
        /// 消息标题
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 消息標題
        /// </summary>
        private string messageTitleField;

        /// <summary>
        /// 消息内容
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 消息內容
        /// </summary>
        private string messageField;

        /// <summary>
        /// 短信内容
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 短信內容
        /// </summary>
        private string smsField;

        /// <summary>
        /// E-Mail标题
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// E-Mail標題
        /// </summary>
        private string emailTitleField;

        /// <summary>
        /// E-Mail内容
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// E-Mail內容
        /// </summary>
        private string emailField;

        /// <summary>
        /// 模板作业ID
        /// </summary>
        /// <summary xml:lang="zh-tw">
        /// 模板作業ID
        /// </summary>
        private int templateJobIDField;
        /// <summary>
        /// 允许点评（0：否 1：是）
        /// </summary>
        private int evaluatedSubmitField;
        /// <summary>
        /// 使用论坛（0：否 1：是）
        /// </summary>
        private int platformSubmitField;

		/// <summary>
		/// 线下作业ID
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 線下作業ID
		/// </summary>
		public int JobID
		{
            get { return jobIDField; }
            set { jobIDField = value; }
		}

		/// <summary>
		/// 班级ID
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 班級ID
		/// </summary>
		public int CourseID
		{
            get { return courseIDField; }
            set { courseIDField = value; }
		}

		/// <summary>
		/// 名称
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 名稱
		/// </summary>
		public string JobName
		{
            get { return jobNameField; }
            set { jobNameField = value; }
		}

		/// <summary>
		/// 描述
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 描述
		/// </summary>
		public string JobDescription
		{
            get { return jobDescriptionField; }
            set { jobDescriptionField = value; }
		}

		/// <summary>
		/// 文件名称
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 文件名稱
		/// </summary>
		public string JobFileName
		{
            get { return jobFileNameField; }
            set { jobFileNameField = value; }
		}

		/// <summary>
		/// 是否站内信（0：否 1：是）
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 是否站內信（0：否 1：是）
		/// </summary>
		public int IsMessage
		{
            get { return isMessageField; }
            set { isMessageField = value; }
		}

		/// <summary>
		/// 是否短信（0：否 1：是）
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 是否短信（0：否 1：是）
		/// </summary>
		public int IsSms
		{
            get { return isSmsField; }
            set { isSmsField = value; }
		}

		/// <summary>
		/// 是否邮件（0：否 1：是）
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 是否郵件（0：否 1：是）
		/// </summary>
		public int IsEmail
		{
            get { return isEmailField; }
            set { isEmailField = value; }
		}

		/// <summary>
		/// 状态（0：课件任务未开始 1：课件任务已截至 2：回收完毕 3：课件联系正在进行）
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 狀態（0：課件任務未開始 1：課件任務已截至 2：回收完畢 3：課件聯系正在進行）
		/// </summary>
		public int Status
		{
            get { return statusField; }
            set { statusField = value; }
		}

		/// <summary>
		/// 下载附件数
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 下載附件數
		/// </summary>
		public int DownLoadNum
		{
            // Per the summaries, DownLoadNum counts downloaded attachments, UploadNum counts
            // uploaded files and ReadNum counts readers, so the three are different units.
            get { return downLoadNumField; }
            set { downLoadNumField = value; }
		}

		/// <summary>
		/// 上传文件数
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 上傳文件數
		/// </summary>
		public int UploadNum
		{
            get { return uploadNumField; }
            set { uploadNumField = value; }
		}

		/// <summary>
		/// 阅读人数
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 閱讀人數
		/// </summary>
		public int ReadNum
		{
            get { return readNumField; }
            set { readNumField = value; }
		}

		/// <summary>
		/// 开始时间
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 開始時間
		/// </summary>
		public System.DateTime BeginDate
		{
            get { return beginDateField; }
            set { beginDateField = value; }
		}

		/// <summary>
		/// 截至时间
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 截至時間
		/// </summary>
		public System.DateTime EndDate
		{
            get { return endDateField; }
            set { endDateField = value; }
		}

		/// <summary>
		/// IP地址
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// IP地址
		/// </summary>
		public string IPAddress
		{
            get { return iPAddressField; }
            set { iPAddressField = value; }
		}

		/// <summary>
		/// 创建时间
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 創建時間
		/// </summary>
		public System.DateTime CreateTime
		{
            get { return createTimeField; }
            set { createTimeField = value; }
		}

		/// <summary>
		/// 教师ID
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 教師ID
		/// </summary>
		public int TeacherID
		{
            get { return teacherIDField; }
            set { teacherIDField = value; }
		}

		/// <summary>
		/// 评分方式编码
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 評分方式編碼
		/// </summary>
		public string ScoreTypeCode
		{
            get { return scoreTypeCodeField; }
            set { scoreTypeCodeField = value; }
		}

		/// <summary>
		/// 消息标题
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 消息標題
		/// </summary>
		public string MessageTitle
		{
            // This is the title of the in-site message. It starts null even after the long
            // constructor, because that constructor does not set it.
            get { return messageTitleField; }
            set { messageTitleField = value; }
		}

		/// <summary>
		/// 消息内容
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 消息內容
		/// </summary>
		public string Message
		{
            get { return messageField; }
            set { messageField = value; }
		}

		/// <summary>
		/// 短信内容
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 短信內容
		/// </summary>
		public string Sms
		{
            // Text for the SMS notification; it is null unless assigned, whatever the value of
            // IsSms.
            get { return smsField; }
            set { smsField = value; }
		}

		/// <summary>
		/// E-Mail标题
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// E-Mail標題
		/// </summary>
		public string EmailTitle
		{
            // These are the subject and body of the e-mail notification. Unlike
            // PurchaseOrder.Email, this Email holds message content per its summary, not an
            // address.
            get { return emailTitleField; }
            set { emailTitleField = value; }
		}

		/// <summary>
		/// E-Mail内容
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// E-Mail內容
		/// </summary>
		public string Email
		{
            get { return emailField; }
            set { emailField = value; }
		}

		/// <summary>
		/// 模板作业ID
		/// </summary>
		/// <summary xml:lang="zh-tw">
		/// 模板作業ID
		/// </summary>
		public int TemplateJobID
		{
            get { return templateJobIDField; }
            set { templateJobIDField = value; }
		}

        /// <summary>
        /// 允许点评（0：否 1：是）
        /// </summary>
		public int EvaluatedSubmit
        {
            get { return evaluatedSubmitField; }
            set { evaluatedSubmitField = value; }
        }
        /// <summary>
        /// 使用论坛（0：否 1：是）
        /// </summary>
        public int PlatformSubmit
        {
            get { return platformSubmitField; }
            set { platformSubmitField = value; }   
        }
	}
}
