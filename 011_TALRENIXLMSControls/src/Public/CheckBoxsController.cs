/*
 * Renders a select-all checkbox whose client-side click handler copies its checked state to the
 * other checkboxes chosen by id prefix.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TALRENIX.LMS.Controls.Public
{
    /// <summary>
    /// 复选框控制器：呈现一个“全选”复选框，勾选或取消时同步其命名容器中的全部复选框（如列表各行的选择框）
    /// </summary>
    public class CheckBoxsController : WebControl
    {
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Example: inside a container whose ClientID is "gvList", the prefix is "gvList_" and
            // only ids starting with it change. Directly on a Page the prefix is empty,
            // indexOf('') is 0, and every checkbox on the page follows.
            string prefix = NamingContainer is Page ? "" : NamingContainer.ClientID + "_";
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
            writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "var c=document.getElementsByTagName('input');for(var i=0;i<c.length;i++){if(c[i].type=='checkbox'&&c[i]!=this&&c[i].id.indexOf('" + prefix + "')==0)c[i].checked=this.checked;}");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            writer.Write("全选");
        }
    }
}
