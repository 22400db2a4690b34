/*
 * Shows and edits the current student's personal and contact details. On first load it disables
 * editing for the configured visitor account and fills the nation and politics lists. It then
 * loads the student's info row by study card number, selecting matching list items and filling the
 * text boxes. For every study type the name box is made read-only and the sex choice disabled. The
 * edit button first runs the client-side CheckData script, and btnEdit_Click gathers the form into
 * a Hashtable keyed by column names for SaveStudentSelfInfo.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using System.Collections;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentQuery;
using TALRENIX.LMS.BusinessLogic.StudentInfo;

public partial class StudentCenter_StudentInfo_StudentBaseInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //访客限制
            if (WebSession.Student.LoginName == ConfigurationManager.AppSettings["VisitorName"])
            {
                this.btnEdit.Enabled = false;
            }
            // initControls must run before InitStudentSelfInfo, because selecting the stored
            // nation and politics values needs those list items already bound.
            initControls();
            InitStudentSelfInfo();
            // When CheckData returns false, the browser cancels the postback and btnEdit_Click
            // does not run.
            btnEdit.Attributes.Add("OnClick", "return CheckData();");

            string studyType = WebSession.StudentSchoolInfomation.StudyType;
            // Both branches set the same read-only state, so the study type does not change the
            // outcome.
            switch (studyType)
            {
                case "01":

                    this.realname.ReadOnly = true;
                    this.sex.Enabled = false;

                    break;
                default:
                    this.realname.ReadOnly = true;
                    this.sex.Enabled = false;
                    break;
            }
        }
    }
    //初始化WEB元素
    private void initControls()
    {
        //初始化民族政治面貌
        StudentQueryLogic sql = new StudentQueryLogic();
        this.nation.DataSource = sql.GetNation();
        this.nation.DataValueField = "NationCode";
        this.nation.DataTextField = "NationName";
        this.nation.DataBind();

        this.politics.DataSource = sql.GetPolitics();
        this.politics.DataValueField = "PoliticsCode";
        this.politics.DataTextField = "PoliticesName";
        this.politics.DataBind();
    }
    /// <summary>
    /// Selects the item whose value equals strSelectValue. FindByValue returns null when nothing
    /// matches, and the exception from setting Selected on it is caught, leaving the selection
    /// unchanged.
    /// </summary>
    private void initRadioSelect(ListItemCollection lic, string strSelectValue)
    {
        //初始化radio button

        ListItem li = lic.FindByValue(strSelectValue);

        try
        {
            li.Selected = true;
        }
        catch (Exception ex)
        {
        }
    }
    //加载学生联系方式信息
    private void InitStudentSelfInfo()
    {
        StudentQueryLogic sql = new StudentQueryLogic();
        DataTable dt = sql.GetStudentSelfInfo(WebSession.Student.OpenStudentCardNo);
        // The form is filled only when exactly one row comes back; zero or several rows leave
        // every field empty.
        if (dt.Rows.Count == 1)///初始化学生信息
        {
            DataRow row = dt.Rows[0];
            initRadioSelect(this.sex.Items, row["sex"].ToString());
            initRadioSelect(this.marriage.Items, row["marriage"].ToString());
            initRadioSelect(this.nation.Items, row["nation"].ToString());
            initRadioSelect(this.politics.Items, row["politics"].ToString());

            this.nativeplace.Text = row["nativeplace"].ToString();
            this.realname.Text = row["realname"].ToString();
            this.openstudentcardno.Text = row["Openstuno"].ToString();
            this.company.Text = row["company"].ToString();
            this.technicaltype.Text = row["technicaltype"].ToString();
            this.postcode.Text = row["postcode"].ToString();
            this.officephone.Text = row["officephone"].ToString();
            this.homephone.Text = row["homephone"].ToString();
            this.mobilephone.Text = row["mobilephone"].ToString();
            this.pager.Text = row["pager"].ToString();
            this.email.Text = row["email"].ToString();
            this.postaddress.Text = row["postaddress"].ToString();
            this.hukou.Text = row["hukou"].ToString();
            this.homeaddress.Text = row["homeaddress"].ToString();

        }
    }

    //弄参数
    private Hashtable initParm()
    {
        // The keys are the column names passed to the save call. The list values come from
        // SelectedValue, which is an empty string when no item is selected.
        return new Hashtable() { 
        {"OpenStuNo",WebSession.Student.OpenStudentCardNo},
        {"realname",this.realname.Text},{"sex",this.sex.SelectedValue},{"nativeplace",this.nativeplace.Text},
        {"nation",this.nation.SelectedValue},{"marriage",this.marriage.SelectedValue},{"politics",this.politics.SelectedValue},
        {"company",this.company.Text},{"technicaltype",this.technicaltype.Text},{"postcode",this.postcode.Text},
        {"officephone",this.officephone.Text},{"homephone",this.homephone.Text},{"mobilephone",this.mobilephone.Text},
        {"pager",this.pager.Text},{"postaddress",this.postaddress.Text},{"hukou",this.hukou.Text},{"homeaddress",this.homeaddress.Text}
        };
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        Hashtable ht = initParm();
        StudentInfoLogic sil = new StudentInfoLogic();
        sil.SaveStudentSelfInfo(ht);
        BasePage.MessgeBox("修改成功！", this.Page);
    }
}
