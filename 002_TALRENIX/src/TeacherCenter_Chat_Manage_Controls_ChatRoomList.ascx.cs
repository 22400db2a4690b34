/*
 * Lists the chat plans in progress for the teacher held in the web session, rebinding the grid on
 * every load and labelling each row's entry link by that teacher's role in the plan.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;

public partial class TeacherCenter_Chat_Manage_Controls_ChatRoomList : System.Web.UI.UserControl
{
    /// <summary>
    /// Static, so one logic instance is shared by every request and every instance of this control.
    /// </summary>
    private static readonly Tb_e_ChatPlanLogic ChatPlanLogic = new Tb_e_ChatPlanLogic(); 
    #region 页面加载

    protected void Page_Load(object sender, EventArgs e)
    {
        GridViewTb_e_ChatPlan.DataSource = ChatPlanLogic.GetStaringChatListForTeacher(WebSession.Teacher.UserID);
        GridViewTb_e_ChatPlan.DataBind();
    }
    protected void GridViewTb_e_ChatPlan_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // IsMaster must come back as a boxed int; 1 selects the host-teacher label, any other
            // value the tutor-teacher label.
            bool bIsMaster = 1 == (int)drv["IsMaster"];
            HyperLink hlEnter = (HyperLink)e.Row.FindControl("hlEnter");
            if (hlEnter != null)
            {
                if (bIsMaster)
                {
                    hlEnter.Text = "主持教师进入";
                }
                else
                {
                    hlEnter.Text = "辅导教师进入";
                }
            }
        }
    }
    #endregion
}
