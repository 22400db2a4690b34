using System;
using System.Collections;
using System.Data;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.Controls.Public;

/// <summary>
/// The coursewares that match the search conditions handed in as Params, a page at a time.
/// </summary>
public partial class Admin_CoursewareManager_Control_CoursewareList : System.Web.UI.UserControl
{
    /// <summary>
    /// Setting the conditions queries again from the first page.
    /// </summary>
    public CoursewareParmBase Params
    {
        get { return (CoursewareParmBase)ViewState["Params"] ?? new CoursewareParmBase(); }
        set
        {
            ViewState["Params"] = value;
            PageSet1.QueryChange();
        }
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        PageSet1.pageInit(gw_Courseware, QueryData);
    }

    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        Rs_e_CoursewareLogic logic = new Rs_e_CoursewareLogic();
        // The pager counts pages from 1, the logic rows from 0.
        DataTable dt = logic.GetPagedList((pageIndex - 1) * pageSize, pageSize, "", Params);
        total = logic.GetRowCount(0, pageSize, "", Params);
        return new PageDataSourceProvider(dt, pageIndex, pageSize).PageDataSource;
    }
}
