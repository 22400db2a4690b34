/*
 * On first load, renders one list item per fixed article category into the LearningData literal
 * for the course named in the query string. A category that has articles shows its first matching
 * article as a link. A category without articles shows only its name. Both kinds link to the full
 * list page, passing the category's array index as ArticleType.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_LearningData_LearningData : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // CourseID must be present and numeric, or int.Parse throws before anything is
            // rendered.
            int CourseID = GetCourseID();
           
            ArticleLogic bll = new ArticleLogic();

            // One fetch, with the role fixed at 0, serves all four categories, which are then
            // split locally with DataView filters.
            DataTable dtData = bll.GetArticleByCourseID(CourseID, "C02", 0);
            string title = "学习笔记,拓展资源,复习指导,其　　他";
            string[] titlea = title.Split(',');
            DataView dv = new DataView();
            StringBuilder stbCon = new StringBuilder();
            // The loop index i becomes ArticleType in the links. It matches the index the list
            // page uses to pick the same category name from an identical string.
            for (int i = 0; i < titlea.Length; i++)
            {
                dv = new DataView(dtData, string.Format("ArticleTypeName='{0}'", titlea[i]), "", DataViewRowState.CurrentRows);

                if (dv.Count > 0)
                {
                    // Only dv[0] is shown, the first row in the view's current order. The title
                    // attribute holds the full heading, HTML-encoded and with ' turned into &#39;
                    // because the attribute is single-quoted. The visible text is the shortened
                    // heading. An InfoLevel of 2 colours the heading red and anything else black;
                    // the cast needs the column to hold an int.
                    stbCon.AppendFormat(@"<li><div style='float:left;border:'>【<a href='LearningData/LearningDataAllList.aspx?CourseID={1}&ArticleType={6}' target='_blank'>{5}</a>】<a  href='LearningData/LearningData.aspx?SendObjectID={0}&CourseID={1}' target='_blank' title='{2}'><font color='{3}'>{4}</font></a></div><div style='float:right;'><a href='LearningData/LearningDataAllList.aspx?CourseID={1}&ArticleType={6}' target='_blank'>更多...</a><img src='../App_Themes/ThemeDefault/Images/Icos/more.gif' width='13' height='14' /></div></li>", 
                        dv[0]["SendObjectID"], CourseID, HttpUtility.HtmlEncode(dv[0]["MainHead"].ToString()).Replace("'", "&#39;"), (int)dv[0]["InfoLevel"] == 2 ? "red" : "black", HttpUtility.HtmlEncode(getTitle(dv[0]["MainHead"].ToString())), titlea[i], i);
                }
                else
                {

                    stbCon.AppendFormat(@"<li><div style='float:left;border:'>【<a href='LearningData/LearningDataAllList.aspx?CourseID={0}&ArticleType={2}' target='_blank'>{1}</a>】</div><div style='float:right'><a href='LearningData/LearningDataAllList.aspx?CourseID={0}&ArticleType={2}' target='_blank'>更多...</a><img src='../App_Themes/ThemeDefault/Images/Icos/more.gif' width='13' height='14' /></div></li>", CourseID, titlea[i], i);
                }
            }
            LearningData.Text = stbCon.ToString();
        }
    }
    protected int GetCourseID()
    {
         return int.Parse(Request.QueryString["CourseID"]);
    }
    /// <summary>
    /// Shortens a heading through BasePage.MutiSubString with a limit of 40; how that limit is
    /// counted is decided inside that method.
    /// </summary>
    protected string getTitle(string MainHead)
    {
        return BasePage.MutiSubString(MainHead, 40);
        
    }
}
