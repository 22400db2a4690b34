/*
 * Holds the captions, image URLs, button mode, button count, position and visibility of a pager as
 * one nested designer property, keeping every value in a private StateBag so a hosting control can
 * persist it through view state. Each getter returns the stored value or a built-in default when
 * the key is absent. Every setter except Position and Visible writes only when the new value
 * differs from the getter's result, then raises PropertyChanged. An owner calls TrackViewState
 * through IStateManager before changes it wants saved, SaveViewState at the end of a request and
 * LoadViewState with that result on the next.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;// AspNetHostingPermission

#endregion

namespace TALRENIX.LMS.Controls.Interactive
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show these settings as an expandable nested
    /// object; the LinkDemand requires Minimal ASP.NET hosting permission from immediate callers.
    /// </summary>
    [
    TypeConverterAttribute(typeof(ExpandableObjectConverter)),
    AspNetHostingPermission(SecurityAction.LinkDemand,
    Level = AspNetHostingPermissionLevel.Minimal)
    ]
    public class ExtendPagerSettings : IStateManager                                   
    {
        /// <summary>
        /// Backing store for every public property; its values reach the next request only through
        /// SaveViewState and LoadViewState below.
        /// </summary>
        private StateBag _viewState = new StateBag();
        /// <summary>
        /// Set by TrackViewState and never cleared; IsTrackingViewState reports it.
        /// </summary>
        private bool _isTracking;

        #region"Events:PropertyChanged"
        /// <summary>
        /// Hidden from the property grid; setters raise it after storing a changed value, so a
        /// parent control can react to edits.
        /// </summary>
        [Browsable(false)]
        public event EventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with empty arguments; only setters that detected a change call
        /// it.
        /// </summary>
        private void OnPropertyChanged()
        {
            // With no subscribers the event field is null and the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region"Properties:PageFormat,PageFormatString"
        /// <summary>
        /// 数据分页格式化
        /// </summary>
        [
        Category("Appearance"),
        NotifyParentProperty(true),
        Description("PagerSettings_PageFormatString: {%p} 当前页数;{%c} 总页数;{%r} 记录总数"),
        DefaultValue("")
        ]
        public string PageFormatString
        {
            get
            {
                // A missing key means the property was never stored, which includes assigning its
                // current default, so the getter falls back.
                object o = ViewState["PageFormatString"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // Default format; the Description attribute lists {%p}, {%c} and {%r} as
                    // current page, total pages and record count.
                    return "[第{%p}页 / 共{%c}页] [共{%r}条记录]";
                }
            }
            set
            {
                // Comparing with the getter rather than the raw bag makes assigning the current
                // effective value a no-op: nothing is stored and no event fires.
                if (PageFormatString != value)
                {
                    // StateBag marks an item dirty only while tracking, so a value set before
                    // TrackViewState is left out of what SaveViewState returns.
                    ViewState["PageFormatString"] = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region"Properties:FirstPage"

        /// <summary>
        /// Gets or sets the URL of an image to display for the first-page button in a PagerField object when the control is in image button mode.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)),
        Description("PagerSettings_FirstPageImageUrl"),
        NotifyParentProperty(true),
        UrlProperty()]
        public string FirstPageImageUrl
        {
            get
            {
                // Image URL properties fall back to String.Empty rather than null when unset.
                object o = ViewState["FirstPageImageUrl"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                if (FirstPageImageUrl != value)
                {
                    ViewState["FirstPageImageUrl"] = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to display for the first-page button in a PagerField object when the control is in either link button or button mode.
        /// </summary>
        [Category("Appearance"),
        DefaultValue("首页"),
        Description("PagerSettings_FirstPageText"),
        NotifyParentProperty(true),
        ]
        public string FirstPageText
        {
            get
            {
                object o = ViewState["FirstPageText"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // Default first-page caption, returned until a different value is stored.
                    return "首页";
                }
            }
            set
            {
                // Example: on a fresh instance, setting FirstPageText to its default gets equality
                // from the getter, so the key stays absent and PropertyChanged is not raised.
                if (FirstPageText != value)
                {
                    ViewState["FirstPageText"] = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion

        #region"Properties:LastPage"

        /// <summary>
        /// Gets or sets the URL of an image to display for the last-page button in a PagerField object when the control is in image button mode
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)),
        Description("PagerSettings_LastPageImageUrl"),
        NotifyParentProperty(true),
        UrlProperty()]
        public string LastPageImageUrl
        {
            get
            {
                object o = ViewState["LastPageImageUrl"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // An empty last-page image URL is the unset state.
                    return String.Empty;
                }
            }
            set
            {
                if (LastPageImageUrl != value)
                {
                    ViewState["LastPageImageUrl"] = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to display for the last-page button in a PagerField object when the control is in either link button or button mode
        /// </summary>
        [Category("Appearance"),
        DefaultValue("末页"),
        Description("PagerSettings_LastPageText"),
        NotifyParentProperty(true)]
        public string LastPageText
        {
            get
            {
                object o = ViewState["LastPageText"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // Default last-page caption used while no value is stored under LastPageText.
                    return "末页";
                }
            }
            set
            {
                if (LastPageText != value)
                {
                    ViewState["LastPageText"] = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region"Properties:NextPage"

        /// <summary>
        /// Gets or sets the URL of an image to display for the next-page button in a PagerField object when the control is in image button mode.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)),
        Description("PagerSettings_NextPageImageUrl"),
        NotifyParentProperty(true),
        UrlProperty()]
        public string NextPageImageUrl
        {
            get
            {
                object o = ViewState["NextPageImageUrl"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                // String != compares ordinally, so changing only letter case counts as a change,
                // is stored and raises the event.
                if (NextPageImageUrl != value)
                {
                    ViewState["NextPageImageUrl"] = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to display for the next-page button of a PagerField object when the control is in either link button or button mode.
        /// </summary>
        [Category("Appearance"),
        DefaultValue("下一页"),
        Description("PagerSettings_NextPageText"),
        NotifyParentProperty(true)]
        public string NextPageText
        {
            get
            {
                object o = ViewState["NextPageText"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // Default next-page caption.
                    return "下一页";
                }
            }
            set
            {
                if (NextPageText != value)
                {
                    ViewState["NextPageText"] = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region"Properties:PreviousPage"

        /// <summary>
        /// Gets or sets the URL of an image to display for the previous-page button in a PagerField object when the control is in image button mode.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)),
        Description("PagerSettings_PreviousPageImageUrl"),
        NotifyParentProperty(true),
        UrlProperty()]
        public string PreviousPageImageUrl
        {
            get
            {
                object o = ViewState["PreviousPageImageUrl"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // Same empty default as the other image URL properties.
                    return String.Empty;
                }
            }
            set
            {
                if (PreviousPageImageUrl != value)
                {
                    ViewState["PreviousPageImageUrl"] = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to display for the previous-page button in a PagerField object when the control is in either link button or button mode.
        /// </summary>
        [Category("Appearance"),
        DefaultValue("上一页"),
        Description("PagerSettings_PreviousPageText"),
        NotifyParentProperty(true)]
        public string PreviousPageText
        {
            get
            {
                object o = ViewState["PreviousPageText"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // Default previous-page caption.
                    return "上一页";
                }
            }
            set
            {
                if (PreviousPageText != value)
                {
                    ViewState["PreviousPageText"] = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region"Properties:ButtonGo"

        /// <summary>
        /// Gets or sets the URL of a custom image to display for the "Go" button in numeric paging.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(""),
        Editor(typeof(ImageUrlEditor), typeof(UITypeEditor)),
        Description("PagerSettings_ButtonGoImageUrl"),
        NotifyParentProperty(true),
        UrlProperty()]
        public string ButtonGoImageUrl
        {
            get
            {
                object o = ViewState["ButtonGoImageUrl"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                // Stored under its own key; changing it raises PropertyChanged like the caption
                // setters.
                if (ButtonGoImageUrl != value)
                {
                    ViewState["ButtonGoImageUrl"] = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the text to display for the "Go" button in numeric paging.
        /// </summary>
        [Category("Appearance"),
        DefaultValue("跳转"),
        Description("PagerSettings_PreviousPageText"),
        NotifyParentProperty(true)]
        public string ButtonGoText
        {
            get
            {
                object o = ViewState["ButtonGoText"];
                if (o != null)
                {
                    return (string)o;
                }
                else
                {
                    // Default caption for the Go button.
                    return "跳转";
                }
            }
            set
            {
                if (ButtonGoText != value)
                {
                    ViewState["ButtonGoText"] = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Switch for showing the Go button; defaults to true when no value is stored.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(true),
        Description("PagerSettings_ButtonGoVisible"),
        NotifyParentProperty(true)]
        public bool ButtonGoVisible
        {
            get
            {
                object o = ViewState["ButtonGoVisible"];
                if (o != null)
                {
                    // The object in the bag is a boxed bool and is unboxed here.
                    return (bool)o;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                // Setting true on a fresh instance is a no-op because the getter already returns
                // the default true.
                if (ButtonGoVisible != value)
                {
                    ViewState["ButtonGoVisible"] = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region"Properties:Internal"
        /// <summary>
        /// True for Bottom and TopAndBottom, so with TopAndBottom both this and IsPagerOnTop are
        /// true.
        /// </summary>
        internal bool IsPagerOnBottom
        {
            get
            {
                PagerPosition pos = Position;
                return (pos == PagerPosition.Bottom || pos == PagerPosition.TopAndBottom);
            }
        }

        /// <summary>
        /// True for Top and TopAndBottom; with the default Position, Bottom, it is false.
        /// </summary>
        internal bool IsPagerOnTop
        {
            get
            {
                PagerPosition pos = Position;
                return (pos == PagerPosition.Top || pos == PagerPosition.TopAndBottom);
            }
        }
        #endregion

        #region"Properties:PageButtonCount,PagerButtonsMode"

        /// <summary>
        /// Button layout of the pager; the value is kept under the key PagerMode, which differs
        /// from the property name.
        /// </summary>
        [
        Category("Appearance"),
        NotifyParentProperty(true),
        DefaultValue(PagerButtons.Numeric),
        Description("PagerSettings_Mode")
        ]
        public PagerButtons Mode
        {
            get
            {
                object o = ViewState["PagerMode"];
                if (o != null)
                {
                    return (PagerButtons)o;
                }
                return PagerButtons.Numeric;
            }
            set
            {
                // Rejects integers cast to PagerButtons outside NextPrevious through
                // NumericFirstLast; e.g. (PagerButtons)7 throws before anything is stored.
                if (value < PagerButtons.NextPrevious ||
                    value > PagerButtons.NumericFirstLast)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (Mode != value)
                {
                    ViewState["PagerMode"] = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of page buttons in a PagerField object.
        /// </summary>
        [
        Category("Behavior"),
        NotifyParentProperty(true),
        DefaultValue(10),
        Description("PagerSettings_PageButtonCount")
        ]
        public int PageButtonCount
        {
            get
            {
                object o = ViewState["PageButtonCount"];
                if (o != null)
                {
                    return (int)o;
                }

                // Ten page buttons when no count has been stored.
                return 10;
            }
            set
            {
                // Zero or negative counts throw ArgumentOutOfRangeException; there is no upper
                // bound, so any value from 1 up is accepted.
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (PageButtonCount != value)
                {
                    ViewState["PageButtonCount"] = value;
                    OnPropertyChanged();
                }
            }
        }
        #endregion

        #region"Properites:Visible,Position"
        /// <summary>
        /// Gets or sets the position of the pager within the GridView control.
        /// </summary>
        [
        Category("Layout"),
        NotifyParentProperty(true),
        DefaultValue(PagerPosition.Bottom),
        Description("PagerStyle_Position")
        ]
        public PagerPosition Position
        {
            get
            {
                object o = ViewState["Position"];
                if (o != null)
                {
                    return (PagerPosition)o;
                }
                // Bottom when no position has been stored.
                return PagerPosition.Bottom;
            }
            set
            {
                // Only Bottom, Top and TopAndBottom pass; the value is then stored even if
                // unchanged, and no PropertyChanged is raised.
                if (value < PagerPosition.Bottom ||
                    value > PagerPosition.TopAndBottom)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                ViewState["Position"] = value;
            }
        }

        /// <summary>
        /// Pager visibility, kept under the key PagerVisible and defaulting to true.
        /// </summary>
        [
        Category("Appearance"),
        NotifyParentProperty(true),
        DefaultValue(true),
        Description("PagerStyle_Visible")
        ]
        public bool Visible
        {
            get
            {
                object o = ViewState["PagerVisible"];
                if (o != null)
                {
                    return (bool)o;
                }

                return true;
            }
            // Writes without comparing and without raising PropertyChanged, so each assignment
            // places the key in the bag.
            set
            {
                //设置分页样式的可见性
                ViewState["PagerVisible"] = value;
            }
        }
        #endregion

        #region IStateManager Members

        /// <summary>
        /// Null state, which StateBag returns when nothing was saved, is skipped; otherwise the bag
        /// restores the saved entries over its current ones.
        /// </summary>
        void IStateManager.LoadViewState(object state)
        {
            if (state != null)
            {
                ((IStateManager)ViewState).LoadViewState(state);
            }
        }

        /// <summary>
        /// The StateBag returns only entries marked dirty while tracking, or null when there are
        /// none.
        /// </summary>
        object IStateManager.SaveViewState()
        {
            return ((IStateManager)ViewState).SaveViewState();
        }

        /// <summary>
        /// Turns on tracking both here and in the bag; changes made after this call are the ones
        /// SaveViewState will include.
        /// </summary>
        void IStateManager.TrackViewState()
        {
            _isTracking = true;
            ((IStateManager)ViewState).TrackViewState();
        }

        /// <summary>
        /// Reflects only the local flag, true after TrackViewState.
        /// </summary>
        bool IStateManager.IsTrackingViewState
        {
            get { return _isTracking; }
        }

        /// <summary>
        /// All properties read and write through this single bag created with the instance.
        /// </summary>
        private StateBag ViewState
        {
            get { return _viewState; }
        }
        #endregion
    }
}
