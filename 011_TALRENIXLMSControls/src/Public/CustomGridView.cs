/*
 * Extends GridView so a page can supply rows through an IPageDataSource delegate and let the grid
 * page itself. CustomDataBind asks the delegate for one page, keeps the total in view state and
 * binds. A DefaultPager built on demand renders below the table, and its post-backs return through
 * RaisePostBackEvent, which sets PageIndex and rebinds. Separately, PerformDataBinding swaps in
 * EmptyData for an empty source and OnRowDataBound hides those rows. The delegate lives only in a
 * field, so Initialization must run on every request before post-back events are raised.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.Controls.Interactive;

namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 扩展的 GridView：数据为空时绑定 EmptyData 以显示表头；可由 IPageDataSource 取数，
    /// 自定义分页时只取当前页，并在表格下方呈现 DefaultPager 分页条。
    /// </summary>
    public class CustomGridView : GridView
    {
        /// <summary>
        /// Null until Initialization is called. While null, page changes go to the page's own
        /// PageIndexChanging handlers.
        /// </summary>
        private IPageDataSource m_PageDataSource;
        private DefaultPager m_Pager;

        /// <summary>
        /// 数据为空时代为绑定的数据（如只含一个空实体的数组），其行不显示
        /// </summary>
        public IEnumerable EmptyData { get; set; }

        /// <summary>
        /// 数据为空时代为绑定的实体类型：EmptyData 设为只含一个该类型空实体的数组
        /// </summary>
        public Type EmptyDataType
        {
            // Activator.CreateInstance needs a public parameterless constructor on the type and
            // throws otherwise.
            set { EmptyData = new object[] { Activator.CreateInstance(value) }; }
        }

        /// <summary>
        /// 最近一次绑定的数据是否为空（此时绑定的是 EmptyData）
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                object obj = ViewState["IsEmpty"];
                // Reads as false when nothing has been bound yet.
                return obj != null && (bool)obj;
            }
        }

        /// <summary>
        /// CustomDataBind 是否只取当前页并以 DefaultPager 分页，默认是
        /// </summary>
        public bool CustomAllowPaging
        {
            get
            {
                object obj = ViewState["CustomAllowPaging"];
                return obj == null || (bool)obj;
            }
            set
            {
                ViewState["CustomAllowPaging"] = value;
            }
        }

        /// <summary>
        /// 行命令的处理函数，在 RowCommand 事件之后调用
        /// </summary>
        public GridViewCommandEventHandler RowComandImpl { get; set; }

        /// <summary>
        /// 自定义分页时的记录总数
        /// </summary>
        private int RecordCount
        {
            get
            {
                object obj = ViewState["RecordCount"];
                return obj == null ? 0 : (int)obj;
            }
            set
            {
                ViewState["RecordCount"] = value;
            }
        }

        private DefaultPager Pager
        {
            get
            {
                // The pager is not kept in view state. It is rebuilt on any request that reads
                // this property and is refreshed below from PageIndex, PageSize and RecordCount on
                // every read.
                if (m_Pager == null)
                {
                    // 分页条以本表格为容器，其回发由本表格接收
                    m_Pager = new DefaultPager(null, this);
                    m_Pager.PageIndexChanging += delegate(object sender, PagerEventArgs e)
                    {
                        PageIndex = e.NewPageIndex;
                        CustomDataBind();
                    };
                }
                m_Pager.PageIndex = PageIndex;
                m_Pager.PageSize = PageSize;
                m_Pager.RecordCount = RecordCount;
                return m_Pager;
            }
        }

        /// <summary>
        /// 设置取数委托和行命令处理函数
        /// </summary>
        public void Initialization(IPageDataSource pageDataSource, GridViewCommandEventHandler rowComandImpl)
        {
            m_PageDataSource = pageDataSource;
            // A null handler keeps any RowComandImpl set earlier.
            if (rowComandImpl != null) RowComandImpl = rowComandImpl;
        }

        /// <summary>
        /// 由取数委托取数并绑定：自定义分页时取当前页（页码从 1 开始），否则取全部
        /// </summary>
        public void CustomDataBind()
        {
            int totalRecordCount;
            // The delegate counts pages from 1, while GridView counts from 0. For example,
            // PageIndex 2 with PageSize 10 asks for page 3, which is rows 21 to 30.
            IList data = m_PageDataSource(PageIndex + 1, PageSize, out totalRecordCount);
            if (CustomAllowPaging)
            {
                // 数据已是当前页，不再由 GridView 分页
                AllowPaging = false;
                // Without custom paging, AllowPaging stays as set and RecordCount keeps its last
                // value, so GridView pages whatever list the delegate returns.
                RecordCount = totalRecordCount;
            }
            DataSource = data;
            DataBind();
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            // Only the first element is tested. When EmptyData is null nothing is swapped, so an
            // empty source binds no rows and GridView's own empty handling applies.
            bool isEmpty = EmptyData != null && (data == null || !data.GetEnumerator().MoveNext());
            ViewState["IsEmpty"] = isEmpty;
            base.PerformDataBinding(isEmpty ? EmptyData : data);
        }

        protected override void OnRowDataBound(GridViewRowEventArgs e)
        {
            // EmptyData 的行只为显示表头，不交给页面处理，也不显示
            if (IsEmpty && e.Row.RowType == DataControlRowType.DataRow)
            {
                e.Row.Visible = false;
                return;
            }
            base.OnRowDataBound(e);
        }

        protected override void OnRowCommand(GridViewCommandEventArgs e)
        {
            // The base call runs first, so handlers attached to RowCommand see the command before
            // RowComandImpl does.
            base.OnRowCommand(e);
            if (RowComandImpl != null) RowComandImpl(this, e);
        }

        protected override void OnPageIndexChanging(GridViewPageEventArgs e)
        {
            // 由取数委托绑定时自行换页，否则照常交给页面处理
            if (m_PageDataSource == null)
            {
                base.OnPageIndexChanging(e);
                return;
            }
            PageIndex = e.NewPageIndex;
            CustomDataBind();
        }

        protected override void RaisePostBackEvent(string eventArgument)
        {
            // 自定义分页时 Page$ 参数来自 DefaultPager，交由它解释；跳转时先取跳转框的页码
            string pageArgument = PagerConstant.PAGE_ARGUMENT + PagerConstant.ARGUMENT_SPLITTER;
            // Without custom paging or a delegate, page arguments fall through to GridView, which
            // raises PageIndexChanging as usual.
            if (CustomAllowPaging && m_PageDataSource != null && eventArgument.StartsWith(pageArgument))
            {
                // LoadPostData runs before RaisePostBackEvent so the pager already holds the
                // number typed into its jump box when it handles the go command.
                if (eventArgument == pageArgument + PagerConstant.GO_PAGE) Pager.LoadPostData(UniqueID, Page.Request.Form);
                Pager.RaisePostBackEvent(eventArgument);
                return;
            }
            base.RaisePostBackEvent(eventArgument);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            // The pager is drawn after the table's markup. Because CustomAllowPaging defaults to
            // true, it is also drawn when no delegate is set, with RecordCount 0.
            if (CustomAllowPaging) Pager.RenderControl(writer);
        }
    }
}
