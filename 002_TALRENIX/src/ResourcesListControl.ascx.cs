/*
 * Lists the files of one resource directory in a paged grid, lets the user rename or delete them,
 * and offers a second view for picking one. Two radio buttons choose the source: the role's own
 * directory from DropDownControl1, or another role's folder from InheritDropDownControl1. Every
 * data load or file change builds a ResourceManageLogic from whichever radio is checked. Both
 * drop-downs raise the same handler, which switches the MultiView by ViewType and asks the
 * matching pager to reload through GetResources.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.UpLoadResourceManage;
using TALRENIX.LMS.WebBase;

public partial class Admin_ResourceManage_Controls_ResourceListControl : System.Web.UI.UserControl
{
    /// <summary>
    /// Defaults to "browse"; "select", in any case, shows the radio-button view instead.
    /// </summary>
    string m_ViewType = "browse";
    public string ViewType
    {
        get
        {
            return m_ViewType;
        }
        set
        {
            m_ViewType = value;
        }
    }
    ResourceManageLogic ResourceLogic = null;
    private string RelativePath
    {
        get
        {
            return DropDownControl1.SelectedRelativePath;
        }
    }
    /// <summary>
    /// Handlers are attached in OnInit because the drop-downs raise SelectIndexChanged from their
    /// own Page_Load on the first request, which runs after this point.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        DropDownControl1.SelectIndexChanged += new EventHandler(DropDownControl1_OnSelectedIndexChange);
        InheritDropDownControl1.SelectIndexChanged += new EventHandler(DropDownControl1_OnSelectedIndexChange);
        LoadReapter();
        LoadReapterAndRadio();
        base.OnInit(e);
    }

    protected override void OnPreRender(EventArgs e)
    {
        // On the first request the own-directory source is made active and the grid loaded, after
        // the drop-downs have filled their lists.
        if (!Page.IsPostBack)
        {
            rbtMy_CheckedChanged(rbtMy, EventArgs.Empty);
        }
        base.OnPreRender(e);
    }

    private void LoadReapter()
    {
        PageSet1.pageInit(gv_Resources, new DataSourceDelegate(GetResources));
    }

    private void LoadReapterAndRadio()
    {
        PageSet2.pageInit(gv_ResourceAndRadio, new DataSourceDelegate(GetResources));
        // These headers tell browsers and proxies not to cache the page, so the file list is
        // fetched fresh each time.
        Response.AppendHeader("Pragma", "No-Cache");
        Response.AppendHeader("Cache-Control", "No-Cache");
        Response.AppendHeader("Expires", "0");
        // The base element makes links and form posts target the same window, and the script
        // returns the clicked radio's title as window.returnValue.
        Page.Header.Controls.Add(new LiteralControl("<base target='_self'/>"));
        string script = @"<script language='javascript'> 
                var infoArray = new Array(3);
                function radioClick(radio)
                {
                    window.returnValue=radio.title;
                }
        </script>";
        Page.ClientScript.RegisterClientScriptBlock(typeof(Admin_ResourceManage_Controls_ResourceListControl), "ShowDailog", script);
    }

    private IList GetResources(int pageIndex, int pageSize, out int totalRecords)
    {
        if (rbtMy.Checked)
        {
            ResourceLogic = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl), RelativePath);
        }
        else
        {
            // A value such as "/R/P" splits into "", "R" and "P", giving role code R and relative
            // path P; any other number of parts falls back to the administrator's own role and an
            // empty path.
            string[] paths = InheritDropDownControl1.SelectedValue.Split('/');
            string userRoleCode = paths.Length == 3 ? paths[1] : WebSession.Administrator.MapRole.RoleCode;
            string relativePath = paths.Length == 3 ? paths[2] : "";
            ResourceLogic = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, userRoleCode, WebUtility.RoleResourceUrl), relativePath);
        }

        // All files of the directory are read and counted, then PageDataSourceProvider cuts out
        // the requested page, so totalRecords is the full count.
        DataTable dtResources = ResourceLogic.GetResourcesOfRelativePath();
        totalRecords = dtResources.Rows.Count;
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider dsProvider = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dtResources, pageIndex, pageSize);
        return dsProvider.PageDataSource;
    }

    protected void gv_Resources_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Row numbers come from RowIndex within the current page, so they restart at 1 on each
            // page.
            e.Row.Cells[0].Text = Convert.ToString(e.Row.RowIndex + 1);
            LinkButton lbDelete = (LinkButton)e.Row.FindControl("lbDelete");
            if (lbDelete != null)
            {
                // Returning the confirm result cancels the delete postback when the user declines.
                lbDelete.OnClientClick = "javascript:return confirm('你确定要删除吗');";
            }
            // In the row being edited, the name is split at its last '.': the extension goes into
            // a separate label, so renaming changes only the base name. A name with no '.' has an
            // empty extension.
            if (e.Row.RowIndex == ((GridView)sender).EditIndex)
            {
                TextBox txtFilename = (TextBox)e.Row.FindControl("txtFilename");
                Label lbExtension = (Label)e.Row.FindControl("lbExtension");
                // For "a.b.txt" dotIndex is 3, so the label gets ".txt" and the box "a.b".
                int dotIndex = txtFilename.Text.LastIndexOf('.');
                lbExtension.Text = dotIndex >= 0 ? txtFilename.Text.Substring(dotIndex) : "";
                txtFilename.Text = dotIndex >= 0 ? txtFilename.Text.Substring(0, dotIndex) : txtFilename.Text;
            }
        }
    }
    protected void gv_Resources_RowEditing(object sender, GridViewEditEventArgs e)
    {
        GridView grid = (GridView)sender;
        grid.EditIndex = e.NewEditIndex;
        // Rebinding through PageSet1 runs RowDataBound again, which splits the name in the newly
        // edited row.
        PageSet1.dataBind();
    }
    protected void gv_Resources_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        GridView grid = (GridView)sender;
        grid.EditIndex = -1;
        PageSet1.dataBind();
    }
    protected void gv_Resources_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        GridView grid = (GridView)sender;
        string fileName = null;
        // Row states are flags, so only the Edit flag is tested; a state such as Alternate|Edit
        // is treated as an edit row.
        switch (grid.Rows[e.RowIndex].RowState & DataControlRowState.Edit)
        {
            case DataControlRowState.Normal:
            case DataControlRowState.Alternate:
            case DataControlRowState.Selected:
                // A row outside edit mode shows the name in a label; the edit row keeps the
                // unchanged name in the hidden field, since its text box may already be altered.
                fileName = ((Label)grid.Rows[e.RowIndex].FindControl("lbFileName")).Text;
                break;
            case DataControlRowState.Edit:
                fileName = ((HiddenField)grid.Rows[e.RowIndex].FindControl("lbFileNameComparison")).Value;
                break;
        }
        // Names that are empty, hold characters invalid in a file name, or are "." or ".." are
        // dropped without deleting or rebinding.
        if (!IsPlainFileName(fileName))
        {
            return;
        }
        ResourceManageLogic rml = null;
        if (rbtMy.Checked)
        {
            rml = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl), RelativePath);
        }
        else
        {
            string[] paths = InheritDropDownControl1.SelectedValue.Split('/');
            string userRoleCode = paths.Length == 3 ? paths[1] : WebSession.Administrator.MapRole.RoleCode;
            string relativePath = paths.Length == 3 ? paths[2] : "";
            rml = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, userRoleCode, WebUtility.RoleResourceUrl), relativePath);
        }
        // The logic is built from the checked radio the same way GetResources does, so the delete
        // uses the directory that was listed.
        rml.DeleteResource(fileName);
        PageSet1.dataBind();
    }
    protected void gv_Resources_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        // With failing validators the row stays in edit mode and nothing is renamed.
        if (Page.IsValid)
        {
            GridView grid = (GridView)sender;
            // The extension label is appended back, so a box holding "report" with ".pdf" gives
            // "report.pdf"; only the base name can change.
            string newFileName = string.Format("{0}{1}", ((TextBox)grid.Rows[e.RowIndex].FindControl("txtFileName")).Text, ((Label)grid.Rows[e.RowIndex].FindControl("lbExtension")).Text);
            string oldFileName = ((HiddenField)grid.Rows[e.RowIndex].FindControl("lbFileNameComparison")).Value;
            if (!IsPlainFileName(oldFileName) || !IsPlainFileName(newFileName))
            {
                return;
            }
            ResourceManageLogic rml = null;
            if (rbtMy.Checked)
            {
                rml = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, WebSession.Administrator.MapRole.RoleCode, WebUtility.RoleResourceUrl), RelativePath);
            }
            else
            {
                string[] paths = InheritDropDownControl1.SelectedValue.Split('/');
                string userRoleCode = paths.Length == 3 ? paths[1] : WebSession.Administrator.MapRole.RoleCode;
                string relativePath = paths.Length == 3 ? paths[2] : "";
                rml = new ResourceManageLogic(new DirectoryManageLogic(WebUtility.RoleResourcePath, userRoleCode, WebUtility.RoleResourceUrl), relativePath);
            }
            rml.ChangeNameResource(oldFileName, newFileName);
            // Leaving edit mode before rebinding shows the renamed row as a normal row.
            grid.EditIndex = -1;
            PageSet1.dataBind();
        }
    }


    private static bool IsPlainFileName(string fileName)
    {
        // Path.GetInvalidFileNameChars includes the directory separators, so an accepted name
        // cannot reach into another directory.
        return !string.IsNullOrEmpty(fileName)
            && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
            && fileName != "." && fileName != "..";
    }

    protected void DropDownControl1_OnSelectedIndexChange(object sender, EventArgs e)
    {
        // ToLower makes the match case-insensitive; any value other than "select" shows the browse
        // view.
        switch (ViewType.ToLower())
        {
            case "select":
                MultiView1.ActiveViewIndex = 1;
                PageSet2.QueryChange();
                break;
            case "browse":
            default:
                MultiView1.ActiveViewIndex = 0;
                PageSet1.QueryChange();
                break;
        }
    }
    protected void rbtMy_CheckedChanged(object sender, EventArgs e)
    {
        // Switching the active drop-down also switches which validator is enabled, then the list
        // reloads for the new source.
        DropDownControl1.Enable = true;
        InheritDropDownControl1.Enable = false;
        DropDownControl1_OnSelectedIndexChange(sender, e);
    }
    protected void rbtInherit_CheckedChanged(object sender, EventArgs e)
    {
        InheritDropDownControl1.Enable = true;
        DropDownControl1.Enable = false;
        DropDownControl1_OnSelectedIndexChange(sender, e);
    }
}
