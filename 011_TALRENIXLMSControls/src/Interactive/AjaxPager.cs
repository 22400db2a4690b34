/*
 * Renders a paging bar around its child content and changes pages through ASP.NET client callbacks
 * instead of full postbacks. The index, size, record count, handler name and loading flag live in
 * view state, and PagerSettings and PagerStyle keep their own state as extra slots in
 * SaveViewState. On a first request the index is reset to 0 and PageIndexChanging is raised so the
 * host can bind data; a normal postback reads the index back from a hidden field. On a callback,
 * RaiseCallbackEvent clamps the requested index and raises the event, then GetCallbackResult
 * re-renders the contents as HTML for the client. Navigation buttons call the embedded script's
 * Goto and Jumpto functions.
 */
using System;
using System.IO;
using System.Web;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel.Design;
[assembly: WebResource("TALRENIX.LMS.Controls.Interactive.AjaxPager.AjaxPager.js", "text/javascript")]
[assembly: WebResource("TALRENIX.LMS.Controls.Interactive.AjaxPager.AjaxPager.css", "text/css")]
namespace TALRENIX.LMS.Controls.Interactive
{
    /// <summary>
    /// AJax分页控件类
    /// </summary>
    [ToolboxData("<{0}:AjaxPager runat=server ></{0}:AjaxPager>")]
    public class AjaxPager : Panel, ICallbackEventHandler
    {
        #region 私有字段

        /// <summary>
        /// Created lazily by PagerSettings and kept in a field so SaveViewState and LoadViewState
        /// can store and restore it as the second state slot.
        /// </summary>
        protected ExtendPagerSettings _settings;
        /// <summary>
        /// Created lazily by PagerStyle; saved and restored as the third state slot.
        /// </summary>
        Style _pagerStyle;

        #endregion

        #region 属性及方法

        /// <summary>
        /// PageIndex隐藏域ID
        /// </summary>
        private string PageIndexHiddenFiledID
        {
            get
            {
                // Name of the hidden input that RenderContents writes and OnLoad reads back on
                // postback, so both places must build it from the same ClientID.
                return this.ClientID + "_PageIndex";
            }
        }

        /// <summary>
        /// 分页完成时的客户端回调函数句柄
        /// </summary>
        [DefaultValue("")]
        [Description("分页完成时的客户端回调函数句柄")]
        [Category("行为")]
        public virtual string CallbackCompletedHander
        {
            get
            {
                object obj = this.ViewState["CallbackCompletedHander"];

                // Unset reads as an empty string. The value is inserted as raw JavaScript into the
                // generated Goto and Jumpto calls, so it must be a function name or another valid
                // expression; when it is empty those calls pass null instead.
                return (obj == null ? "" : obj.ToString().Trim());
            }
            set
            {
                this.ViewState["CallbackCompletedHander"] = value;
            }
        }

        /// <summary>
        /// 是否显示加载遮罩效果
        /// </summary>
        [DefaultValue(false)]
        [Description("换页时是否显示Loading遮罩效果")]
        [Category("行为")]
        public virtual bool LoadingBlockVisible
        {
            get
            {
                object obj = this.ViewState["LoadingBlockVisible"];
                // Unset reads as false. It reaches the client functions as lowercase true or
                // false, so it arrives as a JavaScript boolean.
                return obj != null && Convert.ToBoolean(obj);
            }
            set
            {
                this.ViewState["LoadingBlockVisible"] = value;
            }
        }

        /// <summary>
        /// 页码
        /// </summary>
        [Category("分页")]
        [DefaultValue(0)]
        public virtual int PageIndex
        {
            get
            {
                object obj = this.ViewState["PageIndex"];
                // Zero-based. Convert.ToInt32 turns a missing entry (null) into 0, so the default
                // is the first page.
                return Convert.ToInt32(obj);
            }
            set
            {
                this.ViewState["PageIndex"] = value;
            }
        }

        /// <summary>
        /// 每页记录数 
        /// </summary>
        [Category("分页")]
        [DefaultValue(10)]
        public virtual int PageSize
        {
            get
            {
                object obj = this.ViewState["PageSize"];
                // Defaults to 10 when unset. PageCount divides by this value, so a size of 0 makes
                // that division throw.
                return (obj == null ? 10 : Convert.ToInt32(obj));
            }
            set
            {
                this.ViewState["PageSize"] = value;
            }
        }

        /// <summary>
        /// 当前数据源记录总数
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(0)]
        [Browsable(false)]
        public int RecordCount
        {
            get
            {
                object obj = this.ViewState["RecordCount"];
                // Unset reads as 0, and nothing in this control assigns it. The host sets it, and
                // while it is 0 PageCount is also 0.
                return Convert.ToInt32(obj);
            }
            set
            {
                this.ViewState["RecordCount"] = value;
            }
        }

        /// <summary>
        /// 获取记录总页数
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual int PageCount
        {
            get
            {
                // Rounds up using decimal division: 25 records at 10 per page give 2.5, which
                // becomes 3 pages; 0 records give 0 pages.
                return (int)Math.Ceiling((decimal)RecordCount / (decimal)PageSize);
            }
        }

        /// <summary>
        /// 判断是否首页
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsFirstPage
        {
            get
            {
                return (PageIndex == 0);
            }
        }

        /// <summary>
        /// 判断是否末页
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsLastPage
        {
            get
            {
                // With no records PageCount is 0, so index 0 is compared with -1 and the result is
                // false.
                return (PageIndex == PageCount - 1);
            }
        }

        /// <summary>
        /// 获取开始行号-从0开始
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int StartRowIndex
        {
            get
            {
                // Index 2 with a size of 10 gives 20, the first row of the third page.
                return PageIndex * PageSize;
            }
        }

        /// <summary>
        /// 设置分页样式
        /// </summary>
        [Category("分页")]
        [Description("分页设置")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        public ExtendPagerSettings PagerSettings
        {
            get
            {
                if (_settings == null)
                {
                    _settings = new ExtendPagerSettings();
                    // If the control already tracks view state, tracking starts at once, so later
                    // changes to the settings are recorded and saved.
                    if (IsTrackingViewState)
                        ((IStateManager)_settings).TrackViewState();
                }

                return _settings;
            }
        }

        /// <summary>
        /// 设置分页样式
        /// </summary>
        [Category("样式")]
        [Description("分页模板样式")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.Attribute)]
        public Style PagerStyle
        {
            get
            {
                if (_pagerStyle == null)
                {
                    _pagerStyle = new Style();
                    // Same lazy creation and tracking as PagerSettings.
                    if (IsTrackingViewState)
                        ((IStateManager)_pagerStyle).TrackViewState();
                }
                return _pagerStyle;
            }
        }


        /// <summary>
        /// 页面下标改变事件处理函数
        /// </summary>
        [Category("分页")]
        public event EventHandler<PagerEventArgs> PageIndexChanging;

        /// <summary>
        /// 页面下标改变事件
        /// </summary>
        /// <param name="e">参数</param>
        protected virtual void OnPageIndexChanging(PagerEventArgs e)
        {
            // The new index is stored only when a handler is attached, and it is stored before the
            // handler runs, so the handler can read PageIndex and StartRowIndex for the page it
            // must bind.
            if (PageIndexChanging != null)
            {
                PageIndex = e.NewPageIndex;//更新当前PageIndex属性值
                PageIndexChanging(this, e);
            }
        }

        /// <summary>
        /// 页面首次载入时响应
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // An explicit ID is required because ClientID is built from it, and the hidden field
            // name, the textbox ID and the script arguments are built from ClientID.
            if (string.IsNullOrEmpty(this.ID))
                throw new Exception("AjaxPager控件的ID属性是必须的");

            base.OnLoad(e);

            string[] accTps = this.Page.Request.AcceptTypes;

            bool setType = this.Page.Response.Cache.VaryByHeaders.AcceptTypes;
			
            PagerEventArgs args;
            // First request: start at page 0 and raise the event so the host binds the first page.
            if (!this.Page.IsPostBack)
            {
                PageIndex = 0;
                args = new PagerEventArgs(PageIndex, PageSize);
                OnPageIndexChanging(args);
            }
            else
            {
                // Full postback: recover the index the client last stored in the hidden field,
                // then raise the event so the data is bound again. Callbacks skip this step,
                // because RaiseCallbackEvent raises the event with the requested index.
                if (!this.Page.IsCallback)
                {
                    if (this.Page.Request.Form[PageIndexHiddenFiledID] != null)
                    {
                        // A missing field keeps the index from view state; a non-numeric posted
                        // value makes Convert.ToInt32 throw.
                        PageIndex = Convert.ToInt32(this.Page.Request.Form[PageIndexHiddenFiledID]);
                    }
                    args = new PagerEventArgs(PageIndex, PageSize);
                    OnPageIndexChanging(args);
                }
            }
        }

        /// <summary>
        /// 渲染AJAX分页控件
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The hidden field carries the current index to the client and back on the next
            // postback. It is rendered directly and not added to Controls, so it exists only in
            // the output.
            new HiddenField()
            {
                ID = PageIndexHiddenFiledID,
                Value = PageIndex.ToString()
            }.RenderControl(writer);

            // Position decides whether the bar goes above the child content, below it, or both;
            // TopAndBottom renders the bar twice.
            if (PagerSettings.Position == PagerPosition.Top || PagerSettings.Position == PagerPosition.TopAndBottom)
            {
                RenderPagerTemplate(writer);
            }

            base.RenderContents(writer);

            if (PagerSettings.Position == PagerPosition.Bottom || PagerSettings.Position == PagerPosition.TopAndBottom)
            {
                RenderPagerTemplate(writer);
            }
        }

        /// <summary>
        /// 预呈现处理
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            // Requesting a callback reference makes the page emit its client callback script. The
            // context argument is a BeforeCallback call that embeds ClientID and the handler
            // expression.
            Page.ClientScript.GetCallbackEventReference(this, "pageIndex", "AjaxPager_Callback", string.Format("BeforeCallback('{0}',{1})", this.ClientID, CallbackCompletedHander), true);

            RegisterStyleSheet();
            RegisterScript();
            
            // Relative positioning makes the outer element the reference box for any absolutely
            // positioned content inside it.
            this.Style.Add(HtmlTextWriterStyle.Position, "relative");

            base.OnPreRender(e);
        }

        /// <summary>
        /// 返回回调结果字符串 
        /// </summary>
        public string GetCallbackResult()
        {
            // Called after RaiseCallbackEvent has set the new index and the handler has run, so
            // the returned HTML holds the new child content, freshly built pager bars and the
            // updated hidden field.
            string content = "";
            using (StringWriter sw = new StringWriter())
            {
                HtmlTextWriter htw = new HtmlTextWriter(sw);
                RenderContents(htw);
                sw.Flush();
                content = sw.ToString();
            }
            return content;
        }

        /// <summary>
        /// 处理回调请求
        /// </summary>
        public void RaiseCallbackEvent(string eventArgument)
        {
            // Builds the child controls before the handler runs against them.
            this.EnsureChildControls();

            int pageIndex;
            // Clamping example: 25 records at 10 per page give 3 pages. An argument of 7 becomes
            // 2, -4 becomes 0, and text that does not parse keeps the current index. With no
            // records the upper clamp gives -1, which the lower clamp raises to 0.
            if (!int.TryParse(eventArgument, out pageIndex))
                pageIndex = PageIndex;
            if (pageIndex >= PageCount)
                pageIndex = PageCount - 1;
            if (pageIndex < 0)
                pageIndex = 0;

            PagerEventArgs args = new PagerEventArgs(pageIndex, PageSize);
            OnPageIndexChanging(args);
        }
        #endregion

        #region 受保护方法

        /// <summary>
        /// 渲染分页模块
        /// </summary>
        private void RenderPagerTemplate(HtmlTextWriter writer)
        {
            // Gives the bar a default class when none is set; the assignment stays on PagerStyle.
            if (string.IsNullOrEmpty(PagerStyle.CssClass))
                PagerStyle.CssClass = "AjaxPager";// CSS类：AjaxPager

            //渲染样式
            // Mono's HtmlTextWriter has no EnterStyle; this is what it does for a div.
            PagerStyle.AddAttributesToRender(writer);
            // Attributes added just before RenderBeginTag attach to that tag. That is how the
            // style lands on the div and each class below lands on its span.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            //渲染统计信息
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "PageInfo");//CSS类：PageInfo
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderPagerInfo(writer);
            writer.RenderEndTag(); //</span>
            //渲染导航链接
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "Navigation");//CSS类：Navigation
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderNavigation(writer);
            writer.RenderEndTag(); //</span>
            //渲染快速跳转
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "Jump");//CSS类：Jump
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            RenderJumper(writer);
            writer.RenderEndTag(); //</span>
            writer.RenderEndTag();// </div>
        }

        /// <summary>
        /// 渲染页面统计信息
        /// </summary>
        private void RenderPagerInfo(HtmlTextWriter writer)
        {
            Literal literalTxt = new Literal();

            string formatStr = PagerSettings.PageFormatString;
            // Placeholders: {%p} is the one-based page, {%c} the page count and {%r} the record
            // count. With PageIndex 1, 25 records and size 10, 'Page {%p}/{%c} ({%r})' becomes
            // 'Page 2/3 (25)'. The Literal writes the result without encoding.
            formatStr = formatStr.Replace("{%p}", (PageIndex + 1).ToString());
            formatStr = formatStr.Replace("{%c}", PageCount.ToString());
            formatStr = formatStr.Replace("{%r}", RecordCount.ToString());

            literalTxt.Text = formatStr;
            literalTxt.RenderControl(writer);

            writer.Write(' ');

        }

        /// <summary>
        /// 渲染导航连接
        /// </summary>
        private void RenderNavigation(HtmlTextWriter writer)
        {
            writer.Write(' ');

            IButtonControl btnControl;
            //处理首页/末页
            if (PagerSettings.Mode == PagerButtons.NextPreviousFirstLast
                    || PagerSettings.Mode == PagerButtons.NumericFirstLast)
            {
                // First and Last appear only in the two FirstLast modes. Each is disabled on its
                // edge page, and CreateIButtonControl adds no link when the target equals the
                // current page.
                btnControl = CreateIButtonControl(PagerSettings.FirstPageImageUrl, PagerSettings.FirstPageText, 0);

                ((WebControl)btnControl).CssClass = "First"; //首页
                ((WebControl)btnControl).Enabled = !IsFirstPage;
                ((WebControl)btnControl).RenderControl(writer);
                writer.Write(' ');
            }

            //处理向上翻页/向下翻页
            if (PagerSettings.Mode == PagerButtons.NextPreviousFirstLast ||
                PagerSettings.Mode == PagerButtons.NextPrevious)
            {

                //上一页
                btnControl = CreateIButtonControl(PagerSettings.PreviousPageImageUrl, PagerSettings.PreviousPageText, PageIndex - 1);
                ((WebControl)btnControl).CssClass = "Previous";//上一页
                ((WebControl)btnControl).Enabled = !IsFirstPage;
                ((WebControl)btnControl).RenderControl(writer);
                // On the first page the Previous target -1 is clamped to 0, which equals
                // PageIndex, so the button gets no link as well as being disabled. Next behaves
                // the same way on the last page.
                writer.Write(' ');

                //下一页
                btnControl = CreateIButtonControl(PagerSettings.NextPageImageUrl, PagerSettings.NextPageText, PageIndex + 1);
                ((WebControl)btnControl).CssClass = "Next";//下一页
                ((WebControl)btnControl).Enabled = !IsLastPage;
                ((WebControl)btnControl).RenderControl(writer);
                writer.Write(' ');

            }
            //处理数字导航
            else if (PagerSettings.Mode == PagerButtons.Numeric || PagerSettings.Mode == PagerButtons.NumericFirstLast)
            {
                // Numeric modes show a window of PageButtonCount pages centred on the current one;
                // because this is an else-if, NextPreviousFirstLast shows no numbers. With 10
                // buttons and 30 pages, index 12 starts at 7 and shows [8] to [17]. Index 27
                // starts at 22, then 22+10 > 30 moves it to 20, showing [21] to [30]. With only 9
                // pages the start goes negative and is reset to 0.
                int startPage = 0;
                if (PageIndex - PagerSettings.PageButtonCount / 2 > 0)
                    startPage = PageIndex - PagerSettings.PageButtonCount / 2;
                if (startPage + PagerSettings.PageButtonCount > PageCount)
                    startPage = PageCount - PagerSettings.PageButtonCount;
                if (startPage < 0) startPage = 0;

                writer.Write(' ');
                for (int i = startPage; (i < startPage + PagerSettings.PageButtonCount) && (i < PageCount); i++)
                {
                    // Labels are one-based in brackets while the targets stay zero-based. The
                    // current page gets no link from CreateIButtonControl and is made bold with
                    // class Current.
                    btnControl = CreateIButtonControl(null, string.Format("[{0}]", (i + 1).ToString()), i);

                    //当前页加效果
                    if (PageIndex == i)
                    {
                        ((WebControl)btnControl).Font.Bold = true;
                        ((WebControl)btnControl).CssClass = "Current"; //当前页
                    }
                    ((WebControl)btnControl).RenderControl(writer);
                    writer.Write(' ');
                }
            }

            //处理首页/末页
            if (PagerSettings.Mode == PagerButtons.NextPreviousFirstLast || PagerSettings.Mode == PagerButtons.NumericFirstLast)
            {
                // Last targets PageCount - 1. With no records that is -1, which is clamped to 0.
                btnControl = CreateIButtonControl(PagerSettings.LastPageImageUrl, PagerSettings.LastPageText, PageCount - 1);

                ((WebControl)btnControl).CssClass = "Last"; //末页
                ((WebControl)btnControl).Enabled = !IsLastPage;
                ((WebControl)btnControl).RenderControl(writer);
                writer.Write(' ');
            }


            writer.Write(' ');
        }

        /// <summary>
        /// 渲染快速跳转部分
        /// </summary>
        private void RenderJumper(HtmlTextWriter writer)
        {
            if (PagerSettings.ButtonGoVisible)
            {
                // Quick jump: a textbox that strips non-digits as the user types or pastes, plus a
                // Go button whose script finds the box by its ClientID.
                TextBox txtGo = new TextBox();
                txtGo.ID = this.ClientID + "_txtPageNum";
                txtGo.CssClass = "txtGo";//es: AjaxPager textbox
                txtGo.Width = Unit.Pixel(20);
                txtGo.Attributes.Add("onkeyup", "this.value=this.value.replace(/\\D/g,'')");//过滤非数字
                txtGo.Attributes.Add("onafterpaste", "this.value=this.value.replace(/\\D/g,'')");//过滤非数字

                IButtonControl btn_Go = CreateIButtonControl(PagerSettings.ButtonGoImageUrl, PagerSettings.ButtonGoText, 0);
                ((WebControl)btn_Go).ID = "btnGo";//处理显示.btnGo.会导致服务器检测无效的ID属性错误
                ((WebControl)btn_Go).CssClass = "btnGo";   //es: AjaxPager btnGo
                // Jumpto receives the control's UniqueID, the textbox ClientID, the handler
                // expression or null, and the loading flag as a JavaScript boolean. An ImageButton
                // renders as an input, so it runs the script in onclick and returns false to stop
                // the form submit; a link button gets the script as its href.
                string goLink = string.Format("javascript:Jumpto('{0}','{1}',{2},{3})", this.UniqueID, txtGo.ClientID, (string.IsNullOrEmpty(CallbackCompletedHander) ? "null" : CallbackCompletedHander), LoadingBlockVisible.ToString().ToLower());
                if (btn_Go is ImageButton) ((ImageButton)btn_Go).OnClientClick = goLink + "; return false;";
                else ((WebControl)btn_Go).Attributes.Add(HtmlTextWriterAttribute.Href.ToString().ToLower(), goLink);

                txtGo.RenderControl(writer);
                writer.Write(' ');
                ((WebControl)btn_Go).RenderControl(writer);

            }
        }

        /// <summary>
        /// 创建导航控件
        /// </summary>
        /// <param name="imageUrl">图片连接</param>
        /// <param name="text">文本</param>
        /// <param name="pageGo">页码下标</param>
        private IButtonControl CreateIButtonControl(string imageUrl, string text, int pageGo)
        {
            IButtonControl ibtn;
            // A null or empty image URL gives a text LinkButton; otherwise the result is an
            // ImageButton that uses the text as alternate text. HtmlDecode turns entity-encoded
            // text from the settings into plain characters.
            if (imageUrl == null || imageUrl.Length == 0)
            {
                ibtn = new LinkButton();
                ibtn.Text = HttpUtility.HtmlDecode(text);
            }
            else
            {
                ibtn = new ImageButton();
                ((ImageButton)ibtn).ImageUrl = imageUrl;
                ((ImageButton)ibtn).AlternateText = HttpUtility.HtmlDecode(text);
            }

            // Targets are clamped into 0..PageCount-1. A target equal to the current page gets no
            // script, so that button renders without a working link.
            if (pageGo >= PageCount)
                pageGo = PageCount - 1;
            if (pageGo < 0)
                pageGo = 0;

            if (pageGo != this.PageIndex)//当前页不生成跳转连接
            {
                // Image inputs ignore href, so they run the link from their click handler instead.
                if (ibtn is ImageButton) ((ImageButton)ibtn).OnClientClick = GetPagerCallbacklink(pageGo) + " return false;";
                else ((WebControl)ibtn).Attributes.Add(HtmlTextWriterAttribute.Href.ToString().ToLower(), GetPagerCallbacklink(pageGo));
            }
            return ibtn;
        }

        /// <summary>
        /// 获取跳转连接字符串
        /// </summary>
        private string GetPagerCallbacklink(int pageGo)
        {
            // Builds a call such as javascript:Goto('pager',3,null,false); with the UniqueID, the
            // zero-based target, the handler expression or null, and the loading flag in
            // lowercase.
            return string.Format("javascript:Goto('{0}',{1},{2},{3});", this.UniqueID, pageGo.ToString(), (string.IsNullOrEmpty(CallbackCompletedHander) ? "null" : CallbackCompletedHander), LoadingBlockVisible.ToString().ToLower());
        }

        #endregion

        #region 状态管理

        protected override object SaveViewState()
        {
            // The state is an ArrayList with three slots in fixed order: base view state,
            // PagerSettings, then PagerStyle. LoadViewState must read them in the same order.
            ArrayList _aList = new ArrayList();

            _aList.Add(base.SaveViewState());
            _aList.Add(((IStateManager)PagerSettings).SaveViewState());
            _aList.Add(((IStateManager)PagerStyle).SaveViewState());
            return _aList;
        }

        protected override void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                ArrayList _aList = (ArrayList)savedState;
                // Reading PagerSettings and PagerStyle here creates them if needed, so the saved
                // state always has an object to load into.
                base.LoadViewState(_aList[0]);
                ((IStateManager)PagerSettings).LoadViewState(_aList[1]);
                ((IStateManager)PagerStyle).LoadViewState(_aList[2]);
            }
            else
            {
                base.LoadViewState(null);
            }
        }

        #endregion

        #region 脚本和样式表处理

        /// <summary>
        /// 注册js脚本
        /// </summary>
        private void RegisterScript()
        {
            string jsKey = "AjaxPager.js";
            // This resource name must match the assembly-level WebResource attribute and the name
            // of the resource embedded in the assembly.
            string url = Page.ClientScript.GetWebResourceUrl(this.GetType(), "TALRENIX.LMS.Controls.Interactive.AjaxPager.AjaxPager.js");
            if (!this.Page.ClientScript.IsClientScriptIncludeRegistered(jsKey))
                this.Page.ClientScript.RegisterClientScriptInclude(this.GetType(), jsKey, url);
        }

        /// <summary>
        /// 注册css
        /// </summary>
        private void RegisterStyleSheet()
        {
            string cssKey = "AjaxPager.css";
            string url = Page.ClientScript.GetWebResourceUrl(this.GetType(), "TALRENIX.LMS.Controls.Interactive.AjaxPager.AjaxPager.css");
            // The stylesheet is emitted as a link tag through the page's startup script block
            // rather than in the head.
            if (!this.Page.ClientScript.IsStartupScriptRegistered(cssKey))
                this.Page.ClientScript.RegisterStartupScript(this.Page.GetType(), cssKey, getStyleSheetReference(url));
        }

        /// <summary>
        /// 获取样式表引用
        /// </summary>
        private string getStyleSheetReference(string cssUrl)
        {
            return string.Format("<link type='text/css' rel='stylesheet' href='{0}'/>", cssUrl);
        }

        #endregion
    }
}
