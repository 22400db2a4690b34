/*
 * Decides whether the logged-in student may apply to graduate in the current batch and saves the
 * answer. On first load it reads the student's graduate-info row and runs a chain of checks on
 * audit status, the batch flag and the application window. Each failed check hides the apply panel
 * and shows a message. A row that passes shows the stored choice in the radio list, and
 * btnSave_Click sends the selected choice to StudentGraduateLogic.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;
using TALRENIX.LMS.WebBase;

public class StudentCenter_Controls_StudentGraduateApply : System.Web.UI.UserControl
{
    protected HtmlGenericControl showStudentApply;
    protected Button btnSave;
    protected Label lblApplyTitle;
    protected RadioButtonList rblStuApplyStatus;
    protected Label lblShowTitle;

    /// <summary>
    /// Copied from the session to ViewState on first read and reused on postbacks.
    /// </summary>
    private string StudentCode
    {
        get
        {
            object obj = this.ViewState["StudentCode"];
            if (obj == null)
            {
                obj = WebSession.StudentSchoolInfomation.StudentCode;
                this.ViewState["StudentCode"] = obj;
            }
            return (string)obj;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            StudentGraduateLogic logic = new StudentGraduateLogic();
            DataTable dt = logic.GetStudentGraduateInfoData(StudentCode);
            // No row hides the apply panel and shows the not-yet-in-pre-audit message.
            if (dt.Rows.Count > 0)
            {
                BuildFormControlGraduteAuditData(dt.Rows[0]);
            }
            else
            {
                showStudentApply.Visible = false;
                lblShowTitle.Text = "目前，您尚未进入毕业预审环节，不能进行本次毕业申请。<br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;如有疑问，请联系我们：400-000-0000";
            }
        }
    }

    /// <summary>
    /// 创建毕业审核条件
    /// </summary>
    /// <param name="dRow"></param>
    void BuildFormControlGraduteAuditData(DataRow dRow)
    {
        // Order matters: status "1" (already graduated in the named batch) stops first, any status
        // other than "0" stops next, and only "0" reaches the batch and date checks.
        if (dRow["auditstatus"].ToString() == "1")
        {
            lblShowTitle.Text = String.Format("目前，您已在{0}批次毕业，不能进行重复毕业申请。<br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;如有疑问，请联系我们：400-000-0000", 
                dRow["graduatebatchcode"].ToString());
            showStudentApply.Visible = false;
            return;
        }

        if (dRow["auditstatus"].ToString() != "0")
        {
            lblShowTitle.Text = "目前，您尚未进入毕业预审环节，不能进行本次毕业申请。<br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;如有疑问，请联系我们：400-000-0000";
            showStudentApply.Visible = false;
            return;
        }

        // A batch flag of "0" means this batch needs no student application, so the panel stays
        // hidden.
        if (dRow["batchStuApplyStatus"].ToString() == "0")
        {
            lblShowTitle.Text = "目前，您已经进入毕业预审环节，本次不需要学生进行毕业申请，请填写和完成其他页签中要求的内容。<br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<br/>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
            showStudentApply.Visible = false;
            return;
        }

        // Dates are parsed from their string form, and an unparseable value makes
        // Convert.ToDateTime throw. A window opening tomorrow stops here and shows its range.
        if (Convert.ToDateTime(dRow["StuApplyStartDate"].ToString()) > DateTime.Now)
        {
            lblShowTitle.Text = string.Format("目前，您已经进入毕业预审环节，您可以在{0} 至{1}期间申请，目前不在申请期。",
                dRow["StuApplyStartDate"].ToString(), dRow["StuApplyEndDate"].ToString());
            showStudentApply.Visible = false;
            return;
        }


        // The start is already past at this point, so this check and the next split on the end
        // date: a window ending tomorrow shows the apply prompt, while one that ended yesterday
        // goes to the closed branch.
        if (Convert.ToDateTime(dRow["StuApplyStartDate"].ToString()) <= DateTime.Now && Convert.ToDateTime(dRow["StuApplyEndDate"].ToString()) >= DateTime.Now)
        {
            lblApplyTitle.Text =
                String.Format("您已进入{0}毕业批次的预审阶段，是否申请本批次毕业：<br/> &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;*申请时间： {1} 至{2}",
                    dRow["graduatebatchcode"].ToString(), dRow["StuApplyStartDate"].ToString(), dRow["StuApplyEndDate"].ToString());
            lblShowTitle.Visible = false;
        }

        // After the deadline the panel stays visible but disabled, so the stored choice can still
        // be seen.
        if (Convert.ToDateTime(dRow["StuApplyEndDate"].ToString()) < DateTime.Now)
        {
            lblApplyTitle.Text = String.Format("本批次毕业申请已截止，您的申请情况是：");
            lblShowTitle.Visible = false;
            rblStuApplyStatus.Enabled = false;
            btnSave.Enabled = false;
        }

        // An empty stored status leaves nothing selected, and a value with no matching item is
        // ignored.
        if (dRow["stuapplystatus"].ToString() != "")
        {
            ListItem li = rblStuApplyStatus.Items.FindByValue(dRow["stuapplystatus"].ToString());
            if (li != null)
                li.Selected = true;
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        string error = string.Empty;
        // Without a selection the click does nothing and shows no message.
        if (rblStuApplyStatus.SelectedItem != null)
        {
            StudentGraduateLogic logic = new StudentGraduateLogic();
            // Failure comes back as a false return, and the reason comes back through error, which
            // is shown to the student.
            if (logic.SetStudentGraduateApplyStatus(StudentCode,
                rblStuApplyStatus.SelectedValue, out error))
            {
                BasePage.MessgeBox("信息成功提交", this.Page);
            }
            else
            {
                BasePage.MessgeBox("信息提交失败，原因：" + error, this.Page);
            }
        }
    }
}
