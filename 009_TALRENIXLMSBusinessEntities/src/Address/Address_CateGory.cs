/*
 * Holds one address category row as a serializable data holder: each private field is read and
 * written only through its matching property, with no checks. A new instance keeps the defaults of
 * zero, null and DateTime.MinValue until the caller sets them.
 */
using System;
namespace TALRENIX.LMS.BusinessEntities.Address
{
    /// <summary>
    /// Address_CateGory  实例类
    /// Version 1.0
    /// </summary>
    [Serializable()]			
    public class Address_CateGory
    {
        private int _CateGoryID;
		private string _CateGoryName;
		private int _UserID;
		private DateTime _Createtime;
		private string _CategoryTypeCode;
		/// <summary>
		/// The contact count is stored, not computed; nothing here updates it, so it stays at
		/// whatever value the caller last assigned.
		/// </summary>
		private int _Contacts;

        #region 属性设置

        /// <summary>
		/// 地址分类ID
		/// </summary>
	    public int CateGoryID
	    {
		    get{ return _CateGoryID; }
		    set{ _CateGoryID = value; }
	    }

        /// <summary>
		/// 地址分类名称
		/// </summary>
	    public string CateGoryName
	    {
		    get{ return _CateGoryName; }
		    set{ _CateGoryName = value; }
	    }

        /// <summary>
		/// 创建人
		/// </summary>
	    public int UserID
	    {
		    get{ return _UserID; }
		    set{ _UserID = value; }
	    }

        /// <summary>
		/// 创建时间
		/// </summary>
	    public DateTime CreateTime
	    {
		    get{ return _Createtime; }
		    set{ _Createtime = value; }
	    }

        /// <summary>
		/// 分类类型编码
		/// </summary>
	    public string CategoryTypeCode
	    {
		    get{ return _CategoryTypeCode; }
		    set{ _CategoryTypeCode = value; }
	    }

        /// <summary>
		/// 联系人个数
		/// </summary>
	    public int Contacts
	    {
		    get{ return _Contacts; }
		    set{ _Contacts = value; }
        }
        #endregion
    }
}
