/*
 * Lists courseware that has no course link, for the university chosen in ddlUniversity. Paging is
 * done through PageSet1 and QueryData; the search button requeries from the current page state.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Teaching;
public partial class Admin_CoursewareManager_Search_NoRelationSearch : System.Web.UI.Page
{
    protected override void OnLoad(EventArgs e)
    {
        PageSet1.pageInit(this.gw_Courseware, new DataSourceDelegate(QueryData));
        if (!IsPostBack)
        {
            base.OnLoad(e);
            InitPage();
        }
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int total)
    {
        Rs_e_CoursewareLogic log = new Rs_e_CoursewareLogic();

        // The university value goes through unchanged. For "全部" it is the parameter string
        // inserted by BindUniversity.
        DataTable dt = log.GetNoRelationCourseware(ddlUniversity.SelectedValue);

        total = dt.Rows.Count;
        PageDataSourceProvider pdsp = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return pdsp.PageDataSource;
    }

    private void InitPage()
    {
        BindUniversity();
        if (ddlUniversity.Items.Count > 0)
        {
        }
    }

    private void BindUniversity()
    {
        ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
        ddlUniversity.DataTextField = "Name";
        ddlUniversity.DataValueField = "Parm";
        ddlUniversity.DataBind();
        // The "全部" item carries AdminContext's university parameter string as its value, so
        // choosing it queries with that value.
        ddlUniversity.Items.Insert(0, new ListItem ("全部",AdminContext.GetEnvironmentParmsByType("University")));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        PageSet1.QueryChange();
    }
}
