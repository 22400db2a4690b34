/*
 * Lets a student view and edit graduation records: family members, work resume entries and a
 * self-appraisal text. Both grids are fed through ObjectDataSource events that inject the cached
 * StudentCode and copy text-box values into the entity being saved, while the footer-row add
 * buttons save directly through the logic classes. blnCanDoEdit, kept in ViewState, decides in
 * Page_Load whether the edit controls appear, and the resume list also hides its New button once
 * four entries exist. The self-appraisal is loaded on the first request and saved through
 * StudentGraduateLogic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Teaching;
using System.Data;
using System.Collections;

public partial class StudentCenter_Controls_StudentSelfComment : System.Web.UI.UserControl
{
    /// <summary>
    /// 当前登录学生的学习中心代码
    /// </summary>
    private string StudentCode
    {
        get
        {
            // The first read copies the session's current StudentCode into ViewState; later reads,
            // postbacks included, return that stored value even if the session's current school
            // has changed since.
            object objStudentCode = this.ViewState["StudentCode"];
            if (objStudentCode == null)
            {
                objStudentCode = WebSession.StudentSchoolInfomation.StudentCode; ;
                this.ViewState["StudentCode"] = objStudentCode;
            }

            return (string)objStudentCode;
        }
    }

    public bool blnCanDoEdit
    {
        get
        {
            // With nothing stored the default is editable; the int 1 written here and the "1"
            // written by the setter both read back as true through ToString.
            object o = this.ViewState["_blnCanDoEdit"];
            if (o == null)
            {
                this.ViewState["_blnCanDoEdit"] = 1;
                return true;
            }
            return o.ToString() == "1" ? true : false;
        }
        set
        {
            this.ViewState["_blnCanDoEdit"] = value ? "1" : "0";
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, before the first-load fetch, so the flag must be assigned before
        // this control's Load for it to apply. Column indexes 4 and 3 are positional, so
        // reordering the grid columns changes what gets hidden.
        if (!blnCanDoEdit)
        {
            gvFamily.Columns[4].Visible = false;
            gvResume.Columns[3].Visible = false;
            btnNewFamily.Visible = false;
            btnNewResume.Visible = false;
            ButtonSelfCommandSave.Visible = false;
            txtSelfCommand.Enabled = false;
            lblTitle.Text = "目前，您尚未进入毕业预审环节，不需要填写个人简历与鉴定";
        }

        if (!Page.IsPostBack)
        {
            getStudentCommentData();
        }
    }

    /// <summary>
    /// 自我鉴定
    /// </summary>
    protected void getStudentCommentData()
    {
        StudentGraduateLogic studentGraduateLogic = new StudentGraduateLogic();
        DataTable dt = studentGraduateLogic.GetStudentCommentDataInfo(StudentCode);

        // Only the first row's selfcomment is used; a null or empty result leaves the text box as
        // it is.
        if (dt != null && dt.Rows.Count > 0)
        {
            txtSelfCommand.Text = dt.Rows[0]["selfcomment"].ToString();
        }
    }


    #region 学生家庭成员情况处理

    protected void ObjectDataSourceFamilyList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        // The key must match the select method's parameter name.
        e.InputParameters["l_sStudentCode"] = StudentCode;
    }

    protected void ObjectDataSourceFamilyDetail_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        StudentFamily sf = (StudentFamily)e.InputParameters[0];
        // A new record gets id 0 and the cached StudentCode; any field the data source left empty
        // is taken from the footer text box in the matching cell, cells 0 to 3 in order.
        sf.FamilyNumberId = 0;
        sf.StudentCode = StudentCode;

        if (String.IsNullOrEmpty(sf.Name))
            sf.Name = ((TextBox)gvFamily.FooterRow.Cells[0].FindControl("txtName")).Text;
        if (String.IsNullOrEmpty(sf.RelationsSelf))
            sf.RelationsSelf = ((TextBox)gvFamily.FooterRow.Cells[1].FindControl("txtRelationsSelf")).Text;
        if (String.IsNullOrEmpty(sf.WorksUnit))
            sf.WorksUnit = ((TextBox)gvFamily.FooterRow.Cells[2].FindControl("txtWorksUnit")).Text;
        if (String.IsNullOrEmpty(sf.PhoneLinkNo))
            sf.PhoneLinkNo = ((TextBox)gvFamily.FooterRow.Cells[3].FindControl("txtPhoneLinkNo")).Text;
    }

    protected void ObjectDataSourceFamilyDetail_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        StudentFamily sf = (StudentFamily)e.InputParameters[0];

        // Reads from the row at EditIndex, so the grid must be in edit mode; with EditIndex at -1
        // the Rows lookup throws.
        if (String.IsNullOrEmpty(sf.Name))
            sf.Name = ((TextBox)gvFamily.Rows[gvFamily.EditIndex].Cells[0].FindControl("TextBoxName")).Text;
        if (String.IsNullOrEmpty(sf.RelationsSelf))
            sf.RelationsSelf = ((TextBox)gvFamily.Rows[gvFamily.EditIndex].Cells[1].FindControl("TextBoxRelationsSelf")).Text;
        if (String.IsNullOrEmpty(sf.WorksUnit))
            sf.WorksUnit = ((TextBox)gvFamily.Rows[gvFamily.EditIndex].Cells[2].FindControl("TextBoxWorksUnit")).Text;
        if (String.IsNullOrEmpty(sf.PhoneLinkNo))
            sf.PhoneLinkNo = ((TextBox)gvFamily.Rows[gvFamily.EditIndex].Cells[3].FindControl("TextBoxPhoneLinkNo")).Text;

    }

    protected void ObjectDataSourceFamilyDetail_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Edit mode is left only on success, so a failed row stays open for correction; the
        // exception is rethrown so the failure reaches the page instead of being dropped.
        if (e.Exception == null)
        {
            gvFamily.EditIndex = -1;
        }
        else
            throw e.Exception;
    }

    protected void ObjectDataSourceFamilyDetail_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
            gvFamily.EditIndex = -1;
        }
        else
            throw e.Exception;
    }

    protected void btnAddFamily_Click(object sender, EventArgs e)
    {
        StudentFamily sf = new StudentFamily();
        sf.FamilyNumberId = 0;
        sf.StudentCode = StudentCode;

        if (String.IsNullOrEmpty(sf.Name))
            sf.Name = ((TextBox)gvFamily.FooterRow.Cells[0].FindControl("txtName")).Text;
        if (String.IsNullOrEmpty(sf.RelationsSelf))
            sf.RelationsSelf = ((TextBox)gvFamily.FooterRow.Cells[1].FindControl("txtRelationsSelf")).Text;
        if (String.IsNullOrEmpty(sf.WorksUnit))
            sf.WorksUnit = ((TextBox)gvFamily.FooterRow.Cells[2].FindControl("txtWorksUnit")).Text;
        if (String.IsNullOrEmpty(sf.PhoneLinkNo))
            sf.PhoneLinkNo = ((TextBox)gvFamily.FooterRow.Cells[3].FindControl("txtPhoneLinkNo")).Text;

        StudentFamilyLogic sfl = new StudentFamilyLogic();
        // Saves directly rather than through the data source. When the save returns false, the
        // footer stays open and the New button stays disabled, so the typed values remain for
        // another try.
        bool blnSuccess = sfl.OperateStudentFamilyData(sf);
        if (blnSuccess)
        {
            gvFamily.ShowFooter = false;
            btnNewFamily.Enabled = true;
        }
    }

    protected void btnCancelFamily_Click(object sender, EventArgs e)
    {
        // Closes the entry row without saving and re-enables the button that opened it.
        gvFamily.ShowFooter = false;
        btnNewFamily.Enabled = true;
    }

    #endregion

    #region GridView Family 附加处理相关

    protected void gvFamily_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Every command routed here must carry a numeric row index, because it is converted and
        // used to fetch a row before the command name is checked; a bad index throws.
        int index = Convert.ToInt32(e.CommandArgument);
        GridViewRow row = gvFamily.Rows[index];

        switch (e.CommandName)
        {
            case ("Edit"):
                gvFamily.EditIndex = index;
                break;
            default:
                break;
        }

    }

    protected void btnNewFamily_Click(object sender, EventArgs e)
    {
        // Shows the footer entry row and disables this button until the add or cancel handler
        // re-enables it.
        gvFamily.ShowFooter = true;
        btnNewFamily.Enabled = false;
    }

    #endregion 

    #region 简历

    protected void ObjectDataSourceResumeList_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["l_sStudentCode"] = StudentCode;
    }

    protected void ObjectDataSourceResumeList_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // ReturnValue must be a DataTable. With 4 rows the New button is hidden; with 3 rows it
        // shows only when editing is allowed, which matches what Page_Load does.
        int intCount = ((DataTable)e.ReturnValue).Rows.Count;
        if (intCount >= 4)
        {
            btnNewResume.Visible = false;
        }
        else
            btnNewResume.Visible = this.blnCanDoEdit;
    }

    protected void ObjectDataSourceResumeDetail_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        StudentResume sr = (StudentResume)e.InputParameters[0];
        // The new entry gets id 0 and the cached StudentCode; the other fields come from the data
        // source as bound.
        sr.ResumeId = 0;
        sr.StudentCode = StudentCode;
    }

    protected void ObjectDataSourceResumeDetail_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        StudentResume sr = (StudentResume)e.InputParameters[0];

        if (String.IsNullOrEmpty(sr.StartDate.ToString()))
            sr.StartDate = Convert.ToDateTime(((TextBox)gvResume.Rows[gvResume.EditIndex].Cells[0].FindControl("TextBoxStartDate")).Text);
        if (String.IsNullOrEmpty(sr.EndDate.ToString()))
            sr.EndDate = Convert.ToDateTime(((TextBox)gvResume.Rows[gvResume.EditIndex].Cells[0].FindControl("TextBoxEndDate")).Text);
        // Empty text fields are filled from the edit row's text boxes, with WorkResume in cell 1
        // and Duty in cell 2.
        if (String.IsNullOrEmpty(sr.WorkResume))
            sr.WorkResume = ((TextBox)gvResume.Rows[gvResume.EditIndex].Cells[1].FindControl("TextBoxWorkResume")).Text;
        if (String.IsNullOrEmpty(sr.Duty))
            sr.Duty = ((TextBox)gvResume.Rows[gvResume.EditIndex].Cells[2].FindControl("TextBoxDuty")).Text;

    }

    /// <summary>
    /// Success needs no action here; only failures are rethrown so that they reach the page.
    /// </summary>
    protected void ObjectDataSourceResumeDetail_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
        }
        else
            throw e.Exception;
    }

    protected void ObjectDataSourceResumeDetail_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
        }
        else
            throw e.Exception;
    }

    protected void ObjectDataSourceResumeDetail_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception == null)
        {
        }
        else
            throw e.Exception;
    }

    protected void btnNewResume_Click(object sender, EventArgs e)
    {
        gvResume.ShowFooter = true;
        btnNewResume.Enabled = false;
    }

    protected void btnAddResume_Click(object sender, EventArgs e)
    {
        StudentResume sr = new StudentResume();
        sr.ResumeId = 0;
        sr.StudentCode = StudentCode;

        // Both dates come from text boxes in cell 0 and are parsed with Convert.ToDateTime, so
        // empty or unparsable text throws before anything is saved.
        sr.StartDate = Convert.ToDateTime(((TextBox)gvResume.FooterRow.Cells[0].FindControl("txtStartDate")).Text);
        sr.EndDate = Convert.ToDateTime(((TextBox)gvResume.FooterRow.Cells[0].FindControl("txtEndDate")).Text);
        if (String.IsNullOrEmpty(sr.WorkResume))
            sr.WorkResume = ((TextBox)gvResume.FooterRow.Cells[1].FindControl("txtWorkResume")).Text;
        if (String.IsNullOrEmpty(sr.Duty))
            sr.Duty = ((TextBox)gvResume.FooterRow.Cells[2].FindControl("txtDuty")).Text;

        StudentResumeLogic srl = new StudentResumeLogic();
        bool blnSuccess = srl.OperateStudentResumeData(sr);
        // On a false result the footer stays open with the typed values still in place.
        if (blnSuccess)
        {
            gvResume.ShowFooter = false;
            btnNewResume.Enabled = true;
        }
    }

    protected void btnCancelResume_Click(object sender, EventArgs e)
    {
        gvResume.ShowFooter = false;
        btnNewResume.Enabled = true;
    }

    #endregion

    #region 自我鉴定处理

    protected void ButtonSelfCommandSave_Click(object sender, EventArgs e)
    {

        string strErr = "";
        // Without a StudentCode nothing is saved, and an error message is shown instead.
        if (StudentCode != null)
        {
            string strSelfCommand = txtSelfCommand.Text;
            if (strSelfCommand.Length > 500)
            {
                strSelfCommand = strSelfCommand.Substring(0, 499);
            }

            //保存至数据库
            txtSelfCommand.Text = strSelfCommand;
            // The text box was reassigned just above, so it shows exactly what is sent; the keys
            // "studentcode" and "selfcomment" are what SetStudentSelfCommand receives.
            Hashtable htTemp = new Hashtable();
            htTemp.Add("studentcode", StudentCode);
            htTemp.Add("selfcomment", strSelfCommand);

            StudentGraduateLogic studentGraduateLogic = new StudentGraduateLogic();
            // strErr carries the failure reason into the error message shown to the student.
            if (studentGraduateLogic.SetStudentSelfCommand(htTemp, out strErr))
            {
                BasePage.MessgeBox("信息成功提交", this.Page);
            }
            else
                BasePage.MessgeBox("信息提交失败，原因：" + strErr, this.Page);
        }
        else
            BasePage.MessgeBox("无法获取学生信息，无法实现提交", this.Page);
    }


    #endregion

}
