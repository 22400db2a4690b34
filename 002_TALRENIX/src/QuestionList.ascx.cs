/*
 * Shows a paged grid of the questions for one courseware. PageSet1 is given the grid and
 * getDataSource on every request. The first load reads CoursewareID from the query string into
 * view state and triggers the first query. Row commands delete a question and rebind, or redirect
 * to the edit page, and the add button redirects to the add page.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Public;
using System.Collections.Generic;

public partial class Admin_CoursewareManager_Control_QuestionList : System.Web.UI.UserControl
{
    #region Private Properties
    private int CoursewareID
    {
        get
        {
            // Unboxed from view state, so it throws if the first request had no CoursewareID in
            // the query string.
            return ((int)this.ViewState["CoursewareID"]);
        }
        set
        {
            this.ViewState["CoursewareID"] = value;
        }
    }
    #endregion
    #region Protected 过程和函数
    protected void Page_Load(object sender, EventArgs e)
    {   

        // Done before the IsPostBack check so the pager has its data delegate on postbacks as
        // well.
        this.PageSet1.pageInit(this.gw_Question, new DataSourceDelegate(getDataSource));

        if (!IsPostBack)
        {
            if (Request.QueryString["CoursewareID"] != null)
            {
                this.CoursewareID = int.Parse(Request.QueryString["CoursewareID"].ToString());
            }
            this.PageSet1.QueryChange();
        }
    }

    protected void gw_Question_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int commandid = 0;
        Rs_e_QuestionLogic logic = new Rs_e_QuestionLogic();
        // The command argument carries the question id.
        switch (e.CommandName)
        {
            case "delete":
                commandid = Convert.ToInt32(e.CommandArgument);
                logic.Remove(commandid);
                break;
            case "edit":
                commandid = Convert.ToInt32(e.CommandArgument);                
                // Response.Redirect ends the response, so the rebind below runs only after a
                // delete.
                Response.Redirect(string.Format("~/Admin/CoursewareManager/Question/QuestionEdit.aspx?CoursewareID={0}&QuestionID={1}", this.CoursewareID.ToString(), commandid.ToString()));
                break;
        }
        PageSet1.dataBind();
    }

    /// <summary>
    /// GridView also treats the "delete" command as its built-in Delete and raises RowDeleting.
    /// This empty handler keeps that event from failing as unhandled.
    /// </summary>
    protected void gw_Question_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        
    }
    #endregion

    #region Private 过程和函数
    private IList getDataSource(int pageIndex, int pageSize, out int totalRecords)
    {
        Rs_e_QuestionLogic logic = new Rs_e_QuestionLogic();
        // The pager's index is one-based and the query is zero-based: page 1 is requested as 0 and
        // page 3 as 2.
        DataTable dttb = logic.GetPagedListByCoursewareID(pageIndex - 1, pageSize, "", CoursewareID, out totalRecords);

        TALRENIX.LMS.Controls.Public.PageDataSourceProvider provider = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(dttb, pageIndex, pageSize);
        return provider.PageDataSource;
    }
    #endregion

    protected void btnAddQuestion_Click(object sender, EventArgs e)
    {
        // Passes the current courseware id on to the add page.
        Response.Redirect(string.Format("~/Admin/CoursewareManager/Question/QuestionAdd.aspx?CoursewareID={0}", this.CoursewareID.ToString()));
    }
}
