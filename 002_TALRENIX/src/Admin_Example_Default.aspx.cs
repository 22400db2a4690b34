/*
 * Demonstrates the shared pager with generated data: the user picks a row count from 0 to 20 and a
 * prefix, and CustomGridView1 shows that many rows labelled prefix_index, page by page. QueryData
 * builds the whole table on each call from the current selection, and Button1_Click tells the
 * pager to requery only when the selected count differs from the one kept in view state.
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
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;

public class Admin_Example_Default : BasePage
{
    protected Content PageContent;
    protected DropDownList ddlNumber;
    protected TextBox txtStartWord;
    protected Button Button1;
    protected CustomGridView CustomGridView1;
    protected HtmlInputCheckBox Checkbox1;
    protected Ascx_PageSet PageSet1;
    protected CheckBoxsController CheckBoxsController1;
    protected Button Button2;
    protected Button Button3;
    protected Button Button4;

    protected void Page_Load(object sender, EventArgs e)
    {
        //为Ascx_PageSet控件传参数 以及 调用Ascx_PageSet控件的Pageinit()方法；
        PageSet1.pageInit(CustomGridView1, new DataSourceDelegate(QueryData));
        #region 页面初始化时
        if (!this.Page.IsPostBack)
        {
            //初始化为选择行数下拉列表 绑定默认值
            this.ddlNumber.DataSource = GetNumbers(21);
            this.ddlNumber.DataBind();
            this.ddlNumber.SelectedIndex = 0;
            // Runs the button handler once on the first request; the stored Count is still -1, so
            // it differs from the selected 0 and triggers QueryChange.
            Button1_Click(sender, e);
        }
        #endregion
    }
    /// <summary>
    /// 生成序列
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    private IList GetNumbers(int count)
    {
        ArrayList list = new ArrayList();
        for (int i = 0; i < count; i++)
        {
            list.Add(i);
        }
        // ToArray(typeof(int)) returns an int array, which implements IList; GetNumbers(21) yields
        // 0 through 20.
        return list.ToArray(typeof(int));
    }
    /// <summary>
    /// 定义返回数据集数
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    private DataTable GetNumbersOfDataTable(int count)
    {

        DataTable Table = new DataTable();
        //创建一个列名为"data"的String类型列
        DataColumn Columnmoney = new DataColumn("data", typeof(String));
        //将该列加入DataTable
        Table.Columns.Add(Columnmoney);

        for (int i = 0; i < count; i++)
        {
            DataRow row = Table.NewRow();
            // Each row holds the prefix, an underscore and the row index; prefix ab with count 3
            // gives ab_0, ab_1 and ab_2.
            row[0] = string.Format("{0}_{1}", txtStartWord.Text, i);
            Table.Rows.Add(row);
        }

        return Table;
    }
    /// <summary>
    /// 数据分页绑定到GRIDVIEW
    /// </summary>
    /// <param name="pageIndex"></param>
    /// <param name="pageSize"></param>
    /// <param name="total"></param>
    /// <returns></returns>
    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        total = Convert.ToInt32(this.ddlNumber.SelectedValue);//根据用户选择总记录数绑定总记录数
        // The full table of total rows is passed along with pageIndex and pageSize, unlike the
        // list controls, which fetch one page from the logic layer.
        PageDataSourceProvider ds = new PageDataSourceProvider(GetNumbersOfDataTable(total), pageIndex, pageSize);
        return ds.PageDataSource;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        #region 用户改变行数时读取数据
        if (this.Count != this.ddlNumber.SelectedValue)
        {
            this.PageSet1.QueryChange();
            this.Count = this.ddlNumber.SelectedValue;
        }
        #endregion
    }
    private string Count
    {
        get
        {
            if (this.ViewState["Count"] == null)
            {
                // Seeds -1, which reads back as the string -1 and so never matches a list value on
                // the first comparison.
                this.ViewState["Count"] = -1;
            }
            return this.ViewState["Count"].ToString();
        }
        set
        {
            this.ViewState["Count"] = value;
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        BasePage.MessgeBox("模拟删除操作执行成功！", this.Page);
    }
}
