/*
 * Shows a grid of the courses a template job was published to, for the current teacher, and
 * collects the JobID keys of ticked rows into one comma-separated string kept in ViewState.
 * Page_Load binds the grid once. The row and select-all checkbox handlers then edit that string
 * across postbacks, and the host page reads it through GetCourseChooseListString. JobID must be
 * set before the first load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.OfflineHw;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 模板作业已发布到的课程，勾选的作业编号以逗号分隔，供取消发布
/// </summary>
public partial class TeacherCenter_OfflineJob_Controls_HwCourseList : System.Web.UI.UserControl
{
    //作业选中列表字符串,逗号分隔
    public string CourseChooseListString
    {
        get
        {
            // On first access null becomes an empty string, so callers never get null.
            if (ViewState["CourseChooseListString"] == null)
            {
                ViewState["CourseChooseListString"] = "";
            }
            return ViewState["CourseChooseListString"].ToString();
        }
        set { ViewState["CourseChooseListString"] = value; }
    }
    // 模板作业ID
    public int JobID
    {
        // The cast throws if JobID was never stored in ViewState.
        get { return (int)ViewState["JobID"]; }
        set { ViewState["JobID"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //只列出本教师授权的课程
            gw_Job.DataSource = new Tb_e_OffLineJobLogic().GetCourseListByTemplateJobID(JobID, WebSession.Teacher.TeacherID, 1);
            gw_Job.DataBind();
            CourseChooseListString = "";
        }
    }

    protected void ChkOption_CheckedChanged(object sender, EventArgs e)
    {
        GridViewRow row = (GridViewRow)((CheckBox)sender).Parent.Parent;
        // Each id is stored with a leading comma, e.g. ticking keys 5 then 7 gives ",5,7".
        string userSelect = "," + gw_Job.DataKeys[row.RowIndex].Values["JobID"].ToString();
        if (((CheckBox)sender).Checked)
        {
            CourseChooseListString += userSelect;
        }
        else
        {
            // The appended comma lets the last id match too: unticking 5 in ",5,7" gives ",5,7,",
            // then ",7,", then ",7" after TrimEnd.
            CourseChooseListString = (CourseChooseListString + ",").Replace(userSelect + ",", ",").TrimEnd(',');
        }
    }

    protected void ChkAll_CheckedChanged(object sender, EventArgs e)
    {
        // The string is rebuilt from scratch, so rows ticked earlier are not added twice.
        CourseChooseListString = "";
        for (int i = 0; i < gw_Job.Rows.Count; i++)
        {
            CheckBox chkOption = (CheckBox)gw_Job.Rows[i].FindControl("ChkOption");
            chkOption.Checked = ((CheckBox)sender).Checked;
            if (chkOption.Checked)
            {
                CourseChooseListString += "," + gw_Job.DataKeys[i].Values["JobID"].ToString();
            }
        }
    }

    /// <summary>
    /// 取出选中的作业编号，去掉前面的逗号
    /// </summary>
    public string GetCourseChooseListString()
    {
        return CourseChooseListString.TrimStart(',');
    }
}
