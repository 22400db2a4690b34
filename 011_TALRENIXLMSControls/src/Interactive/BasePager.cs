/*
 * Keeps the paging state that pager controls share. PageIndex, PageSize and RecordCount are stored
 * in ViewState. PageCount, IsFirstPage, IsLastPage and StartRowIndex are worked out from those
 * three on every read. PagerSettings is created on first read and saved beside the control's own
 * state as a Pair. Subclasses turn a postback into a target index and pass it to
 * OnPageIndexChanging, which stores it and raises PageIndexChanging. OnInit registers the control
 * so the page calls LoadPostData on every postback.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TALRENIX.LMS.Controls.Interactive
{
    public abstract class BasePager : CompositeControl,IPostBackDataHandler, IPostBackEventHandler
    {
        protected Control _container;
        /// <summary>
        /// The constructor can pass in settings, so a host and this pager can share one instance;
        /// otherwise PagerSettings creates them.
        /// </summary>
        protected ExtendPagerSettings _settings;
        [Category("分页")]
        public virtual int PageIndex
        {
            get
            {
                object obj = ViewState["PageIndex"];
                // An unset value means the first page, index 0, because indexes are zero-based.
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
                ViewState["RecordCount"] = value;
            }
        }

         [Category("分页")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty), NotifyParentProperty(true), Description("PagedDataList_PagerSettings")]
        public ExtendPagerSettings PagerSettings
        {
            get
            {
                // Only settings created here get the first/previous/next/last mode; settings
                // passed to the constructor keep their own mode.
                if (_settings == null)
                {
                    _settings = new ExtendPagerSettings();
                    _settings.Mode = PagerButtons.NextPreviousFirstLast;
                }
                // Once this control tracks ViewState, the settings are made to track too, so later
                // changes to them reach SaveViewState.
                if (IsTrackingViewState) ((IStateManager)_settings).TrackViewState();
                return _settings;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PageCount
        {
            get
            {
                // Decimal division rounds a partial page up. For example, 25 records at 10 per
                // page give ceiling(2.5) = 3, where integer division would give 2.
                return (int)Math.Ceiling((decimal)RecordCount / (decimal)PageSize);
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsFirstPage
        {
            get
            {
                return PageIndex == 0;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsLastPage
        {
            get
            {
                // With 3 pages the last index is 2, so this is true only at PageIndex 2.
                return PageIndex == PageCount - 1;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int StartRowIndex
        {
            get
            {
                // Gives the zero-based offset of the page's first record; for example, index 2 at
                // size 10 starts at row 20.
                return PageIndex * PageSize;
            }
        }

         [Category("分页")]
        public event EventHandler<PagerEventArgs> PageIndexChanging;

        protected virtual void OnPageIndexChanging(PagerEventArgs e)
        {
            EventHandler<PagerEventArgs> eh = PageIndexChanging;
            if (eh != null)
            {
                // PageIndex is stored only when a handler is subscribed; with no handlers the
                // chosen index is dropped.
                PageIndex = e.NewPageIndex;
                eh(this, e);
            }
        }

        public BasePager(ExtendPagerSettings settings, Control container)
        {
            _settings = settings;
            _container = container;
        }
        public BasePager()
        {
        }


        protected override void OnInit(EventArgs e)
        {
            // The page then calls LoadPostData on each postback, even when no posted field is
            // named after this control.
            Page.RegisterRequiresPostBack(this);
            base.OnInit(e);
        }


        protected override object SaveViewState()
        {
            return new System.Web.UI.Pair() { First = base.SaveViewState(), Second = ((IStateManager)PagerSettings).SaveViewState() };
        }
        protected override void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                System.Web.UI.Pair vs = (System.Web.UI.Pair)savedState;
                // First holds the base state and Second holds the settings state, matching
                // SaveViewState. Reading PagerSettings creates the settings before they are
                // loaded.
                base.LoadViewState(vs.First);
                ((IStateManager)PagerSettings).LoadViewState(vs.Second);
            }
            else
            {
                base.LoadViewState(null);
            }
        }

        public virtual bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            // Returns false, so the page never calls RaisePostDataChangedEvent for this control.
            return false;
        }

        public virtual void RaisePostDataChangedEvent()
        {
        }
        public virtual void RaisePostBackEvent(string eventArgument)
        {
        }
    }
}
