/*
 * Lists recruit batches for the university of the job's course, filtered by an optional name typed
 * in txtBatchCode. Ticked RecruitBatchID values are kept as a comma-prefixed string in ViewState.
 * First load goes from JobID to the job, then its course, then UniversityCode, and runs QueryData.
 * btnQuery_Click reruns the query with the current filter text. The checkbox handlers edit the
 * string, and GetBatchNameChooseListString returns it without the leading comma.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.WebBase;

public class TeacherCenter_OfflineJob_Controls_BatchListAll : System.Web.UI.UserControl
{
    protected TextBox txtBatchCode;
    protected Button btnQuery;
    protected GridView gw_Batch;
    protected CheckBox ChkAll;
    protected CheckBox ChkOption;

    //批次选中列表字符串,逗号分隔
    public string BatchNameChooseListString
    {
        get
        {
            if (ViewState["BatchNameChooseListString"] == null)
            {
                ViewState["BatchNameChooseListString"] = "";
            }
            return ViewState["BatchNameChooseListString"].ToString();
        }
        set { ViewState["BatchNameChooseListString"] = value; }
    }
    // 作业ID
    public int JobID
    {
        get
        {
            // Defaults to 0 when the page got no JobID, as UniversityCode below defaults to an
            // empty string.
            if (ViewState["JobID"] == null)
            {
                ViewState["JobID"] = 0;
            }
            return (int)ViewState["JobID"];
        }
        set { ViewState["JobID"] = value; }
    }
    //院校
    public string UniversityCode
    {
        get
        {
            if (ViewState["UniversityCode"] == null)
            {
                ViewState["UniversityCode"] = "";
            }
            return ViewState["UniversityCode"].ToString();
        }
        set { ViewState["UniversityCode"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["JobID"] != null)
            {
                // The job and course are loaded only to learn which university's batches to list.
                int courseID = 0;
                JobID = int.Parse(Request.QueryString["JobID"]);
                Tb_e_OffLineJobLogic logic = new Tb_e_OffLineJobLogic();
                Tb_e_OffLineJob job = new Tb_e_OffLineJob();
                job = logic.GetById(JobID);
                courseID = job.CourseID;
                Tb_e_Course course = new Tb_e_Course();
                Tb_e_CourseLogic cLogic = new Tb_e_CourseLogic();
                course = cLogic.GetById(courseID);
                UniversityCode = course.UniversityCode;
            }
            //查询
            QueryData();
        }
    }
    public void QueryData()
    {
        Tb_r_JobBatchLogic logic = new Tb_r_JobBatchLogic();
        // The filter text is trimmed, so surrounding spaces do not affect the search.
        string batchName = txtBatchCode.Text.Trim();
        DataTable dt = logic.GetRecruitBatchByListAll(UniversityCode, batchName,JobID);
        // Every query, including a rerun from btnQuery_Click, rebinds the grid with all rows
        // unticked. It therefore clears the selection string as well.
        gw_Batch.DataSource = dt;
        gw_Batch.DataBind();

        //再次初始化选中列表字符串
        //未包含字符串
        BatchNameChooseListString = "";
    }
    protected void btnQuery_Click(object sender, EventArgs e)
    {
        //查询
        QueryData();
    }
    public string GetBatchNameChooseListString()
    {
        /*******************************************************************************
        * 如果BatchNameChooseListString第一位为“，”，则去掉该逗号。 
        ********************************************************************************/
        string batchNameChooseListString = BatchNameChooseListString;
        // Only a leading comma is stripped: ',12,15' gives '12,15', and an empty string stays
        // empty.
        if (!string.IsNullOrEmpty(BatchNameChooseListString) && BatchNameChooseListString.Substring(0, 1) == ",")
        {
            batchNameChooseListString = BatchNameChooseListString.Substring(1, BatchNameChooseListString.Length - 1);
        }
        return batchNameChooseListString;
    }
    /// <summary>
    /// 复选框改变选定状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        string userSelect = string.Empty;

        // The checkbox's parent is its cell and the cell's parent the row, so the checkbox must be
        // placed directly in a template cell.
        GridViewRow row = (GridViewRow)((CheckBox)sender).Parent.Parent;
        userSelect = "," + gw_Batch.DataKeys[row.RowIndex].Values["RecruitBatchID"].ToString();

        // Checking appends ',id'. Unchecking pads the list with a comma so ',12,' cannot match
        // inside 120, removes it, then trims the padding, e.g. ',12,120' becomes ',120'.
        if (((CheckBox)sender).Checked)
        {
            //累加，认购就累加其字符串
            BatchNameChooseListString += userSelect;
        }
        else
        {
            ////非认购信息就不添加到字符中，且并重新把选中列表字符串中相关字符串删除。
            BatchNameChooseListString = (BatchNameChooseListString + ",").Replace(userSelect + ",", ",").TrimEnd(',');
        }
    }

    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        //先清空
        BatchNameChooseListString = "";

        string userSelect = string.Empty;

        // Select-all rebuilds the list in grid order from every row, or leaves it empty when
        // unticked.
        for (int i = 0; i < gw_Batch.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)gw_Batch.Rows[i].FindControl("ChkOption");

            if (((CheckBox)sender).Checked)
            {
                chkOption.Checked = true;
                userSelect = "," + gw_Batch.DataKeys[i].Values["RecruitBatchID"].ToString();

                BatchNameChooseListString += userSelect;

            }
            else
            {
                chkOption.Checked = false;
            }
        }
    }
}
