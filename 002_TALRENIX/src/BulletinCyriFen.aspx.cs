/*
 * Displays one article read-only. On the first request, Page_Load takes the numeric ArticleID from
 * the query string and keeps it in view state. It then calls InitPageValue, which loads the
 * article through Tb_e_InfoLogic and copies its fields into labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;

public partial class TeacherCenter_TeacherQuery_Bulletin_BulletinCyriFen : System.Web.UI.Page
{
    #region 类型绑定
    private int ArticleID
    {
        // The getter unboxes from view state, so reading it before a value has been stored throws.
        // Page_Load sets it before InitPageValue reads it.
        get { return (int)ViewState["ArticleID"]; }
        set { ViewState["ArticleID"] = value; }
    }
    #endregion

    #region 主函数
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["ArticleID"] != null)
            {
                // int.Parse throws on text that is not a whole number or that falls outside the
                // int range.
                ArticleID = int.Parse(Request.QueryString["ArticleID"]);
            }
            else
            {
                // Response.End stops the request here, so InitPageValue is never reached without
                // an id.
                Response.End();
            }


            InitPageValue();
        }
    }
    #endregion

    #region 获取文章内容
    private void InitPageValue()
    {
        Tb_e_InfoLogic objInfoLogic = new Tb_e_InfoLogic();
        Tb_e_Info objTb_e_Info = new Tb_e_Info();
        objTb_e_Info = objInfoLogic.GetById(ArticleID);
        lblArticleContent.Text = objTb_e_Info.ArticleContent;
        lblBrief.Text = objTb_e_Info.Brief;
        // The format gives a four-digit year, then a two-digit month and day, each followed by its
        // Chinese unit character, then the time on a 24-hour clock.
        lblCreateTime.Text = objTb_e_Info.CreateTime.ToString("yyyy年MM月dd日 HH:mm");
        lblOriginal.Text = objTb_e_Info.Original;
        lblAuthor.Text = objTb_e_Info.Author;
        lblMainHead.Text = HttpUtility.HtmlEncode(objTb_e_Info.MainHead);

        lblSubHead.Text = objTb_e_Info.SubHead;

        Tb_e_ArticleColumns objTb_e_ArticleColumns = new Tb_e_ArticleColumns();
        Tb_e_ArticleColumnsLogic objTb_e_ArticleColumnsLogic = new Tb_e_ArticleColumnsLogic();
    }
    #endregion
}
