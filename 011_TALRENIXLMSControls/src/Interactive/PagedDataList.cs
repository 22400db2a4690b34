/*
 * Adds paging to DataList. GetData wraps the bound data in a PagedDataSource that yields only the
 * current page, and records the total in RecordCount. A child DefaultPager, built in
 * CreateChildControls with this list as its host, draws navigation above the items, below them, or
 * both. Because the pager's links target this list, LoadPostData and RaisePostBackEvent pass the
 * request on to the pager. The pager's PageIndexChanging handler writes the new PageIndex back
 * here and raises this list's own event. Page state, pager settings and pager style are kept in
 * ViewState.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TALRENIX.LMS.Controls.Interactive
{
    [DefaultProperty("AllowPaging"), ToolboxData("<{0}:PagedDataList runat=server></{0}:PagedDataList>")]
    public class PagedDataList : DataList,IPostBackDataHandler, IPostBackEventHandler
    {
        /// <summary>
        /// Created in CreateChildControls; the RecordCount setter, LoadPostData and
        /// RaisePostBackEvent call EnsureChildControls before using it.
        /// </summary>
        private BasePager PagerTemplate;
        private ExtendPagerSettings _settings;
        private Style _pagerStyle;
        /// <summary>
        /// Set by GetData. Without paging it is true only for null data; with paging it is also
        /// true when the counted items number 0.
        /// </summary>
        private bool _IsEmptyDataSource;

        [Category("分页")]
        public bool AllowPaging
        {
            get
            {
                object obj = ViewState["AllowPaging"];
                // An unset value means paging is off.
                return obj != null && Convert.ToBoolean(obj);
            }
            set
            {
                ViewState["AllowPaging"] = value;
            }
        }

        [Category("分页")]
        public bool AllowCustomPaging
        {
            get
            {
                object obj = ViewState["AllowCustomPaging"];
                return obj != null && Convert.ToBoolean(obj);
            }
            set
            {
                ViewState["AllowCustomPaging"] = value;
            }
        }

        [Category("分页")]
        public virtual int PageIndex
        {
            get
            {
                object obj = ViewState["PageIndex"];
                return obj == null ? 0 : Convert.ToInt32(obj);
            }
            set
            {
                ViewState["PageIndex"] = value;
            }
        }

        [Category("分页"), DefaultValue(10)]
        public virtual int PageSize
        {
            get
            {
                object obj = ViewState["PageSize"];
                return obj == null ? 10 : Convert.ToInt32(obj);
            }
            set
            {
                ViewState["PageSize"] = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RecordCount
        {
            get
            {
                object obj = ViewState["RecordCount"];
                return obj == null ? 0 : Convert.ToInt32(obj);
            }
            set
            {
                // The pager is built if needed and given the same count, so its page count and
                // visibility follow this value.
                EnsureChildControls();
                PagerTemplate.RecordCount = value;
                ViewState["RecordCount"] = value;
            }
        }

        [Category("分页")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), Description("PagedDataList_PagerSettings")]
        public ExtendPagerSettings PagerSettings
        {
            get
            {
                // Settings created here get no Mode of their own, and this instance is handed to
                // the pager, which then uses it.
                if (_settings == null) _settings = new ExtendPagerSettings();
                if (IsTrackingViewState) ((IStateManager)_settings).TrackViewState();
                return _settings;
            }
        }

        [Category("样式")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), Description("分页模板样式")]
        public Style PagerStyle
        {
            get
            {
                if (_pagerStyle == null)
                {
                    _pagerStyle = new Style();
                    // A style created after tracking has started begins tracking at once, so its
                    // changes reach SaveViewState.
                    if (IsTrackingViewState)
                    {
                        ((IStateManager)_pagerStyle).TrackViewState();
                    }
                }
                return _pagerStyle;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int StartRowIndex
        {
            get
            {
                return PageIndex * PageSize;
            }
        }

        public bool IsEmptyDataSource
        {
            get
            {
                return _IsEmptyDataSource;
            }
        }

        public event EventHandler<PagerEventArgs> PageIndexChanging;

        protected virtual void OnPageIndexChanging(PagerEventArgs  e)
        {
            EventHandler<PagerEventArgs> eh = PageIndexChanging;
            if (eh != null)
            {
                eh(this, e);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            Page.RegisterRequiresPostBack(this);
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Mono's DataList reads DataSource rather than GetData, and its GetData reads only a
        /// DataSourceID, so while the items are created DataSource gives the data that GetData
        /// has paged.
        /// </summary>
        private IEnumerable _pagedData;

        public override object DataSource
        {
            // Returns the paged data only while CreateControlHierarchy runs; at any other time,
            // and always for the setter, the stored source is used.
            get { return _pagedData ?? base.DataSource; }
            set { base.DataSource = value; }
        }

        protected override void CreateControlHierarchy(bool useDataSource)
        {
            // Only when binding from DataSource, not DataSourceID, is GetData run up front and its
            // page exposed through DataSource. A rebuild from ViewState substitutes nothing.
            _pagedData = useDataSource && !IsBoundUsingDataSourceID ? GetData() : null;
            // Clearing in finally means a failed build does not leave the paged view behind for
            // later reads of DataSource.
            try { base.CreateControlHierarchy(useDataSource); }
            finally { _pagedData = null; }
        }

        protected override System.Collections.IEnumerable GetData()
        {
            // A second call while items are being created returns the page already built instead
            // of wrapping it again.
            if (_pagedData != null) return _pagedData;
            IEnumerable data = base.GetData();
            if (data == null && !IsBoundUsingDataSourceID)
            {
                // When base GetData yields nothing, DataSource is used directly, and an
                // IListSource such as a DataTable is unwrapped to its list.
                data = base.DataSource is IListSource ? ((IListSource)base.DataSource).GetList() : base.DataSource as IEnumerable;
            }
            if (data != null)
            {
                // Any data that is neither ICollection nor IListSource leaves the count at 0.
                int count = 0;
                if (data is ICollection)
                {
                    count = ((ICollection)data).Count;
                }
                else if (data is System.ComponentModel.IListSource)
                {
                    count = ((System.ComponentModel.IListSource)data).GetList().Count;
                }
                _IsEmptyDataSource = count == 0;
                if (AllowPaging)
                {
                    // For example, 25 items with PageSize 10 and PageIndex 2 give a source holding
                    // the last 5 items, and RecordCount becomes 25.
                    PagedDataSource ds = CreatePagedDataSource();
                    ds.DataSource = data;
                    ds.VirtualCount = count;
                    // With custom paging, RecordCount keeps whatever total the caller set.
                    if (AllowCustomPaging == false) RecordCount = ds.VirtualCount;
                    return ds;
                }
            }
            // Without paging, an empty but non-null collection is not flagged as empty.
            _IsEmptyDataSource = data == null;
            return data;
        }

        private PagedDataSource CreatePagedDataSource()
        {
            // Custom paging takes effect only when paging itself is on.
            return new PagedDataSource() { CurrentPageIndex = PageIndex, PageSize = PageSize, AllowPaging = AllowPaging, AllowCustomPaging = AllowPaging && AllowCustomPaging };
        }

        protected override void CreateChildControls()
        {
            // With this list as host, pager links post back to this control, and the jump box is
            // named by this control's UniqueID.
            PagerTemplate = new DefaultPager(PagerSettings, this);
            PagerTemplate.ApplyStyle(PagerStyle);
            // PageIndex and PageSize are copied only here; RecordCount is also pushed by its
            // setter afterwards.
            PagerTemplate.PageIndex = PageIndex;
            PagerTemplate.PageSize = PageSize;
            PagerTemplate.RecordCount = RecordCount;
            PagerTemplate.PageIndexChanging += new EventHandler<PagerEventArgs>(PagerTemplate_PageIndexChanging);
            base.CreateChildControls();
        }

        private void PagerTemplate_PageIndexChanging(object sender, PagerEventArgs e)
        {
            // PageIndex is stored before handlers run, so they read the new index and
            // StartRowIndex.
            PageIndex = e.NewPageIndex;
            OnPageIndexChanging(e);
        }

        private void RenderEmptyRow(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.Write("没有有效数据");
            writer.RenderEndTag();
        }

        /// <summary>
        /// Empty data replaces the items with a fixed message. The pager appears only when paging
        /// is on and the records exceed one page.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (IsEmptyDataSource)
            {
                RenderEmptyRow(writer);
            }
            else if (AllowPaging && RecordCount > PageSize)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                // Applying the style again at render picks up changes made to PagerStyle after
                // CreateChildControls.
                PagerTemplate.ApplyStyle(_pagerStyle);
                if (PagerSettings.Position == PagerPosition.Top || PagerSettings.Position == PagerPosition.TopAndBottom)
                {
                    PagerTemplate.RenderControl(writer);
                }
                base.RenderContents(writer);
                if (PagerSettings.Position == PagerPosition.Bottom || PagerSettings.Position == PagerPosition.TopAndBottom)
                {
                    PagerTemplate.RenderControl(writer);
                }
                writer.RenderEndTag();
            }
            else
            {
                base.RenderContents(writer);
            }
        }

        protected override object SaveViewState()
        {
            // The state is saved as three positions (base, settings, style), and LoadViewState
            // reads them back in the same order.
            return new System.Collections.ArrayList() { base.SaveViewState(), ((IStateManager)PagerSettings).SaveViewState(), ((IStateManager)PagerStyle).SaveViewState() };
        }
        protected override void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                System.Collections.ArrayList vs = (System.Collections.ArrayList)savedState;
                base.LoadViewState(vs[0]);
                ((IStateManager)PagerSettings).LoadViewState(vs[1]);
                ((IStateManager)PagerStyle).LoadViewState(vs[2]);
            }
            else
            {
                base.LoadViewState(null);
            }
        }

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            EnsureChildControls();
            // The pager captures the jump box text from the posted form, and its result is
            // returned, false in DefaultPager.
            return PagerTemplate.LoadPostData(postDataKey, postCollection);
        }


        public void RaisePostDataChangedEvent()
        {
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            EnsureChildControls();
            // The event arrives here because the pager's links name this list as their target; the
            // pager then calls back into this list through PageIndexChanging.
            PagerTemplate.RaisePostBackEvent(eventArgument);
        }
    }
}
