/*
 * Manages the questions of one column. A paged grid lists them, filtered by ColumnID and sorted by
 * TitleNo, and a DetailsView shows one question read-only or for insert, edit or delete. ViewState
 * holds the column, the selected question, its type and a first-load flag, so the chosen panel and
 * record survive postbacks. On a first load OnPreRender either opens the detail panel directly or
 * binds the list and the type drop-down. The grid command and add handlers set TitleID and the
 * view mode, bind the DetailsView, then load the nested option-manager control. After the data
 * source inserts, updates or deletes a question, SaveTitleOptions rewrites its options and matrix
 * headers and NextRedirect reloads the page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;

public class Inquiry_Controls_Tb_e_TitleManager : System.Web.UI.UserControl
{
    // ColumnID 查询字符串可以在格式后面再加值来构造查询条件
    private const string WhereSQLFormat = " AND [ColumnID]={0} ";
    // TitleNo 升序排序
    private const string OrderBySQL = " [TitleNo] ASC ";

    protected ObjectDataSource ObjectDataSourceTb_e_Title;
    protected HtmlGenericControl divList;
    protected GridView GridViewTb_e_Title;
    protected DropDownList ddlTitleType;
    protected Button ImageButtonAdd;
    protected ObjectDataSource ObjectDataSourceTb_e_TitleDetail;
    protected HtmlGenericControl divDetail;
    protected DetailsView DetailsViewTb_e_Title;

    static Dictionary<string, int> jy;
    static Dictionary<string, int> jz;

    Tb_b_TitleTypeLogic TitleTypeLogic = new Tb_b_TitleTypeLogic();
    Tb_e_TitleLogic TitleLogic = new Tb_e_TitleLogic();
    Tb_e_HeaderLogic HeaderLogic = new Tb_e_HeaderLogic();
    Tb_e_OptionLogic OptionLogic = new Tb_e_OptionLogic();
    MatrixScopeLogic ScopeLogic = MatrixScopeLogic.GetInstance();

    /// <summary>
    /// Length given to the extra option that SaveTitleOptions adds when ExpandParm is 1. A non-zero
    /// OtherLength is what SetHeaderManagerParm uses to tell that option apart from ordinary ones.
    /// </summary>
    private static int OhterLengthDefault = 30;

    /// <summary>
    /// 此列表所属的栏目ID
    /// </summary>
    public int ColumnID
    {
        get
        {
            // ColumnID has no default: reading it before the host assigns it throws, so it must be
            // set before the list binds or any save runs.
            if (this.ViewState["ColumnID"] == null)
            {
                throw new ApplicationException("没有设置试题所属的栏目ID");
            }

            return (int)this.ViewState["ColumnID"];
        }
        set
        {
            this.ViewState["ColumnID"] = value;
        }
    }

    /// <summary>
    /// Id of the question in the detail panel. 0 means a new question: the detail data source
    /// cancels its select and SetHeaderManagerParm seeds blank options.
    /// </summary>
    public int TitleID
    {
        get
        {
            if (this.ViewState["TitleID"] == null)
            {
                this.ViewState["TitleID"] = 0;
            }

            return (int)this.ViewState["TitleID"];
        }
        set
        {
            this.ViewState["TitleID"] = value;
        }
    }

    /// <summary>
    /// Question type id kept across postbacks. It is set from the drop-down on add and from the
    /// stored question on modify or remove, then copied onto new records in the Inserting handler.
    /// </summary>
    public int TitleType
    {
        get
        {
            if (this.ViewState["TitleType"] == null)
            {
                this.ViewState["TitleType"] = 0;
            }

            return (int)this.ViewState["TitleType"];
        }
        set
        {
            this.ViewState["TitleType"] = value;
        }
    }

    public void DetailModeReset()
    {

    }

    protected void GridViewTb_e_Title_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Column 2 is bound to the type id. Its numeric text is replaced by the type name
            // looked up through TitleTypeLogic, so the cell must hold an integer when the row
            // binds.
            e.Row.Cells[2].Text = GetTitleTypeName(Convert.ToInt32(e.Row.Cells[2].Text));
        }
    }



    // 分页
    protected void GridViewCmsCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // A NewPageIndex of -1 comes from the pager's GO button. The typed page number is 1-based,
        // so 5 becomes index 4. A non-numeric entry or a missing text box cancels paging.
        GridView gvw = (GridView)sender;
        int index = 0;
        // 'GO'按钮事件触发时
        if (e.NewPageIndex == -1)
        {
            GridViewRow bottomPagerRow = gvw.BottomPagerRow;
            if (bottomPagerRow != null)
            {
                TextBox pageGoIndexTb = (TextBox)bottomPagerRow.FindControl("PageGoIndexTb_e_Column");
                if (pageGoIndexTb != null)
                {
                    if (int.TryParse(pageGoIndexTb.Text, out index))
                    {
                        index--;
                    }
                    else
                    {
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
            index = e.NewPageIndex;
        }
        // Clamps into 0..PageCount-1: typing 0 gives 0, and typing 99 on a 3-page grid gives 2.
        // Clearing IsFirstLoad afterwards stops OnPreRender from resetting the panels and
        // rebinding the list.
        index = (index < 0 ? 0 : index);
        index = (index >= gvw.PageCount ? gvw.PageCount - 1 : index);
        gvw.PageIndex = index;
        GridViewTb_e_Title.DataBind();
        IsFirstLoad = false;
    }


    protected void GridViewTb_e_Title_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument carries the question id. Each case hides the detail buttons that do not
        // belong to its mode, leaving only the matching action. Remove also shows the delete
        // warning label.
        switch (e.CommandName.ToLower())
        {
            case "view":
                DisplaySwitch("divDetail", true);
                TitleID = Convert.ToInt32(e.CommandArgument);

                DetailsViewTb_e_Title.DefaultMode = DetailsViewMode.ReadOnly;
                DetailsViewTb_e_Title.HeaderText = "题目详细信息";
                DetailsViewTb_e_Title.DataBind();

                Button insertBtn_1 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonInsertOk");
                if (insertBtn_1 != null)
                {
                    insertBtn_1.Visible = false;
                }
                Button deteleBtn_2 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonDeleteOk");
                if (deteleBtn_2 != null)
                {
                    deteleBtn_2.Visible = false;
                }
                Button updateBtn_3 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonUpdateOk");
                if (updateBtn_3 != null)
                {
                    updateBtn_3.Visible = false;
                }
                break;
            case "modify":
                DisplaySwitch("divDetail", true);
                TitleID = Convert.ToInt32(e.CommandArgument);
                // The type is read from the stored question so the header text and the option
                // editor match it.
                TitleType = TitleLogic.GetById(TitleID).TitleTypeID;

                DetailsViewTb_e_Title.DefaultMode = DetailsViewMode.Edit;
                DetailsViewTb_e_Title.HeaderText = string.Format("修改{0}题目", GetCurrentTitleTypeName(TitleType));
                DetailsViewTb_e_Title.DataBind();

                Button insertBtn_11 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonInsertOk");
                if (insertBtn_11 != null)
                {
                    insertBtn_11.Visible = false;
                }
                Button deteleBtn_22 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonDeleteOk");
                if (deteleBtn_22 != null)
                {
                    deteleBtn_22.Visible = false;
                }
                break;
            case "remove":
                DisplaySwitch("divDetail", true);
                TitleID = Convert.ToInt32(e.CommandArgument);
                TitleType = TitleLogic.GetById(TitleID).TitleTypeID;
                // The mode is set before the data is bound, as in the view and modify cases.
                DetailsViewTb_e_Title.DefaultMode = DetailsViewMode.ReadOnly;
                DetailsViewTb_e_Title.HeaderText = string.Format("删除{0}题目", GetCurrentTitleTypeName(TitleType));
                DetailsViewTb_e_Title.DataBind();

                Button insertBtn_12 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonInsertOk");
                if (insertBtn_12 != null)
                {
                    insertBtn_12.Visible = false;
                }
                Button updateBtn_22 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonUpdateOk");
                if (updateBtn_22 != null)
                {
                    updateBtn_22.Visible = false;
                }
                Label delLabel_32 = (Label)DetailsViewTb_e_Title.FindControl("LabelDeleteWarning");
                if (delLabel_32 != null)
                {
                    delLabel_32.Visible = true;
                }
                break;
        }
        // Both calls look up controls inside the DetailsView templates, so they run after DataBind
        // has built the controls for the new mode.
        SetTextBoxAttribute();

        SetHeaderManagerParm();

        IsFirstLoad = false;
    }

    protected void ImageButtonAdd_Click(object sender, EventArgs e)
    {
        // TitleID 0 marks a new question, which cancels the detail select and makes
        // SetHeaderManagerParm seed four blank options. The type comes from the drop-down.
        TitleID = 0;
        TitleType = Convert.ToInt32(ddlTitleType.SelectedValue);
        DisplaySwitch("divDetail", true);

        DetailsViewTb_e_Title.DefaultMode = DetailsViewMode.Insert;
        DetailsViewTb_e_Title.HeaderText = string.Format("增加{0}题目", GetCurrentTitleTypeName(TitleType));
        DetailsViewTb_e_Title.DataBind();

        Button deteleBtn_2 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonDeleteOk");
        if (deteleBtn_2 != null)
        {
            deteleBtn_2.Visible = false;
        }
        Button updateBtn_3 = (Button)DetailsViewTb_e_Title.FindControl("ImageButtonUpdateOk");
        if (updateBtn_3 != null)
        {
            updateBtn_3.Visible = false;
        }
        SetTextBoxAttribute();

        SetHeaderManagerParm();
        IsFirstLoad = false;
    }


    protected void ObjectDataSourceTb_e_Title_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Limits the grid to this control's column and orders it by TitleNo.
        e.InputParameters["criteria"] = string.Format(WhereSQLFormat, ColumnID);
        e.InputParameters["sortExpression"] = OrderBySQL;
    }

    /// <summary>
    /// When true, the first render skips the list and opens the detail panel directly: insert if
    /// TitleID is 0, otherwise modify of TitleID.
    /// </summary>
    public bool IsCloseManageFunction
    {
        get
        {
            if (this.ViewState["IsCloseManageFunction"] == null)
            {
                this.ViewState["IsCloseManageFunction"] = false;
            }

            return (bool)this.ViewState["IsCloseManageFunction"];
        }
        set
        {
            this.ViewState["IsCloseManageFunction"] = value;
        }
    }

    /// <summary>
    /// Defaults to true until a handler on this control clears it. While it is true, Page_Load
    /// hides both panels and OnPreRender chooses and binds the initial one.
    /// </summary>
    public bool IsFirstLoad
    {
        get
        {
            if (this.ViewState["IsFirstLoad"] == null)
            {
                this.ViewState["IsFirstLoad"] = true;
            }

            return (bool)this.ViewState["IsFirstLoad"];
        }
        set
        {
            this.ViewState["IsFirstLoad"] = value;
        }
    }

    // 在回发时保持显示状态
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsFirstLoad)
        {
            this.divDetail.Visible = false;
            this.divList.Visible = false;
        }
    }

    /// <summary>
    /// 子控件需要跟据回发判断
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPreRender(EventArgs e)
    {
        if (IsFirstLoad)
        {
            if (IsCloseManageFunction)
            {
                DisplaySwitch("divDetail", true);
                if (TitleID == 0)
                {
                    ImageButtonAdd_Click(new object(), new EventArgs());
                }
                else
                {
                    // Reuses the grid's modify path by building the command event the grid would
                    // raise, with TitleID as its argument.
                    GridViewCommandEventArgs ie = new GridViewCommandEventArgs(new object(), new CommandEventArgs("Modify", TitleID));
                    GridViewTb_e_Title_RowCommand(GridViewTb_e_Title, ie);
                }
            }
            else
            {
                DisplaySwitch("divList", true);

                GridViewTb_e_Title.DataBind();

                // The type drop-down is bound only here, on the first load of the list.
                ddlTitleType.DataSource = TitleTypeLogic.GetAll();
                ddlTitleType.DataTextField = "TitleTypeName";
                ddlTitleType.DataValueField = "TitleTypeID";
                ddlTitleType.DataBind();
            }
        }

        // Every render clears the nested option manager's IsFirstLoad, including any true value
        // SetHeaderManagerParm set during event handling.
        Inquiry_Controls_Tb_e_OptionManager optionManager = (Inquiry_Controls_Tb_e_OptionManager)this.DetailsViewTb_e_Title.FindControl("OptionManager");
        if (optionManager != null)
        {
            optionManager.IsFirstLoad = false;
        }

        base.OnPreRender(e);
    }



    /// <summary>
    /// Cuts any existing "&amp;parm=" tail from the raw URL and appends parm=1|ColumnID, then
    /// redirects. For example, "/q.aspx?id=3&amp;parm=0|9" with column 5 becomes
    /// "/q.aspx?id=3&amp;parm=1|5".
    /// </summary>
    private void NextRedirect()
    {
        string url = Request.RawUrl;
        int i = url.IndexOf("&parm=");
        if (i != -1)
        {
            url = url.Substring(0, i);
        }

        Response.Redirect(string.Format("{0}&parm={1}", url, string.Format("{0}|{1}", 1, ColumnID)));
    }

    protected void ObjectDataSourceTb_e_Title_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Options are saved only after the question row succeeded. A data source error is
        // rethrown, so no options are written and no redirect happens.
        if (e.Exception == null)
        {
            SaveTitleOptions(false);
            NextRedirect();
        }
        else
        {
            throw e.Exception;
        }
    }

    protected void ObjectDataSourceTb_e_Title_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            // The insert method returns the new question id. It must be stored before
            // SaveTitleOptions, which tags each saved option with TitleID.
            TitleID = (int)e.ReturnValue;
            SaveTitleOptions(false);
            NextRedirect();
        }
        else
        {
            throw e.Exception;
        }
    }

    protected void ObjectDataSourceTb_e_Title_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            // With isDelete true, SaveTitleOptions only removes the question's options and
            // headers.
            SaveTitleOptions(true);
            NextRedirect();
        }
        else
        {
            throw e.Exception;
        }
    }

    protected void ObjectDataSourceTb_e_TitleDetail_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // A new question has no row to show, so the select is cancelled instead of querying id 0.
        if (TitleID == 0)
        {
            e.Cancel = true;
        }
        else
        {
            e.InputParameters["TitleID"] = TitleID;
        }
    }

    protected void ObjectDataSourceTb_e_TitleDetail_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // Fills the fields the insert form does not supply: creation time, column and type.
        // ScopeType is 0 for the choice editor (type 1) and the chosen scope for the matrix editor
        // (type 2). Other types leave ScopeType untouched.
        Tb_e_Title title = (e.InputParameters[0] as Tb_e_Title);
        title.CreateTime = DateTime.Now;
        title.ColumnID = ColumnID;
        title.TitleTypeID = this.TitleType;
        Inquiry_Controls_Tb_e_OptionManager optionManager = (Inquiry_Controls_Tb_e_OptionManager)this.DetailsViewTb_e_Title.FindControl("OptionManager");
        if (optionManager == null)
        {
            return;
        }

        switch (optionManager.CurrentOptions.TitleType)
        {
            case 1:
                title.ScopeType = 0;
                break;
            case 2:
                title.ScopeType = optionManager.CurrentOptions.ExpandParm;
                break;
        }
    }

    protected void ObjectDataSourceTb_e_TitleDetail_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        Tb_e_Title title = (e.InputParameters[0] as Tb_e_Title);
        title.ColumnID = ColumnID;
        Inquiry_Controls_Tb_e_OptionManager optionManager = (Inquiry_Controls_Tb_e_OptionManager)this.DetailsViewTb_e_Title.FindControl("OptionManager");
        // On update, only the matrix editor (type 2) refreshes ScopeType.
        if (optionManager != null && optionManager.CurrentOptions.TitleType == 2)
        {
            title.ScopeType = optionManager.CurrentOptions.ExpandParm;
        }
    }

    /// <summary>
    /// Shows one of the two panels and hides the other, matching the name case-insensitively. A
    /// state of false inverts the choice, and an unknown name falls back to the list.
    /// </summary>
    private void DisplaySwitch(string divName, bool state)
    {
        this.divList.Visible = false;
        this.divDetail.Visible = false;
        switch (divName.ToLower())
        {
            case "divlist":
                this.divList.Visible = state;
                this.divDetail.Visible = !state;
                break;
            case "divdetail":
                this.divDetail.Visible = state;
                this.divList.Visible = !state;
                break;
            default:
                this.divList.Visible = true;
                this.divDetail.Visible = false;
                break;
        }
    }

    /// <summary>
    /// Builds the option set for the nested option manager and maps question types onto its two
    /// editors. Types 1 and 2 become 1 (choice), type 3 becomes 2 (matrix), and other types keep
    /// their id. For choice, ExpandParm is 1 when the question has a stored option with non-zero
    /// OtherLength.
    /// </summary>
    private void SetHeaderManagerParm()
    {
        Inquiry_Controls_Tb_e_OptionManager optionManager = (Inquiry_Controls_Tb_e_OptionManager)this.DetailsViewTb_e_Title.FindControl("OptionManager");
        if (optionManager == null)
        {
            return;
        }

        Tb_e_OptionCollection col = new Tb_e_OptionCollection();

        if (TitleID == 0)
        {
            col.TitleType = Convert.ToInt32(this.ddlTitleType.SelectedValue);
            col.Options = new List<Tb_e_Option>();
            col.Options.Add(new Tb_e_Option(0, 0, "", 0));
            col.Options.Add(new Tb_e_Option(0, 0, "", 0));
            col.Options.Add(new Tb_e_Option(0, 0, "", 0));
            col.Options.Add(new Tb_e_Option(0, 0, "", 0));
        }
        else
        {
            Tb_e_Title title = TitleLogic.GetById(TitleID);
            col.TitleType = title.TitleTypeID;
            col.ExpandParm = title.ScopeType;
            // Only ordinary options, with OtherLength 0, are loaded. The extra option is
            // represented by ExpandParm instead of by a row.
            col.Options = OptionLogic.GetPagedList(0, int.MaxValue, "", string.Format(" AND [TitleID]={0} AND [OtherLength]=0 ", TitleID));
        }

        switch (col.TitleType)
        {
            case 1:
            case 2:
                col.TitleType = 1;
                if (OptionLogic.GetPagedList(0, int.MaxValue, "", string.Format(" AND [TitleID]={0} AND [OtherLength]<>0 ", TitleID)).Count != 0)
                {
                    col.ExpandParm = 1;
                }
                else
                {
                    col.ExpandParm = 0;
                }
                break;
            case 3:
                col.TitleType = 2;
                break;
        }
        optionManager.CurrentOptions = col;
        optionManager.IsFirstLoad = true;
    }

    private void SetTextBoxAttribute()
    {
        TextBox tb = null;
        tb = (TextBox)this.DetailsViewTb_e_Title.FindControl("TextBoxTitleNo");
        if (tb != null)
        {
            // Client script strips non-digits from the question number as it is typed or pasted.
            tb.Attributes.Add("onkeyup", "value=value.replace(/[^\\d]/g,'')");
            tb.Attributes.Add("onbeforepaste", "clipboardData.setData('text',clipboardData.getData('text').replace(/[^\\d]/g,''))");
        }

        Label lb1 = (Label)this.DetailsViewTb_e_Title.FindControl("LabelTitleTypeID");
        Label lb2 = (Label)this.DetailsViewTb_e_Title.FindControl("LabelTitleTypeName");
        if (lb1 != null)
        {
            // An empty type label defaults to type 1 before its name is looked up.
            if (lb1.Text.Length == 0)
            {
                lb1.Text = "1";
            }
            lb2.Text = GetTitleTypeName(Convert.ToInt32(lb1.Text));
        }
    }

    /// <summary>
    /// Next number for a new question: the count of this column's questions plus one, so 4 existing
    /// questions give 5.
    /// </summary>
    public int GetCurrentTitleNO
    {
        get
        {
            return TitleLogic.GetPagedList(0, int.MaxValue, "", string.Format(WhereSQLFormat, ColumnID)).Count + 1;
        }
    }

    protected string GetTitleTypeName(int titleTypeID)
    {
        // Looks the name up in storage. Used by grid rows and by the type label in the detail
        // view.
        return TitleTypeLogic.GetById(titleTypeID).TitleTypeName;
    }

    /// <summary>
    /// Fixed display names for type ids 1 to 4, used in detail headers. Any other id gives an empty
    /// string.
    /// </summary>
    private string GetCurrentTitleTypeName(int titleType)
    {
        string result = "";
        switch (titleType)
        {
            case 1:
                result = "单选";
                break;
            case 2:
                result = "多选";
                break;
            case 3:
                result = "矩阵";
                break;
            case 4:
                result = "问答";
                break;
        }
        return result;
    }

    /// <summary>
    /// 对应每种试题类型执行选项和表头的保存
    /// </summary>
    private void SaveTitleOptions(bool isDelete)
    {
        Inquiry_Controls_Tb_e_OptionManager optionManager = (Inquiry_Controls_Tb_e_OptionManager)this.DetailsViewTb_e_Title.FindControl("OptionManager");
        if (optionManager == null)
        {
            return;
        }

        // Branches on the option manager's type (1 choice, 2 matrix), not the stored question
        // type. Any other value saves nothing.
        switch (optionManager.CurrentOptions.TitleType)
        {
            case 1:/* 单选题和多选题 */

            // 先执行无条件的清空选项清空
            OptionLogic.Remove(OptionLogic.GetPagedList(0, int.MaxValue, "", string.Format(" AND [TitleID]={0} ", TitleID)));
            // Removal comes first in both branches, so a save replaces the stored set instead of
            // appending to it, and a delete stops right after.
            if (isDelete)
            {
                return;
            }

            int add = 0; // 记录有效选项只生成没有空选项的完整选项序列号顺序
            foreach (Tb_e_Option option in optionManager.CurrentOptions.Options)
            {
                // Options with an empty name are skipped, so unused seeded slots are not stored.
                if (string.IsNullOrEmpty(option.OptionName))
                {
                    continue;
                }

                add++;
                option.TitleID = TitleID;
                option.OtherLength = 0;
                OptionLogic.Add(option);
            }

            // 这里只添加其他没有必要添加一般选项
            if (optionManager.CurrentOptions.ExpandParm == 1)
            {
                // ExpandParm 1 adds one extra option with OtherLength 30 after the ordinary ones.
                // SetHeaderManagerParm later recognises it by that non-zero length.
                OptionLogic.Add(new Tb_e_Option(0, TitleID, "其他", OhterLengthDefault));
            }
            break;
            case 2:/* 矩阵题 */
            // 先执行无条件的清空选项清空
            OptionLogic.Remove(OptionLogic.GetPagedList(0, int.MaxValue, "", string.Format(" AND [TitleID]={0} ", TitleID)));
            // Matrix questions also keep header rows, which are cleared together with their
            // options.
            HeaderLogic.Remove(HeaderLogic.GetPagedList(0, int.MaxValue, "", string.Format(" AND [TitleID]={0} ", TitleID)));
            if (isDelete)
            {
                return;
            }

            foreach (Tb_e_Option option in optionManager.CurrentOptions.Options)
            {
                if (string.IsNullOrEmpty(option.OptionName))
                {
                    continue;
                }
                option.TitleID = TitleID;
                option.OtherLength = 0;
                OptionLogic.Add(option);
            }

            // Headers come from the scope values of the selected scope id (ExpandParm) and are
            // numbered from 1 in the order returned.
            int z = 0;
            foreach (string h in ScopeLogic.GetScopeValues(optionManager.CurrentOptions.ExpandParm))
            {
                z++;
                HeaderLogic.Add(new Tb_e_Header(0, TitleID, h, z));
            }
            break;
        }
    }
}
