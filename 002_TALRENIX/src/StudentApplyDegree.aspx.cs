/*
 * Lets the logged-in student apply for a degree by uploading a zip or rar archive of materials. On
 * first load, BuildFormDataInfo checks three things: the student record, the open degree batches
 * and the student's existing degree applications. It binds gvDegreeApply, and enables btnSave only
 * if every check passes, storing the university code and batch ID in ViewState for later posts.
 * BindData then binds the degree conditions, and gvStudentDegree_RowDataBound can disable btnSave
 * again for any condition the student fails. On save, InputMachineExamData writes the archive to
 * disk and records its relative path in ViewState, and SaveData sends that path with the batch ID
 * to StudentDegreeLogic.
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

public partial class StudentCenter_GraduateManage_StudentApplyDegree : System.Web.UI.Page
{
    /// <summary>
    /// Messages are picked by position: BuildFormDataInfo and BindData use entries 0, 1, 2 and 4,
    /// so reordering the array changes which message each check shows.
    /// </summary>
    protected static string[] ErrorInfo = new string[] { "无法获取学生的数据信息！", "用户申请功能没有开启！", "此时不在学位申请期！", "用户不符合申请要求！", "用户已获得学位！" };
    /// <summary>
    /// 学生学号
    /// </summary>
    protected string _sStudentCode = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Read from the session on every request, postbacks included, because the field is not
        // kept across requests and SaveData needs it.
        _sStudentCode = TALRENIX.LMS.WebBase.WebSession.StudentSchoolInfomation.StudentCode;        

        // The checks run only on first load; on a postback, btnSave's enabled state and the
        // ViewState keys set below come back from ViewState.
        if (!Page.IsPostBack)
        {
            BuildFormDataInfo();
        }
    }

    /// <summary>
    /// Runs the eligibility checks in order, and each failure clears isCanApply. btnSave starts
    /// disabled and is enabled near the end only if isCanApply is still true, so a new check only
    /// needs to clear the flag.
    /// </summary>
    private void BuildFormDataInfo()
    {
        string sUniversityCode = "";
        bool isCanApply = true;
        btnSave.Enabled = false;
        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic graduateLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentGraduateLogic();
        DataTable dtSchoolInfo = graduateLogic.GetStudentAllInfoByCode(_sStudentCode);
        if (dtSchoolInfo.Rows.Count > 0)
        {
            // Kept in ViewState because InputMachineExamData builds the upload folder from it on a
            // later postback.
            sUniversityCode = dtSchoolInfo.Rows[0]["universitycode"].ToString();
            ViewState["_universityCode"] = sUniversityCode;

            //是否获取过学位资格
            string audit = dtSchoolInfo.Rows[0]["DegreeAudit"].ToString();
            // Only the exact value "Y" blocks here; the remaining checks still run, so
            // gvDegreeApply is still bound.
            if (audit == "Y")
            {
                lblInfo.Text = ErrorInfo[4];
                isCanApply = false;
            }

            TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic studentDegreeLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic();
            // A null or empty table means no degree batch is open for this university, and
            // applying is blocked.
            DataTable dtDegreeBatch = studentDegreeLogic.GetDegreeBatchs(sUniversityCode, "1", true, true);
            //获取学位批次记录信息
            if (dtDegreeBatch == null)
            {
                lblInfo.Text = ErrorInfo[2];
                isCanApply = false;
            }
            else if (dtDegreeBatch.Rows.Count == 0)
            {
                lblInfo.Text = ErrorInfo[2];
                isCanApply = false;
            }
            // dtSchoolInfo is reused for the student's degree application rows, which fill
            // gvDegreeApply whether or not applying is allowed.
            dtSchoolInfo = studentDegreeLogic.GetDegreeStudentInfo(_sStudentCode);
            if (dtSchoolInfo != null)
            {
                gvDegreeApply.DataSource = dtSchoolInfo;
                gvDegreeApply.DataBind();
                //是否有开启的申请批次
                if (isCanApply)
                {
                    DataView dv = dtSchoolInfo.DefaultView;
                    // Takes the first row with DegreeStatus '0' and ApplyStatus other than '1'. If
                    // that row's batch ID is not among the open batches, applying is blocked;
                    // later matching rows are not checked.
                    dv.RowFilter = " DegreeStatus='0' and ApplyStatus<>'1'";
                    if (dv.Count > 0)
                    {
                        string drbid = dv[0]["degreebatchid"].ToString();
                        DataRow[] drs = dtDegreeBatch.Select(" degreebatchid=" + drbid);
                        if (drs.Length == 0)
                        {
                            TALRENIX.LMS.WebBase.BasePage.MessgeBox(ErrorInfo[1], this.Page);
                            isCanApply = false;
                        }
                    }
                }
            }
            //记录申请批次以开启
            if (isCanApply)
            {
                // isCanApply can only be true here if dtDegreeBatch was non-null with at least one
                // row, so Rows[0] exists. The first open batch becomes the batch a new application
                // is filed under.
                string sDegreeBatchID = dtDegreeBatch.Rows[0]["degreebatchid"].ToString();
                ViewState["_degreeBatchID"] = sDegreeBatchID;
                // Enabled before BindData runs, so the per-condition checks in
                // gvStudentDegree_RowDataBound can still turn it off.
                btnSave.Enabled = true;
            }

            //获取学生申请条件
            BindData();
        }
        else
            TALRENIX.LMS.WebBase.BasePage.MessgeBox(ErrorInfo[0], this.Page);
    }

    /// <summary>
    /// 数据展示
    /// </summary>
    public void BindData()
    {
        TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic degreeLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic();
        DataTable dt = degreeLogic.GetStudentDegreeConditionInfo(_sStudentCode, 3);
        if (dt != null)
        {
            DataView dv = dt.DefaultView;
            // Rows whose mark is null are dropped. If none remain, applying is refused, and a null
            // table is treated like missing student data.
            dv.RowFilter = " mark is not null";
            if (dv.Count > 0)
            {
                // Binding fires gvStudentDegree_RowDataBound once per row, and any row may disable
                // btnSave.
                gvStudentDegree.DataSource = dv;
                gvStudentDegree.DataBind();
            }
            else
            {
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("学位申请条件全部为空，不允许申请", this.Page);
                btnSave.Enabled = false;
            }
        }
        else
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox(ErrorInfo[0], this.Page);
            btnSave.Enabled = false;
        }
    }

    /// <summary>
    /// 上传压缩文件学位申请材料
    /// </summary>
    private bool InputMachineExamData()
    {
        // On an empty upload or a wrong extension this shows a message and returns false. On
        // success the file is on disk and ViewState["_inputDatumDegreeFile"] holds its relative
        // path, which SaveData sends as datumpath.
        if (InputStudentApply.PostedFile.ContentLength == 0)
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("获取数据文件失败", this.Page);
            return false;
        }
        //大小
        string fileSize = Convert.ToString(InputStudentApply.PostedFile.ContentLength / 1024);//文件大小
        //文件路径
        string filePath = InputStudentApply.PostedFile.FileName;
        //文件全名
        int i = filePath.LastIndexOf("\\");//获取文件名开始字符位置，以便截取文件名
        // Keeps the text after the last backslash, e.g. "a.zip" from "C:\docs\a.zip". A name
        // without a backslash is kept whole, since LastIndexOf returns -1 and Substring(0) takes
        // everything.
        string FileName = filePath.Substring(i + 1);//文件全名
        //扩展名
        i = FileName.LastIndexOf(".");
        // The extension keeps its dot, or is empty when there is none. The comparison below is
        // case-sensitive, so ".ZIP" is refused.
        string FileType = i < 0 ? "" : FileName.Substring(i);//扩展名
        if (FileType != ".rar" && FileType != ".zip")
        {
            TALRENIX.LMS.WebBase.BasePage.MessgeBox("请输入压缩文件，如：zip,rar文件", this.Page);
            return false;
        }
        // The stored name is the student code, "_DatumDegree_", a timestamp down to
        // ten-thousandths of a second, then the extension, so repeated uploads by one student get
        // different names.
        string strName = _sStudentCode + "_DatumDegree_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + FileType;
        string path = "";
        string year = System.DateTime.Now.Year.ToString();
        string DateFolder = System.DateTime.Now.ToString("MMddHHmm");
        // The folder is DatumDegreePath, then the university code from ViewState, the current year
        // and the student code, each followed by a backslash; it is created if missing.
        path = TALRENIX.LMS.WebBase.WebUtility.DatumDegreePath + ViewState["_universityCode"] + "\\" + DateTime.Now.Year + "\\" + _sStudentCode + "\\";
        if (!System.IO.Directory.Exists(path))
        {
            System.IO.Directory.CreateDirectory(path);
        }
        // An existing file of the same name is deleted first, so SaveAs writes a fresh copy.
        if (System.IO.File.Exists(path + strName))
        {
            System.IO.File.Delete(path + strName);
        }
        InputStudentApply.PostedFile.SaveAs(path + strName);
        // The path is stored relative to a DatumDegree root with backslashes, e.g.
        // DatumDegree\U\Y\S\name.zip.
        ViewState["_inputDatumDegreeFile"] = "DatumDegree\\" + ViewState["_universityCode"] + "\\" + DateTime.Now.Year + "\\" + _sStudentCode + "\\" + strName;
        return true;
    }

    /// <summary>
    /// 学位申请材料提交
    /// </summary>
    private void SaveData()
    {
        string sErrorInfo = "";
        // Nothing is submitted unless the upload succeeded. ViewState["_degreeBatchID"] exists
        // only when BuildFormDataInfo enabled btnSave on first load.
        if (InputMachineExamData())
        {
            if (ViewState["_degreeBatchID"] != null)
            {
                Hashtable parameters = new Hashtable();
                parameters.Add("studentcode", _sStudentCode);
                parameters.Add("degreebatchid", ViewState["_degreeBatchID"].ToString());
                // A new application is sent with applystatus and degreestatus 0 and an empty
                // auditinfo.
                parameters.Add("applystatus", 0);
                parameters.Add("degreestatus", 0);
                parameters.Add("datumpath", ViewState["_inputDatumDegreeFile"]);
                parameters.Add("auditinfo", "");
                TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic studentDegreeLogic = new TALRENIX.LMS.BusinessLogic.StudentGraduate.StudentDegreeLogic();
                if (studentDegreeLogic.OpereteStudentApplyDegree(parameters, out sErrorInfo))
                {
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("信息成功提交", this.Page);

                }
                else
                    TALRENIX.LMS.WebBase.BasePage.MessgeBox("信息提交失败，原因：" + sErrorInfo, this.Page);
            }
            else
                TALRENIX.LMS.WebBase.BasePage.MessgeBox("无法获取批次信息，无法实现提交", this.Page);
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    protected void gvStudentDegree_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have RowIndex -1 and are skipped.
        if (e.Row.RowIndex > -1)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            string sConditionCode = drv["conditioncode"].ToString().Trim();
            string sSName = drv["name"].ToString().Trim();
            string sStandard = drv["mark"].ToString();
            string sStudentMark = drv["studentmark"].ToString();
            string sAttribute = drv["attribute"].ToString();

            // LabelMeet is written only on failure; a passing row keeps the text from the markup.
            Label lblMeet = (Label)e.Row.FindControl("LabelMeet");

            // Each failed condition disables btnSave, and nothing here re-enables it, so one
            // failing row blocks the whole application. Null marks were filtered out in BindData,
            // so this branch only sees empty-string marks.
            if (string.IsNullOrEmpty(sStandard))
            {
                lblMeet.Text = "缺少标准！";
                btnSave.Enabled = false;
            }
            else if (string.IsNullOrEmpty(sStudentMark))
            {
                lblMeet.Text = "未获得成绩，不符合学位要求！";
                btnSave.Enabled = false;
            }
            else
            {
                double dStandard = double.Parse(sStandard);
                double dStudentMark = double.Parse(sStudentMark);
                // Attribute "4" requires the student's mark to be at least the standard, e.g.
                // standard 60 with mark 55 fails. Attribute "5" requires it to be at most the
                // standard. Any other attribute is not checked.
                switch (sAttribute)
                {
                    case "4"://大于等于
                        if (dStandard > dStudentMark)
                        {
                            lblMeet.Text = "成绩不符合学位要求！";
                            btnSave.Enabled = false;
                        }
                        break;
                    case "5"://小于等于
                        if (dStandard < dStudentMark)
                        {
                            lblMeet.Text = "成绩不符合学位要求！";
                            btnSave.Enabled = false;
                        }
                        break;
                }
            }
        }
    }
    protected void gvDegreeApply_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowIndex > -1)
        {
            // Column 4 holds the stored file path. An empty cell renders as "&nbsp;", which is
            // treated as no file.
            string sFilePath = e.Row.Cells[4].Text.Trim() == "&nbsp;" ? "" : e.Row.Cells[4].Text.Trim();
            if ("" != sFilePath)
            {
                // For example, "DatumDegree\U\f.zip" becomes FileUploadPath +
                // "DatumDegree/U/f.zip", so the cell shows a web path.
                sFilePath = sFilePath.Replace("\\", "/");
                string sWebSeriverPath = "";
                sWebSeriverPath = TALRENIX.LMS.WebBase.WebUtility.FileUploadPath;
                e.Row.Cells[4].Text = sWebSeriverPath + sFilePath;
            }
        }
    }
}
