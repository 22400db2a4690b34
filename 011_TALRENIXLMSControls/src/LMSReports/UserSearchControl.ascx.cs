/*
 * User control code that carries search criteria as parallel lists of query-string names and
 * values. GetFieldValueForQueryString writes Index 0 and Size 20 to view state, then overrides
 * them and rebuilds both lists from the current query string. GetURLQueryString calls it and turns
 * the lists into a URL template with an {0} slot for the page index. The lists live in Page.Items,
 * so they last one request and can be taken from a PreviousPage in Page_Init. The Source helpers
 * merge or subtract ReportResourceList lists by SourceId, changing the first list in place.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TALRENIX.LMS.BusinessEntities.LMSReports;
using TALRENIX.LMS.BusinessLogic;
#endregion

namespace TALRENIX.LMS.Controls.LMSReports
{
    /// <summary>
    /// Using Aspx page inherit control
    /// </summary>
    public class UserSearchControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Enum values used as the Page.Items keys for the two parallel lists.
        /// </summary>
        public enum FieldType { FieldName, FieldValue }
        #region Properties and Search Criteria

        /// <summary>
        /// Kept in view state, so the value survives postbacks; the getter returns null until it is
        /// set.
        /// </summary>
        public string RoleName
        {
            get
            {
                return (string)ViewState["RoleName"];
            }
            set
            {
                ViewState["RoleName"] = value;
            }
        }

        public string ReturnUrl
        {
            get
            {
                return (string)ViewState["ReturnUrl"];
            }
            set
            {
                ViewState["ReturnUrl"] = value;
            }
        }

        public string PermissionName
        {
            get
            {
                return (string)ViewState["PermissionName"];
            }
            set
            {
                ViewState["PermissionName"] = value;
            }
        }

        public List<ReportResourceList> RightSource
        {
            get
            {
                return (List<ReportResourceList>)ViewState["RightSource"];
            }
            set
            {
                ViewState["RightSource"] = value;
            }
        }

        public List<ReportResourceList> LeftSource
        {
            get
            {
                return (List<ReportResourceList>)ViewState["LeftSource"];
            }
            set
            {
                ViewState["LeftSource"] = value;
            }
        }

        /// <summary>
        /// Kept in Page.Items rather than view state, so the list is gone on the next request
        /// unless it is rebuilt from the query string or copied from a previous page.
        /// </summary>
        public List<string> FieldName
        {
            get
            {
                return (List<string>)Page.Items[FieldType.FieldName];
            }
            set
            {
                Page.Items[FieldType.FieldName] = value;
            }
        }

        /// <summary>
        /// Parallel to FieldName: position i holds the value for name i.
        /// </summary>
        public List<string> FieldValue
        {
            get
            {
                return (List<string>)Page.Items[FieldType.FieldValue];
            }
            set
            {
                Page.Items[FieldType.FieldValue] = value;
            }
        }

        #endregion

        /// <summary>
        /// Runs only on the first request; on a cross-page post or transfer it copies both lists
        /// from the source page's Items, and only when both are present.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            if (IsPostBack) return;

            if (this.Page.PreviousPage != null)
            {
                object objName = Page.PreviousPage.Items[FieldType.FieldName];
                object objValue = Page.PreviousPage.Items[FieldType.FieldValue];
                if (objName != null && objValue != null)
                {
                    this.FieldName = (List<string>)objName;
                    this.FieldValue = (List<string>)objValue;
                }
            }
        }

        /// <summary>
        /// Source add.
        /// </summary>
        protected List<ReportResourceList> SourceAdd(List<ReportResourceList> sourceA, List<ReportResourceList> sourceB)
        {
            // Adds each sourceB item whose SourceId is not yet in sourceA; a SourceId repeated
            // within sourceB is added once, because later checks find the first copy.
            foreach (ReportResourceList resource in sourceB)
            {
                if (SourceFind(sourceA, resource.SourceId) == null)
                {
                    // Changes the caller's list; the returned list is that same object.
                    sourceA.Add(resource);
                }
            }

            return sourceA;
        }

        /// <summary>
        /// Source Remove.
        /// </summary>
        protected List<ReportResourceList> SourceRemove(List<ReportResourceList> sourceA, List<ReportResourceList> sourceB)
        {
            // Alias, not a copy: the removals below change the caller's sourceA.
            List<ReportResourceList> _sourceA = sourceA;
            ReportResourceList _source = null;
            foreach (ReportResourceList resource in sourceB)
            {
                // Removes one matching entry per sourceB item; if sourceA holds the same SourceId
                // twice, one copy remains.
                if ((_source = SourceFind(_sourceA, resource.SourceId)) != null)
                {
                    _sourceA.Remove(_source);
                }
            }

            return _sourceA;
        }

        /// <summary>
        /// Search source by sourceid
        /// </summary>
        protected ReportResourceList SourceFind(List<ReportResourceList> findSource, Guid sourceid)
        {
            // Returns the first entry with that SourceId, or null when none matches.
            return findSource.Find(S => S.SourceId == sourceid);
        }

        /// <summary>
        /// URL querystring FName=Value concat.
        /// Example "Path?Index={0}&Size=20&Name=Value&Name=Value...&Name=Value"; 
        /// </summary>
        public string GetURLQueryString()
        {
            // Rebuilds FieldName, FieldValue and the Size entry in view state from the query
            // string first, so the template reflects the current request.
            GetFieldValueForQueryString();

            string query = "";

            // Pairs are added only when FieldName is non-empty and FieldValue has the same count;
            // otherwise the template carries just Index and Size.
            if (FieldName != null && FieldName.Count > 0
                && FieldValue.Count == FieldName.Count)
            {
                for (int i = 0; i < FieldName.Count; i++)
                {
                    // Values are URL-encoded but names are not; e.g. Name with value "A B" becomes
                    // &Name=A+B.
                    query = query + "&" + FieldName[i] + "=" + Server.UrlEncode(FieldValue[i]);
                }
            }

            //Query string style ?Index={0}&Size=20&Name=Value&Age=Value
            // {0} is left for the caller to fill with the page index. Example: path /r.aspx, Size
            // 20, Name=Ann gives "/r.aspx?Index={0}&Size=20&Name=Ann".
            return Request.Path + "?Index={0}&Size=" + this.ViewState["Size"].ToString() + query;
        }

        /// <summary>
        /// Result like ?Index=0&Size=20&Name=Value&Name=Value&Name=Value
        /// </summary>
        public string GetQueryStringForFieldValue()
        {
            // Index 0 and Size 20 are emitted regardless of the current query string.
            int index = 0;
            int size = 20;
            string value = "";

            if (FieldName != null && FieldName.Count > 0
              && FieldValue.Count == FieldName.Count)
            {
                // Unlike GetURLQueryString, values are appended here without URL encoding.
                for (int i = 0; i < FieldName.Count; i++)
                {
                    //Query string style "&Name=Value&Age=Value"
                    value = value + "&" + FieldName[i] + "=" + FieldValue[i];

                }
            }

            // With no pairs the result is an empty string, not a bare prefix; one pair Name=Ann
            // gives ?Index=0&Size=20&Name=Ann.
            if (value != string.Empty)
            {
                value = "?Index=" + index + "&Size=" + size + value;
            }

            return value;
        }

        /// <summary>
        /// 取得查询字符串传递的参数
        /// </summary>
        public void GetFieldValueForQueryString()
        {
            // Defaults are written before parsing, so view state holds Index 0 and Size 20 when
            // the query string lacks those keys.
            int index = 0;
            int size = 20;

            this.ViewState["Index"] = index;
            this.ViewState["Size"] = size;

            // With an empty query string both lists stay as they were, possibly the ones copied in
            // Page_Init.
            if (Request.QueryString.Count > 0)
            {
                FieldName = new List<string>();
                FieldValue = new List<string>();

                System.Collections.Specialized.NameValueCollection col = Request.QueryString;
                for (int i = 0; i < col.Count; i++)
                {
                    // Key matching ignores case through ToLower; Index and Size are taken out, and
                    // every other key becomes a name/value pair.
                    if (col.Keys[i].ToLower() == "index")
                    {
                        // An empty value gives 0; a non-numeric value makes int.Parse throw
                        // FormatException.
                        index = string.IsNullOrEmpty(col[i].ToString()) ? 0 : int.Parse(col[i].ToString());
                        this.ViewState["Index"] = index;
                    }
                    else if (col.Keys[i].ToLower() == "size")
                    {
                        size = string.IsNullOrEmpty(col[i].ToString()) ? 0 : int.Parse(col[i].ToString());
                        this.ViewState["Size"] = size;
                    }
                    else
                    {
                        // For a repeated key, col[i] is the comma-joined values, so each key
                        // appears once in the lists.
                        FieldName.Add(col.Keys[i]);
                        FieldValue.Add(col[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 将索引向上取整为页大小的倍数
        /// </summary>
        public decimal GetPageRowIndexValue()
        {
            // A missing key falls back to 0; present values go through ToString and decimal.Parse
            // so the division below is decimal.
            decimal index = (this.ViewState["Index"] != null ? decimal.Parse(this.ViewState["Index"].ToString()) : 0);
            decimal Size = (this.ViewState["Size"] != null ? decimal.Parse(this.ViewState["Size"].ToString()) : 0);

            // Index 0 returns 0 without dividing; otherwise Index 45, Size 20 gives Ceiling(2.25)
            // * 20 = 60, and Index 40 stays 40. A Size of 0 with a nonzero Index throws
            // DivideByZeroException.
            if (index == 0)
                return 0;
            else
                return Math.Ceiling(index / Size) * Size;
        }
    }
}
