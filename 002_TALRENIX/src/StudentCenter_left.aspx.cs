/*
 * Left panel for students. Init requires a logged-in student and PreInit applies any configured
 * theme. On first load the school list is shown unless the student has exactly one school and the
 * purchase-order lookup by open card number returns no rows. The ad control is hidden for one
 * university code on every request, postbacks included.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;


/// <summary>
/// 左侧区域页面
/// 
/// 包括：
/// 1、支持信息
/// 2、快捷工具条
/// 3、课程广告区域
/// </summary>
public partial class StudentCenter_left : System.Web.UI.Page
{
    protected void Page_Init(object sender, EventArgs e)
    {
        SecurityUtility.RequireLoggedin(UserTypeCheckEnum.Student);
    }

    /// <summary>
    /// The theme can only be set during PreInit, and an empty setting leaves the page's default
    /// theme in place.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(WebUtility.ThemeStyle))
            Page.Theme = WebUtility.ThemeStyle;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //只有一个学校并且没有教材订单时不显示学校列表
            int schoolCount = WebSession.StudentSchoolInfomationList.Count;
            // Zero or several schools take the else branch, which shows the list.
            if (schoolCount == 1)
            {
                TALRENIX.LMS.BusinessLogic.ElectronicCommerce.PurchaseOrderLogic bll = new TALRENIX.LMS.BusinessLogic.ElectronicCommerce.PurchaseOrderLogic();
                DataTable dtOrders = bll.getUserAllCourseFromOrders(WebSession.Student.OpenStudentCardNo);
                if (dtOrders.Rows.Count > 0)
                    StudentSchoolList1.Visible = true;
                else
                    StudentSchoolList1.Visible = false;
            }
            else
            {
                StudentSchoolList1.Visible = true;
            }
        }

        //该学校的学生没权限查看广告，直接屏蔽
        if (WebSession.StudentSchoolInfomation.UniversityCode == "10048")
        {
            AdsSmallLocation1.bVisible = false;
        }
    }
}
