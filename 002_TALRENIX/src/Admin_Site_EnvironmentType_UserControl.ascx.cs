/*
 * Drives one reusable control for environment types in three shapes: a paged list, an edit form
 * and a read-only view. Hosting pages pass an entity and a ViewMode to BindFromData, which
 * forwards both to Views. DomainModel and ControlMode read back from that same control. In the
 * list, PageSet1 is given getDataSource1 as the data source for GridViewList.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.BusinessEntities.Site;

public partial class Admin_Site_EnvironmentType_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    /// <summary>
    /// 领域对象属性实现
    /// </summary>
    object m_DomainModel = null;

    //初始化参数
    static Site_EnvironmentTypeLogic Logic = new Site_EnvironmentTypeLogic();//初始化逻辑


    #region 公共属性
    /// <summary>
    /// 领域对象属性实现
    /// </summary>
    public object DomainModel
    {
        get
        {
            return Views.DomainModel;
        }
        set
        {
            m_DomainModel = value;
        }        
    }

    /// <summary>
    /// 数据绑定方式
    /// </summary>
    public ViewMode ControlMode
    {
        get
        {
            return Views.ControlMode;
        }
    }
    #endregion

    #region IMuliViewControl 成员

    /// <summary>
    /// Points the add link at view.aspx with op=add and id=0. pageInit is repeated on every
    /// request, postbacks included, while the first query runs only on the first load. Later loads
    /// rely on the pager or the search button.
    /// </summary>
    public void BindFromData_Manage(object domainModel)
    {
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";
        //分页程序调用
        this.PageSet1.pageInit(this.GridViewList, new DataSourceDelegate(getDataSource1));
        if (!(this.Page.IsPostBack))
        {
            this.PageSet1.QueryChange();
        }
       
    }

    /// <summary>
    /// 分页用到的GET方法
    /// </summary>
    /// <param name="pageIndex">页码</param>
    /// <param name="pageSize">分页大小</param>
    /// <param name="totalRecords">总记录数</param>
    /// <returns>返回IList，GridView数据源</returns>
    private IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
    {
        //行号
        int intstart = (pageIndex - 1) * (pageSize);

        //获取分页领域对象链表
        IList list = Logic.GetPagedList(intstart, pageSize, "", "", out totalRecords);

        //依据分页大小、当前页码及领域对象链表，计算PageDataSource
        PageDataSourceProvider provider = new PageDataSourceProvider(list, pageIndex, pageSize);

        // The start row turns the 1-based page index into an offset: page 3 of size 20 starts at
        // row 40. No sort or filter clause is passed, so the search button reloads the same list.
        return provider.PageDataSource;
    }

    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }


    protected void btn_Search_Click(object sender, EventArgs e)
    {
        //开始查询
        this.PageSet1.QueryChange();
    }

    /// <summary>
    /// Fills the form only on the first load, so on postback the boxes keep what the user typed. An
    /// entity with ID 0, as the add page supplies, leaves both boxes empty.
    /// </summary>
    public void BindFromData_Edit(object domainModel)
    {
        try
        {
            if (!this.Page.IsPostBack)
            {

                Site_EnvironmentType refObj = (Site_EnvironmentType)domainModel;
                if (refObj.ID == 0)
                {
                    return;
                }


	            if(refObj.TypeCode != null)
	            {
		            // A field is copied only when it is non-null. A value whose type code is
		            // DateTime would show 1900-1-1 as empty and other dates as yyyy-MM-dd;
		            // anything else is shown through ToString.
		            txtTypeCode.Text = refObj.TypeCode.GetTypeCode() == System.TypeCode.DateTime ? (refObj.TypeCode.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.TypeCode)) : refObj.TypeCode.ToString();
	            }

	            if(refObj.TypeName != null)
	            {
		            txtTypeName.Text = refObj.TypeName.GetTypeCode() == System.TypeCode.DateTime ? (refObj.TypeName.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.TypeName)) : refObj.TypeName.ToString();
	            }

            }
        }
        finally
        {
        }

    }

    public void BindFromData_Browse(object domainModel)
    {
        Site_EnvironmentType refObj = (Site_EnvironmentType)domainModel;

	    lblID.Text =  refObj.ID.GetType() == typeof(DateTime) ? (refObj.ID.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.ID)) : refObj.ID.ToString();
	    if(refObj.TypeCode != null)
	    {
		    lblTypeCode.Text =  refObj.TypeCode.GetTypeCode() == System.TypeCode.DateTime ? (refObj.TypeCode.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.TypeCode)) : refObj.TypeCode.ToString();
	    }

	    if(refObj.TypeName != null)
	    {
		    lblTypeName.Text =  refObj.TypeName.GetTypeCode() == System.TypeCode.DateTime ? (refObj.TypeName.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.TypeName)) : refObj.TypeName.ToString();
	    }	    }

    public void BindFromData_List(object domainModel)
    {
    }

    /// <summary>
    /// Copies the form back only in Edit mode; in any other mode the object is returned untouched.
    /// An empty box keeps the entity's current value, so erasing a box leaves the stored text as it
    /// was.
    /// </summary>
    public object UnBindFromData(object domainModel)
    {
        if (ControlMode == ViewMode.Edit)
        {
            Site_EnvironmentType refObj = (Site_EnvironmentType)domainModel;
            			
            if (string.IsNullOrEmpty(this.txtTypeCode.Text) == false)
            {
                	refObj.TypeCode = Convert.ToString(this.txtTypeCode.Text);
            }
            			
            if (string.IsNullOrEmpty(this.txtTypeName.Text) == false)
            {
                	refObj.TypeName = Convert.ToString(this.txtTypeName.Text);
            }
        }
        return domainModel;
    }

    /// <summary>
    /// Entry point for hosting pages: the entity and the mode both go to Views, and the two
    /// properties above read them back from it.
    /// </summary>
    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        this.Views.BindFromData(domainModel, controlMode);
    }
    #endregion
}
