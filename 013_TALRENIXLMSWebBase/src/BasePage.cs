/*
 * Base class for web pages that checks the page's declared request parameters before normal Load
 * processing. It also offers shared helpers: client alert scripts, a modal-dialog link to
 * Message.aspx, byte-length truncation, drop-down binding, query-string copying, merging equal
 * cells in a DataGrid column, and field validation. Subclasses override PageRequestArgs to enable
 * the checks; the default null skips them. Validation messages build up in a per-instance
 * StringBuilder and are read back with GetErrorDescription.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 页面基类：验证页面请求参数，并提供页面共用的提示、下拉列表、表格及字段验证方法
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// IsValidField appends one message per failed check, each ending with a newline, so
        /// messages from several fields build up in call order.
        /// </summary>
        private StringBuilder m_ErrorDescription = new StringBuilder();

        /// <summary>
        /// 页面请求参数，在页面加载前逐个验证
        /// </summary>
        protected virtual RequestParameter[] PageRequestArgs
        {
            get { return null; }
        }

        /// <summary>
        /// Load事件：先验证页面请求参数，无效的参数转到消息页
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Read once, so a derived override builds its array only once per load.
            RequestParameter[] args = PageRequestArgs;
            if (args != null)
            {
                foreach (RequestParameter arg in args)
                {
                    // Every argument is checked in order, and each failing one passes its
                    // ParameterName to WebUtility.ShowMessagePage. base.OnLoad runs after the
                    // loop, so the page's Load handlers fire after the checks.
                    if (!arg.Verify())
                    {
                        WebUtility.ShowMessagePage(string.Format("页面参数{0}错误！", arg.ParameterName));
                    }
                }
            }
            base.OnLoad(e);
        }

        #region 提示信息
        /// <summary>
        /// 弹出提示框
        /// </summary>
        public static void MessgeBox(string message, Page page)
        {
            JsUtility.MessageBox(message, page);
        }

        /// <summary>
        /// 弹出提示框，isClose为true时随后关闭窗口
        /// </summary>
        public static void MessgeBox(string message, bool isClose, Page page)
        {
            MessgeBox(message, isClose, null, page);
        }

        /// <summary>
        /// 弹出提示框，把returnValue作为窗口（对话框）的返回值交给打开它的页面，isClose为true时随后关闭窗口
        /// </summary>
        public static void MessgeBox(string message, bool isClose, string returnValue, Page page)
        {
            StringBuilder script = new StringBuilder();
            // JavaScriptStringEncode escapes quotes, backslashes and line breaks, so the message
            // cannot end the single-quoted literal early.
            script.AppendFormat("alert('{0}');", HttpUtility.JavaScriptStringEncode(message));
            if (returnValue != null)
            {
                // window.returnValue is what a showModalDialog caller receives, which is how the
                // dialog opened by SetViewMessage hands back an address.
                script.AppendFormat("window.returnValue='{0}';", HttpUtility.JavaScriptStringEncode(returnValue));
            }
            if (isClose)
            {
                script.Append("window.close();");
            }
            // A new Guid key on each call stops ClientScript from discarding a later script
            // registered with the same type and key. Several messages in one request therefore all
            // run.
            page.ClientScript.RegisterStartupScript(page.GetType(), Guid.NewGuid().ToString(), script.ToString(), true);
        }

        /// <summary>
        /// 生成以对话框打开留言页（Message.aspx）的链接，对话框返回地址时转到该地址
        /// </summary>
        /// <param name="query">留言页的查询字符串</param>
        /// <param name="text">链接文字</param>
        /// <param name="command">留言页的操作：insert、update或select</param>
        /// <param name="isSubmit">留言页是否可以提交</param>
        public static string SetViewMessage(string query, string text, string command, bool isSubmit)
        {
            // Only query is attribute-encoded; command goes in unchanged and text is inserted as
            // HTML. A truthy dialog result becomes the address to navigate to, and closing without
            // a value leaves the page alone. isSubmit appears as "true" or "false".
            return string.Format("<a href=\"javascript:void(0);\" onclick=\"var url=window.showModalDialog('Message.aspx?{0}&command={1}&submit={2}','','dialogWidth:600px;dialogHeight:400px;status:no;help:no;');if(url)window.location.href=url;\">{3}</a>",
                HttpUtility.HtmlAttributeEncode(query), command, isSubmit.ToString().ToLower(), text);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 按字节长度截取字符串，汉字等双字节字符计为2
        /// </summary>
        public static string MutiSubString(string source, int length)
        {
            if (string.IsNullOrEmpty(source))
            {
                return source;
            }
            // Characters above 0xFF count 2 and all others count 1, and the string is cut before
            // the character that pushes the count past length. For example, "ab中文" with length 3
            // gives a→1, b→2, 中→4, which exceeds 3, so "ab" is returned. A length of 0 or less
            // returns "" for any non-empty source.
            int bytes = 0;
            for (int i = 0; i < source.Length; i++)
            {
                bytes += source[i] > 0xFF ? 2 : 1;
                if (bytes > length)
                {
                    return source.Substring(0, i);
                }
            }
            return source;
        }

        /// <summary>
        /// 绑定下拉列表，addEmptyItem为true时在首位加入值为“*”（不限）的“请选择”项
        /// </summary>
        public static void SetDropDownList(DataTable table, DropDownList dropDownList, string textField, string valueField, bool addEmptyItem)
        {
            // DataBind rebuilds the items from the table, and the prompt is inserted afterwards at
            // index 0 so it stays first.
            dropDownList.DataSource = table;
            dropDownList.DataTextField = textField;
            dropDownList.DataValueField = valueField;
            dropDownList.DataBind();
            if (addEmptyItem)
            {
                // "*" is the value that reading code should treat as no restriction.
                dropDownList.Items.Insert(0, new ListItem("--请选择--", "*"));
            }
        }

        /// <summary>
        /// 把查询字符串的各项放入哈希表
        /// </summary>
        protected Hashtable GetQueryValue(NameValueCollection queryString)
        {
            Hashtable values = new Hashtable();
            // Null keys, such as a bare "?abc", are skipped. A key that repeats in the query
            // string gets its values joined with commas by the NameValueCollection indexer.
            foreach (string key in queryString.AllKeys)
            {
                if (key != null)
                {
                    values[key] = queryString[key];
                }
            }
            return values;
        }

        /// <summary>
        /// 合并表格指定列中上下相邻的相同单元格
        /// </summary>
        protected void DataGridRowSpan(DataGrid dataGrid, int column)
        {
            MergeRows(dataGrid, column, true);
        }

        /// <summary>
        /// 合并表格指定列中上下相邻的相同且不为空的单元格
        /// </summary>
        protected void DataGridRowSpanValueNotNull(DataGrid dataGrid, int column)
        {
            MergeRows(dataGrid, column, false);
        }

        private static void MergeRows(DataGrid dataGrid, int column, bool mergeEmpty)
        {
            // first and firstText track the top cell of the current run of equal values.
            TableCell first = null;
            string firstText = null;
            foreach (DataGridItem item in dataGrid.Items)
            {
                TableCell cell = item.Cells[column];
                // a template column's cell holds its text in its controls
                string text = cell.Text;
                // Text from ITextControl children is appended to the cell's own text, so template
                // columns compare too. Other controls add nothing.
                foreach (Control control in cell.Controls)
                    text += control is ITextControl ? ((ITextControl)control).Text : "";
                // An empty string, or the &nbsp; a DataGrid writes for a blank cell, counts as
                // empty.
                bool isEmpty = string.IsNullOrEmpty(text) || text == "&nbsp;";
                // With mergeEmpty false, an empty cell never joins a run. It starts a new run of
                // its own instead, so consecutive empty cells each stay visible.
                if (first != null && text == firstText && (mergeEmpty || !isEmpty))
                {
                    // RowSpan 0 means unset (one row), so the first merge makes it 2. For example,
                    // column values A, A, B give row 1 a RowSpan of 2, hide row 2, and start a new
                    // run at row 3.
                    first.RowSpan = (first.RowSpan == 0 ? 1 : first.RowSpan) + 1;
                    cell.Visible = false;
                }
                else
                {
                    first = cell;
                    firstText = text;
                }
            }
        }
        #endregion

        #region 字段验证
        /// <summary>
        /// 验证字段长度及是否为空，不合格时记下错误描述
        /// </summary>
        /// <param name="value">字段值</param>
        /// <param name="maxLength">最大长度</param>
        /// <param name="fieldName">字段名称</param>
        /// <param name="allowEmpty">是否允许为空</param>
        protected bool IsValidField(string value, int maxLength, string fieldName, bool allowEmpty)
        {
            // A null, empty or whitespace-only value counts as empty. When allowEmpty is true it
            // passes without the length check.
            if (string.IsNullOrEmpty(value) || value.Trim().Length == 0)
            {
                if (allowEmpty)
                {
                    return true;
                }
                m_ErrorDescription.AppendFormat("{0}不能为空！\n", fieldName);
                return false;
            }
            // The length check uses the untrimmed value, so surrounding spaces count toward
            // maxLength. For example, maxLength 4 and "ab  c" (5 characters) fails.
            if (value.Length > maxLength)
            {
                m_ErrorDescription.AppendFormat("{0}不能超过{1}个字符！\n", fieldName, maxLength);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取得字段验证记下的错误描述
        /// </summary>
        protected string GetErrorDescription()
        {
            // Returns every recorded message in call order, or an empty string when all checks so
            // far have passed.
            return m_ErrorDescription.ToString();
        }
        #endregion
    }
}
