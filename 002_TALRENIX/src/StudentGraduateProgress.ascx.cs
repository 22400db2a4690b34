/*
 * Decides which graduation view the signed-in student sees and fills a summary of conditions and
 * estimated dates. The first graduation audit row chooses between the embedded current-progress
 * control and a history block shown after a failed audit. When no audit row exists, both sections
 * and the embedded control are hidden. On every load the condition details and estimated batch
 * dates are also filled, all queried through StudentGraduateLogic with a student code cached in
 * view state.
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

public class StudentCenter_Controls_StudentGraduateProgress : System.Web.UI.UserControl
{
    protected HtmlGenericControl ProcessNow;
    protected StudentCenter_Controls_StudentGraduateProcessNow StudentGraduateProcessNow1;
    protected HtmlGenericControl ConditionDetail;
    protected Label lblStudentStatusTitle;
    protected Label lblConditionBatchCode;
    protected Label lblConditionPreAuditDate;
    protected Label lblConditionCardIssueDate;
    protected Label lblConditionCardDistributeDate;
    protected Label lblConditionDetail;
    protected HtmlGenericControl ProcessHistory;
    protected Label lblTitlHistrory;
    protected Label lblTitalBatchCode;
    protected Label lblStuApplyStatusHistory;
    protected Label lblIsPassGraduateHistory;
    protected Label lblStuAuditStatusHistory;
    protected Label lblAuditType01History;
    protected Label lblAuditType02History;
    protected Label lblAuditType03History;
    protected Label lblUniReportStatusHistory;
    protected Label lblAuditStatusHistory;

    /// <summary>
    /// The student code is read from the session on first access and stored in ViewState, so later
    /// reads on that request and on postbacks reuse it. The cast assumes the session value is a
    /// string.
    /// </summary>
    private string StudentCode
    {
        get
        {
            Object _id = ViewState["StudentCode"];
            if (_id == null)
            {
                _id = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode;
                ViewState["StudentCode"] = _id;
            }
            return (string)_id;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        #region 

        //学生信息

        StudentGraduateLogic StudentGraduatelogic = new StudentGraduateLogic();
        DataTable dtgrastustatus = StudentGraduatelogic.GetStudentGraduateInfoData(StudentCode);
        if (dtgrastustatus.Rows.Count > 0)
        {
            BuildFormControlGraduteAuditData(dtgrastustatus.Rows[0]);
        }
        else 
        {
            // With no audit row there is nothing to show in either section, so both are hidden
            // along with the embedded control, while ConditionDetail stays visible.
            ProcessNow.Visible = false;
            StudentGraduateProcessNow1.Visible = false;
            ProcessHistory.Visible = false;
        }
        // The label is cleared first because BuildFormControlGraduateConditionData appends to
        // existing text. The "0" argument is passed to the query as given.
        lblConditionDetail.Text = string.Empty;
        dtgrastustatus = StudentGraduatelogic.GetStudentGraduateConditionData(StudentCode, "0");
        if (dtgrastustatus.Rows.Count > 0)
        {
            foreach (DataRow row in dtgrastustatus.Rows)
            {
                BuildFormControlGraduateConditionData(row);
            }
        }
        // Only the first estimate row is used, and its four values are shown raw, without date
        // formatting.
        dtgrastustatus = StudentGraduatelogic.GetStudentGraduateEstimatedinfoData(StudentCode);
        if (dtgrastustatus.Rows.Count > 0)
        {
            DataRow dRowTmp = dtgrastustatus.Rows[0];
            lblConditionBatchCode.Text = dRowTmp["estimateBatchCode"].ToString();
            lblConditionPreAuditDate.Text = dRowTmp["EstimateAuditDate"].ToString();
            lblConditionCardIssueDate.Text = dRowTmp["estimateCardIssueDate"].ToString();
            lblConditionCardDistributeDate.Text = dRowTmp["estimateCardDistributionDate"].ToString();
        }

        #endregion


    }
    #region 历史毕业进度
    /// <summary>
    /// 构建毕业审核数据
    /// </summary>
    private void BuildFormControlGraduteAuditData(DataRow dRow)
    {
        // An auditstatus of "2" hides the current-progress section and the embedded control, then
        // fills the history labels. Any other status shows the current section and hides both
        // ConditionDetail and the history block.
        if (dRow["auditstatus"].ToString() == "2")
        {
            ProcessNow.Visible = false;
            StudentGraduateProcessNow1.Visible = false;
            string strTmp= string.Empty ;
            lblTitalBatchCode.Text = "毕业批次：" + dRow["graduatebatchcode"].ToString();

            switch (dRow["stuApplyStatus"].ToString())
            {
                case "1": strTmp  = "申请毕业"; break;
                case "2": strTmp  = "申请毕业和学位"; break;
                case "3": strTmp  = "申请延期毕业"; break;
                default:  strTmp  = "未申请"; break;
            }
            lblStuApplyStatusHistory.Text= strTmp  ;

            strTmp = dRow["ispassgraduate"].ToString() == "1" ? "满足" : "不满足";
            lblIsPassGraduateHistory.Text = strTmp;

            switch (dRow["stuauditstatus"].ToString())//学生审核状态
            {
                case "1": strTmp = "正确"; break;
                case "2": strTmp = "需要改动"; break;
                default: strTmp = "待审核"; break;
            }
            lblStuAuditStatusHistory.Text = strTmp;

            lblAuditType01History.Text = dRow["audittype01"].ToString();
            lblAuditType02History.Text = dRow["audittype02"].ToString();
            lblAuditType03History.Text = dRow["audittype03"].ToString();
            
            // Inside this branch auditstatus is always "2", so this switch always produces the
            // not-passed text.
            switch (dRow["auditstatus"].ToString())
            {
                case "1": strTmp = "审核通过"; break;
                case "2": strTmp = "审核未通过"; break;
                default: strTmp = "待审核"; break;
            }
            lblAuditStatusHistory.Text = strTmp;
            lblUniReportStatusHistory.Text = dRow["unireportstatusname"].ToString();
        }
        else 
        {
            ProcessNow.Visible = true;
            StudentGraduateProcessNow1.Visible = true;
            ConditionDetail.Visible = false;
            ProcessHistory.Visible = false;
        }

        
    }
    
    #endregion


    /// <summary>
    /// 构建审核条件数据
    /// </summary>
    private void BuildFormControlGraduateConditionData(DataRow dRow)
    {
        // This works like the current-progress control's version but skips ConditionCode "35" and
        // "45" and cuts six leading characters from the name. A name shorter than six characters
        // throws ArgumentOutOfRangeException. Rows are joined with "<br>", and the first row is
        // written without one.
        if (dRow["mark"].ToString().Trim() != "" && dRow["ConditionCode"].ToString() != "35" && dRow["ConditionCode"].ToString() != "45")
        {
            if (lblConditionDetail.Text.Length > 0)
            {
                lblConditionDetail.Text = lblConditionDetail.Text + "<br>" + dRow["name"].ToString().Substring(6) + "&nbsp;" + dRow["mark"].ToString();
            }
            else 
            {
                lblConditionDetail.Text =  dRow["name"].ToString().Substring(6) + "&nbsp;" + dRow["mark"].ToString();
            }
        }
    }
}
