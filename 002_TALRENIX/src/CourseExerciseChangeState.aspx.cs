/*
 * Keeps the ChangeState1 control's State equal to the value chosen in the rblState radio list. The
 * first request copies the selected value once, and each later selection change copies it again
 * and has the control rebuild its list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.BusinessLogic.OnlineJob;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.OnlineJob;

public partial class TeacherCenter_OnLineJob_CourseExercise_CourseExerciseChangeState : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ChangeState1.State = int.Parse(rblState.SelectedValue);
        }
    }

    protected void rblState_SelectedIndexChanged(object sender, EventArgs e)
    {
        // int.Parse throws if the selected list value is not a whole number.
        ChangeState1.State = int.Parse(rblState.SelectedValue);
        // InitList runs after State is assigned, so the rebuilt list reads the new value.
        ChangeState1.InitList();
    }
}
