/*
 * Shows the student's points on first load. A repeater lists the individual points entries, and
 * three labels show the total, exchanged and remaining points, each from a separate BehaviorLogic
 * call. The button moves to the resource exchange page.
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


public partial class StudentCenter_Behavior_Mall_MyPoints : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindMyPoints();
            BindMyTotalPoints();
        }
    }

    private void BindMyPoints()
    {
       string studentCode = WebSession.StudentSchoolInfomation.StudentCode;
       BehaviorLogic logic = new BehaviorLogic();
       // GetMyPoints takes only the student code, unlike the exchanged and balance calls below,
       // which also take a 1.
       reMyPoints.DataSource = logic.GetMyPoints(studentCode);
       reMyPoints.DataBind();
    }

    private void BindMyTotalPoints()
    {
        string studentCode = WebSession.StudentSchoolInfomation.StudentCode;
        BehaviorLogic da = new BehaviorLogic();

        // Each figure is a separate call and is converted to text for its own label.
        MyTotalPoints.Text = da.GetMyTotalPoints(studentCode).ToString();
        ExchangedPoints.Text = da.GetMyExchangedPoints(studentCode, 1).ToString();
        PointsBalance.Text = da.GetMyPointsBalance(studentCode, 1).ToString();
    }
    protected void btnExResource_Click(object sender, EventArgs e)
    {
        Response.Redirect("ExchangeResource.aspx");
    }
}
