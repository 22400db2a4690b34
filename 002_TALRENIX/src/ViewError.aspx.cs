/*
 * Shows a paged error log list filtered by the user name box. The pager gets DataSourceImpl on
 * every request but runs the first query only on initial load, and later queries follow the
 * button.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.Logging;
using TALRENIX.LMS.Controls.Public;
using System.Collections.Generic;

public partial class Admin_ViewError : System.Web.UI.Page
{
    private static readonly LogHelper logger = new LogHelper();
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PageSet1.pageInit(GridViewLmsErrorLog, new DataSourceDelegate(this.DataSourceImpl));

        GridViewLmsErrorLog.EmptyDataType = typeof(LmsErrorLog);

        if (!this.Page.IsPostBack)
        {
            this.ButtonQuery_Click(sender, e);
        }
    }

    private System.Collections.IList DataSourceImpl(int pageIndex, int pageSize, out int totalRecords)
    {
        // Pages count from 1, so page 3 with size 20 starts at row offset 40.
        int begin = (pageIndex - 1) * pageSize;
        // The total count comes back through the out parameter, while items holds only one page of
        // rows.
        List<LmsErrorLog> items = logger.ErrorLogGetPagedListByUser(begin, pageSize, this.TextBoxUserName.Text, out totalRecords);
        PageDataSourceProvider pds = new PageDataSourceProvider(items, pageIndex, pageSize);
        return pds.PageDataSource;
    }

    protected void ButtonQuery_Click(object sender, EventArgs e)
    {
        this.PageSet1.QueryChange();
    }
}
