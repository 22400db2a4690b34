/*
 * Lets a student submit a preference application with an optional attachment. The first request
 * reads the student code from the session and redirects to the tip page if the student is no
 * longer studying. It then keeps the login name and preference type in ViewState so the Save
 * postback can read them. Saving checks the attachment size, stores the file through
 * tUploadAddFile, and inserts the application through InsertPreferenceApply.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.StudentFinance;
using System.IO;
using TALRENIX.LMS.WebBase;
using System.Collections;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessEntities.User;


public partial class StudentCenter_TeachingManage_StudentApplyPreferenceDetail : System.Web.UI.Page
{
    /// <summary>
    /// Backed by ViewState because Page_Load sets these values only on the first request, while
    /// btnSave_Click runs on a later postback.
    /// </summary>
    protected string strStudentCode
    {
        get { return (string)ViewState["StudentCode"]; }
        set { ViewState["StudentCode"] = value; }
    }
    protected string strLoginName
    {
        get { return (string)ViewState["LoginName"]; }
        set { ViewState["LoginName"] = value; }
    }
    protected string strPreferenceType
    {
        get { return (string)ViewState["PreferenceType"]; }
        set { ViewState["PreferenceType"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            StudentSchoolInfo studentschoolinfo = WebSession.StudentSchoolInfomation;
            strStudentCode = studentschoolinfo.StudentCode;

            #region 是否继续学习
            BaseLogic LogicStudyInfo = new BaseLogic();
            bool blIsStudy = LogicStudyInfo.IsStudy(strStudentCode);
            if (!blIsStudy)
            {
                // The single-argument Response.Redirect ends the response, so the remaining lines
                // of the first-load setup do not run for a student who is not studying.
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }
            #endregion

            strLoginName = WebSession.Student.LoginName;
            // A missing query parameter becomes an empty string rather than null.
            strPreferenceType = Request.QueryString["PreferenceType"] == null ? string.Empty : Request.QueryString["PreferenceType"].ToString();
            // The display name comes from the query string, so it is HTML-encoded before it goes
            // into the label.
            lblPreferenceWay.Text = Request.QueryString["PreferenceTypeName"] == null ? string.Empty : HttpUtility.HtmlEncode(Request.QueryString["PreferenceTypeName"].ToString());
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        string str = "";
        // An empty file input skips all attachment checks, and str stays "".
        if (UploadAddFile.Value.Trim() != "")
        {
            if (UploadAddFile.PostedFile.ContentLength == 0)
            {
                BasePage.MessgeBox("上传附件长度为0字节，请检查后再上传！", this);
                return;
            }
            // 5242880 bytes is 5 × 1024 × 1024, so a file of exactly 5 MB is still accepted.
            if (UploadAddFile.PostedFile.ContentLength > 5242880)
            {
                BasePage.MessgeBox("上传附件长度应小于等于5M字节，请检查后再上传！", this);
                return;
            }
            str = tUploadAddFile();
            // tUploadAddFile returns the literal "false" for a rejected extension; otherwise it
            // returns the saved file name, or "" when nothing was posted.
            if (str == "false")
            {
                BasePage.MessgeBox("上传附件类型必须为“JPG”、“DOC”、“RAR”、“ZIP”文件！", this);
                return;
            }
        }
        StudentPreferenceLogic logicSpl = new StudentPreferenceLogic();
        Hashtable htP = new Hashtable();
        Hashtable htS = new Hashtable();

        htP.Add("v_StudentCode", this.strStudentCode);
        // A new application always goes in with apply type "1", status "0" and empty audit fields.
        htP.Add("v_ApplyType", "1");
        htP.Add("V_PreferenceType", this.strPreferenceType);
        htP.Add("V_UploadFile", str);
        htP.Add("v_ApplyMan", this.strLoginName);
        htP.Add("V_ApplyReason", this.txtApplyReason.Text.ToString());
        htP.Add("v_AuditMan", "");
        htP.Add("v_AuditContent", "");
        htP.Add("v_Status", "0");

        logicSpl.InsertPreferenceApply(htP);
        BasePage.MessgeBox("申请成功！", this.Page);
        // Disabling the button stops a second submission from the same rendered page.
        btnSave.Enabled = false;
    }

    public string tUploadAddFile()
    {
        #region 上传附件
        string strFile;
        if (UploadAddFile.PostedFile.ContentLength > 0)
        {
            string filename = UploadAddFile.PostedFile.FileName;
            // The last dot decides the extension, so "scan.v2.JPG" yields ".JPG", which is
            // lowercased for the check; a name with no dot is rejected.
            int p = filename.LastIndexOf(".");
            if (p < 0)
            {
                return "false";
            }
            string strExtension = filename.Substring(p);
            //获取后缀名
            if (strExtension.ToLower() != ".jpg" && strExtension.ToLower() != ".doc" && strExtension.ToLower() != ".rar" && strExtension.ToLower() != ".zip")
            {
                return "false";
            }
            // The time parts are not zero-padded, so hour 9, minute 5 and second 7 append "957".
            strFile = strStudentCode + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + strExtension;

            // The path and file name are joined directly, so PreferencePath must end with a
            // directory separator.
            string strPath = TALRENIX.LMS.WebBase.WebUtility.PreferencePath;
            //创建目录
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }

            // Any existing file with the same name is deleted before SaveAs writes the new upload.
            if (File.Exists(strPath + strFile))
            {
                File.Delete(strPath + strFile);
            }

            UploadAddFile.PostedFile.SaveAs(strPath + strFile);
        }
        else
        {
            strFile = "";
        }
        return strFile;

        #endregion
    }
}
