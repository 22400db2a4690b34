/*
 * Represents one courseware record with identity, location, authorship, audit times, transcoding
 * settings and playback limits, all as plain properties over private fields. The long constructor
 * copies thirty arguments straight into fields in one pass, while the empty one leaves the fields
 * at their defaults so they can be filled piecemeal. Alongside the single encoding values
 * (Encodetype, Watermark, Encodescreenwidth, Encodestream), the object carries a list of
 * CoursewareTransCodeParam entries, created empty with each instance, for several transcoding
 * targets. Four members are nullable ints, so a missing duration, play time, preview length or
 * pass score can be told apart from zero.
 */
using System;
namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
	/// <summary>
	/// Rs_e_Courseware(课件)表。
	/// Version 1.0
	/// </summary>
	[Serializable()]
	public class Rs_e_Courseware
	{ 
		
		public Rs_e_Courseware()
		{
			
		}

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public Rs_e_Courseware(int coursewareID,string coursewareName,int coursewareState,string typeCode,int locationType,string location,string universityCode,int duration,int copyright,int creatorID,string creatorName,DateTime createTime,int modifierID,string modifierName,DateTime modifyTime,DateTime deleteTime,string coursewareCode,string fromCode,int isNeedTansCode,string transFormatCode,int transCodeState,string transCodeDesc,string coursewareUrl, string encodetype, int watermark,long encodescreenwidth, int encodestream ,int playtime, int pilotLength, int passScore)
		{
			// Arguments are assigned in the same order as the parameter list, so adding a column
			// means adding a parameter and a matching assignment here. The list of transcoding
			// targets is not a parameter and stays as the empty list created by its field
			// initializer.
			this.coursewareIDField = coursewareID;
			this.coursewareNameField = coursewareName;
			this.coursewareStateField = coursewareState;
			this.typeCodeField = typeCode;
			this.locationTypeField = locationType;
			this.locationField = location;
			this.universityCodeField = universityCode;
			// The duration, playtime, pilotLength and passScore arguments arrive as plain int, so
			// through this constructor the four nullable fields always hold a value and are never
			// null; only the property setters can store null.
			this.durationField = duration;
			this.copyrightField = copyright;
			this.creatorIDField = creatorID;
			this.creatorNameField = creatorName;
			this.createTimeField = createTime;
			this.modifierIDField = modifierID;
			this.modifierNameField = modifierName;
			this.modifyTimeField = modifyTime;
			this.deleteTimeField = deleteTime;
            this.coursewareCodeField = coursewareCode;
		    this.fromCodeField = fromCode;
            // The argument isNeedTansCode feeds IsNeedTranCode, which is an int rather than a
            // bool, so it can hold values other than 0 and 1.
            this.isNeedTranCodeField = isNeedTansCode;
            this.transFormatCodeField = transFormatCode;
		    this.transCodeStateField = transCodeState;
            this.transCodeDescField = transCodeDesc;
            this.courseWareUrlField = coursewareUrl;
            this.encodetypeField = encodetype;
            this.watermarkField = watermark;
           this.encodescreenwidthField = encodescreenwidth;
            this.encodestreamField = encodestream;
            this.playtimeField = playtime;
            this.pilotLengthField = pilotLength;
            this.passScoreField = passScore;
        }

		#endregion
		#region 属性设置
		/// <summary>
		/// 课件ID。
		/// </summary>
		public int CoursewareID
		{
			get { return this.coursewareIDField; }
			set { this.coursewareIDField = value; }
		}
		/// <summary>
		/// 课件名称。
		/// </summary>
		public string CoursewareName
		{
			get { return this.coursewareNameField; }
			set { this.coursewareNameField = value; }
		}
		/// <summary>
		/// 课件状态。
		/// </summary>
		public int CoursewareState
		{
			get { return this.coursewareStateField; }
			set { this.coursewareStateField = value; }
		}
		/// <summary>
		/// 课件类型编码。
		/// </summary>
		public string TypeCode
		{
			get { return this.typeCodeField; }
			set { this.typeCodeField = value; }
		}
		/// <summary>
		/// 课件地理位置类型。
		/// </summary>
		public int LocationType
		{
			get { return this.locationTypeField; }
			set { this.locationTypeField = value; }
		}
		/// <summary>
		/// 课件地理位置。
		/// </summary>
		public string Location
		{
			get { return this.locationField; }
			set { this.locationField = value; }
		}
        /// <summary>
        /// 大学代码。
        /// </summary>
        public string UniversityCode
        {
            get { return this.universityCodeField; }
            set { this.universityCodeField = value; }
        }
		/// <summary>
		/// 时长。
		/// </summary>
		public System.Nullable<int> Duration
		{
			// Duration is nullable, so an unknown duration is null rather than 0; reading .Value
			// on a null result throws InvalidOperationException, so callers should check HasValue
			// first.
			get { return this.durationField; }
			set { this.durationField = value; }
		}
		/// <summary>
		/// 版权。
		/// </summary>
		public int Copyright
		{
			get { return this.copyrightField; }
			set { this.copyrightField = value; }
		}
		/// <summary>
		/// 创建人ID。
		/// </summary>
		public int CreatorID
		{
			get { return this.creatorIDField; }
			set { this.creatorIDField = value; }
		}
		/// <summary>
		/// 创建人姓名。
		/// </summary>
		public string CreatorName
		{
			get { return this.creatorNameField; }
			set { this.creatorNameField = value; }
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
		/// 修改人ID。
		/// </summary>
		public int ModifierID
		{
			get { return this.modifierIDField; }
			set { this.modifierIDField = value; }
		}
		/// <summary>
		/// 修改人姓名。
		/// </summary>
		public string ModifierName
		{
			get { return this.modifierNameField; }
			set { this.modifierNameField = value; }
		}
		/// <summary>
		/// 修改时间。
		/// </summary>
		public DateTime ModifyTime
		{
			get { return this.modifyTimeField; }
			set { this.modifyTimeField = value; }
		}
		/// <summary>
		/// 删除时间。
		/// </summary>
		public DateTime DeleteTime
		{
			// DeleteTime is a non-nullable DateTime, so when no time is set it reads as
			// DateTime.MinValue rather than null; the same holds for CreateTime and ModifyTime.
			get { return this.deleteTimeField; }
			set { this.deleteTimeField = value; }
		}
        /// <summary>
        /// 课件编码
        /// </summary>
        public string CoursewareCode
		{ 
			get { return this.coursewareCodeField; }
            set { this.coursewareCodeField = value; }
		}
        /// <summary>
        /// 课件来源编码
        /// </summary>
        public string FromCode
		{ 
			get { return this.fromCodeField; }
            set { this.fromCodeField = value; }
        }

        /// <summary>
        /// 是否需要转码
        /// </summary>
        public int IsNeedTranCode
		{ 
			get { return this.isNeedTranCodeField; }
            set { this.isNeedTranCodeField = value; }
        }
		
		/// <summary>
        /// 课件格式，取媒体平台的编码
        /// </summary>
        public string TransFormatCode
		{ 
			get { return this.transFormatCodeField; }
            set { this.transFormatCodeField = value; }
        }

		/// <summary>
        /// 课件转换状态编码
        /// </summary>
        public int TransCodeState
		{ 
			// The transcoding state is an int code, and TransCodeDesc holds the text that goes
			// with it; nothing here keeps the two consistent.
			get { return this.transCodeStateField; }
            set { this.transCodeStateField = value; }
        }
		 /// <summary>
        /// 课件转换描述
        /// </summary>
        public string TransCodeDesc
		{ 
			get { return this.transCodeDescField; }
            set { this.transCodeDescField = value; }
        }
		/// <summary>
        /// 课件外网URL
        /// </summary>
        public string CourseWareUrl
		{ 
			get { return this.courseWareUrlField; }
            set { this.courseWareUrlField = value; }
        }
        /// <summary>
        /// 采购方媒体转码编码标准
        /// </summary>
	    public string Encodetype
	    {
            get { return this.encodetypeField; }
            // Encodetype, Watermark, Encodescreenwidth and Encodestream hold one set of encoding
            // values directly on the record, separate from the per-target values in
            // TransCodeParams; nothing here copies one into the other.
            set { this.encodetypeField = value; }
	    }
        /// <summary>
        /// 采购方媒体转码水印标识
        /// </summary>
	    public  int  Watermark
	    {
            get { return this.watermarkField; }
            set { this.watermarkField = value; }
	    }
        /// <summary>
        /// 采购方媒体转码宽度
        /// </summary>
	    public  long  Encodescreenwidth
	    {
            get { return this.encodescreenwidthField; }
            set { this.encodescreenwidthField = value; }
	    }
        /// <summary>
        /// 采购方媒体转码码率
        /// </summary>
	    public  int  Encodestream
	    {
            get { return this.encodestreamField; }
            set { this.encodestreamField = value; }
	    }
        /// <summary>
        /// 播放时长
        /// </summary>
	    public  System.Nullable<int>  Playtime
	    {
            get { return this.playtimeField; }
            set { this.playtimeField = value; }
	    }
        /// <summary>
        /// 预览时长
        /// </summary>
        public System.Nullable<int> PilotLength
	    {
            get { return this.pilotLengthField; }
            // PilotLength and Playtime are separate nullable values; nothing here checks that one
            // is shorter than the other.
            set { this.pilotLengthField = value; }
	    }
        /// <summary>
        /// 通过分数
        /// </summary>
        public System.Nullable<int> PassScore
	    {
            get { return this.passScoreField; }
            set { this.passScoreField = value; }
	    }

        /// <summary>
        /// Backing fields for the properties above; none of them has an initializer, so the empty
        /// constructor leaves strings null, numbers at 0, dates at DateTime.MinValue and the
        /// nullable ints null.
        /// </summary>
        private string coursewareNameField;
		private int coursewareIDField;
		private int coursewareStateField;
		private string typeCodeField;
		private int locationTypeField;
		private string locationField;
		private string universityCodeField;
		private System.Nullable<int> durationField;
		private int copyrightField;
		private int creatorIDField;
		private string creatorNameField;
		private DateTime createTimeField;
		private int modifierIDField;
		private string modifierNameField;
		private DateTime modifyTimeField;
		private DateTime deleteTimeField;
		private string coursewareCodeField;
		private string fromCodeField;
		private int isNeedTranCodeField;
		private string transFormatCodeField;
	    private int transCodeStateField;
	    private string transCodeDescField;
        private string courseWareUrlField;
	    private string encodetypeField;
	    private int watermarkField;
        private long encodescreenwidthField;
	    private int encodestreamField;
        private System.Nullable<int> playtimeField;
	    private System.Nullable<int> pilotLengthField;
        private System.Nullable<int> passScoreField;

	    /// <summary>
	    /// The list is created when the object is built, so TransCodeParams is never null on a new
	    /// object and entries can be added at once; both constructors leave this empty list in
	    /// place.
	    /// </summary>
	    private  System.Collections.Generic.List<CoursewareTransCodeParam> transCodeParams = new System.Collections.Generic.List<CoursewareTransCodeParam>();
	    public  System.Collections.Generic.List<CoursewareTransCodeParam>  TransCodeParams
	    {
            get { return transCodeParams; }
            // The setter replaces the whole list, and assigning null here makes later reads return
            // null.
            set { transCodeParams = value; }
	    }


		#endregion 
	} // end Rs_e_Courseware 
}
