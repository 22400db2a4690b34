/*
 * Lets a teacher review a student's self-proposed thesis title. On the first load the page reads
 * the student, the batch and the title from the query string, fetches the current application row,
 * and shows one of three layouts based on the row's state text. The approve, reject and revoke
 * handlers each send the same Hashtable keys to AuditCustomTheme: batch, student, a state
 * character, auditor login, filtered title and remark. They differ only in the state value and the
 * checks made before sending, and on success each one leaves through btnBack_Click.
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
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Thesis;

public partial class TeacherCenter_Thesis_AuditCustomTheme : BasePage
{
    /// <summary>
    /// Shared by Page_Load and the three audit handlers; a new instance is created for each
    /// request.
    /// </summary>
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    /// <summary>
    /// Set on every load from the session teacher, including postbacks, and sent by each audit
    /// handler as the auditingman value.
    /// </summary>
    protected string LoginName
    {
        get { return (string)ViewState["LoginName"]; }
        set { ViewState["LoginName"] = value; }
    }
    /// <summary>
    /// Filled by AuditCustomTheme's out parameter; only btnCancelAccede_Click inspects it and shows
    /// it in its failure message.
    /// </summary>
    protected string sMessage = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        TeacherBaseInfo l_TeacherBaseInfo = WebSession.Teacher;
        LoginName = l_TeacherBaseInfo.LoginName;
        // Labels and visibility are set only on the first request; on postback they keep their
        // values from view state.
        if (!Page.IsPostBack)
        {
            // Each query parameter read here must be present, because a missing one returns null
            // and ToString then throws.
            lblRealName.Text = Request.QueryString["realname"].ToString();
            lblStudentCode.Text = Request.QueryString["studentcode"].ToString();
            lblTheme.Text = Request.QueryString["themename"].ToString();

            Hashtable l_htCustomTheme = new Hashtable();
            l_htCustomTheme.Add("WriteBatchID", Request.QueryString["writebatchid"].ToString());
            l_htCustomTheme.Add("StudentCode", Request.QueryString["studentcode"].ToString());
            // The lookup key is the batch id plus the student code; if no row comes back, every
            // label and row keeps its markup default.
            DataTable l_dtAuditState = m_TeacherLogic.GetCustomTheme(l_htCustomTheme);
            if (l_dtAuditState != null && l_dtAuditState.Rows.Count > 0)
            {
                lblAuditState.Text = l_dtAuditState.Rows[0]["APPLYSTATE"].ToString();
                lblCustomThemeEditTime.Text = l_dtAuditState.Rows[0]["applytime"].ToString();
                lblAuditTime.Text = l_dtAuditState.Rows[0]["auditingtime"].ToString();

                // The state column is compared as trimmed text against three fixed values; any
                // other value hides all three action rows and both state panels, so no audit
                // button is offered.
                if (lblAuditState.Text.Trim() == "等待审核")
                {
                    // Only the pending state puts the title in an editable textbox, so the teacher
                    // can change it before approving or rejecting.
                    txtCustomTheme.Text = l_dtAuditState.Rows[0]["TITLE"].ToString();
                    waitState.Visible = true;
                    State.Visible = false;
                    TrAudit1.Visible = true;
                    TrAudit2.Visible = false;
                    TrAudit3.Visible = false;
                    TrAuditTime.Visible = false;
                }
                else if (lblAuditState.Text.Trim() == "审核通过")
                {
                    // Once an application is decided, the title and remark are shown read-only in
                    // labels; approval shows TrAudit2, rejection shows TrAudit3.
                    lblCustomTheme.Text = l_dtAuditState.Rows[0]["TITLE"].ToString();
                    lblMessage.Text = l_dtAuditState.Rows[0]["AUDITINGREMARK"].ToString();
                    waitState.Visible = false;
                    State.Visible = true;
                    txtCustomTheme.Visible = false;
                    txtMessage.Visible = false;
                    lblCustomTheme.Visible = true;
                    lblMessage.Visible = true;
                    TrAudit1.Visible = false;
                    TrAudit2.Visible = true;
                    TrAudit3.Visible = false;
                    TrAuditTime.Visible = true;
                }
                else if (lblAuditState.Text.Trim() == "审核不通过")
                {
                    lblCustomTheme.Text = l_dtAuditState.Rows[0]["TITLE"].ToString();
                    lblMessage.Text = l_dtAuditState.Rows[0]["AUDITINGREMARK"].ToString();
                    waitState.Visible = false;
                    State.Visible = true;
                    txtCustomTheme.Visible = false;
                    txtMessage.Visible = false;
                    lblCustomTheme.Visible = true;
                    lblMessage.Visible = true;
                    TrAudit1.Visible = false;
                    TrAudit2.Visible = false;
                    TrAudit3.Visible = true;
                    TrAuditTime.Visible = true;
                }
                else
                {
                    waitState.Visible = false;
                    State.Visible = false;
                    TrAudit1.Visible = false;
                    TrAudit2.Visible = false;
                    TrAudit3.Visible = false;
                }
            }
        }
    }
    protected void btnAccede_Click(object sender, EventArgs e)
    {
        // Lengths are counted in bytes of the default system encoding, so under a two-byte code
        // page a limit of 1000 bytes is the 500 Chinese characters the message names.
        if (stringBytesLenght(txtMessage.Text) > 1000)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("提示：审核意见不能超过500个汉字！", this);
            return;
        }

        // Rejects an empty title as well as a long one; for example, 251 Chinese characters give
        // 502 bytes and fail.
        if (stringBytesLenght(txtCustomTheme.Text) > 500 || stringBytesLenght(txtCustomTheme.Text) == 0)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("自拟题目长度应在0--500字符之间(0-250个汉字之间)！", this);
            return;
        }

        Hashtable l_htCustomTheme = new Hashtable();
        l_htCustomTheme.Add("WriteBatchID", Request.QueryString["writebatchid"].ToString());
        l_htCustomTheme.Add("StudentCode", Request.QueryString["studentcode"].ToString());
        // '1' is the approval state; rejection sends '2' and revocation sends '0', each as a char
        // rather than a string.
        l_htCustomTheme.Add("ApplyState", '1');
        l_htCustomTheme.Add("auditingman", LoginName);
        // Both title and remark pass through StringFilter before being sent.
        l_htCustomTheme.Add("title", StringFilter(txtCustomTheme.Text.Trim()));
        l_htCustomTheme.Add("auditingremark", StringFilter(txtMessage.Text.Trim()));
        // On success the handler redirects away via btnBack_Click; on failure the teacher stays on
        // the page with a fixed message, and sMessage is not shown.
        if (m_TeacherLogic.AuditCustomTheme(l_htCustomTheme, out sMessage))
        {
            btnBack_Click(null, null);
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("审核通过失败！", this);
        }
    }

    protected void btnNotAccede_Click(object sender, EventArgs e)
    {
        // Same length checks as approval but in the opposite order, plus a required remark, so a
        // rejection must give a reason.
        if (stringBytesLenght(txtCustomTheme.Text) > 500 || stringBytesLenght(txtCustomTheme.Text) == 0)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("自拟题目长度应在0--500字符之间(0-250个汉字之间)！", this);
            return;
        }
        if (stringBytesLenght(txtMessage.Text) > 1000)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("提示：审核意见不能超过500个汉字！", this);
            return;
        }
        // A remark made only of spaces counts as empty because of the Trim.
        if (string.IsNullOrEmpty(txtMessage.Text.Trim()))
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("审核意见不能空！", this);
        }
        else
        {
            Hashtable l_htCustomTheme = new Hashtable();
            l_htCustomTheme.Add("WriteBatchID", Request.QueryString["writebatchid"].ToString());
            l_htCustomTheme.Add("StudentCode", Request.QueryString["studentcode"].ToString());
            l_htCustomTheme.Add("ApplyState", '2');
            l_htCustomTheme.Add("auditingman", LoginName);
            l_htCustomTheme.Add("title", StringFilter(txtCustomTheme.Text.Trim()));
            l_htCustomTheme.Add("auditingremark", StringFilter(txtMessage.Text.Trim()));
            if (m_TeacherLogic.AuditCustomTheme(l_htCustomTheme, out sMessage))
            {
                btnBack_Click(null, null);
            }
            else
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("审核不通过失败！", this);
            }
        }
    }

    protected void btnCancelAccede_Click(object sender, EventArgs e)
    {
        // Revocation makes no length checks, resends the title from the read-only label of a
        // decided application, and clears the remark.
        Hashtable l_htCustomTheme = new Hashtable();
        l_htCustomTheme.Add("WriteBatchID", Request.QueryString["writebatchid"].ToString());
        l_htCustomTheme.Add("StudentCode", Request.QueryString["studentcode"].ToString());
        l_htCustomTheme.Add("ApplyState", '0');
        l_htCustomTheme.Add("auditingman", LoginName);
        l_htCustomTheme.Add("title", StringFilter(lblCustomTheme.Text.Trim()));
        l_htCustomTheme.Add("auditingremark", "");
        // Succeeds only if the call returns true and also leaves sMessage empty; any text in
        // sMessage is treated as the failure reason and shown to the teacher.
        if (m_TeacherLogic.AuditCustomTheme(l_htCustomTheme, out sMessage) && sMessage == "")
        {
            btnBack_Click(null, null);
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("撤销审核失败。原因：" + sMessage, this);
        }
    }
    protected void btnBack_Click(object sender, EventArgs e)
    {
        // Rebuilds the return URL from four query parameters, reading the last as UniversityCode
        // and writing it as universitycode. A missing parameter makes ToString throw, and
        // Response.Redirect ends the request, so callers run nothing after it.
        Response.Redirect("ThesisTacheGrade.aspx?writebatchid=" + Request.QueryString["writebatchid"].ToString() + "&writetacheid=" + Request.QueryString["writetacheid"].ToString()+"&themeid="+Request.QueryString["themeid"].ToString()+"&universitycode="+Request.QueryString["UniversityCode"].ToString()+"");
    }
    /// <summary>
    /// 计算GB2312字符串长度, 1个汉字计算为2
    /// </summary>
    /// <param name="l_strTheString">要计算的字符传</param>
    /// <returns>字符串长度</returns>
    public static Int32 stringBytesLenght(string l_strTheString)
    {
        // In .NET Framework, Encoding.Default is the server's ANSI code page, so the byte count
        // depends on machine settings; a null argument makes GetBytes throw.
        Byte[] txtBytes = System.Text.Encoding.Default.GetBytes(l_strTheString);
        return txtBytes.Length;
    }

    /// <summary>
    /// Replaces straight single quotes with backticks and ASCII commas with full-width commas; for
    /// example, "a,b's" becomes "a，b`s".
    /// </summary>
    private string StringFilter(string l_strString)
    {
        string l_strSQL;
        l_strSQL = l_strString.Replace("'", "`");
        l_strSQL = l_strSQL.Replace(",", "，");

        return l_strSQL;
    }
}
