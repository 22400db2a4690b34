/*
 * Lists the keys that the cache manager reports in a paged grid and removes the ones an
 * administrator ticks. Page_Load gives the grid and QueryData to the pager on every request, and
 * asks the pager to run the query only on the first request. QueryData wraps each key in a
 * CacheEnumItem and cuts the list down to the requested page. btnDelete_Click removes each ticked
 * key from the page's Cache, then rebinds through the same pager.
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

public partial class Admin_CacheManager_Default : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This is registered on postbacks too, so the dataBind call in the delete handler can
        // still reach QueryData.
        PageSet1.pageInit(this.gvRoles, new DataSourceDelegate(this.QueryData));

        if (!Page.IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }

    private System.Collections.IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        string[] cachekeys = BizCacheManager.GetInstance().CacheKeys;
        // The total is the full key count, while the returned list holds only one page's slice of
        // it.
        totalRecords = cachekeys.Length;
        List<CacheEnumItem> items = new List<CacheEnumItem>();
        foreach (string cachekey in cachekeys)
        {
            items.Add(new CacheEnumItem(cachekey));
        }
        PageDataSourceProvider pds = new PageDataSourceProvider(items, pageIndex, pageSize);
        return pds.PageDataSource;
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        foreach (GridViewRow row in gvRoles.Rows)
        {
            // Cell 0 must hold the checkbox at control index 1 and cell 2 the key text, so the
            // cast throws if the grid template changes.
            if (((HtmlInputCheckBox)row.Cells[0].Controls[1]).Checked)
            {
                BizCacheManager.GetInstance().RemoveCacheItem(Cache, row.Cells[2].Text);
            }
        }
        PageSet1.dataBind();
        MessgeBox("操作完成！", this);
    }
    protected void gvRoles_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The data source is already one page, so rows are numbered 1, 2, 3 from the top of
            // the current page.
            e.Row.Cells[1].Text = Convert.ToString(e.Row.RowIndex + 1);
        }
    }
}

public class CacheEnumItem
{
    private string m_CacheKey;

    public CacheEnumItem() : this("") { }

    public CacheEnumItem(string cacheKey)
    {
        m_CacheKey = cacheKey;
    }

    public string CacheKey
    {
        get { return m_CacheKey; }
        set { m_CacheKey = value; }
    }
}
