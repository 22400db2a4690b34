/*
 * Lists the recruit batches already chosen for one course exercise and tracks which rows the user
 * has ticked. The exercise ID comes from the query string on first load and is kept in view state
 * along with the selection, so both survive postbacks. Each checkbox event edits a comma-prefixed
 * list of RecruitBatchID values, and GetBatchNameChooseListString hands the host that list without
 * its leading comma.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.OnlineJob;

/// <summary>
/// 课程作业已选的招生批次，勾选的批次编号以逗号分隔，供移出
/// </summary>
public partial class TeacherCenter_OnLineJob_BatchCourseExercise_BatchChoosed : System.Web.UI.UserControl
{
    public string BatchNameChooseListString
    {
        get
        {
            // Missing view state reads as an empty list, so the string edits below never see null.
            if (ViewState["BatchNameChooseListString"] == null)
            {
                ViewState["BatchNameChooseListString"] = "";
            }
            return ViewState["BatchNameChooseListString"].ToString();
        }
        set { ViewState["BatchNameChooseListString"] = value; }
    }

    public int CourseExerciseID
    {
        get
        {
            if (ViewState["CourseExerciseID"] == null)
            {
                ViewState["CourseExerciseID"] = 0;
            }
            return (int)ViewState["CourseExerciseID"];
        }
        set { ViewState["CourseExerciseID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["CourseExerciseID"] != null)
            {
                // Without the parameter the ID stays 0.
                CourseExerciseID = int.Parse(Request.QueryString["CourseExerciseID"]);
            }
            InitData();
        }
    }

    /// <summary>
    /// 绑定已选批次列表
    /// </summary>
    public void InitData()
    {
        DataTable dt = new Online_r_BatchCourseExerciseLogic().GetRecruitBatchChoosedList(CourseExerciseID);
        GridViewList.DataSource = dt;
        GridViewList.DataBind();
        // Rebinding leaves every checkbox unticked, so the stored selection is cleared to match.
        BatchNameChooseListString = "";
    }

    /// <summary>
    /// 返回已选择批次字符串，去掉前面的逗号
    /// </summary>
    public string GetBatchNameChooseListString()
    {
        return BatchNameChooseListString.TrimStart(',');
    }

    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        // The checkbox sits in a cell whose parent is the grid row.
        GridViewRow row = (GridViewRow)((CheckBox)sender).Parent.Parent;
        string id = "," + GridViewList.DataKeys[row.RowIndex].Values["RecruitBatchID"].ToString();
        if (((CheckBox)sender).Checked)
        {
            BatchNameChooseListString += id;
        }
        else
        {
            // The added comma closes every ID on both sides: removing ",5" from ",3,5,7" replaces
            // ",5," in ",3,5,7," and trims to ",3,7", and ",15" is left alone.
            BatchNameChooseListString = (BatchNameChooseListString + ",").Replace(id + ",", ",").TrimEnd(',');
        }
    }

    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        // The list is rebuilt from scratch, so earlier single ticks are not added twice.
        BatchNameChooseListString = "";
        for (int i = 0; i < GridViewList.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)GridViewList.Rows[i].FindControl("ChkOption");
            chkOption.Checked = ((CheckBox)sender).Checked;
            if (chkOption.Checked)
            {
                BatchNameChooseListString += "," + GridViewList.DataKeys[i].Values["RecruitBatchID"].ToString();
            }
        }
    }
}
