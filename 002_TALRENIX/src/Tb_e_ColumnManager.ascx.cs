/*
 * Manages the categories of one questionnaire: a paged GridView lists them, and a DetailsView
 * views, adds, edits or deletes one of them. The host must set QueryID, and reading it unset
 * throws. ColumnID picks the category, and IsCloseManageFunction makes OnPreRender open the detail
 * panel directly, in insert mode when ColumnID is 0 and in edit mode otherwise, instead of the
 * list. While IsFirstLoad is true, Page_Load and OnPreRender choose the starting panel. Grid
 * commands and the add button set the DetailsView mode, hide buttons that don't apply and clear
 * IsFirstLoad so later postbacks keep the chosen panel. A successful insert, update or delete
 * redirects to the same URL with parm set to the questionnaire root "0|QueryID".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;

public partial class Inquiry_Controls_Tb_e_ColumnManager : System.Web.UI.UserControl
{
    /// <summary>
    /// 栏目搜索 SQL 语句
    /// </summary>
    private const string WhereSQLFormat = " AND [QueryID]={0} ";
    /// <summary>
    /// Passed as the sort expression, while WhereSQLFormat filled with QueryID is passed as the
    /// criteria of the grid's select method.
    /// </summary>
    private const string OrderBySQL = " [ColumnNo] ASC ";

    /// <summary>
    /// Used only by GetCurrentColumnNO.
    /// </summary>
    private Tb_e_ColumnLogic logic = new Tb_e_ColumnLogic();

    #region 页面属性

    /// <summary>
    /// 当前操作的栏目ID
    /// </summary>
    public int ColumnID
    {
        get
        {
            // 0 means no category is chosen: the detail select is cancelled, and OnPreRender opens
            // insert mode.
            if (ViewState["ColumnID"] == null)
            {
                ViewState["ColumnID"] = 0;
            }
            return (int)ViewState["ColumnID"];
        }
        set
        {
            ViewState["ColumnID"] = value;
        }
    }

    /// <summary>
    /// 问卷 ID
    /// </summary>
    public int QueryID
    {
        get
        {
            // There is no default, so any read before the host sets it throws. The grid select,
            // insert, update, NextRedirect and GetCurrentColumnNO all read it.
            if (ViewState["QueryID"] == null)
            {
                throw new ApplicationException("没有设置栏目所属的问卷ID");
            }
            return (int)ViewState["QueryID"];
        }
        set
        {
            ViewState["QueryID"] = value;
        }
    }

    /// <summary>
    /// 是否应其他功能而打开，关闭管理功能
    /// </summary>
    public bool IsCloseManageFunction
    {
        get
        {
            if (ViewState["IsCloseManageFunction"] == null)
            {
                // Defaults to false, which gives list mode in OnPreRender.
                ViewState["IsCloseManageFunction"] = false;
            }
            return (bool)ViewState["IsCloseManageFunction"];
        }
        set
        {
            ViewState["IsCloseManageFunction"] = value;
        }
    }

    /// <summary>
    /// 指示数据绑定方式 true：服务端绑定 false：客户端回发绑定
    /// </summary>
    public bool IsFirstLoad
    {
        get
        {
            if (ViewState["IsFirstLoad"] == null)
            {
                // Defaults to true, so a fresh control hides both panels in Page_Load and lets
                // OnPreRender pick one.
                ViewState["IsFirstLoad"] = true;
            }
            return (bool)ViewState["IsFirstLoad"];
        }
        set
        {
            ViewState["IsFirstLoad"] = value;
        }
    }
    #endregion


    #region 栏目 数据绑定



    /// <summary>
    /// Fills the criteria and sortExpression parameters of the category list's select method.
    /// </summary>
    protected void ObjectDataSourceTb_e_Column_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        //准备条件搜索查询参数，以供选择搜索方法 SelectExpression
        e.InputParameters["criteria"] = string.Format(WhereSQLFormat, QueryID);
        e.InputParameters["sortExpression"] = OrderBySQL;

    }


    /// <summary>
    /// NewPageIndex -1 is a jump to the page typed into the pager box "PageGoIndexTb_e_Column",
    /// which the user enters 1-based. With a PageCount of 5, an input of "9" becomes 8 and is
    /// clamped to 4, the last page, and "0" becomes -1 and is clamped to 0. Non-numeric input or a
    /// missing box cancels paging, and a missing pager row leaves the index at 0.
    /// </summary>
    protected void GridViewCmsCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        #region 跳转到具体的页码
        GridView gv = (GridView)sender;
        int pageIndex = 0;
        if (e.NewPageIndex == -1)
        {
            GridViewRow pagerRow = gv.BottomPagerRow;
            if (pagerRow != null)
            {
                TextBox tb = (TextBox)pagerRow.FindControl("PageGoIndexTb_e_Column");
                if (tb != null)
                {
                    //输入的数字都要减去 1，因为转换成序列号的时候是 + 1 的
                    if (Int32.TryParse(tb.Text, out pageIndex))
                    {
                        pageIndex--;
                    }
                    else
                    {  //处理输入的错误参数
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        else
        {
            pageIndex = e.NewPageIndex;
        }
        #region 输入参数调整
        pageIndex = pageIndex < 0 ? 0 : pageIndex;
        pageIndex = pageIndex >= gv.PageCount ? gv.PageCount - 1 : pageIndex;

        gv.PageIndex = pageIndex;

        // Rebinds explicitly and clears IsFirstLoad so OnPreRender does not reset the panels.
        GridViewTb_e_Column.DataBind();
        IsFirstLoad = false;
        #endregion
        #endregion
    }

    /// <summary>
    /// Switches the DetailsView to insert mode and hides the delete and update buttons. OnPreRender
    /// also calls this with dummy arguments when ColumnID is 0.
    /// </summary>
    protected void ImageButtonAdd_Click(object sender, EventArgs e)
    {
        DisplaySwitch("divDetail", true);

        //改变 DetailView 的模式
        DetailsViewTb_e_Column.DefaultMode = DetailsViewMode.Insert;
        DetailsViewTb_e_Column.HeaderText = "增加问卷分类";
        DetailsViewTb_e_Column.DataBind();

        //右键删除和更新按钮（DetailView内的按钮）
        Button btn = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonDeleteOk");
        if (btn != null)
        {
            btn.Visible = false;
        }
        Button btn1 = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonUpdateOk");
        if (btn1 != null)
        {
            btn1.Visible = false;
        }
        //设置文本框属性
        SetTextBoxAttribute();

        IsFirstLoad = false;
    }
    /// <summary>
    /// The command name is lowercased. "view" shows read-only with all three action buttons hidden,
    /// "modify" shows edit mode with only update kept, and "remove" shows read-only with only
    /// delete kept plus LabelDeleteWarning. An unknown command changes no mode but still sets the
    /// text box attributes and clears IsFirstLoad.
    /// </summary>
    protected void GridViewTb_e_Column_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        #region 由命令源修改DetailsViewMode状态

        switch (e.CommandName.ToLower())
        {
            case "view":
                DisplaySwitch("divDetail", true);
                // ColumnID must be set before DataBind, because the detail data source's Selecting
                // handler reads it.
                ColumnID = Convert.ToInt32(e.CommandArgument);
                DetailsViewTb_e_Column.DefaultMode = DetailsViewMode.ReadOnly;
                DetailsViewTb_e_Column.HeaderText = "问卷分类详细信息";
                DetailsViewTb_e_Column.DataBind();
                //右键插入和更新和删除按钮
                Button inbtn = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonInsertOk");
                if (inbtn != null)
                {
                    inbtn.Visible = false;
                }
                Button btn = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonDeleteOk");
                if (btn != null)
                {
                    btn.Visible = false;
                }
                Button btn2 = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonUpdateOk");
                if (btn2 != null)
                {
                    btn2.Visible = false;
                }             
                break;
            case "modify":
                DisplaySwitch("divDetail", true);
                ColumnID = Convert.ToInt32(e.CommandArgument);
                DetailsViewTb_e_Column.DefaultMode = DetailsViewMode.Edit;
                DetailsViewTb_e_Column.HeaderText = "修改问卷分类";
                DetailsViewTb_e_Column.DataBind();
                Button btnM = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonInsertOk");
                if (btnM != null)
                {
                    btnM.Visible = false;
                }
                Button btnM1 = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonDeleteOk");
                if (btnM1 != null)
                {
                    btnM1.Visible = false;
                }
                break;
            case "remove":
                DisplaySwitch("divDetail", true);
                ColumnID = Convert.ToInt32(e.CommandArgument);
                DetailsViewTb_e_Column.DefaultMode = DetailsViewMode.ReadOnly;
                DetailsViewTb_e_Column.HeaderText = "删除问卷分类";
                DetailsViewTb_e_Column.DataBind();
                Button delbtn = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonInsertOk");
                if (delbtn != null)
                {
                    delbtn.Visible = false;
                }
                Button delbtn1 = (Button)this.DetailsViewTb_e_Column.FindControl("ImageButtonUpdateOk");
                if (delbtn1 != null)
                {
                    delbtn1.Visible = false;
                }
                Label lbl = (Label)this.DetailsViewTb_e_Column.FindControl("LabelDeleteWarning");
                if (lbl != null)
                {
                    lbl.Visible = true;
                }
                break;
        }
        //设置文本框属性
        SetTextBoxAttribute();

        IsFirstLoad = false;
        #endregion
    }

    private void NextRedirect()
    {
        // Cuts the URL from "&parm=" onward and appends a new parm.
        // "Default.aspx?QueryID=7&parm=1|12" becomes "Default.aspx?QueryID=7&parm=0|7", and any
        // parameters after parm are dropped too. The new value uses the same "type|id" form as the
        // tree nodes.
        string url = Request.RawUrl;
        int pos = url.IndexOf("&parm=");
        if (pos != -1)
            url = url.Substring(0, pos);

        Response.Redirect(string.Format("{0}&parm={1}", url, string.Format("{0}|{1}", 0, QueryID)));
    }


    /// <summary>
    /// Redirects only on success. On failure no redirect happens, and ObjectDataSource rethrows the
    /// exception unless it is marked handled.
    /// </summary>
    protected void ObjectDataSourceTb_e_Column_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            NextRedirect();
        }
    }
    protected void ObjectDataSourceTb_e_Column_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            NextRedirect();
        }
    }
    protected void ObjectDataSourceTb_e_Column_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            NextRedirect();
        }
    }


    #endregion

    #region 栏目换详细信息 数据绑定


    /// <summary>
    /// With ColumnID 0 the select is cancelled, so the DetailsView binds with no record, which is
    /// what insert mode starts from.
    /// </summary>
    protected void ObjectDataSourceTb_e_ColumnDetail_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        if (ColumnID == 0)
        {
            e.Cancel = true;
        }
        else
        {
            e.InputParameters["ColumnID"] = ColumnID;
        }
    }
    protected void ObjectDataSourceTb_e_ColumnDetail_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // The server time and this control's QueryID are stamped onto the new category, overriding
        // what the form posted.
        Tb_e_Column columnNew = (Tb_e_Column)e.InputParameters[0];
        columnNew.CreateTime = DateTime.Now;
        columnNew.QueryID = QueryID;

    }
    protected void ObjectDataSourceTb_e_ColumnDetail_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // Updates are also forced back to this control's QueryID.
        Tb_e_Column columnNew = (Tb_e_Column)e.InputParameters[0];
        columnNew.QueryID = QueryID;
    }

    #endregion


    #region 页面处理

    /// <summary>
    /// 加载时启用
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Both panels stay hidden during first load, and OnPreRender then shows exactly one.
        if (IsFirstLoad)
        {
            divDetail.Visible = false;
            divList.Visible = false;
        }


    }
    /// <summary>
    /// 客户端数据绑定后启动
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPreRender(EventArgs e)
    {

        if (IsFirstLoad)
        {
            // In single-item mode the detail opens directly, otherwise the list is shown and
            // bound.
            if (IsCloseManageFunction)
            {
                DisplaySwitch("divDetail", true);

                if (ColumnID == 0)
                {
                    ImageButtonAdd_Click(new object(), new EventArgs());
                }
                else
                {

                    GridViewCommandEventArgs dataRowCommand;
                    // A "Modify" command is built for ColumnID, and RowCommand lowercases it to
                    // "modify", which selects edit mode.
                    dataRowCommand = new GridViewCommandEventArgs(new object(), new CommandEventArgs("Modify", ColumnID));
                    GridViewTb_e_Column_RowCommand(GridViewTb_e_Column, dataRowCommand);
                }
            }
            else
            {
                DisplaySwitch("divList", true);
                GridViewTb_e_Column.DataBind();
            }
        }

        base.OnPreRender(e);
    }

    #endregion

    /// <summary>
    /// 页面 Div 切换
    /// </summary>
    /// <param name="divName"></param>
    private void DisplaySwitch(string divName, bool state)
    {
        //全部关闭
        divList.Visible = false;
        divDetail.Visible = false;

        // Matched case-insensitively. DisplaySwitch("divDetail", true) shows detail and hides the
        // list, and state false flips both. An unknown name shows the list.
        switch (divName.ToLower())
        {
            case "divlist":
                divList.Visible = state;
                divDetail.Visible = !state;
                break;
            case "divdetail":
                divDetail.Visible = state;
                divList.Visible = !state;
                break;
            default:
                divList.Visible = true;
                divDetail.Visible = false;
                break;
        }
    }


    #region 工具类
    /// <summary>
    /// 设置文本框属性
    /// </summary>
    private void SetTextBoxAttribute()
    {
        // Adds client-side handlers that strip non-digits from TextBoxColumnNo as keys are
        // released and before pasting. The server still receives whatever is posted.
        TextBox tb = null;
        TextBox txtNumber = null;
        tb = (TextBox)this.DetailsViewTb_e_Column.FindControl("TextBoxColumnName");
        if (tb != null)
        {
        }
        txtNumber = (TextBox)this.DetailsViewTb_e_Column.FindControl("TextBoxColumnNo");
        if (txtNumber != null)
        {
            txtNumber.Attributes.Add("onkeyup", "value=value.replace(/[^\\d]/g,'')");
            txtNumber.Attributes.Add("onbeforepaste", "clipboardData.setData('text',clipboardData.getData('text').replace(/[^\\d]/g,''))");
        }

    }


    #endregion

    #region 其他信息

    /// <summary>
    /// The number of categories in the questionnaire plus one, e.g. 3 existing gives 4. All rows
    /// are loaded to count them.
    /// </summary>
    public int GetCurrentColumnNO
    {
        get
        {
            return logic.GetPagedList(0, Int32.MaxValue, "", string.Format(WhereSQLFormat, QueryID)).Count + 1; ;
        }
    }

    #endregion

}
