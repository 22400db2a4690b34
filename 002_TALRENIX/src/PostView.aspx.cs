/*
 * Shows one post read-only. On the first request it loads the post named by the PostID query
 * string, hands it to the Post1 control and shows its remark.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessEntities.CMS;

public partial class Admin_CMS_PostView : BasePage
{
    /// <summary>
    /// Declares CatalogID and PostID as the request parameters this page expects from BasePage.
    /// </summary>
    protected override TALRENIX.LMS.WebBase.RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] { 
            RequestParameter.CreateDefaultRequestParameter("CatalogID"),
            RequestParameter.CreateDefaultRequestParameter("PostID"),
    
            
             };
        }
    }
    /// <summary>
    /// Unboxes directly, so reading it before Page_Load has stored a value throws.
    /// </summary>
    private int PostID
    {
        get
        {
            return (int)this.ViewState["PostID"];
        }
        set
        {
            this.ViewState["PostID"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // int.Parse throws when PostID is missing or not numeric.
            PostID = int.Parse(Request.QueryString["PostID"]);
            PostLogic bll = new PostLogic();
            Post model = bll.GetById(PostID);
            Post1.PostModel = model;
            Remark.Text = model.Remark;

        }
    }
    
}
