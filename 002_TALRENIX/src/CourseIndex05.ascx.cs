/*
 * Lets a teacher pick a university and one of their courses there, then shows a tabbed view of
 * courseware, online jobs and offline jobs. On first load, Page_Load fills the university list and
 * preselects the university and course from the CourseID query value. It rebinds the course list
 * by calling UniversityCode_SelectedIndexChanged directly, then opens the first tab through
 * btnLoadCourse_Click. Tab switching goes through ActiveMultiViewByViewIndex, which picks the
 * MultiView index from the clicked control's ID and hands that index to showTab for styling.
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
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_Controls_CourseIndex05 : System.Web.UI.UserControl
{
    protected int iCourseID
    {
        // The getter casts the stored value directly, so a course ID must have been written to
        // ViewState before it is read.
        get { return (int)ViewState["CourseID"]; }
        set { ViewState["CourseID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string strCourseID = Request.QueryString["CourseID"];
            // Convert.ToInt32 returns 0 for a missing query value, and 0 skips the course lookup
            // below.
            int iCourseID = Convert.ToInt32(strCourseID);
            Tb_e_Course m_course = null;

            // The university list has to be bound before its SelectedValue can be set from the
            // course.
            ddlUniversityBind();
            if (iCourseID != 0)
            {
                m_course = new Tb_e_CourseLogic().GetById(iCourseID);
                UniversityCode.SelectedValue = m_course.UniversityCode;
            }
            // This is called directly so the course list holds the selected university's courses
            // before a course is preselected in it.
            this.UniversityCode_SelectedIndexChanged(sender, e);

            if (m_course != null)
                ddlCourse.SelectedValue = m_course.CourseID.ToString();
            this.btnLoadCourse_Click(sender, e);
            // The button is hidden by style rather than by Visible, so it is still rendered to the
            // page.
            btnLoadCourse.Attributes.Add("style", "display:none;");
            // The client ID of the dropdown is inserted into the script call as written, without
            // quotes.
            btnOK.Attributes.Add("onclick", string.Format("SelectCourseID({0})", ddlCourse.ClientID));

            // If the course list has no selected item, this falls back to the query-string ID,
            // which is 0 when that value is absent.
            TeacherExercise1.CourseID = ddlCourse.SelectedItem != null ? Convert.ToInt32(ddlCourse.SelectedValue) : iCourseID;

            switch (TALRENIX.LMS.WebBase.WebSession.Teacher.UserRoleCode)
            {
                //助教，不允许授课
                case "07":
                    lbtnOfflineJob.Visible = false;
                    lbtnOnlineJob.Visible = false;
                    lbtnCourseWare.Visible = false;
                    idul.Visible = false;
                    break;
                default:
                    break;
            }
        }

    }
    protected void UniversityCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        TeacherCourseLogic UCLogic = new TeacherCourseLogic();

        int iTeacherID = 0;
        string strUniversityCode;

        iTeacherID = WebSession.Teacher.TeacherID;
        strUniversityCode = UniversityCode.SelectedValue;

        DataTable dtCourses = UCLogic.getCourseListByInquiry(iTeacherID, strUniversityCode, "");
        ddlCourse.DataSource = dtCourses;
        ddlCourse.DataTextField = "CourseName";
        ddlCourse.DataValueField = "CourseID";
        ddlCourse.DataBind();
    }
    protected void btnLoadCourse_Click(object sender, EventArgs e)
    {
        // A throwaway button carries the courseware tab's ID, so the shared handler selects view
        // 0.
        LinkButton btndummy = new LinkButton();
        btndummy.ID = "lbtnCourseWare";
        ActiveMultiViewByViewIndex(btndummy, e);
    }
    /// <summary>
    /// 根据点击的按扭，显示相应的视图
    /// </summary>
    protected void ActiveMultiViewByViewIndex(object sender, EventArgs e)
    {
        int iViewIndex = 0;
        // IDs are compared in lower case, and any unmatched ID leaves index 0. For example,
        // lbtnOnlineJob becomes lbtnonlinejob, which gives view 1 and highlights the online job
        // tab.
        switch ((sender as Control).ID.ToLower())
        {
            case "lbtncourseware":
                iViewIndex = 0;
                break;
            case "lbtnonlinejob":
                iViewIndex = 1;
                break;
            case "lbtnofflinejob":
                iViewIndex = 2;
                break;
        }
        //设置视图
        MultiView1.ActiveViewIndex = iViewIndex;
        //设置由链接按扭构成的选项卡样式
        showTab(iViewIndex);
    }
    /// <summary>
    /// 改变极连接按扭样式，突出选中的模块
    /// </summary>
    private void showTab(int iTab)
    {
        // Exactly one tab gets the highlight style when iTab is 0, 1 or 2, and the other two get
        // the normal style.
        lbtnCourseWare.CssClass = iTab == 0 ? "myCourseNavOver" : "myCourseNavOut";
        lbtnOnlineJob.CssClass = iTab == 1 ? "myCourseNavOver" : "myCourseNavOut";
        lbtnOfflineJob.CssClass = iTab == 2 ? "myCourseNavOver" : "myCourseNavOut";
    }
    private void ddlUniversityBind()
    {
		UniversityLogic ULogic = new UniversityLogic();
        DataTable dt = ULogic.getUniversitysByTeacherID(WebSession.Teacher.TeacherID);
        UniversityCode.DataSource = dt;
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataBind();
        
    }
}
