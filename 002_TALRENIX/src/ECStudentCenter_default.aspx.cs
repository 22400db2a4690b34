/*
 * On first load, binds the course grid to the courses bought under the logged-in student's open
 * student card number. On postbacks the grid keeps its data from view state.
 */
using System;
using System.Web.UI;
using TALRENIX.LMS.BusinessLogic.ElectronicCommerce;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 电子商务学生中心首页：学历列表，及用户订单中购买的课程
/// </summary>
public partial class ECStudentCenter_default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            PurchaseOrderLogic logic = new PurchaseOrderLogic();
            GridViewCourse.DataSource = logic.GetCrousesListByOpenStuNO(WebSession.Student.OpenStudentCardNo);
            GridViewCourse.DataBind();
        }
    }
}
