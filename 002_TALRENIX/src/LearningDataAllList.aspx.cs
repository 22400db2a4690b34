/*
 * Lists one category of a course's articles in a grid. The course id and a category index come
 * from the query string, and all of the course's articles are fetched. They are then filtered to
 * the rows whose ArticleTypeName equals the category name at that index, and bound to GridView1
 * with that name as the caption.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;

public partial class StudentCenter_LearningData_LearningDataAllList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {         
            // Runs only when the query string has at least one key. Both CourseID and ArticleType
            // must then parse as integers, or int.Parse throws.
            if (Request.QueryString.HasKeys())
            {
                int CourseID = GetCourseID();
                int ArticleType = GetAticleType(); 
                int UserRole = 0;//暂时不用传过去
                ArticleLogic bll = new ArticleLogic();

                DataTable dtData = bll.GetArticleByCourseID(CourseID, "C02", UserRole);
                string title = "学习笔记,拓展资源,复习指导,其　　他";
                string[] titlea = title.Split(',');
                DataView dv = new DataView();

                // ArticleType indexes the four-name array, so any value outside 0..3 throws. For
                // example, ArticleType=1 selects the second name and keeps only rows carrying it.
                dv = new DataView(dtData, string.Format("ArticleTypeName='{0}'", titlea[ArticleType]), "", DataViewRowState.CurrentRows);
                GridView1.DataSource = dv;
                GridView1.Caption = string.Format("<b>　　{0}</b>", titlea[ArticleType]);
                GridView1.CaptionAlign = TableCaptionAlign.Left;
                GridView1.DataBind(); 
            }
    }
    protected int GetCourseID()
    {
        return int.Parse(Request.QueryString["CourseID"]);
    }
    protected int GetAticleType()
    {
        return int.Parse(Request.QueryString["ArticleType"]);
    }
}
