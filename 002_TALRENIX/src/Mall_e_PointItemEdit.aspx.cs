/*
 * Dialog page that adds or edits one point item. The item ID from the query string is kept in
 * ViewState, and oper derives the mode from it: 0 means add, and any other value means edit. On
 * the first load the mode sets the title and button text and, when editing, fills the text boxes
 * from the stored item. The button handler copies the boxes into the pointItem field and calls Add
 * or Save. Responses are marked not to be cached, and a base target of _self keeps links and posts
 * in the same window or frame.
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
public partial class Admin_MallManage_Mall_e_PointItemEdit : System.Web.UI.Page
{
    private Mall_e_PointItem pointItem = new Mall_e_PointItem();
    private Mall_e_PointItemLogic pointItemLogic = new Mall_e_PointItemLogic();
    /// <summary>
    /// The item ID survives postbacks in ViewState. It is set on every first load, so postback
    /// handlers read the value chosen then.
    /// </summary>
    private int PointItemId
    {
        get 
        {
            return (int)ViewState["PointItemId"];
        }
        set 
       {
            ViewState["PointItemId"] = value;
        }
    }
    #region 操作类型属性""add,"Edit"
    /// <summary>
    /// Computed on each read from PointItemId: 0 gives "add", and any other value gives "Edit".
    /// </summary>
    private string oper
    {
        get 
        {
            string oper = string.Empty;
            if (PointItemId == 0)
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
        // These three headers ask browsers and proxies not to cache the page, so reopening it
        // fetches fresh data.
        Response.AppendHeader("Pragma", "No-Cache");
        Response.AppendHeader("Cache-Control", "No-Cache");
        Response.AppendHeader("Expires", "0");
        this.Header.Controls.Add(new System.Web.UI.LiteralControl("<base target='_self'/>"));
        if (!IsPostBack)
        {
            // A missing or empty PointItemId means add mode. Otherwise Convert.ToInt32 parses the
            // value, and non-numeric text throws.
            if (Request.QueryString["PointItemId"] == "" || Request.QueryString["PointItemId"] == null)
            {
                PointItemId = 0;
            }
            else
            {
                PointItemId = Convert.ToInt32(Request.QueryString["PointItemId"]);
            } 
            #region 页面调换显示
            switch (oper)
            {
                //修改修改
                case "Edit":
                    lblTitle.Text = "修改积分项目";
                    btnEdit.Text = "修改";
                    SetTextValue();
                    break;
                //新增添加
                case "add":
                    lblTitle.Text = "新增积分项目";
                    btnEdit.Text = "添加";
                    break;
            }
            #endregion
        }
    }
    /// <summary>
    /// 设置Mall_e_PointItem信息
    /// </summary>
    private void GetTextValue()
    {
        // Copies the text boxes into the shared pointItem field but leaves its ID unchanged, so
        // the edit path sets the ID first.
        pointItem.PointItemCode = txtPointItemCode.Text;
        pointItem.PointItemName = txtPointItemName.Text;
        pointItem.CommandFunc = txtCommandFunc.Text;
    }
    /// <summary>
    /// 获取Mall_e_PointItem信息
    /// </summary>
    private void SetTextValue()
    {
        // This local variable hides the pointItem field, so loading the form does not change the
        // object later passed to Save.
        Mall_e_PointItem pointItem = pointItemLogic.GetById(PointItemId);
        txtPointItemCode.Text = pointItem.PointItemCode;
        txtPointItemName.Text = pointItem.PointItemName;
        txtCommandFunc.Text = pointItem.CommandFunc;
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        switch (oper)
        {
            //添加积分项目信息
            case "add":
                #region 添加
                GetTextValue();
                try
                {
                    pointItemLogic.Add(pointItem);
                    JsUtility.MessageBoxAndClose("积分项目信息创建成功", this.Page);
                }
                catch
                {
                    // Any failure from Add is reported with the duplicate-code message, whatever
                    // its cause.
                    JsUtility.MessageBox("积分项目代码不能插入重复值！", this.Page);
                }
                #endregion
                break;
            //修改Mall_e_PointItem信息
            case "Edit":
                #region 修改
                // The ID from ViewState is set before GetTextValue, which leaves it alone, so Save
                // receives that ID together with the edited texts.
                pointItem.PointItemID = PointItemId;
                GetTextValue();
                try
                {
                    pointItemLogic.Save(pointItem);
                    JsUtility.MessageBoxAndClose("积分项目信息修改成功", this.Page);
                }
                catch
                {
                    // Any failure from Save is reported with one fixed message.
                    JsUtility.MessageBox("此积分项目代码已存在！", this.Page);
                }
                #endregion
                break;
        }

    }
}
