/*
 * Shows a teacher's students in a searchable, paged grid and returns to the page named in BackUrl.
 * The first request checks the user type and stores the back target in view state. The data source
 * gets the session teacher's ID through its Selecting handler, and Search just rebinds the grid.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using OEMSEWebBase;
using TALRENIX.LMS.WebBase;

public partial class Teacher_StudentList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //既考虑CurrentUserType不是教师的情况，又考虑CurrentUserType不是教师但能登录系统的情况。
            //既考虑超级管理员访问该页面的情况，又考虑学生试图登录该页面(直接输入地址)的情况。
            if (WebSession.CurrentUserType != TALRENIX.LMS.BusinessEntities.User.UserTypeEnum.Teacher)
            {
                WebUtil.ShowMessagePage("您没有权限访问该页面!");
            }
            getParams();
        }
    }

    private void getParams()
    {
        string BackUrl = Request.QueryString["BackUrl"];
        // A supplied BackUrl is prefixed with "../", so "Default.aspx?University=A" becomes
        // "../Default.aspx?University=A"; without one the back target is "../Default.aspx".
        if (BackUrl != null && BackUrl != "")
        {
            ViewState["BackUrl"] = "../" + BackUrl;
        }
        else
        {
            ViewState["BackUrl"] = "../Default.aspx";
        }
    }
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // View state keeps the target across postbacks because getParams runs only on the first
        // request.
        Response.Redirect((string)ViewState["BackUrl"]);
    }
    protected void GridViewTb_e_OffLineJob_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // A page index of -1 means go to the 1-based number typed in the pager box; if the pager
        // row is missing, the index stays 0.
        GridView tb = (GridView)sender;
        int newPageIndex = 0;
        if (e.NewPageIndex == -1)
        {
            GridViewRow pagerRow = tb.BottomPagerRow;
            if (pagerRow != null)
            {
                TextBox txt = (TextBox)pagerRow.FindControl("PageGoIndexTb_e_OffLineJob");
                if (txt != null)
                {
                    if (int.TryParse(txt.Text, out newPageIndex))
                    {
                        newPageIndex--;
                    }
                    else
                    {
                        // Non-numeric input or a missing text box cancels the page change.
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
            newPageIndex = e.NewPageIndex;
        }
        // Clamps to the range 0 to PageCount - 1; for example, 7 on a 4-page grid becomes 3.
        newPageIndex = newPageIndex < 0 ? 0 : newPageIndex;
        newPageIndex = newPageIndex >= tb.PageCount ? tb.PageCount - 1 : newPageIndex;
        tb.PageIndex = newPageIndex;
    }
    protected void ds_StudentList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["TeacherID"] = WebSession.Teacher.TeacherID;
    }

    protected void gv_StudentList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // When the state filter is "2", column 7 of each data row is blanked.
        if (ddl_HomeworkState.SelectedValue == "2" && e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[7].Text = "";
        }
    }
    protected void btn_Search_Click(object sender, EventArgs e)
    {
        gv_StudentList.DataBind();
    }
}
