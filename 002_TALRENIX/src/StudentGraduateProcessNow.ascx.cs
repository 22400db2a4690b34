/*
 * Fills a read-only panel with the signed-in student's current graduation progress: batch and
 * audit data, paper material status, condition notes, and certificate and document issue details.
 * Page_Load runs four queries on every request, postbacks included, using the session's student
 * code. It passes the resulting rows to the BuildFormControl methods, which only write label text.
 * The audit row also sets the title and decides whether the conditions panel is shown. A query
 * that returns no rows leaves its labels untouched.
 */
using System;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;
using System.Data;

public class StudentCenter_Controls_StudentGraduateProcessNow : System.Web.UI.UserControl
{
    protected Label lblTitle;
    protected Label lblGraduateBatchCode;
    protected Panel pnlShowGraduateCondition;
    protected Label lblGraduateConditon;
    protected Label lblGraduateApplyDate;
    protected Label lblStudentAuditDate;
    protected Label lblCardIssueDate;
    protected Label lblCardDistributionDate;
    protected Label lblStuApplyStatus;
    protected Label lblIsPassGraduate;
    protected Label lblStuAuditStatus;
    protected Label lblWaitcorrectinfo;
    protected Label lblAuditType01;
    protected Label lblAuditTypeRemark01;
    protected Label lblAuditType02;
    protected Label lblAuditTypeRemark02;
    protected Label lblAuditType03;
    protected Label lblAuditTypeRemark03;
    protected Label lblUniReportStatus;
    protected Label lblAuditStatus;
    protected Label lblPhotoStatus;
    protected Label lblRegistStatus;
    protected Label lblDigitalPhotoStatus;
    protected Label lblOtherStatus;
    protected Label lblGraduateCardNO;
    protected Label lblGraduateCardISSUEDATE;
    protected Label lblGraduateCardDistributeDate;
    protected Label lblGraduateCardUniversityRemark;
    protected Label lblGraduateDocNO;
    protected Label lblGraduateDocDistributeDate;
    protected Label lblGraduateDocUniversityRemark;
    protected Label lblGraduateCardReceivedate;
    protected Label lblGraduateDocReceivedate;

    protected void Page_Load(object sender, EventArgs e)
    {
        string StudentCode="C0000000000000000000001";

        StudentCode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode;
        //学生信息

        StudentGraduateLogic StudentGraduatelogic = new StudentGraduateLogic();
        // Only the first row of the audit table is used, and any further rows are ignored.
        DataTable dtgrastustatus = StudentGraduatelogic.GetStudentGraduateInfoData(StudentCode);
        if (dtgrastustatus.Rows.Count > 0)
        {
            BuildFormControlGraduteAuditData(dtgrastustatus.Rows[0]);
        }
        dtgrastustatus = StudentGraduatelogic.GetStudentGraduateStuPaperStuffData(StudentCode);
        if (dtgrastustatus.Rows.Count > 0)
        {
            BuildFormControlGraduateStuPaperStuffData(dtgrastustatus.Rows[0]);
        }

        // The label is cleared before the loop because BuildFormControlGraduateConditionData
        // appends to whatever text the label already holds. The "2" argument is passed to the
        // query as given.
        dtgrastustatus = StudentGraduatelogic.GetStudentGraduateConditionData(StudentCode, "2");
        if (dtgrastustatus.Rows.Count > 0)
        {
            lblGraduateConditon.Text = "";
            foreach (DataRow row in dtgrastustatus.Rows)
            {
                BuildFormControlGraduateConditionData(row);
            }
        }



        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentCardLogic StudentCardLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentCardLogic();
        dtgrastustatus = StudentCardLogic.GetStudentCardInfo(StudentCode);
        if (dtgrastustatus.Rows.Count > 0)
        {

            // Every card row is applied in turn, so rows with the same CardTypeCode overwrite one
            // another and the last one wins.
            foreach (DataRow row in dtgrastustatus.Rows)
            {
                BuildFormControlDocDistributeData(row);
            }
        }
    }
    /// <summary>
    /// 构建审核条件数据
    /// </summary>
    private void BuildFormControlGraduateConditionData(DataRow dRow)
    {
        // A row is shown only when its trimmed mark is not blank and its ConditionCode is neither
        // "46" nor "47". The name loses its first five characters, so a name shorter than five
        // characters makes Substring throw ArgumentOutOfRangeException. Example: kept rows A then
        // B give "nameA&nbsp;markA<br>nameB&nbsp;markB", where the names are already cut.
        if (dRow["mark"].ToString().Trim() != "" && dRow["ConditionCode"].ToString() != "46" && dRow["ConditionCode"].ToString() != "47")
        {
            if (lblGraduateConditon.Text.Length > 0)
            {
                lblGraduateConditon.Text = lblGraduateConditon.Text + "<br>" + dRow["name"].ToString().Substring(5) + "&nbsp;" + dRow["mark"].ToString();
            }
            else
            {
                lblGraduateConditon.Text = dRow["name"].ToString().Substring(5) + "&nbsp;" + dRow["mark"].ToString();
            }
        }
    }

    /// <summary>
    /// 构建毕业审核数据
    /// </summary>
    private void BuildFormControlGraduteAuditData(DataRow dRow)
    {
        lblGraduateBatchCode.Text = dRow["graduatebatchcode"].ToString();
        lblCardIssueDate.Text = dRow["cardissuedate"].ToString();
        lblCardDistributionDate.Text = dRow["CardDistributionDate"].ToString();
        string strStuAppicationTemp = dRow["batchStuApplyStatus"].ToString(); //批次申请状态
        // A batchStuApplyStatus of "1" means the batch takes student applications. In that case
        // the window is shown as "start 至 end" in yyyy-MM-dd form, and stuApplyStatus "1", "2" and
        // "3" map to applying for graduation, graduation with degree, or deferred graduation;
        // anything else shows not applied. Any other batch status writes "no application needed"
        // into both labels. An empty or unparsable date string makes Convert.ToDateTime throw
        // FormatException.
        if (strStuAppicationTemp == "1")
        {
            lblGraduateApplyDate.Text = Convert.ToDateTime(dRow["StuApplyStartDate"].ToString()).ToString("yyyy-MM-dd") + " 至 " + Convert.ToDateTime(dRow["StuApplyEndDate"].ToString()).ToString("yyyy-MM-dd");
            switch (dRow["stuApplyStatus"].ToString())
            {
                case "1": strStuAppicationTemp = "申请毕业"; break;
                case "2": strStuAppicationTemp = "申请毕业和学位"; break;
                case "3": strStuAppicationTemp = "申请延期毕业"; break;
                default: strStuAppicationTemp = "未申请"; break;
            }
            lblStuApplyStatus.Text = strStuAppicationTemp;
        }
        else
        {
            lblGraduateApplyDate.Text = "不需要学生申请";
            lblStuApplyStatus.Text = "不需要学生申请";
        }

        string isToIssueStu=dRow["IsToIssueStu"].ToString();
        // The student self-audit follows the same pattern. When IsToIssueStu is "1", the audit
        // window is shown, and stuauditstatus "1" maps to correct, "2" to needs changes, and
        // anything else to pending. strStuAppicationTemp is reused here as a scratch string.
        if (isToIssueStu == "1")
        {
            lblStudentAuditDate.Text = Convert.ToDateTime(dRow["StuAuditStartDate"].ToString()).ToString("yyyy-MM-dd") + " 至 " + Convert.ToDateTime(dRow["StuAuditEndDate"].ToString()).ToString("yyyy-MM-dd");
            switch (dRow["stuauditstatus"].ToString())//学生审核状态
            {
                case "1": strStuAppicationTemp = "正确"; break;
                case "2": strStuAppicationTemp = "需要改动"; break;
                default: strStuAppicationTemp = "待审核"; break;
            }
            lblStuAuditStatus.Text = strStuAppicationTemp;
        }
        else
        {
            lblStudentAuditDate.Text = "不需要学生审核";
            lblStuAuditStatus.Text = "不需要学生审核";

        }
        // Only "1" counts as meeting the graduation conditions; any other value, empty included,
        // shows not met.
        strStuAppicationTemp = dRow["ispassgraduate"].ToString() == "1" ? "满足" : "不满足";

        lblIsPassGraduate.Text = strStuAppicationTemp;
        lblWaitcorrectinfo.Text = "备注：" + dRow["Waitcorrectinfo"].ToString();



        lblAuditType01.Text = dRow["audittype01"].ToString();
        lblAuditTypeRemark01.Text = "备注：" + dRow["audittyperemark01"].ToString();
        lblAuditType02.Text = dRow["audittype02"].ToString();
        lblAuditTypeRemark02.Text = "备注：" + dRow["audittyperemark02"].ToString();
        lblAuditType03.Text = dRow["audittype03"].ToString();
        lblAuditTypeRemark03.Text = "备注：" + dRow["audittyperemark03"].ToString();

        // An auditstatus of "1" sets a congratulation title naming the batch and hides the
        // conditions panel. A "2" shows not passed and leaves lblTitle unchanged. Any other value
        // shows pending and sets the pre-audit title, so an empty status with batch code B tells
        // the student they have entered batch B's pre-audit stage.
        switch (dRow["auditstatus"].ToString())
        {
            case "1": strStuAppicationTemp = "审核通过";
                lblTitle.Text = string.Format("恭喜您，成为{0}批次的毕业生！", dRow["graduatebatchcode"].ToString());
                pnlShowGraduateCondition.Visible = false;
                break;
            case "2": strStuAppicationTemp = "审核未通过"; break;
            default: lblTitle.Text = string.Format(" 目前，您已进入{0}毕业批次的预审阶段：", dRow["graduatebatchcode"].ToString());
                strStuAppicationTemp = "待审核";  break;
        }
        lblAuditStatus.Text = strStuAppicationTemp;
        lblUniReportStatus.Text = dRow["unireportstatusname"].ToString();
    }

    /// <summary>
    /// 构建学生纸制材料信息
    /// </summary>
    /// <param name="dRow"></param>
    private void BuildFormControlGraduateStuPaperStuffData(DataRow dRow)
    {
        //照片
        lblPhotoStatus.Text = dRow["photostatus"].ToString();
        //纸制材料
        lblRegistStatus.Text = dRow["REGISTERPAPERSTATUS"].ToString();
        //其他材料
        lblOtherStatus.Text = dRow["THERESTSTATUS"].ToString();
        //电子照片
        lblDigitalPhotoStatus.Text = dRow["digitalphotostatus"].ToString();
    }


    private void BuildFormControlDocDistributeData(DataRow dRow)
    {

        // A CardTypeCode of "2" fills the lblGraduateCard labels, and "5" fills the lblGraduateDoc
        // labels, which have no issue-date label; other codes are ignored. In both cases, a
        // trimmed lcprovidestatus of "1" shows issued and anything else shows not issued.
        switch (dRow["CardTypeCode"].ToString())
        {
            case "2":
                lblGraduateCardNO.Text = dRow["cardcode"].ToString();
                lblGraduateCardISSUEDATE.Text = dRow["issuedate"].ToString();
                lblGraduateCardDistributeDate.Text = dRow["distributedate"].ToString();
                lblGraduateCardUniversityRemark.Text = dRow["universityremark"].ToString();
                lblGraduateCardReceivedate.Text = dRow["lcprovidestatus"].ToString().Trim() == "1" ? "已发放" : "未发放";
                break;
            case "5":
                lblGraduateDocNO.Text = dRow["cardcode"].ToString();
                lblGraduateDocDistributeDate.Text = dRow["distributedate"].ToString();
                lblGraduateDocUniversityRemark.Text = dRow["universityremark"].ToString();
                lblGraduateDocReceivedate.Text = dRow["lcprovidestatus"].ToString().Trim() == "1" ? "已发放" : "未发放";
                break;
            default:
                break;

        }
    }
}
