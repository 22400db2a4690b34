/*
 * Lets a student view degree conditions and apply for, or cancel, a degree application. Every
 * request copies the student code, university code and login name from the session into view-state
 * properties. On first load, the condition labels are filled, the open batches and existing
 * applications are bound with the buttons set to match, and the condition panel is shown. Two
 * buttons switch panels. The apply and cancel buttons send the selected batch to
 * StudentDegreeLogic, then reload the apply data after success so the controls reflect the new
 * state.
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
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.BusinessEntities;

public partial class StudentCenter_GraduateManage_StudentDegreeConditionAndApply : System.Web.UI.Page
{
    /// <summary>
    /// Sent as p_applytypecode when applying; the cancel request does not include it.
    /// </summary>
    private string applytypecode = "2";
    
    #region 页面加载事件
    protected static string[] ErrorInfo = new string[] {
            "无法获取学生的数据信息！", 
            "用户申请功能没有开启！",
            "此时不在学位申请期！",
            "用户不符合申请要求！",
            "用户已获得学位！" 
        };
    protected void Page_Load(object sender, EventArgs e)
    {
        // These assignments run before the postback check, so every request overwrites the
        // view-state values with the current session's.
        this.StudentCode  =  WebSession.StudentSchoolInfomation.StudentCode;
        this.UniversityCode = WebSession.StudentSchoolInfomation.UniversityCode;
        this.StudentLoginName = WebSession.Student.LoginName;
        if (!Page.IsPostBack)
        {
            InitConditionData();
            InitApplyData();
            ShowPanel("condition");
        }
    }
    #endregion

    #region 属性
    /// <summary>
    /// Each of these three properties is backed by view state, and its getter returns "" rather
    /// than null when nothing has been stored.
    /// </summary>
    public string StudentCode
    {
        get { return ViewState["StudentCode"] == null ? "" : ViewState["StudentCode"].ToString(); }
        set { ViewState["StudentCode"] = value; }
    }
    public string UniversityCode
    {
        get { return ViewState["UniversityCode"] == null ? "" : ViewState["UniversityCode"].ToString(); }
        set { ViewState["UniversityCode"] = value; }
    }
    public string StudentLoginName
    {
        get { return ViewState["StudentLoginName"] == null ? "" : ViewState["StudentLoginName"].ToString(); }
        set { ViewState["StudentLoginName"] = value; }
    }
    #endregion

    #region 数据加载
    private void InitConditionData()
    {
        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic studentdegreelogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic();
        DataTable dtdegreecondition = studentdegreelogic.getStudentDegreeCondition(this.StudentCode);
        // The labels are filled only when exactly one condition row comes back. Zero rows or
        // several rows leave them at their markup values.
        if (dtdegreecondition != null && dtdegreecondition.Rows.Count == 1)
        {
            LblDegreeCourseMinMark.Text = dtdegreecondition.Rows[0]["DegreeCourseMinMark"].ToString();
            LblDegreeCourseAvgMark.Text = dtdegreecondition.Rows[0]["DegreeCourseAvgMark"].ToString();
            LblDegreeEnglishMark.Text = dtdegreecondition.Rows[0]["DegreeEnglishMark"].ToString();
            LblThesisMark.Text = dtdegreecondition.Rows[0]["ThesisMark"].ToString();
            LblDissertationMark.Text = dtdegreecondition.Rows[0]["DissertationMark"].ToString();
            LblMarkupExamCredit.Text = dtdegreecondition.Rows[0]["MarkupExamCredit"].ToString();
            LblOther.Text = dtdegreecondition.Rows[0]["Other"].ToString();
        }
    }
    private void InitApplyData()
    {
        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic studentdegreelogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic();
        string applystartdate=""; string applyenddate="";
        // Batches are requested with the fixed arguments "1" and "1". Each batch is listed with
        // BatchCode as its text and BatchID as its value. The dates for the message are taken from
        // the first batch row only.
        DataTable dtBatch = studentdegreelogic.getDegreeBatch(this.UniversityCode, "1", "1");
        if (dtBatch != null && dtBatch.Rows.Count >= 1)
        {
            DdlDegreeBatch.DataSource = dtBatch.DefaultView;
            DdlDegreeBatch.DataTextField = "BatchCode";
            DdlDegreeBatch.DataValueField = "BatchID";
            DdlDegreeBatch.DataBind();
            applystartdate = dtBatch.Rows[0]["ApplyBDate"].ToString();
            applyenddate = dtBatch.Rows[0]["ApplyEDate"].ToString();
        }
        // Reset runs only after DataBind has copied the items and the dates have been read, so the
        // list and the message strings are kept.
        if (dtBatch != null) dtBatch.Reset();
        DataTable dtApply = studentdegreelogic.getStudentDegreeApplyInfoData(this.StudentCode);
        if (dtApply != null)
        {
            DltApply.DataSource = dtApply;
            DltApply.DataBind();
            // With no applications, the state depends only on whether any batch exists. With no
            // batch, the batch row is hidden and both buttons are disabled. With at least one
            // batch, applying is enabled and cancelling is disabled.
            if (dtApply.Rows.Count == 0)
            {
                if (DdlDegreeBatch.Items.Count == 0)
                {
                    TrBatch.Visible = false;
                    LblApplyMessage.Text = "<font color='red'>目前，尚未有可以申请的学位批次。如有疑问，请联系我们：400-555-0100</font>";
                    BtnApply.Enabled = false;
                    BtnCancelApply.Enabled = false;
                    
                }
                else
                {
                    TrBatch.Visible = true;
                    LblApplyMessage.Text = "<font color='red'>请注意：您可以在" + applystartdate +" 至" + applyenddate + " 内申请学位或者取消申请</font>";
                    BtnApply.Enabled = true;
                    BtnCancelApply.Enabled = false;                       
                }
            }
            else
            {
                // Only the last row (i == Count - 1) changes anything, so the final application in
                // the returned order alone decides the state of the controls.
                for (int i = 0; i < dtApply.Rows.Count; i++)
                {
                    DataRow dr = dtApply.Rows[i];
                    {
                        if (i == dtApply.Rows.Count - 1)
                        {
                            // When the list has items, the batch is selected only if its id is
                            // among them, so an id that is not listed is never assigned.
                            if (DdlDegreeBatch.Items.Count == 0 || DdlDegreeBatch.Items.FindByValue(dr["BatchID"].ToString()) != null) DdlDegreeBatch.SelectedValue = dr["BatchID"].ToString();
                            // A status of 1 locks everything. A status of 2 allows a new
                            // application. A status of 0 with AllowApply of 1 allows cancelling
                            // within the window. Any other combination leaves the controls as they
                            // already were.
                            if (dr["FinalAuditStatus"].ToString() == "1")//通过
                            {
                                TrBatch.Visible = false;
                                BtnApply.Enabled = false;
                                BtnCancelApply.Enabled = false;
                                LblApplyMessage.Text = "<font color='red'>您已申请并被审核通过了，所以无法再申请或取消申请</font>";
                            }
                            else if (dr["FinalAuditStatus"].ToString() == "2")//不通过
                            {
                                TrBatch.Visible = true;
                                BtnApply.Enabled = true;
                                BtnCancelApply.Enabled = false;
                            }
                            else if (dr["FinalAuditStatus"].ToString() == "0" && dr["AllowApply"].ToString() == "1")//正在审核
                            {
                                try
                                {
                                    // The window includes both end dates and is compared with the
                                    // server's local time. Outside the window only the closing
                                    // message is shown and the buttons are left unchanged.
                                    if (DateTime.Now >= Convert.ToDateTime(dr["ApplyBDate"].ToString()) && DateTime.Now <= Convert.ToDateTime(dr["ApplyEDate"].ToString()))
                                    {
                                        TrBatch.Visible = false;
                                        BtnApply.Enabled = false;
                                        BtnCancelApply.Enabled = true;
                                    }
                                    else
                                    {
                                        LblApplyMessage.Text = "<font color='red'>学位申请已截止</font>";
                                    }
                                }
                                catch
                                {
                                    LblApplyMessage.Text = "<font color='red'>学位批次学生申请时间设置错误！</font>";
                                }
                            }
                        }
                    }
                }
            }
        }
        // Reset runs after DataBind, so the DataList items already built are not affected.
        if (dtApply != null) dtApply.Reset();
    }
    #endregion
    #region 视图切换
    /// <summary>
    /// Any argument other than "condition" or "apply" leaves both panels as they are.
    /// </summary>
    private void ShowPanel(string show)
    {
        if (show == "condition") { PalDegreeCondition.Visible = true; PalDegreeApply.Visible = false; }
        else if (show == "apply") { PalDegreeCondition.Visible = false; PalDegreeApply.Visible = true; }
    }
    protected void BtnDegreeCondition_Click(object sender, EventArgs e)
    {
        ShowPanel("condition");
    }
    protected void BtnDegreeApply_Click(object sender, EventArgs e)
    {
        ShowPanel("apply");
    }
    #endregion

    #region 
    /// <summary>
    /// Sends the selected batch, student code, university code, apply type and login name, with
    /// every other filter blank or 0. A returned table with rows lists failures: it is stored in
    /// the session and shown by opening ErrorMessage.aspx in a new window. Otherwise a non-empty
    /// errmsg is shown. With neither, the apply data is reloaded before the success message.
    /// </summary>
    private void ApplyData()
    {
        string errmsg="";
        // The constructor argument is only an initial capacity; exactly 14 entries are added
        // below.
        Hashtable htParameIn = new Hashtable(14);
        htParameIn.Add("p_batchid", this.DdlDegreeBatch.SelectedValue);
        htParameIn.Add("p_studentcodes", this.StudentCode);
        htParameIn.Add("p_universitycode", this.UniversityCode);
        htParameIn.Add("p_lcentername", "");
        htParameIn.Add("p_lcentercode", "");
        htParameIn.Add("p_recruitbatchid", 0);
        htParameIn.Add("p_statusbatchid", 0);
        htParameIn.Add("p_levelid", 0);
        htParameIn.Add("p_specialityid", 0);
        htParameIn.Add("p_studentstyle", 0);
        htParameIn.Add("p_studentname", "");
        htParameIn.Add("p_universitystuno", "");
        htParameIn.Add("p_applytypecode", applytypecode);
        htParameIn.Add("p_operateman", this.StudentLoginName);
        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic studentdegreelogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic();
        DataTable dt= studentdegreelogic.setStudentApply(htParameIn,out errmsg);
        if (dt != null && dt.Rows.Count >= 1)
        {
             WebSession.ErrorMessage = "学位申请失败列表及失败原因";
             WebSession.ErrorTable = dt;
             // The startup script runs once the returned page loads in the browser, and datagrid
             // mode tells the error page to display the table from WebSession.ErrorTable.
             RegisterStartupScript("clientScript", "<script language=\"javascript\">window.open('ErrorMessage.aspx?ErrShowType=datagrid')</script>");
        }
        else if(errmsg!="")
        {
            JsUtility.MessageBox(errmsg, this);
        }
        else
        {
            InitApplyData();
            JsUtility.MessageBox("您已添加到申请名单中了。", this);    
        }
       
    }
    /// <summary>
    /// Cancels the application for the selected batch, using the same keys as ApplyData except that
    /// p_finalAuditstatus replaces p_applytypecode, again 14 entries. When the returned table has
    /// rows, nothing is displayed and the apply data is not reloaded. An errmsg is shown as a
    /// message box. Success reloads the apply data and then confirms.
    /// </summary>
    private void CancelApplyData()
    {
        string errmsg = "";
        Hashtable htParameIn = new Hashtable(15);
        htParameIn.Add("p_batchid", this.DdlDegreeBatch.SelectedValue);
        htParameIn.Add("p_studentcodes", this.StudentCode);
        htParameIn.Add("p_universitycode", this.UniversityCode);
        htParameIn.Add("p_lcentername", "");
        htParameIn.Add("p_lcentercode", "");
        htParameIn.Add("p_recruitbatchid", 0);
        htParameIn.Add("p_statusbatchid", 0);
        htParameIn.Add("p_levelid", 0);
        htParameIn.Add("p_specialityid", 0);
        htParameIn.Add("p_finalAuditstatus", "");  
        htParameIn.Add("p_studentstyle", 0);
        htParameIn.Add("p_studentname", "");
        htParameIn.Add("p_universitystuno", ""); 
        htParameIn.Add("p_operateman", this.StudentLoginName);
        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic studentdegreelogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic();
        DataTable dt = studentdegreelogic.deleteApply(htParameIn,out errmsg);
        if (dt != null && dt.Rows.Count >= 1)
        {
           
        }
        else if(errmsg!="")
        {
            JsUtility.MessageBox(errmsg, this);
        }
        else
        {
            InitApplyData();
            JsUtility.MessageBox("取消成功！", this);    
        }
       
    }
    protected void BtnApply_Click(object sender, EventArgs e)
    {
        ApplyData();
    }
    protected void BtnCancelApply_Click(object sender, EventArgs e)
    {
        CancelApplyData();
    }
    #endregion

    
}
