/*
 * Publishes an evaluation plate, taken from the PlateID query-string value, to a scope chosen
 * through cascading university, course and courseware lists, over a begin and end time. On the
 * first request the date boxes get the current time and client picker attributes, and the three
 * lists are bound in order, each one reading the selection of the list before it. Changing the
 * university or course rebinds the lists below it. btnAdd_Click turns the deepest selection into a
 * Level and Extent pair, saves an Evaluation_r_Distribute record and rebinds DistributeList1 so
 * the new entry is listed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation;

public class Admin_Evaluation_Distribute_DistributePlate : System.Web.UI.Page
{
    protected Content Content1;
    protected DropDownList ddlUniversity;
    protected DropDownList ddlCourse;
    protected DropDownList ddlCourseware;
    protected TextBox BeginDate;
    protected TextBox EndDate;
    protected Button btnAdd;
    protected Admin_Evaluation_Controls_DistributeList DistributeList1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both boxes start at the current time in the same layout the picker writes, which
            // Convert.ToDateTime parses back in btnAdd_Click.
            BeginDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            EndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            SetDateTimeTextBoxAttribute();

            // Order matters: BindCourse reads ddlUniversity.SelectedValue and BindCourseware reads
            // ddlCourse.SelectedValue. On first load the leading entry of each list is selected,
            // so the course list holds only its 0 entry and the courseware list likewise.
            BindUniversity();
            BindCourse();
            BindCourseware();

            // Convert.ToInt32 returns 0 for a missing PlateID and throws on non-numeric text.
            DistributeList1.PlateID = Convert.ToInt32(Request.QueryString["PlateID"]);
        }
    }

    #region 时间控件方法

    /// <summary>
    /// 设置时间控件的属性
    /// </summary>
    private void SetDateTimeTextBoxAttribute()
    {
        TextBox tbBeginDate = null,
            tbEndDate = null;
        tbBeginDate = this.BeginDate;
        tbEndDate = this.EndDate;

        if (tbBeginDate != null)
        {
            // readonly keeps typed text out, so the value comes from the picker opened on focus.
            tbBeginDate.Attributes.Add("readonly", "");
            tbBeginDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            tbBeginDate.Attributes.Add("class", "Wdate");

            // MAXDATE on the begin box and MINDATE on the end box each point at the other box's
            // client ID, so the picker keeps begin no later than end; onPicked then moves focus to
            // the end box to open its picker.
            tbBeginDate.Attributes.Add("MAXDATE", "#F{$('" + tbEndDate.ClientID + "').value}");
            tbBeginDate.Attributes.Add("onPicked", "$('" + tbEndDate.ClientID + "').onfocus()");
        }
        if (tbEndDate != null)
        {
            tbEndDate.Attributes.Add("readonly", "");
            tbEndDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");

            tbEndDate.Attributes.Add("MINDATE", "#F{$('" + tbBeginDate.ClientID + "').value}");
            tbEndDate.Attributes.Add("class", "Wdate");
        }
        string datetimejs = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // The key datetimejs means the picker script tag is emitted once per page even if this
        // method ran again.
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(datetimejs, TALRENIX.LMS.WebBase.WebUtility.AppPath));
    }

    #endregion

    #region 绑定下拉列表

    /// <summary>
    /// 绑定学校信息
    /// </summary>
    private void BindUniversity()
    {
        ddlUniversity.DataSource = TALRENIX.LMS.WebBase.Context.AdminContext.GetEnvironmentsByType("University");
        ddlUniversity.DataTextField = "Name";
        ddlUniversity.DataValueField = "Parm";
        ddlUniversity.DataBind();
        // The leading entry with an empty value is what BindCourse and btnAdd_Click test for to
        // mean no university chosen.
        ddlUniversity.Items.Insert(0, new ListItem("全部", ""));
    }

    /// <summary>
    /// 绑定课程信息
    /// </summary>
    private void BindCourse()
    {
        // With no university chosen the course list is emptied; either way it ends with a leading
        // entry valued 0.
        if (ddlUniversity.SelectedValue == "")
        {
            ddlCourse.Items.Clear();
        }
        else
        {
            Tb_e_CourseLogic logic = new Tb_e_CourseLogic();
            DataTable dt = logic.GetAllByUniversity(ddlUniversity.SelectedValue);
            ddlCourse.DataSource = dt;
            ddlCourse.DataTextField = "CourseName";
            ddlCourse.DataValueField = "CourseID";
            ddlCourse.DataBind();
        }
        ddlCourse.Items.Insert(0, new ListItem("全部", "0"));
    }

    /// <summary>
    /// 绑定课件信息
    /// </summary>
    private void BindCourseware()
    {
        if (ddlCourse.SelectedValue == "0")
        {
            ddlCourseware.Items.Clear();
        }
        else
        {
            Rs_e_CoursewareLogic logic = new Rs_e_CoursewareLogic();
            // ddlCourse.SelectedValue is a course ID here, since the 0 entry was ruled out above.
            ddlCourseware.DataSource = logic.GetCoursewareByCourse(Convert.ToInt32(ddlCourse.SelectedValue), 1, "");
            ddlCourseware.DataTextField = "CoursewareName";
            ddlCourseware.DataValueField = "CoursewareID";
            ddlCourseware.DataBind();
        }

        ddlCourseware.Items.Insert(0, new ListItem("全部", "0"));
    }
    #endregion

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        Evaluation_r_Distribute entity = new Evaluation_r_Distribute();
        Evaluation_r_DistributeLogic logic = new Evaluation_r_DistributeLogic();

        entity.PlateID = Convert.ToInt32(Request.QueryString["PlateID"]);
        // Picks the deepest selected level: for example a university chosen, course 12 and
        // courseware 0 gives Level 2 and Extent 12; course 12 with courseware 45 gives Level 3 and
        // Extent 12,45.
        if (ddlUniversity.SelectedValue == "")
        {
            entity.Level = 0;
            entity.Extent = "";
        }
        else if (ddlCourse.SelectedValue == "0")
        {
            entity.Level = 1;
            entity.Extent = ddlUniversity.SelectedValue;
        }
        else if (ddlCourseware.SelectedValue == "0")
        {
            entity.Level = 2;
            entity.Extent = ddlCourse.SelectedValue;
        }
        else
        {
            entity.Level =3;
            entity.Extent = ddlCourse.SelectedValue + "," + ddlCourseware.SelectedValue;
        }

        // Text that does not parse makes Convert.ToDateTime throw before anything is saved.
        entity.BeginTime = Convert.ToDateTime(BeginDate.Text);
        entity.EndTime = Convert.ToDateTime(EndDate.Text);
        entity.Creator = WebSession.Administrator.LoginName;
        entity.CreateTime = DateTime.Now;
        entity.Status = 1;

        logic.Add(entity);

        // Rebinds after logic.Add so the list reflects the stored record.
        DistributeList1.BindData();

        JsUtility.MessageBox("添加发布成功！", this.Page);
    }
    protected void ddlUniversity_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Courseware is rebound after the course list, because it reads the course selection from
        // the list BindCourse has just rebuilt.
        BindCourse();
        BindCourseware();    
    }
    protected void ddlCourse_SelectedIndexChanged(object sender, EventArgs e)
    {
        BindCourseware();
    }
}
