/*
 * Shows a student's enrolment and pre-enrolment details as generated HTML, fills an editable
 * personal-info form, and shows the current academic-year registration with a remark box. On the
 * first request, Page_Load takes the student code from the session. It fills the dropdowns through
 * initControls before InitStudentSelfInfo selects values in them, and stores UniversityCode in
 * ViewState and AcademicID in a hidden field. btnEdit_Click saves the form built by initParm and
 * then inserts a year-registration record using those stored values.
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
using System.Text;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.StudentQuery;
using TALRENIX.LMS.BusinessLogic.StudentInfo;

public class StudentCenter_TeachingManage_StudentInfoYearReg : System.Web.UI.Page
{
    #region 变量声明
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.UI.WebControls.Image imgPhoto;
    protected System.Web.UI.WebControls.Literal lblBasicInfo;
    protected System.Web.UI.WebControls.RadioButtonList sex;
    protected System.Web.UI.WebControls.TextBox nativeplace;
    protected System.Web.UI.WebControls.DropDownList nation;
    protected System.Web.UI.WebControls.RadioButtonList marriage;
    protected System.Web.UI.WebControls.DropDownList politics;
    protected System.Web.UI.WebControls.TextBox company;
    protected System.Web.UI.WebControls.TextBox technicaltype;
    protected System.Web.UI.WebControls.TextBox postcode;
    protected System.Web.UI.WebControls.TextBox officephone;
    protected System.Web.UI.WebControls.TextBox homephone;
    protected System.Web.UI.WebControls.TextBox mobilephone;
    protected System.Web.UI.WebControls.TextBox pager;
    protected System.Web.UI.WebControls.TextBox email;
    protected System.Web.UI.WebControls.TextBox postaddress;
    protected System.Web.UI.WebControls.TextBox hukou;
    protected System.Web.UI.WebControls.TextBox homeaddress;
    protected System.Web.UI.WebControls.Literal lblPreInfo;
    protected System.Web.UI.WebControls.TextBox txtRemark;
    protected System.Web.UI.WebControls.Label lblYearCode;
    protected System.Web.UI.WebControls.Label lblYearName;
    protected System.Web.UI.WebControls.Label lblRegBTime;
    protected System.Web.UI.WebControls.Label lblRegETime;
    protected System.Web.UI.WebControls.Button btnEdit;
    protected System.Web.UI.WebControls.Label lblStudentCode;
    protected System.Web.UI.WebControls.HiddenField hiddenAcademicID;
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string strstudentcode = WebSession.StudentSchoolInfomation.StudentCode;
            // The label also carries the student code through postbacks; initParm and
            // btnEdit_Click read it back from here.
            this.lblStudentCode.Text = strstudentcode;
            GetStudentBasicInfo(strstudentcode);
            GetStudentPreInfo(strstudentcode);
            // Must run before InitStudentSelfInfo, because selecting the nation and politics
            // values needs the dropdown items already bound.
            initControls();
            InitStudentSelfInfo(strstudentcode);
            InitStudentAcademicYearRegInfo(strstudentcode);

            // The save button posts back only when the client-side CheckData function returns
            // true.
            this.btnEdit.Attributes.Add("OnClick", "return CheckData();");
        }
    }

    private void initControls()//初始化各个DDL
    {
        StudentQueryLogic bll = new StudentQueryLogic();
        this.nation.DataSource = bll.GetNation();
        this.nation.DataValueField = "NationCode";
        this.nation.DataTextField = "NationName";
        this.nation.DataBind();

        this.politics.DataSource = bll.GetPolitics();
        this.politics.DataValueField = "PoliticsCode";
        this.politics.DataTextField = "PoliticesName";
        this.politics.DataBind();
    }

    private void initRadioSelect(ListItemCollection lic, string strSelectValue)//按照特定值选中单选框
    {
        // FindByValue returns null when no item has that value. Setting Selected then throws a
        // NullReferenceException, which is swallowed, so the list keeps its default selection. The
        // same method serves both radio lists and dropdowns.
        ListItem li = lic.FindByValue(strSelectValue);
        try
        {
            li.Selected = true;
        }
        catch (Exception)
        { }
    }

    private void InitStudentSelfInfo(string strstudentcode)//初始化个人信息
    {
        StudentQueryLogic sqBll = new StudentQueryLogic();
        DataTable dt = sqBll.GetStudentSelfInfo(strstudentcode);
        // The form is filled only when exactly one row comes back. Otherwise UniversityCode is
        // never stored, and btnEdit_Click sends null as v_UniversityCode.
        if (dt.Rows.Count == 1)
        {
            DataRow dr = dt.Rows[0];
            this.ViewState["UniversityCode"] = dr["UniversityCode"].ToString();//大学代码全局存储
            initRadioSelect(this.sex.Items, dr["sex"].ToString());
            initRadioSelect(this.marriage.Items, dr["marriage"].ToString());
            initRadioSelect(this.nation.Items, dr["nation"].ToString());
            initRadioSelect(this.politics.Items, dr["politics"].ToString());

            this.nativeplace.Text = dr["nativeplace"].ToString();
            this.company.Text = dr["company"].ToString();
            this.technicaltype.Text = dr["technicaltype"].ToString();
            this.postcode.Text = dr["postcode"].ToString();
            this.officephone.Text = dr["officephone"].ToString();
            this.homephone.Text = dr["homephone"].ToString();
            this.mobilephone.Text = dr["mobilephone"].ToString();
            this.pager.Text = dr["pager"].ToString();
            this.email.Text = dr["email"].ToString();
            this.postaddress.Text = dr["postaddress"].ToString();
            this.hukou.Text = dr["hukou"].ToString();
            this.homeaddress.Text = dr["homeaddress"].ToString();

            if (dr["zpFileName"].ToString() != "")
            {
                // The photo URL is the picture base URL + university code + "/zp/" + file name;
                // e.g. code U1 and file a.jpg give <base>U1/zp/a.jpg.
                this.imgPhoto.ImageUrl = WebUtility.StudentPictureUrl + this.ViewState["UniversityCode"] + "/zp/" + dr["zpFileName"].ToString();
            }
        }
    }

    /// <summary>
    /// 获取 入学年份注册信息
    /// </summary>
    /// <param name="strstudentcode"></param>
    private void InitStudentAcademicYearRegInfo(string strstudentcode)
    {
        StudentInfoLogic sqBll = new StudentInfoLogic();
        Hashtable htParam = new Hashtable();
        htParam.Add("StudentCode", strstudentcode);
        //学年信息
        DataTable dtYearReg = sqBll.GetAcademicYearRegInfo(htParam);
        // Only the first row is used. With no rows the hidden AcademicID stays empty, and that
        // empty value is what btnEdit_Click sends.
        if (dtYearReg.Rows.Count > 0)
        {
             this.lblYearCode.Text = dtYearReg.Rows[0]["YearCode"].ToString();
             this.lblYearName.Text = dtYearReg.Rows[0]["YearName"].ToString();
             this.lblRegBTime.Text = dtYearReg.Rows[0]["RegBTime"].ToString();
             this.lblRegETime.Text = dtYearReg.Rows[0]["RegETime"].ToString();
             this.txtRemark.Text = dtYearReg.Rows[0]["Remark"].ToString();
            hiddenAcademicID.Value = dtYearReg.Rows[0]["AcademicID"].ToString();
        }
    }

    private void GetStudentBasicInfo(string strstudentcode)//获取基本学籍信息 
    {
        StringBuilder sbBasicInfo = new StringBuilder();
        StudentQueryLogic sqBll = new StudentQueryLogic();
        DataTable dt = sqBll.GetStudentBasicInfo(strstudentcode);
        // Each column becomes one list item "Caption：value"; a DataColumn's Caption defaults to
        // its ColumnName when the query sets none.
        if (dt.Rows.Count == 1)
        {
            sbBasicInfo.Append("<ul class=\"registerInfoUl\">");
            sbBasicInfo.Append("<li class=\"redFont\">请耐心核对以下信息，如有变动请及时更新：</li>");
            sbBasicInfo.Append("<li class=\"blueFont3 boldFont\">基本学籍信息</li>");
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                sbBasicInfo.Append("<li>" + dt.Columns[i].Caption + "：" + dt.Rows[0][i].ToString() + "</li>");
            }
            sbBasicInfo.Append("</ul>");
            this.lblBasicInfo.Text = sbBasicInfo.ToString();
        }
    }

    private void GetStudentPreInfo(string strstudentcode)//获取预学籍信息 
    {
        StringBuilder sbPreInfo = new StringBuilder();
        StudentQueryLogic sqBll = new StudentQueryLogic();
        DataTable dt = sqBll.GetStudentPreInfo(strstudentcode);
        if (dt.Rows.Count == 1)
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Each column is emitted as an h1 caption and h2 value followed by a clearing div,
                // with no surrounding list element.
                sbPreInfo.Append("<li><h1>" + dt.Columns[i].Caption + "</h1><h2>" + dt.Rows[0][i].ToString() + "</h2></li><div class=\"divC\"></div>");
            }
            this.lblPreInfo.Text = sbPreInfo.ToString();
        }
    }

    private Hashtable initParm()
    {
        // The keys match the column names read in InitStudentSelfInfo; the student code comes from
        // the label rather than the session.
        Hashtable ht = new Hashtable()
        {
            {"studentcode",lblStudentCode.Text},
            {"sex",this.sex.SelectedValue},
            {"nativeplace",this.nativeplace.Text},
            {"nation",this.nation.SelectedValue},
            {"marriage",this.marriage.SelectedValue},
            {"politics",this.politics.SelectedValue},
            {"company",this.company.Text},
            {"technicaltype",this.technicaltype.Text},
            {"postcode",this.postcode.Text},
            {"officephone",this.officephone.Text},
            {"homephone",this.homephone.Text},
            {"mobilephone",this.mobilephone.Text},
            {"pager",this.pager.Text},
            {"postaddress",this.postaddress.Text},
            {"hukou",this.hukou.Text},
            {"homeaddress",this.homeaddress.Text}
        };
        return ht;
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {
        Hashtable ht = initParm();
        StudentInfoLogic sqBll = new StudentInfoLogic();
        // The result of the first save is not checked; the registration insert below runs either
        // way, reusing the same Hashtable with v_-prefixed keys.
        sqBll.SaveStudentSelfInfo(ht);

        //存入学年注册信息
        ht.Clear();
        ht.Add("v_AcademicID", hiddenAcademicID.Value.ToString());
        // This is the value stored by InitStudentSelfInfo; it is null if that method found no
        // single matching row.
        ht.Add("v_UniversityCode", ViewState["UniversityCode"]);
        ht.Add("v_StudentCode", lblStudentCode.Text);
        ht.Add("v_Remark", txtRemark.Text.ToString().Trim());
        sqBll.InsertAcademicYearReg(ht);
    }
}
