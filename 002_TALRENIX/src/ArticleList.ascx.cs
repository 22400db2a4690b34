/*
 * Binds every article of the course given by the CourseID query value to gw_Article on each load,
 * postbacks included. It uses the same ArticleLogic query and "C01" code as the full list page,
 * with no row limit.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

public partial class StudentCenter_CourseBulletin_ArticleList : System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.GridView gw_Article;
    protected System.Web.UI.WebControls.HyperLink HyperLink1;

    protected void Page_Load(object sender, EventArgs e)
    {
        int courseID = GetCourseID();
        TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic AB = new TALRENIX.LMS.BusinessLogic.ArticlePublish.ArticleLogic();
        System.Data.DataTable QueryableDT = AB.GetArticleByCourseID(courseID, "C01", 0);
        //绑定本地控件
        gw_Article.DataSource = QueryableDT;
        gw_Article.DataBind();
    }

    protected int GetCourseID()
    {
        // int.Parse throws when CourseID is missing or not numeric, and because this control has
        // no query-string guard, the host page fails.
        int CourseID = int.Parse(Request.QueryString["CourseID"]);


        return CourseID;

    }
}
