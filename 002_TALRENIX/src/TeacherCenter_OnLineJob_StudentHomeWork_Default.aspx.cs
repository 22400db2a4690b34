/*
 * Shows per-row homework statistics for the course exercise named in the CourseExerciseID query
 * value, paged through PageSet1. Each data request fetches the full statistics for that exercise
 * and the current teacher, sums the counts into a summary line, and hands one page of rows to the
 * grid.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.OnlineJob;

public partial class TeacherCenter_OnLineJob_StudentHomeWork_Default : BasePage
{
    /// <summary>
    /// Lists CourseExerciseID as this page's request parameter for BasePage.
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] { RequestParameter.CreateDefaultRequestParameter("CourseExerciseID") };
        }        
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        this.PageSet1.pageInit(this.CustomGridView1, this.getDataSource);
        if (!this.Page.IsPostBack)
        {
            this.PageSet1.QueryChange();
        }
    }

    private System.Collections.IList getDataSource(int pageIndex, int pageSize, out int totalRecords)
    {
        Online_r_HomeworkLogic logic = new Online_r_HomeworkLogic();
        // The whole statistics table is fetched on every page request and paged in memory, so the
        // totals always cover all rows, not just the visible page.
        System.Data.DataTable datasource = logic.GetLCenterExerciseStat(int.Parse(this.Request.QueryString["CourseExerciseID"]), TALRENIX.LMS.WebBase.WebSession.Teacher.UserID);

        // The pager's total is the row count of the full table.
        totalRecords = datasource.Rows.Count;//获取记录数
        int countMarked = 0;//已批阅人数
        int countMarking = 0;//评阅中人数
        int countSubmit = 0;//已提交但未评阅人数

        foreach (System.Data.DataRow row in datasource.Rows)
        {
            // Each count column is cast straight to int, so the columns must hold integer values.
            countSubmit += (int)row["SubmitCount"];
            countMarking += (int)row["MarkingCount"];
            countMarked += (int)row["MarkedCount"];
        }

        // The first figure is the sum of the other three; with 2 unmarked, 1 being marked and 3
        // marked, it shows 6 submissions in total.
        ltMsg.Text = string.Format("<b>提交人次总计：<font color=red size=3>{0}</font>  未评阅人次总计：<font color=red size=3>{1}</font>  评阅中人次总计：<font color=red size=3>{2}</font>  已批阅人次总计：<font color=red size=3>{3}</font></b>", countSubmit + countMarking + countMarked, countSubmit, countMarking, countMarked);

        PageDataSourceProvider provider = new PageDataSourceProvider(datasource, pageIndex, pageSize);
        return provider.PageDataSource;
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Rebinds the current page, refetching the data and recomputing the totals.
        this.PageSet1.dataBind();
    }
}
