/*
 * Shows a tree of cache manager keys and, for the selected key, a paged grid of the entries that
 * the cache manager returns from the page's Cache. On first load the tree is filled and its first
 * node selected before the pager's first query, because QueryData reads lsManager.SelectedValue.
 * Changing the tree selection or deleting ticked rows rebinds through the same pager and
 * QueryData.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic.Caching;
using System.Collections.Generic;

public partial class Admin_CacheManager_CacheItems : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(this.gvRoles, new DataSourceDelegate(this.QueryData));

        if (!Page.IsPostBack)
        {
            loadManagerTree();

            // If the cache manager reports no keys, Nodes[0] does not exist and this throws.
            lsManager.Nodes[0].Selected = true;

            PageSet1.QueryChange();
        }
    }
    private void loadManagerTree()
    {
        foreach (string cacheKey in BizCacheManager.GetInstance().CacheKeys)
        {
            TreeNode subNode = new TreeNode(cacheKey, cacheKey);
            lsManager.Nodes.Add(subNode);
        }
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        // SelectedValue is the cache key that loadManagerTree stored as the node's value.
        string[] caches = BizCacheManager.GetInstance().GetCaches(Cache, lsManager.SelectedValue);
        totalRecords = caches.Length;
        List<CacheItem> items = new List<CacheItem>();
        foreach (string cache in caches)
        {
            items.Add(new CacheItem(cache));
        }
        PageDataSourceProvider pds = new PageDataSourceProvider(items, pageIndex, pageSize);
        return pds.PageDataSource;
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gvRoles.Rows)
        {
            // The grid layout must hold the checkbox at control index 1 of cell 0 and the entry
            // key text in cell 2.
            if (((HtmlInputCheckBox)row.Cells[0].Controls[1]).Checked)
            {
                BizCacheManager.GetInstance().RemoveCacheItem(Cache, row.Cells[2].Text);
            }
        }
        PageSet1.dataBind();
        MessgeBox("保存完成！", this);
    }
    protected void lsManager_SelectedNodeChanged(object sender, EventArgs e)
    {
        // Rebinding makes QueryData read the newly selected node's key.
        PageSet1.dataBind();
    }
    protected void gvRoles_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Cells[1].Text = Convert.ToString(e.Row.RowIndex + 1);
        }
    }
}

/// <summary>
/// Gives the grid a bindable CacheKey property for each string entry; the parameterless constructor
/// sets an empty key.
/// </summary>
public class CacheItem
{
    private string m_CacheKey;

    public CacheItem() : this("") { }

    public CacheItem(string cacheKey)
    {
        m_CacheKey = cacheKey;
    }

    public string CacheKey
    {
        get { return m_CacheKey; }
        set { m_CacheKey = value; }
    }
}
