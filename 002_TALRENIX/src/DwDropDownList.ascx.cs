/*
 * Wraps a drop-down of function types with Status 1, bound during initialization, and exposes its
 * selection as a string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Site;

public partial class Admin_Site_FunctionType_DwDropDownList : System.Web.UI.UserControl
{
    /// <summary>
    /// 初始化参数
    /// </summary>
    static Site_FunctionTypeLogic Logic = new Site_FunctionTypeLogic();

    protected override void OnInit(EventArgs e)
    {
        int totalRecords = 0;
        // Loads up to 9999 rows from offset 0, ordered by OrderNO, then TypeID. Binding in OnInit,
        // before posted data is applied, gives a postback's selection items to match.
        ddlUnit.DataSource = Logic.GetPagedList(0, 9999, " OrderNO,TypeID", " AND Status=1", out totalRecords);
        ddlUnit.DataTextField = "TypeName";
        ddlUnit.DataValueField = "TypeID";
        ddlUnit.DataBind();
        base.OnInit(e);
    }

    #region 属性及方法
    /// <summary>
    /// 选定的值
    /// </summary>
    public string SelectedValue
    {
        get
        {
            return ddlUnit.SelectedValue;
        }
        set
        {
            // An unknown value is ignored, and the previous selection stays.
            try
            {
                ddlUnit.SelectedValue = value;
            }
            catch
            {
            }
        }
    }
    #endregion
}
