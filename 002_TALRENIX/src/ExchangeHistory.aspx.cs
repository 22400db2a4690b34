/*
 * Shows the student's points summary above their exchange history, newest first. Everything is set
 * on first load only. Postbacks rely on MyExHistoryList1 keeping its student code and sort in its
 * own ViewState.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Behavior;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Behavior_Mall_ExchangeHistory : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindMyTotalPoints();
            MyExHistoryList1.StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            MyExHistoryList1.SortExpression = "ExchangeTime desc";
            // Refresh comes last so the list binds with the student code and sort set just above.
            MyExHistoryList1.Refresh();
        }
    }

    private void BindMyTotalPoints()
    {     
        string studentCode = WebSession.StudentSchoolInfomation.StudentCode;
        BehaviorLogic da = new BehaviorLogic();

        // Three separate BehaviorLogic calls fill total, exchanged and remaining points into one
        // label.
        lblPointsTips.Text = string.Format("当前获得总积分：{0} 分    已兑换积分：{1}分       剩余积分：{2}分", da.GetMyTotalPoints(studentCode), da.GetMyExchangedPoints(studentCode, 1), da.GetMyPointsBalance(studentCode, 1));
    }
}
