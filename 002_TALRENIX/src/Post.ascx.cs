/*
 * Shows one CMS post: its title, summary, body and creation date. The page title is set from the
 * post title. PostModel loads the post once, from PostID in the query string or as an empty post
 * when there is none, and keeps it in ViewState so later reads and postbacks reuse it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessEntities.CMS;

public partial class CMS_Post : System.Web.UI.UserControl
{
    public Post PostModel
    {
        get
        {
            if (this.ViewState["PostModel"] == null)
            {
                // No PostID yields a new empty Post rather than an error; a non-numeric PostID
                // makes int.Parse throw FormatException.
                if (string.IsNullOrEmpty(Request.QueryString["PostID"]))
                {
                    this.ViewState["PostModel"] = new global::TALRENIX.LMS.BusinessEntities.CMS.Post();
                }
                else
                {
                    int postID=int.Parse(Request.QueryString["PostID"]);
                    PostLogic logic = new PostLogic();
                    this.ViewState["PostModel"] = logic.GetById(postID);
                }
            }
            return this.ViewState["PostModel"] as Post;
        }
        set { this.ViewState["PostModel"]=value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        TALRENIX.LMS.Controls.Public.PersonalizMultiView.SetProxyWebPartDesignTitle(this, "文章展示");
        PostTitle.Text = PostModel.PostTitle;
        // '\r' and '\n' are replaced separately, so a "\r\n" pair becomes two <br /> tags.
        PostSummary.Text = string.IsNullOrEmpty(PostModel.Summary) ? "" : PostModel.Summary.Replace("\r", "<br />").Replace("\n", "<br />");
        PostConent.Text = PostModel.PostConent;
        CreateTime.Text = PostModel.CreateTime.ToShortDateString();
        this.Page.Title = PostTitle.Text;
    }
}
