/*
 * Renders a course home page for the signed-in student. On the first request it reads CourseID
 * from the query string and rejects students who may not take that course. It then fills the
 * course and speciality labels and a course-switch list, and opens a tab. Tabs are MultiView
 * views: showTab highlights the matching link button and loads that tab's user control into the
 * view. The course id is kept in view state, so it is set once and survives postbacks, while
 * loaded controls are rebuilt only as described below.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using BusinessLogic = TALRENIX.LMS.BusinessLogic;
using BusinessEntities = TALRENIX.LMS.BusinessEntities;



public partial class StudentCenter_Controls_CourseIndex : System.Web.UI.UserControl
{

    #region 属性
    /// <summary>
    /// Every later step reads this value. It is assigned only on the first request, so on postbacks
    /// it comes from view state.
    /// </summary>
    protected int iCourseID
    {
        get { return (int)ViewState["CourseID"]; }
        set { ViewState["CourseID"] = value; }
    }

    #endregion

    #region 事件

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string strCourseID = Request.QueryString["CourseID"];
            // A missing or empty parameter stops the page. A non-numeric value makes int.Parse
            // throw a FormatException.
            if (string.IsNullOrEmpty(strCourseID))
                throw new Exception("课程首页缺少CourseID参数！");
            iCourseID = int.Parse(strCourseID);


            BusinessEntities.User.StudentSchoolInfo StuInfo = WebSession.StudentSchoolInfomation;
            // This check runs before any binding, so a student without access gets none of the
            // course data.
            StudentCourseAuth(StuInfo.StudentCode, iCourseID);

            //绑定课程和专业
            BusinessLogic.Course.Tb_e_CourseLogic CourseBll = new BusinessLogic.Course.Tb_e_CourseLogic();
            liCourse.Text = CourseBll.GetCourseNameByCourseID(iCourseID);
            BusinessLogic.Teaching.LevelLogic LevelBll = new BusinessLogic.Teaching.LevelLogic();
            BusinessLogic.Teaching.SpecialityLogic SpeBll = new BusinessLogic.Teaching.SpecialityLogic();
            // The level name and the speciality name are joined with no separator between them.
            liSpeciality.Text = LevelBll.GetNameById(StuInfo.LevelID) + SpeBll.GetNameById(StuInfo.SpecialityID);

            //绑定课程切换下拉列表
            Hashtable ht = new Hashtable();
            ht.Add("StudentCode", StuInfo.StudentCode);
            BusinessLogic.StudentCourse.StudentCourseLogic scBll = new BusinessLogic.StudentCourse.StudentCourseLogic();
            DataTable dt = new DataTable();

            // The course-switch list is shown only when the Enable_ setting for the student's
            // university is absent or "0". Any other value, such as "1", hides it.
            if (ConfigurationManager.AppSettings["Enable_" + StuInfo.UniversityCode] == null
                || ConfigurationManager.AppSettings["Enable_" + StuInfo.UniversityCode].Equals("0"))
            {
                ht.Add("StatusCode", 1);
                dt = scBll.GetCoursesByOpenStudentCodeAndStatusCode(ht).Tables[0];
                ddlCourse.DataSource = dt;
                ddlCourse.DataValueField = "CourseID";
                ddlCourse.DataTextField = "CourseName";
                ddlCourse.DataBind();
                // Preselects the course being viewed. Changes are handed to the client-side script
                // function SelectCourseID.
                ddlCourse.SelectedValue = iCourseID.ToString();
                ddlCourse.Attributes.Add("onchange", "SelectCourseID(this)");
            }
            else
            {
                ddlCourse.Visible = false;
            }

            // An ActiveViewIndex query value opens that tab directly, and Convert.ToInt32 throws a
            // FormatException on non-numeric text. Without the value, the article tab (index 0)
            // opens.
            if (Request.QueryString["ActiveViewIndex"] != null)
            {
                MultiView1.ActiveViewIndex = Convert.ToInt32(Request.QueryString["ActiveViewIndex"]);
                showTab(MultiView1.ActiveViewIndex);
            }
            else
            {
                lbtnArticle_Click(sender, e);
            }
        }
        else
        {
            // Controls added with LoadControl are not kept between requests. Only the chat view's
            // control is recreated on postback, so it exists again to handle its own events; the
            // other tabs' loaded controls are not recreated here.
            if (MultiView1.ActiveViewIndex == 4)
                showTab(4);
        }
    }

    /// <summary>
    /// 课程文章
    /// </summary>
    protected void lbtnArticle_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 0;
        showTab(MultiView1.ActiveViewIndex);
    }
    /// <summary>
    /// 课件列表
    /// </summary>
    protected void lbtnCourseWare_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 1;
        showTab(MultiView1.ActiveViewIndex);
    }
    /// <summary>
    /// 网上答疑
    /// </summary>
    protected void lbtnOnlineJob_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 2;
        showTab(MultiView1.ActiveViewIndex);
    }
    /// <summary>
    /// 离线作业
    /// </summary>
    protected void lbtnOfflineJob_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 3;
        showTab(MultiView1.ActiveViewIndex);
    }

    /// <summary>
    /// 课程聊天室
    /// </summary>
    protected void lbtnChat_Click(object sender, EventArgs e)
    {
        MultiView1.ActiveViewIndex = 4;
        showTab(MultiView1.ActiveViewIndex);
    }
    /// <summary>
    /// The same index picks the highlighted link, the user control to load and the view that
    /// receives it.
    /// </summary>
    private void showTab(int iTab)
    {
        //tab的选中状态
        lbtnArticle.CssClass = iTab == 0 ? "myCourseNavOver" : "myCourseNavOut";
        lbtnCourseWare.CssClass = iTab == 1 ? "myCourseNavOver" : "myCourseNavOut";
        lbtnOnlineJob.CssClass = iTab == 2 ? "myCourseNavOver" : "myCourseNavOut";
        lbtnOfflineJob.CssClass = iTab == 3 ? "myCourseNavOver" : "myCourseNavOut";
        lbtnChat.CssClass = iTab == 4 ? "myCourseNavOver" : "myCourseNavOut";

        //加载一次UserControl
        Control uc = null;
        switch (iTab)
        {
            case 0: uc = this.TemplateControl.LoadControl("~/StudentCenter/CourseBulletin/ArticleList.ascx");
                break;
            case 1: uc = this.TemplateControl.LoadControl("~/StudentCenter/CourseWare/CourseWareList.ascx");
                break;
            case 2: uc = this.TemplateControl.LoadControl("~/StudentCenter/OnLineJob/Control/StudentCourseExercise.ascx");
                break;
            case 3: uc = this.TemplateControl.LoadControl("~/StudentCenter/OfflineHw/HwListUC.ascx");
                break;
            case 4: uc = this.TemplateControl.LoadControl("~/StudentCenter/Chat/CourseChatBooking.ascx");
                break;
        }
        //放置在当前View下
        if (MultiView1.Views[iTab].Controls.Count == 1)
        {
            // The control is added only when the view holds exactly one child. After adding, the
            // count is two, so a second call in the same request adds no second copy, though
            // LoadControl still runs each time.
            MultiView1.Views[iTab].Controls.Add(uc);
        }
    }

    #endregion

    private void StudentCourseAuth(string studentCode, int courseId)
    {
        BusinessLogic.StudentCourse.StudentCourseLogic scBll = new BusinessLogic.StudentCourse.StudentCourseLogic();
        // A result of 0 means no access and raises StudentCourseNotAuthorizedException with the
        // course id. Any other value passes.
        int iValidCourse = scBll.IsValidCourse(studentCode, courseId, 1);

        if (iValidCourse == 0)
        {
            //无权限访问
            throw new BusinessLogic.StudentCourse.Exceptions.StudentCourseNotAuthorizedException(courseId);
        }
    }
}
