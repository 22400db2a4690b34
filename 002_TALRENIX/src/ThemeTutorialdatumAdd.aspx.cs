/*
 * Uploads one tutorial-material file for one of the teacher's thesis topics and records it. The
 * first load maps the session teacher ID into view state and fills the topic list. On submit the
 * handler validates the title, the file and its extension. It saves the file under
 * ThesisTutorialDatum\{theme}\{teacher}\ with a GUID name. It then passes the relative path and
 * form fields to AddThemeTutorial, and on success redirects to index.aspx.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Thesis;
using TALRENIX.LMS.BusinessLogic.Teaching;
using Open.Foundation.Utils;

public partial class TeacherCenter_Thesis_ThemeTutorialdatumAdd : BasePage
{
    protected HtmlForm form1;
    protected DropDownList dropThemeId;
    protected TextBox txtDatumtitle;
    protected TextBox txtDatumContent;
    protected FileUpload dropSavePath;
    protected Button btnOk;
    TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    protected string sAlertMessage = "";
    //经去函授站指导老师ID
    protected int strTeacherID
    {
        get { return (int)this.ViewState["TeacherID"]; }
        set { this.ViewState["TeacherID"] = m_TeacherLogic.GetOracleTeacherID(value); }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            strTeacherID = WebSession.Teacher.TeacherID;
            Hashtable l_htSearch = new Hashtable();
            l_htSearch.Add("TeacherID", int.Parse(this.ViewState["TeacherID"].ToString()));
            SetDropDownList(m_TeacherLogic.GetTeacherTheme(l_htSearch), dropThemeId, "title", "themeid", true);
        }
    }
    protected void btnOk_Click(object sender, EventArgs e)
    {
        // IsNullOrEmpty checks the untrimmed text, so a whitespace-only title passes this check.
        if (string.IsNullOrEmpty(txtDatumtitle.Text))
        {
            BasePage.MessgeBox("当前输入框不能空！", this);
            return;
        }
        if (txtDatumtitle.Text.Trim().Length > 1000)
        {
            BasePage.MessgeBox("当前输入档中的字符超长！", this);
            return;
        }
        string l_strThemeID, strSaveFilePath;
        l_strThemeID = dropThemeId.SelectedValue;
        // For "*" the folder uses the first real topic (item 1). With no such item the warning
        // shows but the method carries on with "*" as the theme ID.
        if (dropThemeId.SelectedValue == "*")
        {
            if (dropThemeId.Items.Count > 1)
            { l_strThemeID = dropThemeId.Items[1].Value; }
            else
            {
                BasePage.MessgeBox("警告：论题不存在！", this);
            }
        }
        // E.g. theme 7 and teacher 12 give "ThesisTutorialDatum\7\12\", relative to the upload
        // root.
        strSaveFilePath = "ThesisTutorialDatum\\" + l_strThemeID + "\\" + this.ViewState["TeacherID"].ToString() + "\\";


        string l_sFilename = dropSavePath.PostedFile.FileName;

        if (l_sFilename == "" || l_sFilename == null || dropSavePath.PostedFile.ContentLength == 0)
        {
            BasePage.MessgeBox("请选择文件,不能上传空文件！", this);
            return;
        }
        string[] l_Temp = l_sFilename.Split('\\');

        string l_Newfilename;
        // A GUID replaces the original name, so two uploads named "report.doc" get different
        // files; only the extension is kept.
        Guid g = System.Guid.NewGuid();
        l_Newfilename = g.ToString();
        string l_sExtension = FileUtility.GetFileExtension(dropSavePath.PostedFile.FileName);

        string l_sPathname = WebUtility.thesisFileUpLoadPath + strSaveFilePath + l_Newfilename + l_sExtension;

        try
        {
            // The comparison is exact and case-sensitive, so ".ZIP" or ".DOC" is rejected.
            if (l_sExtension != ".zip" && l_sExtension != ".rar" && l_sExtension != ".doc")
            {
                BasePage.MessgeBox("请输入zip、rar或doc文件", this);                
                return;
            }

            if (!System.IO.Directory.Exists(WebUtility.thesisFileUpLoadPath + strSaveFilePath))
            {
                System.IO.Directory.CreateDirectory(WebUtility.thesisFileUpLoadPath + strSaveFilePath);
            }

            if (System.IO.File.Exists(l_sPathname))
            {
                System.IO.File.Delete(l_sPathname);
            }


            // The record stores theme "0" for "*", even though the folder is named after the first
            // real topic.
            string l_DetailThemeID = "0";
            if (dropThemeId.SelectedValue != "*")
            {
                l_DetailThemeID = dropThemeId.SelectedValue;
            }

            // The file is written before the record is added, so a failed insert leaves the file
            // on disk.
            dropSavePath.PostedFile.SaveAs(l_sPathname);

            Hashtable l_htCondition = new Hashtable();
            l_htCondition.Add("datumtitle", txtDatumtitle.Text);
            l_htCondition.Add("datumcontent", txtDatumContent.Text);
            // The stored path is relative; the listing page prefixes it with the upload URL to
            // build the download link.
            l_htCondition.Add("savepath", strSaveFilePath + l_Newfilename + l_sExtension);
            l_htCondition.Add("teacherid", int.Parse(this.ViewState["TeacherID"].ToString()));
            l_htCondition.Add("themeid", l_DetailThemeID);

            if (m_TeacherLogic.AddThemeTutorial(l_htCondition, out sAlertMessage))
            {
                // On success the message is shown and the browser is sent to index.aspx.
                BasePage.MessgeBox(sAlertMessage, true, "index.aspx", this);
            }
            else
            {
                BasePage.MessgeBox(sAlertMessage, this);
            }
        }
        catch (Exception l_ex)
        {
            // Any exception from saving or inserting is reported by its message only.
            BasePage.MessgeBox(l_ex.Message, this);
        }
    }
   
}
