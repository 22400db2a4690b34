/*
 * Lists interactive templates page by page in grvTemplate, sorted by the Sort column in ascending
 * order. Page_Load gives the grid and QueryData to PageSet1, and on the first request asks it to
 * run the query.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.Controls.Public;

public partial class Admin_Interactive_InteractiveTemplate_Default : TALRENIX.LMS.WebBase.BasePage
{
    protected string TotalRowCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(grvTemplate, QueryData);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        string sortExpression = "Sort ASC";

        InteractiveTemplateLogic gtl=new InteractiveTemplateLogic();
        // Converts the 1-based page number into a row offset; for example, page 2 with size 15
        // starts at row 15. The count call receives the same offset, size and sort as the page
        // call.
        int beginRow = (pageIndex - 1) * pageSize;
        List< InteractiveTemplate> msgList = gtl.GetPagedList(beginRow, pageSize, sortExpression, "");
        totalRecords = gtl.GetRowCount(beginRow, pageSize, sortExpression, "");
        PageDataSourceProvider provider = new PageDataSourceProvider(msgList, pageIndex, pageSize);
        return provider.PageDataSource;
    }
}
