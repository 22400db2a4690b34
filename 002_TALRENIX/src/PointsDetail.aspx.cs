/*
 * Shows the student's points detail in a grid, bound once on first load. StudentCode falls back to
 * the session student when nothing has set it, and then keeps that value in ViewState.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Behavior;
using TALRENIX.LMS.WebBase;
  
public partial class StudentCenter_Behavior_Mall_PointsDetail : System.Web.UI.Page
{
    #region 属性
    public string StudentCode
    {
        get
        {
            if (ViewState["StudentCode"] == null)
            {
                // The session value is used only when ViewState is empty, so a value assigned
                // through the setter takes precedence.
                ViewState["StudentCode"] = WebSession.StudentSchoolInfomation.StudentCode;
            }
            return ViewState["StudentCode"].ToString();
        }
        set
        {
            ViewState["StudentCode"] = value;
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BehaviorLogic logic = new BehaviorLogic();

            // The table is built and bound only on first load. Postbacks keep the grid's contents
            // through its own state.
            DataTable dt =  logic.GetMyTotalPointsDetail(StudentCode);
            gv_PointsDetail.DataSource = dt;
            gv_PointsDetail.DataBind();
        }
    }
}
