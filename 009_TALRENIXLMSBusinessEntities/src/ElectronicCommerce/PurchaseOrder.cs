/*
 * Holds one purchase order as serializable data. Each property reads and writes its own backing
 * field with no checks, so any value is stored exactly as given, including null strings. Remark,
 * Telephone, Email and CertificateNo start as empty strings, while PurchaseOrderCode and OpenStuNo
 * start as null.
 */
using System;


namespace TALRENIX.LMS.BusinessEntities.ElectronicCommerce
{
	/// <summary>
	/// 订单信息实体类
	/// </summary>
	[Serializable]
	public class PurchaseOrder
	{
		#region 字段

		private int _PurchaseOrderID;
		private string _PurchaseOrderCode;
		private decimal _TotalOrderPrice;
		private decimal _TotalOpenPoint;
		/// <summary>
		/// Status values are described in the property's comment (0, 1, 2, 9), but the setter
		/// accepts any int.
		/// </summary>
		private int _Status;
		private string _OpenStuNo;
		private DateTime _CreateDate;
		/// <summary>
		/// Starts as an empty string so that reads return "" rather than null, unless a caller sets
		/// null explicitly.
		/// </summary>
		private string _Remark = "";
		private string _Telephone = "";
		private string _Email = "";
		private string _CertificateNo = "";
		/// <summary>
		/// Nothing in this class updates LastDate, so it stays DateTime.MinValue until a caller
		/// assigns it.
		/// </summary>
		private DateTime _LastDate;
		#endregion

		#region 属性

		/// <summary>
		/// 订单ID
		/// </summary>
		public int PurchaseOrderID
		{
			get{ return _PurchaseOrderID;}
			set{ _PurchaseOrderID=value;}
		}		
		/// <summary>
		/// 订单编码
		/// </summary>
		public string PurchaseOrderCode
		{
			get{ return _PurchaseOrderCode;}
			set{ _PurchaseOrderCode=value;}
		}		
		/// <summary>
		/// 订单总价
		/// </summary>
		public decimal TotalOrderPrice
		{
			get{ return _TotalOrderPrice;}
			set{ _TotalOrderPrice=value;}
		}		
		/// <summary>
		/// 开课学习的总学分
		/// </summary>
		public decimal TotalOpenPoint
		{
			get{ return _TotalOpenPoint;}
			set{ _TotalOpenPoint=value;}
		}		
		/// <summary>
		/// 订单状态
		/// 0：未提交
		/// 1：未付款
		/// 2：已付款
		/// 9：已取消
		/// </summary>
		public int Status
		{
			get{ return _Status;}
			set{ _Status=value;}
		}		
		/// <summary>
		/// 开课学习的学员
		/// </summary>
		public string OpenStuNo
		{
			get{ return _OpenStuNo;}
			set{ _OpenStuNo=value;}
		}		
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateDate
		{
			get{ return _CreateDate;}
			set{ _CreateDate=value;}
		}		
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			get{ return _Remark;}
			set{ _Remark=value;}
		}		
		/// <summary>
		/// 电话
		/// </summary>
		public string Telephone
		{
			get{ return _Telephone;}
			set{ _Telephone=value;}
		}		
		/// <summary>
		/// Email
		/// </summary>
		public string Email
		{
			get{ return _Email;}
			set{ _Email=value;}
		}		
		/// <summary>
		/// 证书名称
		/// </summary>
		public string CertificateNo
		{
			get{ return _CertificateNo;}
			set{ _CertificateNo=value;}
		}		
		/// <summary>
		/// 最后更新时间
		/// </summary>
		public DateTime LastDate
		{
			get{ return _LastDate;}
			set{ _LastDate=value;}
		}		
		#endregion
		#region 构造函数
		/// <summary>
		/// Leaves every field at its initializer or default, so callers fill the order through the
		/// setters.
		/// </summary>
		public PurchaseOrder()
		{
		}
		#endregion
	}
}
