/*
 * Lists the resources the student has already exchanged for. The list can be filtered by type and
 * name, newest exchange first, with a reminder of the remaining points. On first load, the type
 * list and points text are filled, and MyResourceList1 gets the student code and binds. A search
 * postback calls BindData again with the current filters.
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
using TALRENIX.LMS.BusinessLogic.Dictionary;
using TALRENIX.LMS.WebBase;


public partial class StudentCenter_Behavior_Mall_MyResource : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindResourceType();
            BindMyTotalPoints();
            MyResourceList1.StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            BindData();
        }
    }

    private void BindResourceType()
    {
        WebLogDictionaryLogic dicLogic = new WebLogDictionaryLogic();
        DataTable dt = dicLogic.GetDictionaryList("ex_b_ResourceType");
        ddlResType.DataSource = dt;
        ddlResType.DataTextField = "ColumnNameValue";
        ddlResType.DataValueField = "ColumnCodeValue";
        ddlResType.DataBind();
        // The "全部" item has an empty value, so choosing it passes an empty ResTypeCode to the
        // list.
        ddlResType.Items.Insert(0, new ListItem("全部", ""));
    }

    private void BindMyTotalPoints()
    {
        string studentCode = WebSession.StudentSchoolInfomation.StudentCode;
        BehaviorLogic da = new BehaviorLogic();
        // Only the remaining balance is shown here, filled into a prompt that points toward
        // exchanging more.
        lblPointsTips.Text = string.Format("您的剩余可用积分还有{0}分，您可以去兑换感兴趣的资源。", da.GetMyPointsBalance(studentCode, 1));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        BindData();
    }

    /// <summary>
    /// All filters and the fixed sort are copied into the list on each call, then Refresh rebinds
    /// it with them.
    /// </summary>
    private void BindData()
    {
        MyResourceList1.ResTypeCode = ddlResType.SelectedValue;
        MyResourceList1.ResourceName = txtResourceName.Text.Trim();
        MyResourceList1.SortExpression = "ExchangeTime desc";
        MyResourceList1.Refresh();
    }
    protected void btnExResource_Click(object sender, EventArgs e)
    {
        Response.Redirect("ExchangeResource.aspx");
    }
}
