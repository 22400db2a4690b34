/*
 * Shows a student's exercises for one course, or for certain schools and courses replaces that
 * list with a link to another homework page. CourseID lives in view state and is read from the
 * query string while it is still zero. Page_Load binds the exercise grid, then lets
 * ds_StudentHomework_Selecting switch to the link. GetHomeWorkUrl builds keyed links to do or
 * review an exercise.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_OnLineJob_Control_StudentCourseExercise : System.Web.UI.UserControl
{
    public int CourseID
    {
        // Reading an unset CourseID stores and returns 0, so 0 means not yet known.
        get
        {
            if (ViewState["CourseID"] == null)
            {
                ViewState["CourseID"] = 0;
            }
            return (int)ViewState["CourseID"];
        }
        set
        {
            ViewState["CourseID"] = value;
        }
    }

    protected string GetHomeWorkUrl(int mode, int CourseExerciseID)
    {
        // Mode 1 opens the homework page and any other mode opens the history list. The key is
        // MD516 of the exercise ID followed by the user ID, so exercise 12 and user 345 hash the
        // string "12345".
        string sUrl = mode == 1 ? "../DoHomework.aspx?CourseExerciseID={0}&key={1}" : "../HomeworkHistoryList.aspx?CourseExerciseID={0}&key={1}";
        string key = SecurityUtility.MD516(string.Format("{0}{1}",CourseExerciseID, WebSession.Student.UserID));
        return string.Format(sUrl, CourseExerciseID, key);
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        if (CourseID == 0)
        {
            // A missing query value makes int.Parse throw; a value of 0 passes here and is
            // rejected by the check below.
            CourseID = int.Parse(Request.QueryString["CourseID"]);
        }
        // Visibility is reset on every load, postbacks included, so the branches in
        // ds_StudentHomework_Selecting decide it again each time.
        hl_RenviToWork.Visible = false;
        gv_StudentHomework.Visible = true ;
       
        if (CourseID == 0)
        {
            throw new ArgumentException("缺少CourseID！");

        }
        DisPlayExerciseList();
        ds_StudentHomework_Selecting();

    }
    private void DisPlayExerciseList()
    {
       
        Online_r_HomeworkDataAccess onlineHomeworkDAO = new Online_r_HomeworkDataAccess();
        StudentSchoolInfo StudentSchool = WebSession.StudentSchoolInfomation;
        gv_StudentHomework.DataSource = onlineHomeworkDAO.GetStudentExerciseList(StudentSchool.StudentCode, CourseID, StudentSchool.RecruitBatchID);
        gv_StudentHomework.DataBind();


    }

 
   
  
    protected void ds_StudentHomework_Selecting()
    {
        StudentSchoolInfo stu = WebSession.StudentSchoolInfomation;
        // For this university code, every course except the one excluded ID shows a link built
        // from the course code, the student's university number and the URL-encoded real name, and
        // the grid is hidden.
        if (stu.UniversityCode == "10001" && CourseID != 5329)
        {
            Tb_e_CourseLogic oTb_e_CourseLogic = new Tb_e_CourseLogic();
            Tb_e_Course course = oTb_e_CourseLogic.GetById(CourseID);

            hl_RenviToWork.NavigateUrl = string.Format("http://homework.example/student/bridge.asp?kcbh={0}&xsid={1}&Xsname={2}",
                course.CourseCode
            , stu.UniversityStuNo
                , Server.UrlEncode(WebSession.Student.RealName));
            hl_RenviToWork.Visible = true;
            gv_StudentHomework.Visible = false;

        }

        if (stu.UniversityCode == "10613")
        {
            string[] RALTATRACourseList = ConfigurationManager.AppSettings["RALTATRACourseList"].ToString().Split(',');
            // Splitting an empty setting yields one empty item, which this test skips; otherwise
            // each item must parse as an integer, or int.Parse throws.
            if (RALTATRACourseList.Length > 1 || RALTATRACourseList[0] != "")
            {
                for (int i = 0; i < RALTATRACourseList.Length; i++)
                {
                    if (CourseID == int.Parse(RALTATRACourseList[i]))
                    {
                        Tb_e_CourseLogic oTb_e_CourseLogic = new Tb_e_CourseLogic();
                        Tb_e_Course course = oTb_e_CourseLogic.GetById(CourseID);

                        hl_RenviToWork.NavigateUrl = string.Format("~/share/GalmeRo/index.aspx?CourseCode={0}&FunctionType=2",
                            course.CourseCode.Trim());

                        hl_RenviToWork.Visible = true;
                        gv_StudentHomework.Visible = false;
                    }
                }
            }
        }
    }


}
