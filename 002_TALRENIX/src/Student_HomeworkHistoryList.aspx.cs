/*
 * Lists one student's earlier submissions of a single exercise. ObjectDataSource1's Selecting
 * handler builds a criteria fragment for the logged-in student and the query-string ExerciseID, or
 * cancels the query when ExerciseID is absent. GridView1 numbers each row by position, and
 * DetailsView1 shows the exercise's answer-showing condition.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Course;
using TALRENIX.LMS.BusinessEntities.Course;
using SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise;
using SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise;
//************************************************************************************
/**
 *  功能描述：学生做过的历史作业，浏览页面
 *          显示历史作业--回顾状态页面
**/
//***********************************************************************************
public partial class Student_HomeworkHistoryList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void ObjectDataSource1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        if ((Request.QueryString["ExerciseID"] != null))
        {
            Guid g = new Guid(Request.QueryString["ExerciseID"]);
            // Single quotes in the student code are doubled before it goes into the quoted string.
            // A null code becomes empty.
            e.InputParameters["criteria"] = string.Format("and State > 1 and StudentCode='{0}'  and exerciseID='{1}'", //若要显示提交但未判分的作业，State要大于1
                (WebSession.StudentSchoolInfomation.StudentCode ?? "").Replace("'", "''"), g);
            e.InputParameters["sortExpression"] = " CreateTime ASC"; //按创建时间排序
        }
        else
        {
            e.Cancel = true;
        }       
    }


    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {  //设置DataRow的当前记录显示内容
            Label lblDescription = (Label)e.Row.FindControl("lblDescription");
            // DataItemIndex counts from zero across the whole result, so the first row reads as
            // attempt 1, and with the CreateTime ascending sort the numbers follow submission
            // order.
            lblDescription.Text = string.Format("第{0}次作答记录",e.Row.DataItemIndex+1);
        } 
    }

    protected void DetailsView1_DataBound(object sender, EventArgs e)
    {
        //绑定答题条件
        Label lblShowAnswerCondition = DetailsView1.FindControl("lblShowAnswerCondition") as Label;
        // FindControl returns null when the current template has no such label, and then nothing
        // is set.
        if (lblShowAnswerCondition != null)
        {
            Exercise exe = DetailsView1.DataItem as Exercise;
            lblShowAnswerCondition.Text = exe.ShowAnswerConditionContent;
            
        }
    }
}
