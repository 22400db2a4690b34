/*
 * Shows one user's export jobs for one task name in a paged grid, split into tabs by job status.
 * The host sets TaskName and LoginName and calls Refresh. Refresh runs ShowTab, which turns the
 * current tab into a status code in iStatus and asks PageSet1 to re-query. PageSet1 was given the
 * grid and QueryData in Page_Init, and QueryData fetches the matching jobs and returns one page of
 * them. Row commands let the user cancel a job, after which the current page is re-bound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.StaDataExport;
using TALRENIX.LMS.Controls.Public;

public partial class Admin_StaDataExport_Controls_SubmitTaskList : System.Web.UI.UserControl
{
    /// <summary>
    /// Tab indexes chosen by the link buttons; they are separate from the stored status codes below
    /// and are mapped to them in ShowTab.
    /// </summary>
    private const int QT_ALL = 0;
    private const int QT_FAILD = 1;
    private const int QT_UNEXECUTED = 2;
    private const int QT_EXECUTING = 3;
    private const int QT_FINISHED = 4;

    /// <summary>
    /// Job status codes passed to SearchJobTask; 9 selects every status, and the 0 to 3 values
    /// match the labels in ConvertState.
    /// </summary>
    private const int Status_unexecuted = 0;
    private const int Status_executing = 1;
    private const int Status_failed = 2;
    private const int Status_finished = 3;
    private const int Status_all = 9;

    public string TaskName
    {
        get
        {
            if (ViewState["strTaskName"] == null)
            {
                // Both filters default to empty text and live in view state, so the host needs to
                // set them only on the first load.
                ViewState["strTaskName"] = "";
            }
            return ViewState["strTaskName"].ToString();
        }
        set
        {
            ViewState["strTaskName"] = value;
        }
    }

    public string LoginName
    {
        get
        {
            if (ViewState["strUserName"] == null)
            {
                ViewState["strUserName"] = "";
            }
            return ViewState["strUserName"].ToString();
        }
        set
        {
            ViewState["strUserName"] = value;
        }
    }

    public int iCurrentTab
    {
        get
        {
            if (ViewState["CurrentTab"] == null)
            {
                // The finished tab is shown first unless another tab has been chosen.
                ViewState["CurrentTab"] = QT_FINISHED;
            }
            return (int)ViewState["CurrentTab"];
        }
        set
        {
            ViewState["CurrentTab"] = value;
        }
    }

    private int iStatus
    {
        get
        {
            if (ViewState["iStatus"] == null)
            {
                // The 0 default is not used on the first load, because ShowTab sets the status
                // before any query runs.
                ViewState["iStatus"] = 0;
            }
            return (int)ViewState["iStatus"];
        }
        set
        {
            ViewState["iStatus"] = value;
        }
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        // Registration happens in Init so the pager is wired before Load, when ShowTab triggers
        // the first query.
        PageSet1.pageInit(gw_JobTask, QueryData);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ShowTab(iCurrentTab);
        }
    }

    IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        string strUserName = "";
        strUserName = LoginName;

        DataExportLogic logic = new DataExportLogic();
        // All matching jobs are fetched; totalRecords counts the full table, and paging is applied
        // afterwards in memory.
        DataTable table = logic.SearchJobTask(TaskName, strUserName, iStatus);
        totalRecords = table.Rows.Count;

        // Column 7 is shown only on the finished and all tabs, and column 5 only on the failed
        // tab; both indexes depend on the grid's column order.
        if (iStatus == Status_finished || iStatus == Status_all)
        {
            gw_JobTask.Columns[7].Visible = true;
        }
        else
        {
            gw_JobTask.Columns[7].Visible = false;
        }

        if (iStatus == Status_failed)
        {
            gw_JobTask.Columns[5].Visible = true;
        }
        else
        {
            gw_JobTask.Columns[5].Visible = false;
        }

        // Cuts the full table to the rows of the requested page index and size.
        PageDataSourceProvider myPageDataSource = new PageDataSourceProvider(table, pageIndex, pageSize);
        return myPageDataSource.PageDataSource;
    }

    protected void ActiveMultiViewByViewIndex(object sender, EventArgs e)
    {
        // IDs are compared in lower case; a sender with any other ID leaves the tab unchanged and
        // just re-queries it.
        switch (((System.Web.UI.Control)sender).ID.ToLower())
        {
            case "lbtnall":
                iCurrentTab = QT_ALL;
                break;
            case "lbtnfailed":
                iCurrentTab = QT_FAILD;
                break;
            case "lbtnunexecuted":
                iCurrentTab = QT_UNEXECUTED;
                break;
            case "lbtnexecuting":
                iCurrentTab = QT_EXECUTING;
                break;
            case "lbtnfinished":
                iCurrentTab = QT_FINISHED;
                break;
        }

        ShowTab(iCurrentTab);
    }

    private void ShowTab(int iTab)
    {
        // Exactly one link gets the highlighted style, the one matching iTab.
        lbtnAll.CssClass = (iTab == QT_ALL) ? "myCourseNavOver" : "myCourseNavOut";
        lbtnFailed.CssClass = (iTab == QT_FAILD) ? "myCourseNavOver" : "myCourseNavOut";
        lbtnUnexecuted.CssClass = (iTab == QT_UNEXECUTED) ? "myCourseNavOver" : "myCourseNavOut";
        lbtnExecuting.CssClass = (iTab == QT_EXECUTING) ? "myCourseNavOver" : "myCourseNavOut";
        lbtnFinished.CssClass = (iTab == QT_FINISHED) ? "myCourseNavOver" : "myCourseNavOut";

        // The tab index is translated into a status code; for example, QT_FAILD (1) becomes
        // Status_failed (2).
        switch (iTab)
        {
            case QT_ALL:
                iStatus = Status_all;
                break;
            case QT_FAILD:
                iStatus = Status_failed;
                break;
            case QT_UNEXECUTED:
                iStatus = Status_unexecuted;
                break;
            case QT_EXECUTING:
                iStatus = Status_executing;
                break;
            case QT_FINISHED:
                iStatus = Status_finished;
                break;
        }

        // Re-query after iStatus is set, so QueryData reads the new status.
        PageSet1.QueryChange();
    }

    /// <summary>
    /// 取消作业
    /// </summary>
    /// <param name="iJobTaskID">作业ID</param>
    protected void CancelJobTask(int iJobTaskID)
    {
        DataExportLogic logic = new DataExportLogic();
        logic.CancelJobTask(iJobTaskID);
        // Re-binds after cancelling so the list reflects the change.
        PageSet1.dataBind();
    }

    public void Refresh()
    {
        // Keeps the current tab and re-queries it, so the host's newly queued job appears.
        ShowTab(iCurrentTab);
    }

    protected void gw_JobTask_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    protected void gw_JobTask_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command argument is parsed as the job task id before the command name is checked.
        int iJobTaskID = Convert.ToInt32(e.CommandArgument);
        switch (e.CommandName)
        {
            case "del":
                CancelJobTask(iJobTaskID);
                break;
            case "downLoad":
                break;
        }
    }

    public string ConvertState(object obj)
    {
        // Maps status codes to labels through their text form, so an int 2 and the string "2" give
        // the same result; any other code gives "".
        string strState = obj.ToString();
        switch (strState)
        {
            case "2":
                return "失败";
            case "0":
                return "未开始";
            case "1":
                return "正在执行";
            case "3":
                return "已完成";
            default:
                return "";
        }
    }
}
