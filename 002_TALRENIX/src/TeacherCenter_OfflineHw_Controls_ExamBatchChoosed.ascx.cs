/*
 * Shows the exam batches already linked to an offline job and lets the user tick them. The ticked
 * BatchID values are kept in ViewState as a comma-prefixed string such as ',3,8'. On first load it
 * reads JobID from the query string, loads the job to learn its CourseID, and binds the grid from
 * both ids. The checkbox handlers then add or remove ids, and GetBatchIDChooseListString returns
 * the list without its leading comma.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.WebBase;

public class TeacherCenter_OfflineHw_Controls_ExamBatchChoosed : System.Web.UI.UserControl
{
    protected GridView GridViewList;
    protected CheckBox ChkAll;
    protected CheckBox ChkOption;

    //考试批次选中列表字符串,逗号分隔
    public string BatchIDChooseListString
    {
        get
        {
            // Starts as an empty string, so the handlers can append without a null check.
            if (ViewState["BatchIDChooseListString"] == null)
            {
                ViewState["BatchIDChooseListString"] = "";
            }
            return ViewState["BatchIDChooseListString"].ToString();
        }
        set { ViewState["BatchIDChooseListString"] = value; }
    }
    //作业ID
    public int JobID
    {
        get
        {
            // JobID and CourseID default to 0 when the query string gave none, and InitData then
            // queries with those zeros.
            if (ViewState["JobID"] == null)
            {
                ViewState["JobID"] = 0;
            }
            return (int)ViewState["JobID"];
        }
        set { ViewState["JobID"] = value; }
    }
    //课程ID
    public int CourseID
    {
        get
        {
            if (ViewState["CourseID"] == null)
            {
                ViewState["CourseID"] = 0;
            }
            return (int)ViewState["CourseID"];
        }
        set { ViewState["CourseID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["JobID"] != null)
            {
                // int.Parse throws if the query value is not an integer.
                JobID = int.Parse(Request.QueryString["JobID"]);
                Tb_e_OffLineJob job = new Tb_e_OffLineJob();
                Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
                // The job is loaded only to get its CourseID, which InitData needs along with
                // JobID.
                job = logic.GetById(JobID);
                CourseID = job.CourseID;
            }
            InitData();
        }
    }
    /// <summary>
    /// 初始化界面的数据
    /// </summary>
    public void InitData()
    {
        // After rebinding all checkboxes are unticked, so the selection string is cleared to
        // match.
        Tb_r_JobExamBatchLogic logic = new Tb_r_JobExamBatchLogic();
        DataTable dt = logic.GetExamBatchChoosed(CourseID,JobID);
        GridViewList.DataSource = dt;
        GridViewList.DataBind();

        //再次初始化选中列表字符串
        //未包含字符串
        BatchIDChooseListString = "";
    }
    /// <summary>
    /// 取出BatchIDChooseListString字符串
    /// </summary>
    /// <returns></returns>
    public string GetBatchIDChooseListString()
    {
        /*******************************************************************************
        * 如果BatchIDChooseListString第一位为“，”，则去掉该逗号。 
        ********************************************************************************/
        string batchIDChooseListString = string.Empty;
        // Returns '3,8' for ',3,8'. An empty selection gives an empty string.
        if (!string.IsNullOrEmpty(BatchIDChooseListString) && BatchIDChooseListString.Substring(0, 1) == ",")
        {
            batchIDChooseListString = BatchIDChooseListString.Substring(1, BatchIDChooseListString.Length - 1);
        }
        return batchIDChooseListString;
    }
    /// <summary>
    /// 复选框改变选定状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        //加入时加入逗号，删除时也删除逗号，然后对左角标为“，”时，截取首字母。
        string userSelect = string.Empty;

        // Reaches the row through the checkbox's cell, so the checkbox must be a direct child of
        // its cell.
        GridViewRow row = (GridViewRow)((CheckBox)sender).Parent.Parent;
        userSelect = "," + GridViewList.DataKeys[row.RowIndex].Values["BatchID"].ToString();

        if (((CheckBox)sender).Checked)
        {
            //累加，认购就累加其字符串
            BatchIDChooseListString += userSelect;
        }
        else
        {
            ////非认购信息就不添加到字符中，且并重新把选中列表字符串中相关字符串删除。
            string list = BatchIDChooseListString + ",";
            // The trailing comma added just above lets ',3,' match the last entry too. Having a
            // comma on both sides keeps id 3 from matching inside 31, e.g. ',3,31,' becomes ',31,'
            // and then ',31'.
            list = list.Replace(userSelect + ",", ",");
            BatchIDChooseListString = list.Substring(0, list.Length - 1);
        }
    }
    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        //先清空
        BatchIDChooseListString = "";

        string userSelect = string.Empty;

        // Ticking 'all' rebuilds the list from every row in grid order. Unticking it leaves the
        // list empty and clears every row.
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");

            if (((CheckBox)sender).Checked)
            {
                chkOption.Checked = true;
                userSelect = "," + GridViewList.DataKeys[i].Values["BatchID"].ToString();

                BatchIDChooseListString += userSelect;

            }
            else
            {
                chkOption.Checked = false;
            }
        }
    }
}
