/*
 * On every load, including postbacks, copies the session student's school information into view
 * state; it also creates university, speciality and level logic objects.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Teaching;

public partial class StudentCenter_CourseWare_OpenCourseWareSearch : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        StudentSchoolInfo studentSchoolObj = WebSession.StudentSchoolInfomation;
        ViewState["StudentSchoolInfomation"] = WebSession.StudentSchoolInfomation;
        //模拟课程属性单位数据        
        UniversityLogic universityObj = new UniversityLogic();
        SpecialityLogic specialityObj = new SpecialityLogic();
        LevelLogic levelObj = new LevelLogic();

    }
}
