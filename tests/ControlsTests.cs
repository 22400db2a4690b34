/*
 * Renders the site's custom WebForms controls in the test process and checks their HTML, their
 * paging events and their state, with no running site behind them. Each control is first added to
 * a FormPage, so that it has a page when it binds and renders. Render writes a control's markup to
 * a string, and the test's asserts match pieces of that string. A few tests drive postbacks and
 * callbacks by calling the handler methods directly, then check the page indexes that the events
 * received.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.Controls.Interactive;
using TALRENIX.LMS.Controls.Public;
using Xunit;

namespace TALRENIX.Tests
{
    /// <summary>
    /// The class has no "Site" collection, because none of its tests requests a page.
    /// </summary>
    public class ControlsTests
    {
        // The site renders these controls inside its forms; here they render on a bare page.
        class FormPage : Page
        {
            /// <summary>
            /// Page's own check throws when a control such as a GridView renders outside a server
            /// form; this override lets the controls render on a bare page.
            /// </summary>
            public override void VerifyRenderingInServerForm(Control control) { }
        }

        /// <summary>
        /// A grid builds its generated columns from the public properties of the bound items, so
        /// Name gives the header "Name".
        /// </summary>
        public class Entry
        {
            public string Name { get; set; }
        }

        static string Render(Control control)
        {
            var sw = new StringWriter();
            control.RenderControl(new HtmlTextWriter(sw));
            return sw.ToString();
        }

        /// <summary>
        /// The list runs from item1 to itemN, so item n sits at index n-1; Items(25) spans three
        /// pages of ten.
        /// </summary>
        static List<string> Items(int count)
        {
            var items = new List<string>();
            for (int i = 1; i <= count; i++) items.Add("item" + i);
            return items;
        }

        /// <summary>
        /// The page index counts from zero, so index 1 holds item11 to item20. The template's
        /// literal takes its data item from its naming container when it binds and wraps it in
        /// &lt;i&gt;, which lets the asserts tell the items apart from the pager.
        /// </summary>
        static PagedDataList BoundList(int pageIndex)
        {
            var list = new PagedDataList { ID = "dl", AllowPaging = true, PageSize = 10, PageIndex = pageIndex };
            list.ItemTemplate = new CompiledTemplateBuilder(c =>
            {
                var text = new Literal();
                text.DataBinding += (s, e) => text.Text = "<i>" + DataBinder.GetDataItem(text.NamingContainer) + "</i>";
                c.Controls.Add(text);
            });
            new FormPage().Controls.Add(list);
            list.DataSource = Items(25);
            list.DataBind();
            return list;
        }

        [Fact]
        public void PagedDataList_ShowsTheBoundPageWithItsPageLinks()
        {
            // 25 items at 10 per page give 3 pages, so the pager reads page 2 of 3.
            string html = Render(BoundList(1));
            Assert.Contains("<i>item11</i>", html);
            Assert.Contains("<i>item20</i>", html);
            Assert.DoesNotContain("<i>item10</i>", html);
            Assert.DoesNotContain("<i>item21</i>", html);
            Assert.Contains("[第2页 / 共3页] [共25条记录]", html);
            Assert.Contains("Page$0", html);
            Assert.Contains("Page$2", html);
            Assert.DoesNotContain("Page$1", html); // the current page [2] has no link
            Assert.Contains("Page$Go", html);
        }

        [Fact]
        public void PagedDataList_PagerPostBacksBringAPageOutOfRangeBackIntoRange()
        {
            var list = BoundList(1);
            var pages = new List<int>();
            list.PageIndexChanging += (s, e) => pages.Add(e.NewPageIndex);

            // With 3 pages the indexes run from 0 to 2. Page$9 reaches the event as 2, and so does
            // Page$Next on the last page. The Go box is read as a one-based number: "0" gives 0,
            // "2" gives 1 and an empty box gives 1. Other$1 is not a pager argument and raises
            // nothing.
            list.RaisePostBackEvent("Page$9");
            list.RaisePostBackEvent("Page$Next"); // already on the last page
            list.LoadPostData("dl", new NameValueCollection { { "dl", "0" } });
            list.RaisePostBackEvent("Page$Go");
            list.LoadPostData("dl", new NameValueCollection { { "dl", "2" } });
            list.RaisePostBackEvent("Page$Go");
            list.LoadPostData("dl", new NameValueCollection { { "dl", "" } });
            list.RaisePostBackEvent("Page$Go");
            list.RaisePostBackEvent("Other$1");

            Assert.Equal(new[] { 2, 2, 0, 1, 1 }, pages);
            Assert.Equal(1, list.PageIndex);
        }

        [Fact]
        public void AjaxPager_RendersAWindowOfPageLinksAndClampsACallbackPage()
        {
            // 200 records at 10 per page make 20 pages, and PageIndex 18 is page 19. Goto takes a
            // zero-based index, and the window of links starts at index 10.
            var pager = new AjaxPager { ID = "ap", PageSize = 10, RecordCount = 200, PageIndex = 18 };
            new FormPage().Controls.Add(pager);
            var pages = new List<int>();
            pager.PageIndexChanging += (s, e) => pages.Add(e.StartRowIndex);

            string html = Render(pager);
            Assert.Contains("[第19页 / 共20页] [共200条记录]", html);
            Assert.Contains("<input type=\"hidden\" id=\"ap_PageIndex\" name=\"ap_PageIndex\" value=\"18\" />", html);
            Assert.Contains("Goto(&#39;ap&#39;,10,null,false)", html); // [11] starts the window
            Assert.DoesNotContain("Goto(&#39;ap&#39;,9,", html);
            Assert.DoesNotContain("Goto(&#39;ap&#39;,18,", html); // the current page has no link
            Assert.Contains("Goto(&#39;ap&#39;,19,null,false)", html);
            Assert.Contains("Jumpto(&#39;ap&#39;,&#39;ap_txtPageNum&#39;,null,false)", html);

            // "30" is clamped to the last index, 19, and the event gets start row 19 × 10 = 190.
            // "-4" is clamped to 0, and "x" keeps the page, which is then 0, so both give start
            // row 0.
            pager.RaiseCallbackEvent("30");
            Assert.Equal(19, pager.PageIndex);
            pager.RaiseCallbackEvent("-4");
            pager.RaiseCallbackEvent("x"); // keeps the page
            Assert.Equal(new[] { 190, 0, 0 }, pages);
            Assert.Contains("[第1页 / 共20页]", pager.GetCallbackResult());
        }

        [Fact]
        public void CustomGridView_BindsOnePageOfItsSourceAndPagesOnItsPagerPostBacks()
        {
            var grid = new CustomGridView { ID = "gv" };
            new FormPage().Controls.Add(grid);
            var asked = new List<int>();
            // The delegate is asked for one page at a time, by a one-based page index, and reports
            // the total through its out parameter. For page 3 the start is (3 - 1) × 10 = 20,
            // which leaves 5 rows.
            grid.Initialization(delegate(int pageIndex, int pageSize, out int total)
            {
                asked.Add(pageIndex);
                total = 25;
                int start = (pageIndex - 1) * pageSize;
                return Items(25).GetRange(start, Math.Min(pageSize, 25 - start));
            }, null);
            grid.CustomDataBind();

            string html = Render(grid);
            Assert.Equal(10, grid.Rows.Count);
            Assert.Contains("<td>item10</td>", html);
            Assert.Contains("[第1页 / 共3页] [共25条记录]", html);
            Assert.Contains("Page$Next", html);

            ((IPostBackEventHandler)grid).RaisePostBackEvent("Page$Next");
            Assert.Contains("<td>item11</td>", Render(grid));
            ((IPostBackEventHandler)grid).RaisePostBackEvent("Page$7");
            Assert.Equal(5, grid.Rows.Count);
            Assert.Contains("[第3页 / 共3页]", Render(grid));
            Assert.Equal(new[] { 1, 2, 3 }, asked);
        }

        [Fact]
        public void CustomGridView_BindsEmptyDataForAnEmptySourceAndShowsOnlyItsHeader()
        {
            // With an empty source the grid binds EmptyData, so the header is still generated, but
            // no cell is rendered, no data row reaches RowDataBound and IsEmpty is true.
            var grid = new CustomGridView { ID = "gv", EmptyData = new[] { new Entry() } };
            new FormPage().Controls.Add(grid);
            int bound = 0;
            grid.RowDataBound += (s, e) => { if (e.Row.RowType == DataControlRowType.DataRow) bound++; };

            grid.DataSource = new Entry[0];
            grid.DataBind();
            string html = Render(grid);
            Assert.True(grid.IsEmpty);
            Assert.Contains(">Name</th>", html);
            Assert.DoesNotContain("<td>", html);
            Assert.Equal(0, bound);

            // Binding a non-empty source again clears IsEmpty and renders the real row.
            grid.DataSource = new[] { new Entry { Name = "Ann" } };
            grid.DataBind();
            Assert.False(grid.IsEmpty);
            Assert.Contains("<td>Ann</td>", Render(grid));
            Assert.Equal(1, bound);
        }

        [Fact]
        public void ExtendPagerSettings_KeepsWhatIsSetAfterTrackingThroughViewState()
        {
            var settings = new ExtendPagerSettings();
            ((IStateManager)settings).TrackViewState();
            settings.Mode = PagerButtons.NumericFirstLast;
            settings.ButtonGoText = "上一页";

            var restored = new ExtendPagerSettings();
            ((IStateManager)restored).LoadViewState(((IStateManager)settings).SaveViewState());
            Assert.Equal(PagerButtons.NumericFirstLast, restored.Mode);
            Assert.Equal("上一页", restored.ButtonGoText);
        }

        /// <summary>
        /// The views are added in the order Manager, Edit, Read, List, which gives them indexes 0
        /// to 3. CustomMuliView calls the BindFromData_ method that matches the mode and records
        /// which one ran in Bound.
        /// </summary>
        class EntryControl : UserControl, IMuliViewControl
        {
            public readonly CustomMuliView Views = new CustomMuliView();
            public readonly TextBox Name = new TextBox();
            public string Bound;

            public EntryControl()
            {
                foreach (string id in new[] { "View_Manager", "View_Edit", "View_Read", "View_List" })
                    Views.Views.Add(new View { ID = id });
                Views.Views[1].Controls.Add(Name);
                Controls.Add(Views);
            }

            /// <summary>
            /// The getter goes through the multi-view, and the setter ignores its value.
            /// </summary>
            public object DomainModel { get { return Views.DomainModel; } set { } }
            public ViewMode ControlMode { get { return Views.ControlMode; } }
            public void BindFromData(object domainModel, ViewMode controlMode) { Views.BindFromData(domainModel, controlMode); }
            public void BindFromData_Manage(object domainModel) { Bound = "Manage"; }
            public void BindFromData_Edit(object domainModel) { Bound = "Edit"; Name.Text = ((Entry)domainModel).Name; }
            public void BindFromData_Browse(object domainModel) { Bound = "Browse"; }
            public void BindFromData_List(object domainModel) { Bound = "List"; }

            /// <summary>
            /// The text box is copied into the model only while ControlMode is EditInLine; in other
            /// modes the model comes back untouched.
            /// </summary>
            public object UnBindFromData(object domainModel)
            {
                if (ControlMode == ViewMode.EditInLine) ((Entry)domainModel).Name = Name.Text;
                return domainModel;
            }
        }

        [Fact]
        public void CustomMuliView_ShowsTheViewOfTheModeAndReadsTheEditedModelBack()
        {
            var control = new EntryControl();
            new FormPage().Controls.Add(control);

            // Modfiy binds the Edit method and shows view 1, and reading DomainModel afterwards
            // returns the name typed in the box.
            control.BindFromData(new Entry { Name = "Ann" }, ViewMode.Modfiy);
            Assert.Equal("Edit", control.Bound);
            Assert.Equal(1, control.Views.ActiveViewIndex);
            control.Name.Text = "Bob";
            Assert.Equal("Bob", ((Entry)control.DomainModel).Name);

            // The modes map to methods with other names: List binds Manage, BrowseInLine binds
            // List and shows view 3, and ReadOnlyMode binds Browse.
            control.BindFromData(new object(), ViewMode.List);
            Assert.Equal("Manage", control.Bound);
            control.BindFromData(new object(), ViewMode.BrowseInLine);
            Assert.Equal("List", control.Bound);
            Assert.Equal(3, control.Views.ActiveViewIndex);
            control.BindFromData(new Entry(), ViewMode.ReadOnlyMode);
            Assert.Equal("Browse", control.Bound);
        }
    }
}
