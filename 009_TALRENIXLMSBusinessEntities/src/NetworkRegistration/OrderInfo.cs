/*
 * Holds one order's schooling and work background for network registration as a plain mutable
 * object. It has a nested OrderBaseInfo plus seventeen string fields, each exposed through a
 * property that stores and returns the value unchanged. Nothing here computes, validates or
 * defaults a value, and the only constructor is empty, so every string stays null until a caller
 * sets it.
 */
using TALRENIX.LMS.BusinessEntities.NetSignUp;

namespace TALRENIX.LMS.BusinessEntities.NetworkRegistration
{
	/// <summary>
	/// TbLmsOrder对象，与表TbLmsOrder对应
	/// </summary>
	public class OrderInfo
	{
		#region 私有成员


        /// <summary>
        /// The base order data is never created in this class, so it holds its type default on a
        /// new OrderInfo until the OrderBaseInfo property is set.
        /// </summary>
        private OrderBaseInfo _OrderBaseInfo;
        /// <summary>
        /// IsStudy and IsAdmitDegree are string flags, not bools, and the setters accept any text.
        /// </summary>
        private string _IsStudy;
        private string _HighestDegree;
        private string _MaxDegree;
        private string _EducationType;
        private string _GraduateSchool;
        private string _GraduateSchoolCode;
        private string _Speciality;
        /// <summary>
        /// GraduateDate is kept as text rather than a DateTime, so any format, or an empty string,
        /// passes through without parsing.
        /// </summary>
        private string _GraduateDate;
        private string _GraduatecardNo;
        private string _IsAdmitDegree;
        private string _StudentSource;
        private string _WorkResume;
        private string _TrainInfo;
        private string _WorkStatus;
        private string _OrderSN;
        /// <summary>
        /// OpenStuNo is stored as a string, so leading zeros in a student number survive.
        /// </summary>
        private string _OpenStuNo;
        /// <summary>
        /// StudentStatus is documented with the letter codes N, Z, X and Y, but its setter accepts
        /// any string, so other values are not rejected here.
        /// </summary>
        private string _StudentStatus;

		#endregion


		#region 属性


        /// <summary>
        /// 订单基本信息
        /// </summary>
        public OrderBaseInfo OrderBaseInfo
        {
            get { return _OrderBaseInfo; }
            set { _OrderBaseInfo = value; }
        }
        /// <summary>
        /// 是否有学历
        /// </summary>
        public string IsStudy
        {
            get { return _IsStudy; }
            set { _IsStudy = value; }
        }
        /// <summary>
        /// 最高学历
        /// </summary>
        public string HighestDegree
        {
            get { return _HighestDegree; }
            set { _HighestDegree = value; }
        }
        /// <summary>
        /// 最高学位
        /// </summary>
        public string MaxDegree
        {
            get { return _MaxDegree; }
            set { _MaxDegree = value; }
        }
        /// <summary>
        /// 教育方式
        /// </summary>
        public string EducationType
        {
            get { return _EducationType; }
            set { _EducationType = value; }
        }
        /// <summary>
        /// 毕业学校
        /// </summary>
        public string GraduateSchool
        {
            get { return _GraduateSchool; }
            set { _GraduateSchool = value; }
        }
        /// <summary>
        /// 毕业学校代码
        /// </summary>
        public string GraduateSchoolCode
        {
            get { return _GraduateSchoolCode; }
            set { _GraduateSchoolCode = value; }
        }
        /// <summary>
        /// 所学专业
        /// </summary>
        public string Speciality
        {
            get { return _Speciality; }
            set { _Speciality = value; }
        }
        /// <summary>
        /// 毕业日期
        /// </summary>
        public string GraduateDate
        {
            get { return _GraduateDate; }
            set { _GraduateDate = value; }
        }
        /// <summary>
        /// 毕业证编号
        /// </summary>
        public string GraduatecardNo
        {
            get { return _GraduatecardNo; }
            set { _GraduatecardNo = value; }
        }
        /// <summary>
        /// 是否获得学位
        /// </summary>
        public string IsAdmitDegree
        {
            get { return _IsAdmitDegree; }
            set { _IsAdmitDegree = value; }
        }
        /// <summary>
        /// 学生来源
        /// </summary>
        public string StudentSource
        {
            get { return _StudentSource; }
            set { _StudentSource = value; }
        }
        /// <summary>
        /// 工作经历
        /// </summary>
        public string WorkResume
        {
            get { return _WorkResume; }
            set { _WorkResume = value; }
        }
        /// <summary>
        /// 培训经历
        /// </summary>
        public string TrainInfo
        {
            get { return _TrainInfo; }
            set { _TrainInfo = value; }
        }
        /// <summary>
        /// 从业状况
        /// </summary>
        public string WorkStatus
        {
            get { return _WorkStatus; }
            set { _WorkStatus = value; }
        }
        /// <summary>
        /// 网报订单编号
        /// </summary>
        public string OrderSN
        {
            get { return _OrderSN; }
            set { _OrderSN = value; }
        }
        /// <summary>
        /// 开放教育平台学号
        /// </summary>
        public string OpenStuNo
        {
            get { return _OpenStuNo; }
            set { _OpenStuNo = value; }
        }
        /// <summary>
        /// 学生类型（新报名（N）、转专业（Z）、转学校（X），已毕业（Y））
        /// </summary>
        public string StudentStatus
        {
            get { return _StudentStatus; }
            set { _StudentStatus = value; }
        }
		#endregion

		#region 构造函数


		/// <summary>
		/// 构造函数
		/// </summary>
		public OrderInfo()
		{

		}


		#endregion
	} //TbLmsOrder类定义结束
}
