/*
 * Lets a student submit an application for one course under one of three apply types, chosen by
 * the ApplyType query parameter, with an optional attached file. On the first request Page_Load
 * checks that the student is still studying and reads the course and plan IDs from the query
 * string. It then maps the apply type to a study-mode code, a charge flag and an upload folder,
 * and keeps all of these in ViewState. On postback btnSave_Click checks any attachment and saves
 * it through tUploadAddFile. It then sends the stored values, the reason and the file name to
 * InsertAvoidCourseApply.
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
using System.IO;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentCourse;

public partial class StudentCenter_TeachingManage_StudentApplyAvoidCourse : System.Web.UI.Page
{
    /// <summary>
    /// The first three string properties cast the ViewState entry directly and return null until
    /// Page_Load assigns them; the int and later string properties fall back to 0 or an empty
    /// string when the key is absent.
    /// </summary>
    protected string strUniversityCode
    {
        get { return (string)ViewState["UniversityCode"]; }
        set { ViewState["UniversityCode"] = value; }
    }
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
    protected int intTeachPlanID
    {
        get 
        {
            object objTeachPlanID = ViewState["TeachPlanID"];
            return objTeachPlanID == null ? 0 : (int)objTeachPlanID; 
        }
        set { ViewState["TeachPlanID"] = value; }
    }
    protected int intApplyType
    {
        get
        {
            object objApplyType = ViewState["ApplyType"];
            return objApplyType == null ? 0 : (int)objApplyType; 
        }
        set { ViewState["ApplyType"] = value; }
    }
    protected int intCourseID
    {
        get
        {
            object objCourseID = ViewState["CourseID"];
            return objCourseID == null ? 0 : (int)objCourseID; 
        }
        set { ViewState["CourseID"] = value; }
    }

    protected int intUpbuildCourseID
    {
        get
        {
            object objUpbuildCourseID = ViewState["UpbuildCourseID"];
            return objUpbuildCourseID == null ? 0 : (int)objUpbuildCourseID; 
        }
        set { ViewState["UpbuildCourseID"] = value; }
    }
	
    /// <summary>
    /// Study-mode code chosen in Page_Load from the apply type and passed as v_StudyCouMode; it
    /// stays empty when the type is not 1, 2 or 3.
    /// </summary>
    protected string strStudyCouMode
    {
        get
        {
            object objStudyCouMode = ViewState["StudyCouMode"];
            return objStudyCouMode == null ? string.Empty : (string)objStudyCouMode;
        }
        set { ViewState["StudyCouMode"] = value; }
    }

    protected string strNeedCharge
    {
        get
        {
            object objNeedCharge= ViewState["NeedCharge"];
            return objNeedCharge == null ? string.Empty : (string)objNeedCharge;
        }
        set { ViewState["NeedCharge"] = value; }
    }

    /// <summary>
    /// Folder for saved attachments; tUploadAddFile joins it to the file name by plain
    /// concatenation, so the configured path must end with a directory separator.
    /// </summary>
    protected string strUploadDirectory
    {
        get
        {
            object objUploadDirectory = ViewState["UploadDirectory"];
            return objUploadDirectory == null ? string.Empty : (string)objUploadDirectory;
        }
        set { ViewState["UploadDirectory"] = value; }
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; on postback every value comes back from ViewState
        // instead.
        if (!IsPostBack)
        {
            StudentSchoolInfo oStudentSchoolInfomation = WebSession.StudentSchoolInfomation;

            strStudentCode = oStudentSchoolInfomation.StudentCode;

            #region 判断学员是否在学
            BaseLogic oStudentCourseBaseLogic = new BaseLogic();
            bool IsOpen = oStudentCourseBaseLogic.IsStudy(strStudentCode);
            if (!IsOpen)
            {
                // Response.Redirect ends the response here, so a student who is not studying never
                // reaches the query-string parsing below.
                Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy].ToString());
            }
            #endregion

            strLoginName = WebSession.User.LoginName;
            strUniversityCode = oStudentSchoolInfomation.UniversityCode;
           
            lblUniversityName.Text = new UniversityLogic().GetNameByCode(oStudentSchoolInfomation.UniversityCode);

            // All four parameters must be present and integer: a missing one makes ToString throw,
            // and a non-numeric one makes Convert.ToInt32 throw.
            intApplyType = Convert.ToInt32(Request.QueryString["ApplyType"].ToString());
            intCourseID = Convert.ToInt32(Request.QueryString["CourseID"].ToString());
            intUpbuildCourseID = Convert.ToInt32(Request.QueryString["UpbuildCourseID"].ToString());
            intTeachPlanID = Convert.ToInt32(Request.QueryString["TeachPlanID"].ToString());

            // Each type picks a study-mode code, whether the application is charged and where its
            // attachment is stored; only type 3 sets the charge flag to Y, and any other value
            // leaves all three empty.
            if (intApplyType == 1)//免修
            {
                strStudyCouMode = "05";
                strNeedCharge = "N";
                strUploadDirectory = WebUtility.MianXiuFilePath;
            }
            else if (intApplyType == 2)//代修
	        {
                strStudyCouMode = "03";
                strNeedCharge = "N";
                strUploadDirectory = WebUtility.DaiXiuFilePath;
            }
            else if (intApplyType == 3)//免考
            {
                strStudyCouMode = "06";
                strNeedCharge = "Y";
                strUploadDirectory = WebUtility.MianKaoFilePath;
            }

            // The title and type labels follow the same three cases; any other type leaves both
            // labels unchanged.
            if (intApplyType == 1)
            {
                lblTitle.Text = "课程免修申请";
                lblApplyType.Text = "免修";
            }
            else if (intApplyType == 2)
            {
                lblTitle.Text = "课程代修申请";
                lblApplyType.Text  = "代修";
            }
            else if (intApplyType == 3)
            {
                lblTitle.Text = "课程免考申请";
                lblApplyType.Text = "免考";
            }

            // The course name is not looked up from the ID but taken from the query string, so it
            // is HTML-encoded before display.
            lblCourse.Text = Server.HtmlEncode(Request.QueryString["UpbuildCourseName"].ToString());

            StudentSelectCourseLogic oStudentSelectCourseLogic = new StudentSelectCourseLogic();
            Hashtable htCondition = new Hashtable();
            htCondition.Clear();
            htCondition.Add("UniversityCode", strUniversityCode);
            // The rule text is chosen per university and per apply type; only the first returned
            // row is shown, and with no rows the label is left unchanged.
            htCondition.Add("States", intApplyType);
            DataTable dtbDescription= oStudentSelectCourseLogic.GetStudentApplyAvoidDescription(htCondition);
            if (dtbDescription.Rows.Count > 0)
            {
                lblApplyRule.Text = dtbDescription.Rows[0]["Description"].ToString().Trim();
            }
        }

    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Stays empty when no file is chosen, so the application is stored with an empty file
        // name.
        string sUploadFileFileName = "";
        //检查上传附件规则
        if (UploadAddFile.Value.Trim() != "")
        {
            // A chosen file with no bytes is rejected here, which also means tUploadAddFile,
            // called below, always sees a positive length.
            if (UploadAddFile.PostedFile.ContentLength == 0)
            {
                BasePage.MessgeBox("上传附件长度为0字节，请检查后再上传！", this);
                return;
            }
            // The limit is 1024*1024*5 = 5,242,880 bytes; a file of exactly that size still
            // passes.
            if (UploadAddFile.PostedFile.ContentLength > 1024 * 1024 * 5)
            {
                BasePage.MessgeBox("上传附件长度应小于等于5M字节，请检查后再上传！", this);
                return;
            }
            sUploadFileFileName = tUploadAddFile();
            // tUploadAddFile reports a missing or disallowed extension through the literal string
            // false rather than an exception.
            if (sUploadFileFileName == "false")
            {
                BasePage.MessgeBox("上传附件类型必须为“JPG”、“DOC”、“RAR”、“ZIP”文件！", this);
                return;
            }
        }
            
        StudentSelectCourseLogic oStudentSelectCourseLogic = new StudentSelectCourseLogic();
        Hashtable htCondition = new Hashtable();
        Hashtable htReturnValue = new Hashtable();
        htCondition.Clear();
        htCondition.Add("v_StudentCode", strStudentCode);
        htCondition.Add("v_ApplyType", intApplyType);
        htCondition.Add("v_CourseID", intCourseID);
        htCondition.Add("v_UpbuildCourseID", intUpbuildCourseID);
        htCondition.Add("v_TeachPlanID", intTeachPlanID);
        htCondition.Add("v_NeedCharge", strNeedCharge);
        htCondition.Add("v_ChooseMan", strLoginName);
        htCondition.Add("v_ChooseManType", "0");
        htCondition.Add("v_UniversityCode", strUniversityCode);
        htCondition.Add("v_StudyCouMode", strStudyCouMode);
        htCondition.Add("v_ApplyReason", txtApplyReason.Text.Trim().ToString());
        htCondition.Add("v_UploadFile", sUploadFileFileName);
            
        htReturnValue = oStudentSelectCourseLogic.InsertAvoidCourseApply(htCondition);
        // OperateInfo of 1 means success; any other value is itself the message shown to the
        // student.
        if (htReturnValue["OperateInfo"].ToString() != "1")
        {
            BasePage.MessgeBox(htReturnValue["OperateInfo"].ToString(), this.Page);
        }
        else if (htReturnValue["OperateInfo"].ToString() == "1")
        {
            BasePage.MessgeBox("申请成功！", this.Page);
        }

        // The button is disabled after any submitted attempt, success or not; the early returns
        // above leave it enabled so the student can retry with another file.
        btnSave.Enabled = false;
    }

    /// <summary>
    /// Returns the saved file name, the string false for a missing or disallowed extension, or an
    /// empty string when the posted file has no content.
    /// </summary>
    public String tUploadAddFile()
    {
        string sFileName = "";
        if (this.UploadAddFile.PostedFile.ContentLength > 0)  
        {
            string sFile = UploadAddFile.PostedFile.FileName;

            // The extension starts at the last dot and includes it, so archive.tar.gz yields .gz
            // and is rejected; a name with no dot is rejected at once.
            int iExtensionStartP = sFile.LastIndexOf(".");
            if (iExtensionStartP < 0)
            {
                return "false";
            }
            string sExtension = sFile.Substring(iExtensionStartP);

            // ToLower makes the comparison case-insensitive, so photo.JPG passes as .jpg.
            if (sExtension.ToLower() != ".jpg"
                && sExtension.ToLower() != ".doc"
                && sExtension.ToLower() != ".rar" 
                && sExtension.ToLower() != ".zip")
            {
                return "false";
            }

            // The name is the student code, the date and time parts down to the second without
            // zero padding, and the original extension; for example a time of 9:05:03 contributes
            // 953.
            sFileName = strStudentCode + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString()
               + System.DateTime.Now.Day.ToString() + System.DateTime.Now.Hour.ToString()
               + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString()
               + sExtension;

            string FolderPath = strUploadDirectory; //取得保存文件的目录文件夹
            if (!Directory.Exists(FolderPath))
            {
                Directory.CreateDirectory(FolderPath);
            }
            // Two uploads by the same student in the same second produce the same name, and in
            // that case the earlier file is deleted and replaced.
            if (File.Exists(FolderPath + sFileName))
            {
                File.Delete(FolderPath + sFileName);
            }

            UploadAddFile.PostedFile.SaveAs(FolderPath + sFileName);
            return sFileName;
            
        }

        return "";
    }
}
