/*
 * Pages a GridView by asking the host's delegate for one page of rows plus the total count,
 * binding only those rows and giving the count to the pager bar. The host must call pageInit on
 * every request. QueryChange resets to page 1, and the pager's event rebinds at the new page. Page
 * size and AutoBind persist in view state, while the bound flag lasts only for the current
 * request.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.Controls.Interactive;
using TALRENIX.LMS.WebBase;

/// <summary>
/// 表格分页控件：页面以pageInit给出表格和取数委托（页码从1开始），控件只取当前页绑定到表格，
/// 并以DefaultPager显示分页条
/// </summary>
public partial class Ascx_PageSet : System.Web.UI.UserControl
{
    private GridView m_GridView;
    private DataSourceDelegate m_DataSource;
    /// <summary>
    /// Set by dataBind and never persisted, so each request starts unbound.
    /// </summary>
    private bool m_Bound;

    /// <summary>
    /// 当前页码，从1开始
    /// </summary>
    public int PageIndex
    {
        // The pager counts from 0, so page 3 is stored as 2.
        get { return Pager1.PageIndex + 1; }
        set { Pager1.PageIndex = value - 1; }
    }

    /// <summary>
    /// 每页记录数，默认为Web.config的GridPageSize
    /// </summary>
    public int PageSize
    {
        get
        {
            object obj = ViewState["PageSize"];
            return obj == null ? WebUtility.GridPageSizeDefault : (int)obj;
        }
        set { ViewState["PageSize"] = value; }
    }

    /// <summary>
    /// 首次打开时是否显示第1页，默认为是；查询条件须由用户先填写的页面设为否，按“查询”时才取数
    /// </summary>
    public bool AutoBind
    {
        get
        {
            object obj = ViewState["AutoBind"];
            // An unset flag counts as true.
            return obj == null || (bool)obj;
        }
        set { ViewState["AutoBind"] = value; }
    }

    /// <summary>
    /// 设置要分页的表格及取数委托，每次请求（包括回发）都须调用
    /// </summary>
    public void pageInit(GridView gridView, DataSourceDelegate dataSource)
    {
        m_GridView = gridView;
        m_DataSource = dataSource;
    }

    /// <summary>
    /// 查询条件改变：回到第1页并绑定
    /// </summary>
    public void QueryChange()
    {
        PageIndex = 1;
        dataBind();
    }

    /// <summary>
    /// 按当前页取数并绑定表格
    /// </summary>
    public void dataBind()
    {
        int totalRecords;
        // totalRecords goes to the pager, which derives the page count from it and PageSize.
        IList data = m_DataSource(PageIndex, PageSize, out totalRecords);
        // 数据已是当前页，不再由表格分页
        m_GridView.AllowPaging = false;
        if (m_Bound && m_GridView.Columns.OfType<HyperLinkField>().Any())
        {
            // 同一请求里再次绑定：Mono的HyperLinkField沿用第一次绑定的表的列，换一份列再绑定（换过的列回发时
            // 由视图状态重建，模板列失去模板，所以只在有HyperLinkField时换）
            DataControlFieldCollection fields = m_GridView.Columns.CloneFields();
            m_GridView.Columns.Clear();
            foreach (DataControlField field in fields) m_GridView.Columns.Add(field);
        }
        m_GridView.DataSource = data;
        m_GridView.DataBind();
        Pager1.PageSize = PageSize;
        Pager1.RecordCount = totalRecords;
        m_Bound = true;
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Wired in OnInit so the handler is in place before the pager raises its postback event.
        Pager1.PageIndexChanging += Pager1_PageIndexChanging;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // 首次打开时，页面未自行绑定则显示第1页
        if (!IsPostBack && AutoBind && !m_Bound && m_DataSource != null)
        {
            QueryChange();
        }
    }

    private void Pager1_PageIndexChanging(object sender, PagerEventArgs e)
    {
        // 分页条已把新页码记入PageIndex
        dataBind();
    }
}
