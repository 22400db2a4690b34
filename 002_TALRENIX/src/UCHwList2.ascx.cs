/*
 * Lists the offline assignments of the course given by the CourseId query parameter, one page at a
 * time through PageSet1. Page_Load hands the pager GridViewList and QueryData on every request,
 * and asks it to query only on the first request. The pager then calls QueryData with a 1-based
 * page index.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;

/// <summary>
/// 教师的课程离线作业列表（课程取自 CourseId 参数）：布置、查看、修改、删除、评阅、通知
/// </summary>
public partial class TeacherCenter_OfflineHw_UCHwList2 : System.Web.UI.UserControl
{
    /// <summary>
    /// A single static instance serves all controls and requests.
    /// </summary>
    private static readonly Tb_e_OffLineJobDataAccess offLineJobDal = new Tb_e_OffLineJobDataAccess();

    protected int CourseID
    {
        // The parameter is parsed on every access, so it must be present and hold an integer.
        get { return int.Parse(Request.QueryString["CourseId"]); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The pager is wired up on postbacks too, so that paging events can call QueryData.
        PageSet1.pageInit(GridViewList, QueryData);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // EndDateQueryType 没有具名的值，0 与 DownloadSubmitQueryType.All 一样为不筛选
        DataTable dt = offLineJobDal.GetPagedListByCourse((pageIndex - 1) * pageSize, pageSize, "", CourseID, 0, DownloadSubmitQueryType.All, out totalRecords);
        // For example, page 3 with 20 rows per page skips 40 rows and fetches up to 20.
        return new PageDataSourceProvider(dt, pageIndex, pageSize).PageDataSource;
    }
}
