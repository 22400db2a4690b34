using System.Collections;

namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 分页数据源委托：返回第 pageIndex 页（从 1 开始）的数据，并给出记录总数
    /// </summary>
    public delegate IList IPageDataSource(int pageIndex, int pageSize, out int totalRecordCount);
}
