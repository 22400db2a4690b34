/*
 * Lists group types page by page in the grvGroupType grid. Page_Load gives the grid and QueryData
 * to PageSet1, and on the first request asks it to run the query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessLogic.Interactive;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.Controls.Public;

public partial class Admin_Interactive_GroupType_Default : TALRENIX.LMS.WebBase.BasePage
{
    protected string TotalRowCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(grvGroupType, QueryData);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        GroupTypeLogic gtl=new GroupTypeLogic();
        // pageIndex is 1-based, so page 3 with pageSize 10 gives beginRow (3-1)*10 = 20, and page
        // 1 gives 0. The two empty strings leave the sort and filter arguments blank.
        int beginRow = (pageIndex - 1) * pageSize;
        List<GroupType> msgList= gtl.GetPagedList(beginRow, pageSize, "", "");
        totalRecords = gtl.GetRowCount(beginRow, pageSize, "", "");
        PageDataSourceProvider provider = new PageDataSourceProvider(msgList, pageIndex, pageSize);
        return provider.PageDataSource;
    }
}
