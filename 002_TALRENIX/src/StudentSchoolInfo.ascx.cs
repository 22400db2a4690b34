/*
 * Shows the signed-in student's school record. When blnIsEdit is set, five labels are swapped for
 * input controls whose trimmed values the host page reads through the stu properties. On the first
 * request Page_Load binds the politics list, loads the record with GetStudentAllInfoByCode, and
 * copies each editable column into both its label and its input. A photo is shown from a path
 * built from the university and student codes when zp_photo is not empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.StudentGraduate;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentQuery;

public class StudentCenter_Controls_StudentSchoolInfo : System.Web.UI.UserControl
{
    protected Label lblRealName;
    protected Label lblSex;
    protected System.Web.UI.WebControls.Image imgElePhoto;
    protected Label lblElePhoto;
    protected Label lblBirthDate;
    protected Label lblNational;
    protected Label lblCertificateNo;
    protected Label lblPolitics;
    protected DropDownList ddlPolitics;
    protected Label lblRecruitBatchCode;
    protected Label lblEntranceType;
    protected Label lblLevelName;
    protected Label lblCurrentSpecialityName;
    protected Label lblStuStatusBatchCode;
    protected Label lblStudentType;
    protected Label lblUniversityStuNo;
    protected Label lblOfficePhone;
    protected TextBox txtOfficePhone;
    protected Label lblCompany;
    protected TextBox txtCompany;
    protected Label lblPostCode;
    protected TextBox txtPostCode;
    protected Label lblPostAddress;
    protected TextBox txtPostAddress;
    
    bool _blnIsEdit = false;
    /// <summary>
    /// This write-only switch is read in Page_Load on the first request only, so it must be set
    /// before that Load runs. The default of false keeps the read-only labels.
    /// </summary>
    public bool blnIsEdit
    {
        set
        {
            _blnIsEdit = value;
        }   
    }

    /// <summary>
    /// These getters read the input controls directly. Politics returns the selected PoliticsCode,
    /// and the text getters return trimmed posted text.
    /// </summary>
    public string stuPolitics 
    {
        get 
        {
            return ddlPolitics.SelectedValue;
        }
    }

    public string stuCompany 
    {
        get
        {
            return txtCompany.Text.Trim();
        }
    }
    

    public string stuOfficePhone
    {
        get 
        {
            return txtOfficePhone.Text.Trim();
        }
    }

    public string stuPostCode 
    {
        get 
        {
            return txtPostCode.Text.Trim();
        }
    }

    public string stuPostAddress
    {
        get 
        {
            return txtPostAddress.Text.Trim();
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // initControls must run before BuildFormControlData, because the student's politics
            // entry is selected by matching its text among the items bound here.
            initControls();

            //学生信息

            string StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            StudentGraduateLogic logic = new StudentGraduateLogic();
            DataTable dtgrastustatus = logic.GetStudentAllInfoByCode(StudentCode);
            if (dtgrastustatus.Rows.Count > 0)
            {
                BuildFormControlData(dtgrastustatus.Rows[0], StudentCode);
            }

            // Edit mode shows the dropdown and four text boxes and hides their five labels.
            // BuildFormControlData filled both sets, so either view shows the same data.
            if (_blnIsEdit)
            {
                ddlPolitics.Visible = true;
                txtCompany.Visible = true;
                txtOfficePhone.Visible = true;
                txtPostAddress.Visible = true;
                txtPostCode.Visible = true;
                

                lblPolitics.Visible = false;
                lblCompany.Visible = false;
                lblOfficePhone.Visible = false;
                lblPostAddress.Visible = false;
                lblPostCode.Visible = false;



            }

        }       
    }
    /// <summary>
    /// 初始化控件
    /// </summary>
    private void initControls()
    {
        //初始化政治面貌
        StudentQueryLogic studentQueryLogic = new StudentQueryLogic();
        ddlPolitics.DataSource = studentQueryLogic.GetPolitics();
        ddlPolitics.DataValueField = "PoliticsCode";
        ddlPolitics.DataTextField = "PoliticesName";
        ddlPolitics.DataBind();

    }
    /// <summary>
    /// 将已做选择的单选值显示出来
    /// </summary>
    /// <param name="lic">listcontrol</param>
    /// <param name="strSelectValue">选择值</param>
    private void initRadioSelect(ListItemCollection lic, string strSelectValue)
    {
        // FindByValue returns null when nothing matches, and the NullReferenceException from
        // setting Selected is caught. An unknown value therefore leaves the selection unchanged.
        ListItem li = lic.FindByValue(strSelectValue);
        try
        {
            li.Selected = true;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// 将已做选择的单选值显示出来
    /// </summary>
    /// <param name="lic">listcontrol</param>
    /// <param name="strSelectValue">选择值</param>
    private void initRadioSelectByText(ListItemCollection lic, string strSelectValue)
    {
        // Same as initRadioSelect, but it matches on item text, here the bound PoliticesName,
        // using an exact string comparison.
        ListItem li = lic.FindByText(strSelectValue);
        try
        {
            li.Selected = true;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// 构建学生学籍信息
    /// </summary>
    /// <param name="dRow"></param>
    private void BuildFormControlData(DataRow dRow,string _strStudentCode)
    {
        lblRealName.Text = dRow["realname"].ToString();
        lblSex.Text = dRow["sex"].ToString();
        // An empty birth date is shown blank; throws if the birth date is unparsable.
        string strBirthDate = dRow["birthdate"].ToString();
        lblBirthDate.Text = strBirthDate == "" ? "" : Convert.ToDateTime(strBirthDate).ToString("yyyy-MM-dd");
        lblPolitics.Text = dRow["politics"].ToString();
        lblNational.Text = dRow["nation"].ToString();
        initRadioSelectByText(ddlPolitics.Items, dRow["politics"].ToString());
        lblCertificateNo.Text = dRow["certificateno"].ToString();
        lblUniversityStuNo.Text = dRow["universitystuno"].ToString();
        lblRecruitBatchCode.Text = dRow["recruitbatchcode"].ToString();
        lblEntranceType.Text = dRow["entrancetype"].ToString();
        lblLevelName.Text = dRow["levelname"].ToString();
        lblCurrentSpecialityName.Text = dRow["currentspecialityname"].ToString();
        lblStuStatusBatchCode.Text = dRow["stustatusbatchcode"].ToString();
        lblStudentType.Text = dRow["studenttype"].ToString();
        lblCompany.Text = dRow["company"].ToString();
        txtCompany.Text = dRow["company"].ToString();
        lblOfficePhone.Text = dRow["officephone"].ToString();
        txtOfficePhone.Text = dRow["officephone"].ToString();
        lblPostAddress.Text = dRow["PostAddress"].ToString();
        txtPostAddress.Text = dRow["PostAddress"].ToString();
        lblPostCode.Text = dRow["postcode"].ToString();
        txtPostCode.Text = dRow["postcode"].ToString();

        #region 获取证件照片
        // Only whether zp_photo is non-empty is checked, and the image itself is loaded from a
        // path. Example: university code U1 and student code S1 give StudentPictureUrl +
        // "U1/byszp/byszpS1.jpg". With no photo, the image is hidden and lblElePhoto is shown
        // instead.
        if (dRow["zp_photo"].ToString() != "")
        {
            lblElePhoto.Visible = false;
            string imgpath = WebUtility.StudentPictureUrl + dRow["UniversityCode"].ToString() + "/byszp/byszp" + _strStudentCode + ".jpg";
            imgElePhoto.ImageUrl = imgpath;
        }
        else
        {
            imgElePhoto.Visible = false;
            lblElePhoto.Visible = true;
        }
        #endregion
        

    }
}
