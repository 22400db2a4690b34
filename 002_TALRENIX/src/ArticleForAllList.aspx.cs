/*
 * Lists the articles of one course in the gw_Article grid. It runs only when the request has a
 * query string. The course comes from the CourseID query value, and ArticleLogic is asked for that
 * course's articles under the "C01" code.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

public partial class StudentCenter_CourseBulletin_ArticleForAllList : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Content content1;
    protected System.Web.UI.WebControls.GridView gw_Article;
    protected System.Web.UI.WebControls.HyperLink HyperLink1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no query-string keys at all, nothing is bound and the grid renders empty.
        if (Request.QueryString.HasKeys())
        {
            int courseID = GetCourseID();
            //最大返回记录数，为0表示不限制
            int maxNum = 0;
            TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic AB = new TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic();
            // maxNum is 0 here, so every matching article is returned.
            System.Data.DataTable QueryableDT = AB.GetArticleByCourseID(courseID, "C01", maxNum);
            //判断是否有最大值
            if (QueryableDT.Rows.Count == maxNum && maxNum != 0)
            {
                //显示页脚
                gw_Article.ShowFooter = true;
            }
            //绑定本地控件
            gw_Article.DataSource = QueryableDT;
            gw_Article.DataBind();
        }
    }

    /// <summary>
    /// int.Parse throws if CourseID is absent (null) or not numeric, so a query string without a
    /// valid CourseID fails the page load.
    /// </summary>
    protected int GetCourseID()
    {
        int CourseID = int.Parse(Request.QueryString["CourseID"]);

        return CourseID;

    }

}
