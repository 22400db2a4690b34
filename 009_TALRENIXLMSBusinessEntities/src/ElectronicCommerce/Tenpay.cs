/*
 * Holds one payment record as plain fields: a payer number, an order id, a transaction id, a
 * decimal amount, a status text, an originating IP string, a source, an operator and a remark. The
 * class is Serializable, and every property just stores and returns its field with no checks, so
 * null strings and any amount, including zero or negative, are kept as given.
 */
using System;
namespace TALRENIX.LMS.BusinessEntities.ElectronicCommerce
{
	/// <summary>
	/// Tenpay:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Tenpay
	{
		public Tenpay()
		{}
		#region Model
		private string _OpenstuNo;
		private string _OrderID;
		private string _TransactionID;
		/// <summary>
		/// Decimal keeps the amount exact in base ten, so money sums do not pick up binary rounding
		/// error.
		/// </summary>
		private decimal _Amount;
		private string _Status;
		private string _Initialip;
		private string _Source;
		private string _Operator;
		private string _Remark;
		public string OpenstuNo
		{
			set{ _OpenstuNo=value;}
			get{return _OpenstuNo;}
		}
		public string OrderID
		{
			set{ _OrderID=value;}
			get{return _OrderID;}
		}
		public string TransactionID
		{
			set{ _TransactionID=value;}
			get{return _TransactionID;}
		}
		public decimal Amount
		{
			set{ _Amount=value;}
			get{return _Amount;}
		}
		public string Status
		{
			set{ _Status=value;}
			get{return _Status;}
		}
		public string Initialip
		{
			set{ _Initialip=value;}
			get{return _Initialip;}
		}
		public string Source
		{
			set{ _Source=value;}
			get{return _Source;}
		}
		public string Operator
		{
			set{ _Operator=value;}
			get{return _Operator;}
		}
		public string Remark
		{
			set{ _Remark=value;}
			get{return _Remark;}
		}
		#endregion Model

	}
}
