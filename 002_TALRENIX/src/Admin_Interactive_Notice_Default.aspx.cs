/*
 * Lists notices page by page in grvMessage, newest SendTime first. Page_Load gives the grid and
 * QueryData to PageSet1, and on the first request asks it to run the query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Interactive; 
using TALRENIX.LMS.BusinessLogic.Interactive;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using Message = TALRENIX.LMS.BusinessEntities.Interactive.Message;

public partial class Admin_Interactive_Notice_Default : BasePage
{
    protected string TotalRowCount;

    protected void Page_Load(object sender, EventArgs e)
    {
        PageSet1.pageInit(grvMessage, QueryData);
        if (!IsPostBack)
        {
            PageSet1.QueryChange();
        }
    }

    private IList QueryData(int pageIndex, int pageSize, out int totalRecords)
    {
        string sortExpression = "SendTime DESC";
        // The filter is an extra AND clause that keeps only rows whose MessageType equals the
        // integer value of MessageTypeEnum.Notice. The same sort and filter go to both the page
        // call and the count call.
        string filterExpression = " AND MessageType = " +(int) MessageTypeEnum.Notice; 

        MessageLogic ml = new MessageLogic();
        int beginRow = (pageIndex - 1) * pageSize;
        List< Message> msgList = ml.GetPagedList(beginRow, pageSize, sortExpression, filterExpression);
        totalRecords = ml.GetRowCount(beginRow, pageSize, sortExpression, filterExpression);
        PageDataSourceProvider provider = new PageDataSourceProvider(msgList, pageIndex, pageSize);
        return provider.PageDataSource;
    }
}
