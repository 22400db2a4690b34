/*
 * Shows a graduating student's pre-audit status and, while the batch's review window is open, lets
 * the student confirm or flag their personal details. On first load, InitDataNew checks the
 * student type and passes the first graduate-batch row to BuildFormDataStudentInfo. Its ordered
 * checks choose the message in lblStudentAuditInfo, the panel visibility and whether child
 * controls are editable, and they store the batch ID in ViewState only for audit status "0".
 * btnSave_Click requires that batch ID and gathers the chosen status, the correction text and the
 * StudentSchoolInfo2 fields into a Hashtable. It leaves the Hashtable in Session under
 * "_studentGraduateComfirmData" for the confirmation page and submits it through
 * StudentGraduateLogic.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class StudentCenter_GraduateManage_StudentApplyGraduate : System.Web.UI.Page
{
    public static string[] ErrorInfo = new string[] { "无法获取您的数据信息!", "当前非毕业申请期!", "用户申请功能没有开启!", "此时不在用户申请期!", "您不符合申请要求!", "您已毕业，不需要再申请!", "您不属于当期毕业审核批次!" };
    private string _strStudentCode = "C0000000000000000000000";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Re-read on every request, because btnSave_Click on a postback needs it and the field is
        // not kept across requests.
        _strStudentCode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode;

        if (!Page.IsPostBack)
        {
            InitDataNew();
        }
    }



    /// <summary>
    /// 数据初始
    /// </summary>
    private void InitDataNew()
    {
        DataTable dt;
        int i = 0;
        // Comment editing starts off and is turned on only by BuildFormDataStudentInfo.
        StudentSelfComment9.blnCanDoEdit = false;


        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic studentGraduateLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic();

        #region 学员是否毕业
        dt = studentGraduateLogic.GetStudentAllInfoByCode(_strStudentCode);
        if (dt.Rows.Count > 0)
        {
            string sStudentType = dt.Rows[0]["studenttype"].ToString();
            // Student types "11" and "12" show ErrorInfo[5] and disable saving, but initialisation
            // continues, so the batch status is still displayed.
            if (sStudentType == "11" || sStudentType == "12")
            {
                lblError.Text = ErrorInfo[5];
                btnSave.Enabled = false;
            }
        }
        #endregion

        //  获取批次信息
        //  如果批次信息存在，那么编辑
        dt = studentGraduateLogic.GetStudentGraduateInfoData(_strStudentCode);        
        // Only the first batch row is used; with no row, the review panel is hidden.
        if (dt.Rows.Count > 0)
        {            
            BuildFormDataStudentInfo(dt.Rows[0]);
        }
        else
        {
            //如果获取批次信息没有
            lblStudentAuditInfo.Text = "目前，您尚未进入毕业预审环节，不能进行个人信息审核。<br/>" +
                                        "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;如有疑问，请联系我们：400-000-0000";
            showStudentGradauteAuditinfo.Visible = false;            
        }
        //获取学生评语及上传证明等信息 
        dt = studentGraduateLogic.GetStudentCommentDataInfo(_strStudentCode);
        // dvComment is bound whenever the table is not null, even when it has no rows.
        if (dt != null)
        {
            dvComment.DataSource = dt.DefaultView;
            dvComment.DataBind();

            if (dt.Rows.Count > 0)
            {
            }
        }
    }

    /// <summary>
    /// Most checks return early. Audit status "1" returns with comment editing still on, while any
    /// other value but "0" turns it off; both hide the panel. For status "0", IsToIssueStu "0" or a
    /// start date still in the future also end early.
    /// </summary>
    private void BuildFormDataStudentInfo(DataRow dRow)
    {        
        StudentSelfComment9.blnCanDoEdit = true;


        if (dRow["auditstatus"].ToString() == "1")
        {
            lblStudentAuditInfo.Text = string.Format("目前，您已在{0}批次毕业，不能进行重复个人信息审核。<br/>" +
                                                 "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;如有疑问，请联系我们：400-000-0000",
                                                 (dRow["graduatebatchcode"].ToString()));
            showStudentGradauteAuditinfo.Visible = false;
            return;
        }

        if (dRow["auditstatus"].ToString() != "0")
        {
            //如果获取批次信息没有
            lblStudentAuditInfo.Text = "目前，您尚未进入毕业预审环节，不能进行个人信息审核。<br/>" +
                                        "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;如有疑问，请联系我们：400-000-0000";
            showStudentGradauteAuditinfo.Visible = false;
            StudentSelfComment9.blnCanDoEdit = false; 
            return;
        }



        // Stored before the IsToIssueStu and date checks, so btnSave_Click finds a batch ID for
        // every status "0" row, whatever those checks decide.
        this.ViewState["_graduateBatchID"] = dRow["graduatebatchid"].ToString();

        if (dRow["IsToIssueStu"].ToString() == "0")
        {
            lblStudentAuditInfo.Text = "目前，您已经进入毕业预审环节，本次毕业不允许修改信息，请填写和完成其他页签中要求的内容。";
            showStudentGradauteAuditinfo.Visible = false;
            return;
        }

        if (Convert.ToDateTime(dRow["StuAuditStartDate"].ToString()) > DateTime.Now)
        {
            lblStudentAuditInfo.Text = string.Format("目前，您已经进入毕业预审环节，您可以在{0} 至{1}期间审核，目前不在审核期。",
                                                    (dRow["StuAuditStartDate"].ToString()),
                                                    (dRow["StuAuditEndDate"].ToString()));
            showStudentGradauteAuditinfo.Visible = false;
            return;
        }

        
        // Inside the window, with both ends inclusive, the panel is shown and StudentSchoolInfo2
        // is made editable.
        if ((Convert.ToDateTime(dRow["StuAuditStartDate"].ToString())) <= DateTime.Now && (Convert.ToDateTime(dRow["StuAuditEndDate"].ToString()) >= DateTime.Now))
        {
            lblStudentAuditInfo.Text = string.Format("您已进入{0}毕业批次的预审阶段，请审核您的个人信息：<br/>" +
                                                    "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;*审核时间： {1} 至{2}",
                                                    dRow["graduatebatchcode"].ToString(),
                                                    dRow["StuAuditStartDate"].ToString(),
                                                    dRow["StuAuditEndDate"].ToString());
            showStudentGradauteAuditinfo.Visible = true;
            StudentSchoolInfo2.blnIsEdit = true;
        }

        // After the end date, the text is replaced and the status choice and btnSave are disabled.
        // The method does not return, so the stored status is still pre-selected below. This
        // branch and the one above cannot both apply, because the start date is already known to
        // be past.
        if (Convert.ToDateTime(dRow["StuAuditEndDate"].ToString()) < DateTime.Now)
        {
            lblStudentAuditInfo.Text = "本批次个人信息审核已截止，您的审核情况是：";
            rblAuditStatus.Enabled = false;
            lblAuditStatusTitle.Text = "";
            btnSave.Enabled = false;
        }

        if (dRow["stuauditstatus"].ToString() != "")
        {
            ListItem li = rblAuditStatus.Items.FindByValue(dRow["stuauditstatus"].ToString());
            if (li != null)
            {
                li.Selected = true;
                // Value "1" hides the correction text box and its title; any other stored value,
                // e.g. "2", shows them.
                if (li.Value == "1")
                {
                    txtWaitCorrectinfo.Style["display"] = "none";
                    lblAuditStatusTitle.Style["display"] = "none";
                }
                else
                {
                    txtWaitCorrectinfo.Style["display"] = "block";
                    lblAuditStatusTitle.Style["display"] = "block";
                }
            }

            txtWaitCorrectinfo.Text = dRow["waitcorrectinfo"].ToString();
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        string strErrorInfo = "";
        // The batch ID is present only when BuildFormDataStudentInfo reached a status "0" row on
        // first load.
        if (this.ViewState["_graduateBatchID"] != null && _strStudentCode!=null)
        {
            if (rblAuditStatus.SelectedItem != null)
            {
                //系统毕业审批批次ID
                //学生学号
                //毕业审批学生审阅信息表维护
                //(0:待审核; 1:审核通过; 2:待更正)
                //单位联系人固定电话
                //已毕业政治面貌
                //单位名称
                //工作单位电话
                //单位联系地址邮编
                //单位联系地址
                Hashtable parameters = new Hashtable();
                parameters.Add("studentcode", _strStudentCode);
                parameters.Add("graduatebatchid", this.ViewState["_graduateBatchID"].ToString());
                parameters.Add("auditstatus", rblAuditStatus.SelectedItem.Value);
                parameters.Add("waitcorrectinfo", txtWaitCorrectinfo.Text);
                parameters.Add("politics", StudentSchoolInfo2.stuPolitics);
                parameters.Add("company", StudentSchoolInfo2.stuCompany);
                parameters.Add("officephone", StudentSchoolInfo2.stuOfficePhone);
                parameters.Add("postcode", StudentSchoolInfo2.stuPostCode);
                parameters.Add("postaddress", StudentSchoolInfo2.stuPostAddress);
                // Saved to Session before submitting, so the confirmation page can read it even if
                // this submission fails.
                Session["_studentGraduateComfirmData"] = parameters;
                TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic studentGraduateLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic();
                if (studentGraduateLogic.SetStudentGraduteInfo(parameters, out strErrorInfo))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("信息成功提交", this.Page);
                }
                else
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("信息提交失败，原因：" + strErrorInfo , this.Page);
            }
            else
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("请核实信息是否正确", this.Page);
        }
        else
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("无法获取批次信息，无法实现提交", this.Page);
    }

    protected void ButtonSelfCommandSave_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Builds a script that opens url in a fixed-size window without toolbars. It registers the
    /// script under a random key from 0 to 9999998, so separate calls in one request usually
    /// register separate blocks; a repeated key keeps only the first block.
    /// </summary>
    private void PopupWindow(string url, int width, int height, int top, int left, System.Web.UI.Page page)
    {
        Random ra = new Random();
        string replString;
        int ranID = ra.Next(9999999);
        {
            replString = ranID.ToString();
        }

        string script = @"<SCRIPT LANGUAGE=""javascript"">
<!--
 window.open (""" + url + @""", ""newwindow"", ""height=" + height.ToString() + @", width=" + width.ToString() + @", top=" + top.ToString() + @", left=" + left.ToString() + @", toolbar=no, menubar=no, scrollbars=no, resizable=no,location=no, status=no,alwaysRaised=yes,z-look=yes"");
-->
</SCRIPT>
";
        page.ClientScript.RegisterClientScriptBlock(page.GetType(), replString, script);

    }
}
