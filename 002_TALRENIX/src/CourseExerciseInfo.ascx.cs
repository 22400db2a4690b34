/*
 * Shows a read-only summary of one course exercise and, when Operation is 3 or 5, offers a delete
 * button. InitControl loads the course exercise by CourseExerciseID and then its underlying
 * exercise. When both belong to the same course and no delete operation was requested, it
 * redirects to the exercise view page; otherwise it fills the literals. It then uses the count of
 * submitted homework to set the message, IsLogicDel and whether deletion is enabled. btn_Del_Click
 * removes the record, passing the signed-in teacher's role code.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;

public partial class TeacherCenter_OnLineJob_Controls_CourseExerciseInfo : System.Web.UI.UserControl
{
    /// <summary>
    /// Defaults to 0 when the host never set it, and the value is kept across postbacks in view
    /// state.
    /// </summary>
    public int CourseExerciseID
    {
        get 
        {
            if (ViewState["CourseExerciseID"] == null)
            {
                ViewState["CourseExerciseID"] = 0;
            }
            return (int)ViewState["CourseExerciseID"];
        }
        set { ViewState["CourseExerciseID"] = value; }
    }

    /// <summary>
    /// Defaults to 4 when unset. Only 3 and 5 make the delete button visible, and 3, 4 and 5 each
    /// get their own message rules in InitControl.
    /// </summary>
    public int Operation
    {        
        get 
        {  
            if (ViewState["Operation"] == null)
            {
                ViewState["Operation"] = 4;
            }
            return (int)ViewState["Operation"];
        }
        set { ViewState["Operation"] = value; }
    }

    /// <summary>
    /// 配置删除时的判断 0允许删除，1为是否有作业学生只能删除已关闭的，逻辑删除
    /// </summary>
    private int IsLogicDel
    {
        get
        {
            if (ViewState["IsLogicDel"] == null)
            {
                ViewState["IsLogicDel"] = 1;
            }
            return (int)ViewState["IsLogicDel"];
        }
        set { ViewState["IsLogicDel"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitControl();
            // Visibility is decided once, on the first load, and then kept through view state on
            // postbacks.
            if (Operation == 3|| Operation == 5)
            {
                btn_Del.Visible = true;
            }
            else
            {
                btn_Del.Visible = false;
            }
        }
        btn_Del.Attributes.Add("onclick", "JavaScript:return confirm('确定删除么？');");
    }

    /// <summary>
    ///  初始化控件 
    /// </summary>
    private void InitControl()
    {    
        Online_r_CourseExercise courseExercise = new Online_r_CourseExercise();
        Online_r_CourseExerciseLogic logic = new Online_r_CourseExerciseLogic();
        courseExercise = logic.GetById(CourseExerciseID);

        Online_e_Exercise exercise = new Online_e_Exercise();
        Online_e_ExerciseLogic l = new Online_e_ExerciseLogic();
        exercise = l.GetById(courseExercise.ExerciseID);

        // An exercise shown under its own course is sent to the exercise view page instead, unless
        // a delete operation (3 or 5) was requested. Response.Redirect with one argument ends the
        // current response.
        if (exercise.CourseID == courseExercise.CourseID)
        {
            if (Operation != 3 && Operation != 5)
            {
                Response.Redirect(string.Format("~/TeacherCenter/OnLineJob/Exercise/ExerciseInfoView.aspx?ExerciseID={0}", courseExercise.ExerciseID));
            }
        }


        Tb_e_CourseLogic l_CourserLogic = new Tb_e_CourseLogic();
        LiteralCourseName.Text = l_CourserLogic.GetCourseNameByCourseID(courseExercise.CourseID);
        LiteralExCourseName.Text = l_CourserLogic.GetCourseNameByCourseID(exercise.CourseID);
        LiteralExerciseName.Text = courseExercise.ExerciseName;
        LiteralExerciseDesc.Text = courseExercise.ExerciseDesc;
        LiteralExerciseType.Text = Online_e_ExerciseLogic.GetExerciseTypeNameByValue(courseExercise.ExerciseType);
        LiteralMaxTimesOfTrying.Text = courseExercise.MaxTimesOfTrying.ToString();
        LiteralPassScore.Text = courseExercise.PassScore.ToString();        
        LiteralStartDate.Text = courseExercise.StartDate.ToString();
        LiteralEndDate.Text = courseExercise.EndDate.ToString();
        LiteralEndDate.Text = courseExercise.EndDate.ToString();
        LiteralCreateName.Text = courseExercise.CreateName;
        // The display condition string is turned into text only when answers are shown.
        if (courseExercise.IsShowAnswer == 1)
        {
            LiteralIsShowAnswer.Text = Online_e_ExerciseLogic.GetAnswerCondition(courseExercise.ShowAnswerCondition);
        }
        else
        {
            LiteralIsShowAnswer.Text = "不显示答案";
        }
        LiteralState.Text = Online_r_CourseExerciseLogic.GetCourseExerciseStateByValue(courseExercise.State);         

        
        Online_r_HomeworkLogic ll = new Online_r_HomeworkLogic();
        int studentCount = 0;
        // The returned count of homework submitted for this course exercise decides the branch
        // below.
        studentCount = ll.GetStudentListByCourseExercise(CourseExerciseID);
        if (studentCount > 0)
        {
            switch (Operation)
            {
                // Operation 3 with existing homework disables deletion; operation 5 keeps it
                // enabled and records IsLogicDel as 1.
                case 3:
                    LiteralMessage.Text = string.Format("提示：已有学生做了此作业，不允许删除！", studentCount);
                    IsLogicDel = 1;
                    btn_Del.Enabled = false;
                    break;
                case 4:
                    LiteralMessage.Text = string.Format("已有{0}份作业。", studentCount);
                    break;
                case 5:
                    LiteralMessage.Text = string.Format("已有{0}份作业。", studentCount);
                     IsLogicDel = 1;
                     btn_Del.Enabled = true;
                    break;
                default:
                    break;
            }

        }
        else
        {
            switch (Operation)
            {
                case 3:
                    // With no homework, operation 3 allows deletion only when State is not 1.
                    IsLogicDel = 0;
                    if (courseExercise.State == 1)
                    {
                        LiteralMessage.Text = string.Format("没有学生做过该作业，请将作业发布状态关闭后进行删除。");
                        btn_Del.Enabled = false;
                    }
                    else
                    {
                        LiteralMessage.Text = string.Format("没有学生做过该作业，发布状态为关闭，可以进行删除。");
                        btn_Del.Enabled = true;
                    }
                    break;
                case 4:
                    break;
                case 5:
                    btn_Del.Enabled = true;
                    break;
                default:
                    break;
            }
        }
    }

    protected void btn_Del_Click(object sender, EventArgs e)
    {
        Online_r_CourseExerciseLogic logic = new Online_r_CourseExerciseLogic();
        try
        {
            // The role code is passed along with the ID to the removal call; a failure is rethrown
            // with only its message kept.
            logic.Remove(CourseExerciseID, WebSession.Teacher.RoleCode);
            BasePage.MessgeBox("删除成功。", true, this.Page);
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format("删除失败，原因：{0}。", ex.Message));
        }
    }
}
