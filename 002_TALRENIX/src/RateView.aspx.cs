/*
 * Lists the score-rate records of one batch for the signed-in teacher in a paged grid, with the
 * batch taken from the BatchID query string. QueryData feeds the paging control. Row helpers turn
 * status codes into labels and build tooltips and links. The page can also start a compute task
 * for a course and export either the checked rows or the whole list to an Excel file through
 * gw_Export. Batch is loaded once per visit and cached in view state. Whether compute and
 * micro-set actions are offered depends on its IsCurrent and Status fields.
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
using System.Collections.Generic;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Pts;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.BusinessEntities.Pts;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_Pts_RateView : System.Web.UI.Page
{
    protected string TotalRowCount;

    /// <summary>
    /// Fetched by BatchID on first use and then kept in view state, so later reads on postbacks do
    /// not query again. The query string must hold a numeric BatchID the first time this is read.
    /// </summary>
    protected TALRENIX.LMS.BusinessEntities.Pts.Tb_e_PtScoreBatch Batch
    {
        get
        {
            Tb_e_PtScoreBatch batch = (Tb_e_PtScoreBatch)ViewState["Batch"];
            if (batch == null)
            {
                batch = new Tb_e_PtScoreBatchLogic().GetById(Int32.Parse(Request.QueryString["BatchID"]));
                ViewState["Batch"] = batch;
            }
            return batch;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // 设置分页控件
        PageSet1.pageInit(this.GridViewPtsDetail, new DataSourceDelegate(QueryData));
        // pageInit runs on every request, including postbacks. The missing-BatchID check and the
        // heading run only on the first request.
        if (!this.IsPostBack)
        {
            if (string.IsNullOrEmpty(Request.QueryString["BatchID"]))
            {
                throw new Exception("缺少批次编号（BatchID）参数！");
            }

            LblBatch.Text = string.Format("平时成绩详细信息－－{0}", Batch.BatchName);
        }
    }

    /// <summary>
    /// Skips the base check for any control whose type matches gw_Export's. This lets ExportToExcel
    /// render that grid outside the server form without the base method throwing.
    /// </summary>
    public override void VerifyRenderingInServerForm(System.Web.UI.Control control)
    {
        if (!control.GetType().Equals(gw_Export.GetType()))
        {
            base.VerifyRenderingInServerForm(control);
        }
    }

    // 获取分页数据
    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        Tb_r_PtScoreDetailRateLogic detailRateLogic = new Tb_r_PtScoreDetailRateLogic();
        // pageIndex is 1-based. For example, page 3 with a page size of 20 gives startIndex 40.
        int startIndex = (pageIndex - 1) * pageSize;
        int batchId = Int32.Parse(Request.QueryString["BatchID"]);
        int teacherId = WebSession.Teacher.TeacherID;
        List<Tb_r_PtScoreDetailRate> detailRates = detailRateLogic.GetPagedListByBatchAndTeacher(startIndex, pageSize, "", batchId, teacherId);
        // The total count comes from a second call with the same arguments, and the paging control
        // uses it to size its page list.
        totalRecords = detailRateLogic.GetRowCount(startIndex, pageSize, "", batchId, teacherId);
        
        TALRENIX.LMS.Controls.Public.PageDataSourceProvider dataSourceProvider = new TALRENIX.LMS.Controls.Public.PageDataSourceProvider(detailRates, pageIndex, pageSize);
        return dataSourceProvider.PageDataSource;
    }

    protected string GetPtsDetailStatusName(int status)
    {
        // Looks the status code up in PtsEnums.PtsDetailStatusList after casting it to
        // PtsDetailStatus.
        return PtsEnums.PtsDetailStatusList[(PtsDetailStatus)status];
    }

    protected string GetUniversityName(string universityCode)
    {
        return new UniversityLogic().GetNameByCode(universityCode);
    }

    protected string GetCourseName(int courseId)
    {
        return new Tb_e_CourseLogic().GetCourseNameByCourseID(courseId);
    }

    protected void LinkButtonCompute_Click(object sender, EventArgs e)
    {
        string commandArgument = ((LinkButton)sender).CommandArgument;
        // CommandArgument holds "batchId,courseId". For example, "12,5" starts a compute for batch
        // 12 and course 5.
        string[] arguments = commandArgument.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        int batchId = Int32.Parse(arguments[0]);
        int courseId = Int32.Parse(arguments[1]);
        // 计算任务
        Tb_e_PtsComputeTaskLogic computeTaskLogic = new Tb_e_PtsComputeTaskLogic();
        computeTaskLogic.PtScoreCal(batchId, courseId, WebSession.Teacher.TeacherID);
        // 提示信息
        JsUtility.MessageBox("总评计算任务已发出！", this.Page);
        // Rebinds after queuing the task so the grid shows the updated row values.
        GridViewPtsDetail.DataBind();
    }

    /// <summary>
    /// True only when the batch is the current one (IsCurrent equals 1).
    /// </summary>
    protected bool CanCompute()
    {
        if (Batch.IsCurrent==1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// For example, a current batch with Status 2 or 3 returns true, while Status 1 or 4 returns
    /// false.
    /// </summary>
    protected bool EnableRateMicroSet()
    {
        // 权限控制：只有Current(IsCurrent==1)可以操作
        if (Batch.IsCurrent == 1 && Batch.Status >= 2 && Batch.Status < 4)
        {
            return true;
        }
        return false;
    }

    protected string GetRateMicroSetUrl(int courseId)
    {


        // Passes Type through unchanged so the target page keeps the same mode. For example, Type
        // 1, batch 12 and course 5 give RateMicroSet.aspx?Type=1&BatchID=12&CourseId=5.
        return string.Format(
            "RateMicroSet.aspx?Type={0}&BatchID={1}&CourseId={2}",
            Request.QueryString["Type"],
            Batch.BatchID,
            courseId);
    }

    protected void ButtonReturn_Click(object sender, EventArgs e)
    {
        // Type "1" returns to BatchListAdmin.aspx. Any other value, or a missing Type, returns to
        // BatchList.aspx.
        if (Request.QueryString["Type"] == "1")
        {
            Response.Redirect("BatchListAdmin.aspx");    
        }
        else
        {
            Response.Redirect("BatchList.aspx");
        }
    }

    /// <summary>
    /// This passes Teacher.TeacherID, like the other queries on this page.
    /// </summary>
    protected void ObjectDataSourcePtsDetail_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["teacherId"] = WebSession.Teacher.TeacherID;
    }

    protected string GetToolTipText(string rateOlHw, string rateOffHw, string ratePointScore, 
                                    string pointScoreMax, string ratePS_OnlineTime, string PS_OnlineTimeMax, 
                                    string ratePS_CwClick, string PS_CwClickMax,
                                    string ratePS_Forum, string PS_ForumMax, 
                                    string rateOther, int calByTotalPointScore)
    {
        string toolTipText = "";
        string psString = "";
        // When calByTotalPointScore is 1 the tooltip shows one line with the total point-score
        // cap. Otherwise it shows three indented lines with each item's rate and cap. The values
        // are inserted as the strings passed in.
        if (calByTotalPointScore == 1)
        {
            psString = string.Format("按总积分计算 总积分基准分：{0}", pointScoreMax);
        }
        else
        {
            psString = string.Format("按分项积分计算    上网时间积分比例：{0}%,上网时间基准分{1}\r\n    课件点击积分比例：{2}%,课件点击基准分{3}\r\n    论坛有效贴积分比例：{4}%,论坛有效贴基准分{5}",
                                    ratePS_OnlineTime, PS_OnlineTimeMax,
                                    ratePS_CwClick, PS_CwClickMax,
                                    ratePS_Forum, PS_ForumMax);
        }
        
        toolTipText = string.Format("在线作业：{0}%\r\n离线作业：{1}%\r\n上网积分：{2}%\r\n{3}\r\n实践成绩：{4}%", 
                                    rateOlHw, rateOffHw, ratePointScore, psString, rateOther);
        return toolTipText;
    }

    protected void GridViewPtsDetail_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        string CousrID = "";
        switch (e.Row.RowType)
        {
            case DataControlRowType.DataRow:
                //数据行
                CousrID = GridViewPtsDetail.DataKeys[e.Row.RowIndex].Values["CourseID"].ToString();
                CheckBox cb = (CheckBox)e.Row.Cells[0].FindControl("chkOption");
                // Puts the CourseID on the rendered checkbox input as its value attribute.
                cb.InputAttributes["value"] = CousrID;
                break;
        }
    }

    protected string GethaveComputeTask(int haveComputeTask)
    {
        // Codes 0 and 1 map to the two labels, and any other value shows "--".
        string computeTask = "--";
        if (haveComputeTask == 0)
        {
            computeTask = "无";
        }
        else if (haveComputeTask == 1)
        {
            computeTask = "有";
        }

        return computeTask;
    }

    protected string GethaveExportTask(int haveExportTask)
    {
        string exportTask = "--";
        if (haveExportTask == 0)
        {
            exportTask = "无";
        }
        else if (haveExportTask == 1)
        {
            exportTask = "有";
        }

        return exportTask;
    }

    protected string Getexportstatus(int haveExportTask, int exportstatus)
    {
        string expstatus = "--";
        // Shows "--" unless an export task exists (haveExportTask 1) and exportstatus is 0 or 1.
        if (haveExportTask == 1)
        {
            if (exportstatus == 0)
            {
                expstatus = "未完成";
            }
            else if (exportstatus == 1)
            {
                expstatus = "完成";
            }
        }
        return expstatus;
    }

    protected void But_ExportSelect_Click(object sender, EventArgs e)
    {
        if (GridViewPtsDetail.Rows.Count > 0)
        {
            // "0" acts as a seed. Checking rows with CourseIDs 5 and 9 gives "0,5,9". If nothing
            // is checked the list stays "0" and no export happens. Only rows on the current grid
            // page are examined.
            string CousrIDList = "0";
            for (int i = 0; i < GridViewPtsDetail.Rows.Count; i++)
            {
                System.Web.UI.WebControls.CheckBox optionCheckBox = (System.Web.UI.WebControls.CheckBox)GridViewPtsDetail.Rows[i].FindControl("chkOption");
                if (optionCheckBox != null)
                {
                    if (optionCheckBox.Checked)
                    {
                        CousrIDList += "," + GridViewPtsDetail.DataKeys[i].Values["CourseID"].ToString();
                    }
                }
            }
            if (CousrIDList != "0")
            {
                Tb_r_PtScoreDetailRateLogic ptScoreDetailRatePresenter = new Tb_r_PtScoreDetailRateLogic();
                int batchId = Int32.Parse(Request.QueryString["BatchID"]);
                int teacherId = WebSession.Teacher.TeacherID;
                this.gw_Export.DataSource = ptScoreDetailRatePresenter.GetPagedListByBatchAndTeacher(batchId,teacherId,CousrIDList);
                this.gw_Export.DataBind();
                WebUtility.ExportToExcel("Exercise.xls", this.gw_Export);
            }
        }
    }
    protected void Btn_ExportAll_Click(object sender, EventArgs e)
    {
        Tb_r_PtScoreDetailRateLogic ptScoreDetailRatePresenter = new Tb_r_PtScoreDetailRateLogic();
        int batchId = Int32.Parse(Request.QueryString["BatchID"]);
        int teacherId = WebSession.Teacher.TeacherID;
        // Exports every record for the batch and teacher, without the course filter used by
        // But_ExportSelect_Click, to the same file name.
        this.gw_Export.DataSource = ptScoreDetailRatePresenter.GetPagedListByBatchAndTeacher(batchId, teacherId);
        this.gw_Export.DataBind();
        WebUtility.ExportToExcel("Exercise.xls", this.gw_Export);
    }



}
