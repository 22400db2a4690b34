/*
 * A user control that switches between a paged grid of Tb_e_Query records and a DetailsView form
 * for adding, editing or deleting one record. ViewState-backed properties carry paths, the current
 * QueryID and two flags, IsFirstLoad and IsCloseManageFunction, across postbacks. OnPreRender
 * reads those flags after the event handlers have run, shows one panel and, on a first load,
 * either binds the grid or opens the form itself. Grid commands and the add button set the form
 * mode and hide buttons that don't apply. ObjectDataSource events fill creator fields before
 * insert, build the select filter and redirect after each successful write.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;
using Open.Foundation.Utils;
using TALRENIX.LMS.BusinessEntities;

/// <summary>
/// Every public property caches a default in ViewState on first read, so the value read once
/// survives later postbacks unless the host page sets it.
/// </summary>
public class Inquiry_Controls_Tb_e_QueryManager : System.Web.UI.UserControl
{
    /// <summary>
    /// Fallback TitlePrefix, applied in the Inserting handler when the form leaves the prefix
    /// empty.
    /// </summary>
    protected const string PreQuession = "Q";
    protected ObjectDataSource ObjectDataSourceTb_e_Query;
    protected HtmlGenericControl divList;
    protected GridView GridViewTb_e_Query;
    protected Button ImageButtonAdd;
    protected ObjectDataSource ObjectDataSourceTb_e_QueryDetail;
    protected HtmlGenericControl divDetail;
    protected DetailsView DetailsViewTb_e_Query;
    /// <summary>
    /// Base folder for manager.aspx, used by the redirect after insert and by the "view" row
    /// command.
    /// </summary>
    public string QueryManagerPath
    {
        get
        {
            if (this.ViewState["QueryManagerPath"] == null)
            {
                this.ViewState["QueryManagerPath"] = "~/TeacherCenter/Inquiry";
            }
            return this.ViewState["QueryManagerPath"].ToString();
        }
        set
        {
            this.ViewState["QueryManagerPath"] = value;
        }
    }
    public string ReturnUrl
    {
        get
        {
            if (this.ViewState["ReturnUrl"] == null)
            {
                this.ViewState["ReturnUrl"] = "~/TeacherCenter/Inquiry/Tb_e_Query/Default.aspx";
            }
            return this.ViewState["ReturnUrl"].ToString();
        }
        set
        {
            // Ampersands become '|' because ReturnUrl is later appended as one query-string value.
            // For example, "a.aspx?x=1&y=2" is stored as "a.aspx?x=1|y=2", so it cannot split into
            // extra parameters. The default in the getter is not transformed.
            value = value.Replace('&', '|');
            this.ViewState["ReturnUrl"] = value;
        }
    }
    public string CreatorName
    {
        get
        {
            if (this.ViewState["CreatorName"] == null)
            {
                // Picked from the admin login or the user login on the first read only, then fixed
                // in ViewState for the rest of this page's postbacks.
                this.ViewState["CreatorName"] = TALRENIX.LMS.WebBase.Context.AdminContext.IsAdminLogin ? WebSession.Administrator.LoginName : WebSession.User.LoginName;
            }
            return (string)this.ViewState["CreatorName"];
        }
        set
        {
            this.ViewState["CreatorName"] = value;
        }
    }
    public string PublishDispatcherPath
    {
        get
        {
            if (this.ViewState["PublishDispatcherPath"] == null)
            {
                this.ViewState["PublishDispatcherPath"] = "~/TeacherCenter/Inquiry/Tb_r_QueryPublishObject";
            }
            return (string)this.ViewState["PublishDispatcherPath"];
        }
        set
        {
            this.ViewState["PublishDispatcherPath"] = value;
        }
    }
    public string InquiryPreViewUrl
    {
        get
        {
            if (this.ViewState["InquiryPreViewUrl"] == null)
            {
                this.ViewState["InquiryPreViewUrl"] = "~/Inquiry/View.aspx";
            }
            return (string)this.ViewState["InquiryPreViewUrl"];
        }
        set
        {
            this.ViewState["InquiryPreViewUrl"] = value;
        }
    }
    #region 公共属性

    /// <summary>
    /// 0 means no record is chosen. With 0, the detail select is cancelled and a first load in form
    /// mode opens the insert form.
    /// </summary>
    public int QueryID
    {
        get
        {
            if (this.ViewState["QueryID"] == null)
            {
                this.ViewState["QueryID"] = 0;
            }
            return (int)this.ViewState["QueryID"];
        }
        set
        {
            this.ViewState["QueryID"] = value;
        }
    }

    /// <summary>
    /// Chooses the IManager implementation in RowDataBound and is passed on in the dispatcher
    /// links.
    /// </summary>
    public string ResourceType
    {
        get
        {
            if (this.ViewState["ResourceType"] == null)
            {
                this.ViewState["ResourceType"] = "R2";
            }
            return (string)this.ViewState["ResourceType"];
        }
        set
        {
            this.ViewState["ResourceType"] = value;
        }
    }



    /// <summary>
    /// Stays true until the add button, a row command or paging sets it false. While true,
    /// Page_Load hides both panels and OnPreRender decides what to open.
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

    /// <summary>
    /// When true, the detail panel is shown instead of the list. The add button and the modify and
    /// remove commands set it true, and nothing in this class sets it back to false.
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

    #endregion
    #region 界面事件

    /// <summary>
    /// Both panels start hidden here; OnPreRender, which runs after the postback events, makes one
    /// of them visible.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.IsFirstLoad)
        {
            this.divDetail.Visible = false;
            this.divList.Visible = false;
        }
    }

    /// <summary>
    /// In the list branch IsFirstLoad stays true, so each postback rebinds the grid here until a
    /// paging or command handler clears the flag.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        if (this.IsFirstLoad)
        {
            if (this.IsCloseManageFunction)
            {
                this.DisplaySwitch("divDetail", true);
                if (this.QueryID == 0)
                {
                    // Calling the click handler directly reuses its insert-mode setup, and that
                    // handler also clears IsFirstLoad.
                    this.ImageButtonAdd_Click(new object(), new EventArgs());
                }
                else
                {
                    // Reuses the row command path. "Modify" matches because RowCommand lower-cases
                    // the name, and the QueryID travels as the CommandArgument, which is converted
                    // back with Convert.ToInt32.
                    GridViewCommandEventArgs cmdArgs = new GridViewCommandEventArgs(new object(), new CommandEventArgs("Modify", QueryID));
                    this.GridViewTb_e_Query_RowCommand(GridViewTb_e_Query, cmdArgs);
                }
            }
            else
            {
                this.DisplaySwitch("divList", true);
                this.GridViewTb_e_Query.DataBind();
            }
        }
        else
        {
            // On later postbacks only the panel is chosen; the grid and form keep their state from
            // ViewState.
            if (IsCloseManageFunction)
            {
                this.DisplaySwitch("divDetail", true);
            }
            else
            {
                this.DisplaySwitch("divList", true);
            }
        }
        base.OnPreRender(e);
    }

    protected void ObjectDataSourceTb_e_Query_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            // Redirecting to the same raw URL loads a fresh GET, so this control's ViewState
            // values are dropped and the page starts over from its defaults.
            Response.Redirect(Request.RawUrl);
        }
    }

    protected void ObjectDataSourceTb_e_Query_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            //配置问卷调查发布对象表

            string resourceTypeCode = Request.QueryString["ResourceType"]; ;
            string resourceCode = Request.QueryString["ResourceCode"];
            // Both query-string values must be present; otherwise the record is saved with no
            // publish-object row.
            if (!string.IsNullOrEmpty(resourceTypeCode) && !string.IsNullOrEmpty(resourceCode))
            {
                // The insert method's ReturnValue is used as the new record's QueryID, here and in
                // the redirect below.
                Tb_r_QueryPublishObject model = new Tb_r_QueryPublishObject(0, resourceCode, Convert.ToInt32(e.ReturnValue), resourceTypeCode, DateTime.Now);
                QueryPublishObjectLogic.Add(model);
            }

            // ReturnUrl is already stored with '|' in place of '&', so it stays a single parameter
            // in this URL.
            Response.Redirect(string.Format("{0}/manager.aspx?QueryID={1}&ReturnUrl={2}", QueryManagerPath, e.ReturnValue, this.ReturnUrl));
        }
    }

    protected void ObjectDataSourceTb_e_Query_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            Response.Redirect(Request.RawUrl);
        }
    }

    protected void ObjectDataSourceTb_e_Query_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        // The record to insert is the first input parameter. The radio list values are copied onto
        // it before the insert method runs, and each list needs a numeric selection, because
        // Convert.ToInt32 throws FormatException on an empty SelectedValue.
        Tb_e_Query qInfo = (Tb_e_Query)e.InputParameters[0];
        qInfo.CreateTime = DateTime.Now;
        qInfo.CreateMan = this.CreatorName;

        RadioButtonList rblIsTitleNoSort = (RadioButtonList)DetailsViewTb_e_Query.FindControl("rblIsTitleNoSort");
        qInfo.IsTitleNoSort = Convert.ToInt32(rblIsTitleNoSort.SelectedValue);

        RadioButtonList rblIsDisplayColumn = (RadioButtonList)DetailsViewTb_e_Query.FindControl("rblIsDisplayColumn");
        qInfo.IsDisplayColumn = Convert.ToInt32(rblIsDisplayColumn.SelectedValue);

        RadioButtonList rblStatus = (RadioButtonList)DetailsViewTb_e_Query.FindControl("rblStatus");
        qInfo.Status = Convert.ToInt32(rblStatus.SelectedValue);

        RadioButtonList rblIsAllSave = (RadioButtonList)DetailsViewTb_e_Query.FindControl("rblIsAllSave");
        qInfo.IsAllSave = Convert.ToInt32(rblIsAllSave.SelectedValue);

        RadioButtonList rblIsRepeat = (RadioButtonList)DetailsViewTb_e_Query.FindControl("rblIsRepeat");
        qInfo.IsRepeat = Convert.ToInt32(rblIsRepeat.SelectedValue);

        RadioButtonList rblIsDisplayResult = (RadioButtonList)DetailsViewTb_e_Query.FindControl("rblIsDisplayResult");
        qInfo.IsDisplayResult = Convert.ToInt32(rblIsDisplayResult.SelectedValue);

        if (string.IsNullOrEmpty(qInfo.TitlePrefix))
        {
            qInfo.TitlePrefix = PreQuession;
        }
    }

    protected void ObjectDataSourceTb_e_QueryDetail_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // Insert mode needs no existing record, so the select is skipped entirely when no QueryID
        // is set.
        if (this.QueryID == 0)
        {
            e.Cancel = true;
            return;
        }
        ((IDictionary)e.InputParameters)["QueryID"] = this.QueryID;
    }

    protected void ObjectDataSourceTb_e_Query_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // The criteria string begins with AND and is added to the select's filter, with quotes
        // doubled by EscapeSqlLiteral. Admins see only records whose CreateMan is the current
        // creator. Other users also see records whose publish objects point to courses linked to
        // their teacher ID in vw_TeacherCourse.
        if (TALRENIX.LMS.WebBase.Context.AdminContext.IsAdminLogin)
        {
            ((IDictionary)e.InputParameters)["criteria"] =
                string.Format(
                    " AND CreateMan='{0}' ",
                    EscapeSqlLiteral(CreatorName));
        }
        else
        {
            //取教师权限下的问卷！！！

            ((IDictionary)e.InputParameters)["criteria"] = String.Format(@" and 
( [QueryID] in 
(
select [QueryID] from dbo.tb_r_QueryPublishObject where ResourceTypeCode='R2' AND ResourceCode IN
(
	select cast(CourseID as varchar(10)) from dbo.vw_TeacherCourse where teacherid='{0}'
)
)
or CreateMan='{1}'
)", EscapeSqlLiteral(Convert.ToString(WebSession.Teacher.TeacherID)), EscapeSqlLiteral(CreatorName));
        }
    }
    /// <summary>
    /// A NewPageIndex of -1 comes from the go-to box in the bottom pager row, whose text is
    /// 1-based. For example, typed "3" becomes page index 2. Typed "0" becomes -1, which is clamped
    /// to 0. Typed "99" with 5 pages is clamped to 4. Non-numeric text or a missing box cancels
    /// paging. With no pager row, the index stays 0.
    /// </summary>
    protected void GridViewCmsCategory_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView GridViewCmsCategory = (GridView)sender;
        int pageIndex = 0;
        if (e.NewPageIndex == -1)
        {
            GridViewRow row = GridViewCmsCategory.BottomPagerRow;
            if (row != null)
            {
                TextBox tbPageIndex = (TextBox)row.FindControl("PageGoIndexTb_e_Query");
                if (tbPageIndex != null)
                {
                    if (int.TryParse(tbPageIndex.Text, out pageIndex))
                    {
                        pageIndex--;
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
            pageIndex = e.NewPageIndex;
        }
        pageIndex = pageIndex < 0 ? 0 : pageIndex;
        pageIndex = pageIndex >= GridViewCmsCategory.PageCount ? GridViewCmsCategory.PageCount - 1 : pageIndex;
        GridViewCmsCategory.PageIndex = pageIndex;
        // The index is set on the sender, but the rebind targets GridViewTb_e_Query. Clearing
        // IsFirstLoad stops OnPreRender from binding the grid a second time.
        this.GridViewTb_e_Query.DataBind();
        this.IsFirstLoad = false;
    }
    /// <summary>
    /// Sets the form to insert mode and hides the delete and update buttons. Setting
    /// IsCloseManageFunction keeps the form on screen across later postbacks.
    /// </summary>
    protected void ImageButtonAdd_Click(object sender, EventArgs e)
    {

        DisplaySwitch("divDetail", true);
        DetailsViewTb_e_Query.DefaultMode = DetailsViewMode.Insert;
        this.DetailsViewTb_e_Query.HeaderText = string.Format("增加调查信息表");
        // The template controls exist only after binding, so DataBind must come before the
        // FindControl calls below.
        DetailsViewTb_e_Query.DataBind();

        Button uiImageButtonDeleteOk = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonDeleteOk");
        if (uiImageButtonDeleteOk != null)
        {
            uiImageButtonDeleteOk.Visible = false;
        }
        Button uiImageButtonUpdateOk = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonUpdateOk");
        if (uiImageButtonUpdateOk != null)
        {
            uiImageButtonUpdateOk.Visible = false;
        }


        Button uiImageButtonReturn = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonReturn");
        if (uiImageButtonReturn != null)
        {
            // The return button posts to Detail.aspx with the '|'-encoded ReturnUrl as its url
            // parameter.
            uiImageButtonReturn.PostBackUrl = string.Format(@"~/TeacherCenter/Inquiry/Tb_e_Query/Detail.aspx?url={0}", this.ReturnUrl);
        }
        SetDateTimeTextBoxAttribute();
        IsFirstLoad = false;
        IsCloseManageFunction = true;
    }

    /// <summary>
    /// Command names are matched case-insensitively. Any unknown command changes no mode but still
    /// runs the date setup and clears IsFirstLoad.
    /// </summary>
    protected void GridViewTb_e_Query_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName.ToLower())
        {
            case "view":
                // Response.Redirect(string) ends the response, so the code after the switch does
                // not run for "view".
                Response.Redirect(string.Format("{0}/manager.aspx?QueryID={1}&ReturnUrl={2}", QueryManagerPath, e.CommandArgument, this.ReturnUrl));
                break;
            case "modify":
                DisplaySwitch("divDetail", true);
                // QueryID must be set before DataBind, because the detail Selecting handler reads
                // it to load the record.
                QueryID = Convert.ToInt32(e.CommandArgument);
                DetailsViewTb_e_Query.DefaultMode = DetailsViewMode.Edit;
                this.DetailsViewTb_e_Query.HeaderText = string.Format("修改调查信息表");
                DetailsViewTb_e_Query.DataBind();

                Button uiImageButtonInsertOk = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonInsertOk");
                if (uiImageButtonInsertOk != null)
                {
                    uiImageButtonInsertOk.Visible = false;
                }
                Button uiImageButtonDeleteOk1 = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonDeleteOk");
                if (uiImageButtonDeleteOk1 != null)
                {
                    uiImageButtonDeleteOk1.Visible = false;
                }

                Button uiImageButtonReturn1 = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonReturn");
                if (uiImageButtonReturn1 != null)
                {
                    uiImageButtonReturn1.PostBackUrl = string.Format(@"~/TeacherCenter/Inquiry/Tb_e_Query/Detail.aspx?url={0}", this.ReturnUrl);
                }
                IsCloseManageFunction = true;
                break;
            case "remove":
                DisplaySwitch("divDetail", true);
                QueryID = Convert.ToInt32(e.CommandArgument);
                // Remove shows the record read-only with a warning label. Only the delete button
                // stays among the action buttons.
                DetailsViewTb_e_Query.DefaultMode = DetailsViewMode.ReadOnly;
                this.DetailsViewTb_e_Query.HeaderText = string.Format("删除调查信息表");
                DetailsViewTb_e_Query.DataBind();

                Button uiImageButtonInsertOk2 = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonInsertOk");
                if (uiImageButtonInsertOk2 != null)
                {
                    uiImageButtonInsertOk2.Visible = false;
                }
                Button uiImageButtonUpdateOk1 = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonUpdateOk");
                if (uiImageButtonUpdateOk1 != null)
                {
                    uiImageButtonUpdateOk1.Visible = false;
                }
                Label uiLabelDeleteWarning = (Label)DetailsViewTb_e_Query.FindControl("LabelDeleteWarning");
                if (uiLabelDeleteWarning != null)
                {
                    uiLabelDeleteWarning.Visible = true;
                }
                Button uiImageButtonReturn2 = (Button)DetailsViewTb_e_Query.FindControl("ImageButtonReturn");
                if (uiImageButtonReturn2 != null)
                {
                    uiImageButtonReturn2.PostBackUrl = string.Format(@"~/TeacherCenter/Inquiry/Tb_e_Query/Detail.aspx?url={0}", this.ReturnUrl);
                }
                IsCloseManageFunction = true;
                break;
        }
        // Runs after the form is bound so the date text boxes can be found.
        SetDateTimeTextBoxAttribute();
        IsFirstLoad = false;
    }

    #endregion

    /// <summary>
    /// Each data row gets a page-relative number, a preview link and a publish-management link
    /// labelled with the current member count.
    /// </summary>
    protected void GridViewTb_e_Query_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Tb_e_Query model = (Tb_e_Query)e.Row.DataItem;

            TableCell tc = e.Row.Cells[0];
            // RowIndex counts within the current page, so numbering restarts at 1 on each page;
            // the third row on page 2 shows 3.
            tc.Text = (e.Row.RowIndex + 1).ToString();

            // Cell 1 is expected to hold a HyperLink as its first control.
            HyperLink hlBrowse = (HyperLink)e.Row.Cells[1].Controls[0];
            hlBrowse.NavigateUrl = string.Format("{0}?QueryID={1}&mode=preview", InquiryPreViewUrl, model.QueryID);

            HyperLink lkEdit = (HyperLink)e.Row.Cells[4].FindControl("lkEdit");
            lkEdit.NavigateUrl = ExecCmd("modify", model.QueryID.ToString(), ResourceType);

            IManager manager;
            // "r2" in any letter case selects ManagerForQuery_Course. Any other value gets
            // ManagerForQuery_Index with the type passed through.
            switch (ResourceType.ToLower())
            {
                case "r2":
                    {
                        manager = new ManagerForQuery_Course(model);
                        break;
                    }
                default:
                    {
                        manager = new ManagerForQuery_Index(model, ResourceType);
                        break;
                    }
            }

            // A null result from GetAllMembers is shown as a count of 0.
            var items = manager.GetAllMembers(null);

            lkEdit.Text = string.Format("发布管理[{0}]", items == null ? 0 : items.Length);
        }

    }

    /// <summary>
    /// Builds the dispatcher link. "modify" and "view" give the same URL apart from Op, and any
    /// other command throws. For example, cmd "modify", queryId "7", type "R2" and the default path
    /// give
    /// "~/TeacherCenter/Inquiry/Tb_r_QueryPublishObject/Dispatcher.aspx?ResourceType=R2&amp;QueryID=7&amp;Op=modify&amp;RetType=1".
    /// </summary>
    private string ExecCmd(string cmd, string queryId, string resourceType)
    {
        switch (cmd.ToLower())
        {
            case "modify":
                return string.Format(@"{3}/Dispatcher.aspx?ResourceType={2}&QueryID={1}&Op={0}&RetType=1",
                    cmd, queryId, resourceType, PublishDispatcherPath);
            case "view":
                return string.Format(@"{3}/Dispatcher.aspx?ResourceType={2}&QueryID={1}&Op={0}&RetType=1",
                    cmd, queryId, resourceType, PublishDispatcherPath);
            default:
                throw new Exception("无效命名参数！");
        }
    }

    #region 私有方法

    /// <summary>
    /// With state true, exactly the named panel is shown; with false, the other one is. Names are
    /// case-insensitive, and an unknown name falls back to the list.
    /// </summary>
    private void DisplaySwitch(string divName, bool state)
    {
        divList.Visible = false;
        divDetail.Visible = false;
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
    /// Makes both date boxes read-only so values come from the client picker. The begin date's
    /// maximum is tied to the end box's value and the end date's minimum to the begin box's value,
    /// and picking a begin date opens the end picker.
    /// </summary>
    private void SetDateTimeTextBoxAttribute()
    {
        TextBox uiTextBoxBeginTime = null;
        TextBox uiTextBoxEndTime = null;
        uiTextBoxBeginTime = (TextBox)DetailsViewTb_e_Query.FindControl("TextBoxBeginTime");
        uiTextBoxEndTime = (TextBox)DetailsViewTb_e_Query.FindControl("TextBoxEndTime");
        if (uiTextBoxBeginTime != null)
        {
            uiTextBoxBeginTime.Attributes.Add("readonly", "");
            uiTextBoxBeginTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:00:00',true)");
            uiTextBoxBeginTime.Attributes.Add("class", "Wdate");
            uiTextBoxBeginTime.Attributes.Add("MAXDATE", @"#F{$('" + uiTextBoxEndTime.ClientID + "').value}");
            uiTextBoxBeginTime.Attributes.Add("onPicked", @"$('" + uiTextBoxEndTime.ClientID + "').onfocus()");
        }

        if (uiTextBoxEndTime != null)
        {
            uiTextBoxEndTime.Attributes.Add("readonly", "");
            uiTextBoxEndTime.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:00:00',true)");
            uiTextBoxEndTime.Attributes.Add("MINDATE", @"#F{$('" + uiTextBoxBeginTime.ClientID + "').value}");
            uiTextBoxEndTime.Attributes.Add("class", "Wdate");
        }


        string scriptContent = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // The script is registered under the key "datetimejs", so repeated calls include it once
        // per page.
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(scriptContent, WebUtility.AppPath));
    }

    /// <summary>
    /// Doubles each single quote, so "ab'c" becomes "ab''c"; null passes through unchanged.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
    #endregion

    /// <summary>
    /// Used by the Inserted handler to add the publish-object row for a new record.
    /// </summary>
    private Tb_r_QueryPublishObjectLogic QueryPublishObjectLogic = new Tb_r_QueryPublishObjectLogic();

}
