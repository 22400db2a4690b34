/*
 * Dialog page that adds or edits one point unit, keyed by its code. The code from the query string
 * goes into ViewState, and oper treats an empty code as add and any other code as edit. On the
 * first load the mode sets the title and button text and, when editing, loads the unit into the
 * text boxes. The button handler copies the boxes into the pointUnit field and calls Add or Save.
 * Responses are marked not to be cached and carry a base target of _self.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Mall;
using TALRENIX.LMS.BusinessLogic.Mall;
using TALRENIX.LMS.WebBase;

public partial class Admin_MallManage_Mall_e_PointUnitEdit : System.Web.UI.Page
{
    private Mall_e_PointUnit pointUnit = new Mall_e_PointUnit();
    private Mall_e_PointUnitLogic pointUnitLogic = new Mall_e_PointUnitLogic();
    #region 积分单位代码属性
    /// <summary>
    /// The unit code survives postbacks in ViewState. The getter calls ToString on the stored
    /// entry, so the value must be set first, which Page_Load does on every first load.
    /// </summary>
    private string PointUnitCode
    {
        get 
        {
        return this.ViewState["PointUnitCode"].ToString();
        }
        set 
        {
            this.ViewState["PointUnitCode"] = value;
        }
    }
    #endregion

    #region 操作类型属性""add,"Edit"
    /// <summary>
    /// An empty stored code gives "add", and any other code gives "Edit".
    /// </summary>
    private string oper
    {
        get 
        {
            string oper = string.Empty;
            if (PointUnitCode == null || PointUnitCode == "")
            {
                oper = "add";
            }
            else
            {
                oper = "Edit";
            }
            return oper;
        }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        // These headers ask browsers and proxies not to cache the page, so reopening it shows
        // current data.
        Response.AppendHeader("Pragma", "No-Cache");
        Response.AppendHeader("Cache-Control", "No-Cache");
        Response.AppendHeader("Expires", "0");
        this.Header.Controls.Add(new System.Web.UI.LiteralControl("<base target='_self'/>"));
        if (!IsPostBack)
        {
            // A missing or empty query value is stored as "", which oper reads as add mode.
            if (Request.QueryString["PointUnitCode"] == null || Request.QueryString["PointUnitCode"] == "")
            {
                PointUnitCode = "";
            }
            else
            {
                PointUnitCode = Request.QueryString["PointUnitCode"];
            }
            #region 页面调换显示
            switch (oper)
            {
                //修改修改
                case "Edit":
                    lblTitle.Text = "修改积分单位";
                    btnEdit.Text = "修改";
                    SetTextValue();
                    break;
                //新增添加
                case "add":
                    lblTitle.Text = "增加积分单位";
                    btnEdit.Text = "添加";
                    break;
            }
            #endregion
        }
    }
    /// <summary>
    /// 设置Mall_e_PointUnit信息
    /// </summary>
    private void GetTextValue()
    {
        // Copies all three boxes into the field, the code included.
        pointUnit.PointUnitCode = txtPointUnitCode.Text;
        pointUnit.PointUnitName = txtPointUnitName.Text;
        pointUnit.Remark = txtRemark.Text;
    }
    /// <summary>
    /// 获取Mall_e_PointUnit信息
    /// </summary>
    private void SetTextValue()
    {
        // This local variable hides the pointUnit field, so loading fills only the text boxes.
        Mall_e_PointUnit pointUnit = pointUnitLogic.GetById(PointUnitCode);
        txtPointUnitCode.Text = pointUnit.PointUnitCode;
        txtPointUnitName.Text = pointUnit.PointUnitName;
        txtRemark.Text = pointUnit.Remark;
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        switch (oper)
        {
            //添加积分单位信息
            case "add":
                #region 添加
                GetTextValue();
                try
                {
                    pointUnitLogic.Add(pointUnit);
                    JsUtility.MessageBoxAndClose("积分单位信息创建成功", this.Page);  

                }
                catch
                {
                    // Any exception from Add gets the same duplicate message, whatever its cause.
                    JsUtility.MessageBox("积分单位编码或名称不能插入重复值", this.Page);
                }
                #endregion
                break;
            //修改Mall_e_PointUnit信息
            case "Edit":
                #region 修改
                // The key stays the code that the page was opened with, whatever the code text box
                // holds, so the unit being edited is the one that is saved.
                GetTextValue();
                pointUnit.PointUnitCode = PointUnitCode;
                try
                {
                    pointUnitLogic.Save(pointUnit);
                    JsUtility.MessageBoxAndClose("积分单位信息修改成功", this.Page);
                }
                catch
                {
                    // Any failure from Save is reported with one fixed message.
                    JsUtility.MessageBox("此积分单位编码或名称已存在", this.Page);
                }
                #endregion
                break;
        }

    }
}
