using System;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;

/// <summary>
/// Shows the path from the root of a node tree (roles, function groups, ...) down to the node whose
/// ID the query string holds under QueryKey, each node linked through UrlFormat. The host page hands
/// in the logic of its tree as NodeLogicImpl on every request; the path is built at PreRender.
/// </summary>
public class Admin_Controls_TreeNavigationTool : System.Web.UI.UserControl
{
    protected Literal ltNavigation;

    public NodeLogic NodeLogicImpl { get; set; }

    private string queryKey = "id";
    /// <summary>
    /// The query string key of the current node ID, for example "groupid" or "roleid".
    /// </summary>
    public string QueryKey
    {
        get { return queryKey; }
        set { queryKey = value; }
    }

    private string urlFormat = "Default.aspx?id={0}";
    /// <summary>
    /// The link of a node on the path; {0} is the node ID.
    /// </summary>
    public string UrlFormat
    {
        get { return urlFormat; }
        set { urlFormat = value; }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);

        int nodeID;
        if (NodeLogicImpl == null || !int.TryParse(Request.QueryString[QueryKey], out nodeID) || nodeID <= 0)
        {
            return;
        }

        StringBuilder path = new StringBuilder();
        for (Node node = NodeLogicImpl.GetNodeByID(nodeID); node != null;
            node = node.ParentNodeID > 0 ? NodeLogicImpl.GetNodeByID(node.ParentNodeID) : null)
        {
            path.Insert(0, string.Format(" &gt; <a href=\"{0}\">{1}</a>",
                HttpUtility.HtmlAttributeEncode(ResolveUrl(string.Format(UrlFormat, node.NodeID))), HttpUtility.HtmlEncode(node.NodeName)));
        }
        ltNavigation.Text = path.ToString();
    }
}
