/*
 * Lists the signed-in teacher's courses in a grid, filtered by university and course name. Each
 * row shows how many inquiries are bound to the course and links to that course's inquiry page. On
 * first load the university list is filled and the query runs once; after that, queries come from
 * btnQuery. Rows are bound as tb_e_courseAdapter items built from course ID and name only, and
 * GridView1_RowDataBound relies on that type.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.Inquiry;

public partial class TeacherCenter_Inquiry_Controls_Resource_R2 : System.Web.UI.UserControl
{
    public int UserID
    {
        // Uses an as-cast, so if WebSession.Teacher is not a UserInfo, reading UserID throws a
        // NullReferenceException rather than an InvalidCastException.
        get { return (WebSession.Teacher as TALRENIX.LMS.BusinessEntities.User.UserInfo).UserID; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        this.GridView1.EmptyData = TALRENIX.LMS.BusinessEntities.Inquiry.tb_e_courseAdapter.Convert(new Tb_e_Course[] { new Tb_e_Course() });
        if (!this.Page.IsPostBack)
        {
            UniversityLogic univLogic = new UniversityLogic();
            DataTable dt = univLogic.getUniversitysByTeacherID(this.UserID);
            UniversityCode.DataSource = dt;
            UniversityCode.DataValueField = "UniversityCode";
            UniversityCode.DataTextField = "UniversityName";
            UniversityCode.DataBind();
            // A teacher tied to exactly one university gets no "全部" entry. With zero or several,
            // an item with an empty value is placed first, and btnQuery_Click passes that empty
            // value as the university filter.
            if (dt.Rows.Count != 1)
                this.UniversityCode.Items.Insert(0, new ListItem("全部", ""));
            
            this.btnQuery_Click(sender, e);
        }
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            TALRENIX.LMS.BusinessEntities.Inquiry.tb_e_courseAdapter entity = (TALRENIX.LMS.BusinessEntities.Inquiry.tb_e_courseAdapter)e.Row.DataItem;
            HyperLink lk = (HyperLink)e.Row.FindControl("lkEdit");
            //获取绑定的数量
            ManagerForCourse_Query mgr = new ManagerForCourse_Query(entity);
            // A null result is shown as a count of 0.
            Array res = mgr.GetAllMembers();
            lk.Text = string.Format("问卷管理[{0}]", res == null ? 0 : res.Length);

            lk.NavigateUrl = string.Format("~/TeacherCenter/Inquiry/Resources/R2_Inquirys.aspx?CourseID={0}", entity.KeyValue);
            lk.Target = "_blank";
        }
    }

    protected void btnQuery_Click(object sender, EventArgs e)
    {
        TeacherCourseLogic teacherLogic = new TeacherCourseLogic();
        string univerityID = this.UniversityCode.SelectedValue;
        string courseName = this.CourseName.Text;
        DataTable dt= teacherLogic.getCourseListByInquiry(this.UserID, univerityID, courseName);
        List<Tb_e_Course> lst = new List<Tb_e_Course>();
        foreach (DataRow r in dt.Rows)
        {
            // Only the course ID and name are kept; the other three constructor fields are empty
            // strings.
            lst.Add(new Tb_e_Course(Convert.ToInt32(r["CourseID"]), r["CourseName"].ToString(), string.Empty, string.Empty, string.Empty));
        }
        this.GridView1.DataSource = TALRENIX.LMS.BusinessEntities.Inquiry.tb_e_courseAdapter.Convert(lst);
        this.GridView1.DataBind();
    }
}
