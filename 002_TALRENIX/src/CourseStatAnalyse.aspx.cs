/*
 * Shows summary figures for one course exercise: the course name, exercise name, submitted count,
 * student count and marked count. These come from the first row of GetCourseStatAnalyse, queried
 * by the course and course exercise ids in the query string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Exercise;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_Exercise_CourseStatAnalyse : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The page is filled only on the first request, and only when both ids are present.
        // Postbacks leave the labels as they are.
        if (!IsPostBack && Request.QueryString["CourseID"] != null && Request.QueryString["CourseExerciseID"] !=null)
        {
            // int.Parse throws if either id is not a whole number.
            int courseID = int.Parse(Request.QueryString["CourseID"]);
            int courseExerciseID = int.Parse(Request.QueryString["CourseExerciseID"]);

            DataTable dt = null;
            ExerciseLogic exerciseLogic = new ExerciseLogic();
            DataSet ds = exerciseLogic.GetCourseStatAnalyse(courseID, courseExerciseID);
            dt = ds.Tables[0];
            // If the result has no rows, every label keeps its default text and the course name is
            // never looked up.
            if (dt.Rows.Count > 0)
            {
                CourseName.Text = GetCourseName(courseID) ;
                ExerciseName.Text = dt.Rows[0]["ExerciseName"].ToString();
                SubmitStuNum.Text = dt.Rows[0]["SubmitStuNum"].ToString();
                StuNum.Text = dt.Rows[0]["StuNum"].ToString();
                MarkedNum.Text = dt.Rows[0]["MarkedNum"].ToString();
            }

        }
    }

    /// <summary>
    /// 取课程名称
    /// </summary>
    /// <param name="courseId"></param>
    /// <returns></returns>
    protected string GetCourseName(int courseId)
    {
        Tb_e_CourseLogic courseLogic = new Tb_e_CourseLogic();
        return courseLogic.GetCourseNameByCourseID(courseId);
    }
}
