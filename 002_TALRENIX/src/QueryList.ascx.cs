/*
 * Lists up to MAX open inquiries attached to the current course as links, and points hlMore at the
 * full list. The resource type is fixed to R2, and CourseID from the query string serves as the
 * resource code. Both are URL-encoded inside links and HTML-encoded in the markup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.Controls.Public;

public partial class StudentCenter_Controls_Inquiry_QueryList : System.Web.UI.UserControl
{
    private const string ViewURLFormat = "~/Inquiry/View.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private const string MoreURLFormat = "~/Inquiry/list.aspx?ResourceType={0}&ResourceCode={1}";

    private string ResourceCode;
    private string ResourceType;
    protected System.Web.UI.WebControls.Literal ltHtml;
    protected System.Web.UI.WebControls.HyperLink hlMore;
    private static int MAX = 4;

    protected void Page_Load(object sender, EventArgs e)
    {

        this.ResourceType = "R2";
        this.ResourceCode = Request.QueryString["CourseID"];

        // ResourceType is assigned a constant just above, so in practice only a missing or empty
        // CourseID throws here.
        if (string.IsNullOrEmpty(ResourceCode) || string.IsNullOrEmpty(ResourceType))
        {
            throw new Exception("页面参数无效！");
        }

        List<Tb_e_Query> queryList = new List<Tb_e_Query>();

        string universityList = "99999";
        // This is a substring test on one string. A code such as "999" also matches and skips the
        // list, leaving ltHtml as the markup set it, and a null code makes IndexOf throw.
        if (universityList.IndexOf(WebSession.StudentSchoolInfomation.UniversityCode, StringComparison.InvariantCultureIgnoreCase) == -1)
        {
            Tb_r_QueryPublishObjectLogic logic = new Tb_r_QueryPublishObjectLogic();
            var list = logic.GetQueryListByResource(this.ResourceType, this.ResourceCode, false);

            foreach (var item in list)
            {
                // Only Status 1 inquiries whose EndTime is still ahead count. List order is kept,
                // and the loop stops once MAX items are collected.
                if (item.Status == 1 && item.EndTime > DateTime.Now)
                {
                    if (queryList.Count < MAX)
                    {
                        queryList.Add(item);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            DataListTag<Tb_e_Query> dl = new DataListTag<Tb_e_Query>();
            dl.DataSource = queryList;
            dl.BindItem = (Tb_e_Query item, int rowIndex) =>
            {
                // {0} is the view URL with ~ replaced by the application path, {1} the name cut to
                // 40 by MutiSubString, and {2} the full name as tooltip.
                return string.Format("\r\n<li><a href=\"{0}\" target=\"_blank\" title=\"{2}\">{1}</a></li>",
                      HttpUtility.HtmlAttributeEncode(string.Format(ViewURLFormat.Replace("~", WebUtility.AppPath), item.QueryID, HttpUtility.UrlEncode(ResourceType), HttpUtility.UrlEncode(ResourceCode))),
                     HttpUtility.HtmlEncode(BasePage.MutiSubString(item.QueryName, 40)), HttpUtility.HtmlAttributeEncode(item.QueryName));
            };
            this.ltHtml.Text = dl.GetHtml();
        }
        this.hlMore.NavigateUrl = string.Format(MoreURLFormat.Replace("~", WebUtility.AppPath), HttpUtility.UrlEncode(this.ResourceType), HttpUtility.UrlEncode(this.ResourceCode));
    }
}
