/*
 * Builds the header of a course home page for the logged-in student, on first load only. It reads
 * CourseID from the query string into view state and throws if the student may not open that
 * course. It then shows the course name and the level and speciality names, and fills a drop-down
 * with the student's status-2 courses, selecting the current one. Postbacks skip all of this and
 * rely on view state for iCourseID and the list items.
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
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentCourse.Exceptions;
using TALRENIX.LMS.BusinessLogic.StudentCourse;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.Controls.Public;


public partial class StudentCenter_Controls_PassCourseIndex : System.Web.UI.UserControl
{
    protected System.Web.UI.ScriptManager ScriptManager1;
    protected System.Web.UI.WebControls.Literal liCourse;
    protected System.Web.UI.WebControls.Literal liSpeciality;
    protected System.Web.UI.WebControls.DropDownList ddlCourse;
    protected StudentCenter_CourseWare_CourseWareList CourseWareList1;
    protected StudentCenter_Chat_UC_CourseChatBooking CourseChatBooking1;
    protected StudentCenter_LearningData_LearningData LearningData1;
    protected StudentCenter_Controls_Inquiry_QueryList QueryList1;

    /// <summary>
    /// Stored in view state so it survives postbacks; reading it before any assignment unboxes null
    /// and throws.
    /// </summary>
    protected int iCourseID
    {
        get
        {
            return (int)this.ViewState["CourseID"];
        }
        set
        {
            this.ViewState["CourseID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string id = Request.QueryString["CourseID"];
            if (string.IsNullOrEmpty(id))
            {
                // A missing or empty CourseID stops the page here; a non-numeric value makes
                // int.Parse throw instead.
                throw new Exception("课程首页缺少CourseID参数！");
            }
            else
            {
                iCourseID = int.Parse(id);
            }
            //判断学生是否有权访问这是门课程
            StudentSchoolInfo student = WebSession.StudentSchoolInfomation;
            // Runs before any course data is loaded, so an unauthorized student gets an exception
            // instead of course details.
            this.StudentCourseAuth(student.StudentCode, iCourseID);

            //课程名称
            liCourse.Text = new Tb_e_CourseLogic().GetCourseNameByCourseID(iCourseID);

            //专业名称及层次
            LevelLogic levelLogic = new LevelLogic();
            SpecialityLogic SpecialityLogic = new SpecialityLogic();
            // The level name is placed directly in front of the speciality name, with no
            // separator.
            liSpeciality.Text = levelLogic.GetNameById(student.LevelID) + SpecialityLogic.GetNameById(student.SpecialityID);

            Hashtable hashParms = new Hashtable();
            hashParms.Add("StudentCode", student.StudentCode);
            StudentCourseLogic StudentCourselogic = new StudentCourseLogic();
            DataTable dtCourses = new DataTable();
            // Status 2 is the same value StudentCourseAuth passes to IsValidCourse.
            hashParms.Add("StatusCode", 2);
            dtCourses = StudentCourselogic.GetCoursesByOpenStudentCodeAndStatusCode(hashParms).Tables[0];
            ddlCourse.DataSource = dtCourses;
            ddlCourse.DataValueField = "CourseID";
            ddlCourse.DataTextField = "CourseName";
            ddlCourse.DataBind();
            // If the current course is not among the bound rows, setting SelectedValue throws
            // ArgumentOutOfRangeException.
            ddlCourse.SelectedValue = iCourseID.ToString();
            ddlCourse.Attributes.Add("onchange", "SelectCourseID(this)");
        }
    }

    /// <summary>
    /// 判断学生是否有权限访问该课程
    /// </summary>
    /// <param name="studentCode"></param>
    /// <param name="courseId"></param>
    private void StudentCourseAuth(string studentCode,int courseId)
    {
        StudentCourseLogic logic = new StudentCourseLogic();
        // A result of 0 means no access; any other value lets the page continue.
        if (logic.IsValidCourse(studentCode, courseId, 2) == 0)
        {
            throw new StudentCourseNotAuthorizedException(courseId);
        }
    }
}
