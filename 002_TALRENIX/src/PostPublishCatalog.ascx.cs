/*
 * Lists, as checkboxes, the type-1 catalogs assigned to the administrator's role so a post can be
 * published to several catalogs. CurrentPost decides what is checked: its own catalog is checked
 * and locked, and catalogs already linked to an existing post are checked. SelectedCatalogIDs
 * reads the choice back as a comma-terminated string. The page hosting the control can set
 * CurrentPost before this control's load runs, which is when the list is built.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;

public partial class Admin_CMS_Post_PostPublishCatalog : System.Web.UI.UserControl
{
    /// <summary>
    /// When nothing has been assigned, creates a new Post whose CatalogID comes from the CatalogID
    /// query string and caches it in ViewState. A missing or non-numeric value makes int.Parse
    /// throw.
    /// </summary>
    public Post CurrentPost
    {
        get
        {
            if (this.ViewState["CurrentPost"] == null)
            {
                this.ViewState["CurrentPost"] = new Post();
                ((Post)this.ViewState["CurrentPost"]).CatalogID = int.Parse(Request.QueryString["CatalogID"]);
            }
            return (Post)this.ViewState["CurrentPost"];
        }
        set
        {
            this.ViewState["CurrentPost"] = value;
        }
    }
    /// <summary>
    /// Every selected value is followed by a comma: checking catalogs 3 and 7 gives "3,7,", and
    /// checking none gives "".
    /// </summary>
    public string SelectedCatalogIDs
    {
        get
        {
            string ids = "";
            foreach (ListItem li in CheckBoxList1.Items)
            {
                if (li.Selected)
                {
                    ids += string.Format("{0},", li.Value);
                }
            }
            return ids;
        }
    }

    #region 栏目加载
    /// <summary>
    /// The list is built only on the first request; on postbacks the checkbox states come back from
    /// the posted form and ViewState.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            CatalogLogic catalogsvr = new CatalogLogic();
            CMS_CatalogExtendLogic cateExtBll = new CMS_CatalogExtendLogic();
            PostLogic postBll = new PostLogic();
            CMS_CatalogExtend cateExt;
            RoleLogic rolebll = new RoleLogic();
            Node[] nodes = catalogsvr.GetCatalogsByRoleCode(WebSession.Administrator.MapRole.RoleCode);
            // Existing catalog links are looked up only for a saved post; a PostID of 0 means a
            // new post and leaves dt null.
            DataTable dt = CurrentPost.PostID != 0 ? postBll.GetPostCatalogList(CurrentPost.PostID) : null;
            foreach (Node catalogNode in nodes)
            {
                cateExt = cateExtBll.GetById(catalogNode.NodeID);
                if (cateExt.CatalogTypeID != 1)
                {
                    continue;
                }
                TALRENIX.LMS.BusinessEntities.Security.Role curRole = (TALRENIX.LMS.BusinessEntities.Security.Role)rolebll.GetNodeByID(((TALRENIX.LMS.BusinessEntities.CMS.Catalog)catalogNode).RoleID);
                // Uses the same label format as the order page: one dash per two RoleCode
                // characters, then the role name and the catalog name.
                string sRoleName = string.Format("｜{0}{1}『{2}』",
                    "".PadLeft(curRole.RoleCode.Length / 2, '—'),
                    curRole.RoleName,
                    catalogNode.NodeName);
                ListItem li = new ListItem(sRoleName, catalogNode.NodeID.ToString());

                // The post's own catalog is always checked and disabled, so it cannot be
                // unchecked. Other catalogs are checked when the post's catalog table has a row
                // with a matching catalogid.
                if (CurrentPost.CatalogID == catalogNode.NodeID)
                {
                    li.Selected = true;
                    li.Enabled = false;
                }
                else if (dt != null && dt.Select(string.Format(" catalogid={0}", catalogNode.NodeID)).Length > 0)
                {
                    li.Selected = true;
                }
                CheckBoxList1.Items.Add(li);
            }

        }
        base.OnLoad(e);
    }
    #endregion
}
