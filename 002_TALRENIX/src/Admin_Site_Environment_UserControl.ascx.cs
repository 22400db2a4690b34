/*
 * Drives one reusable control for environments as a filtered paged list, an edit form and a
 * read-only view, with environment types filling both drop-down lists. BindFromData forwards the
 * entity and the mode to Views, and DomainModel and ControlMode read back from it. In the list,
 * the search box and the type selector shape the query that getDataSource1 runs for PageSet1. Rows
 * with ID 0 lose their edit and delete links.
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
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.BusinessEntities.Site;

public partial class Admin_Site_Environment_UserControl : System.Web.UI.UserControl, IMuliViewControl
{
    /// <summary>
    /// 领域对象属性实现
    /// </summary>
    object m_DomainModel = null;

    //初始化参数
    static Site_EnvironmentTypeLogic TypeLogic = new Site_EnvironmentTypeLogic();
    /// <summary>
    /// Both logic objects are static, so every request shares one instance of each.
    /// </summary>
    static Site_EnvironmentLogic Logic = new Site_EnvironmentLogic();//初始化逻辑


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

    public void BindFromData_Manage(object domainModel)
    {
        
        hylkAdd.NavigateUrl = "view.aspx?op=add&id=0";
        //分页程序调用
        this.PageSet1.pageInit(this.GridViewList, new DataSourceDelegate(getDataSource1));
        // On the first load only, the selector is bound to all types, showing TypeName and
        // submitting TypeCode. The -1 item is inserted after DataBind, which would otherwise
        // replace it, and stands for no type filter. The first query runs last, so it sees that
        // value.
        if (!(this.Page.IsPostBack))
        {
            this.ddlTypeSelecter.DataSource = TypeLogic.GetAll();
            this.ddlTypeSelecter.DataTextField = "TypeName";
            this.ddlTypeSelecter.DataValueField = "TypeCode";
            this.ddlTypeSelecter.DataBind();
            this.ddlTypeSelecter.Items.Insert(
                0, new ListItem("全部", "-1"));

            this.PageSet1.QueryChange();
        }
       
    }

    /// <summary>
    /// 分页用到的GET方法
    /// </summary>
    /// <param name="pageIndex">页码</param>
    /// <param name="pageSize">分页大小</param>
    /// <param name="totalRecords">总记录数</param>
    /// <returns> 返回PageDataSource，GridView数据源</returns>
    private IList getDataSource1(int pageIndex, int pageSize, out int totalRecords)
    {
        //行号
        int intstart = (pageIndex - 1) * (pageSize);

        // Each input is null-guarded and has its single quotes doubled, so a'b becomes a''b,
        // because both are spliced into quoted SQL literals below.
        string query = (this.txtquery.Text ?? "").Replace("'", "''");
        // The filter keeps names that start with the query text. '-1'='type' drops the type test
        // when the all item is chosen: type -1 keeps every type, while type X adds [Type]='X'.
        // Rows are sorted by id ascending, and page 2 of size 10 starts at row 10.
        string type = (this.ddlTypeSelecter.SelectedValue ?? "").Replace("'", "''");

        //获取分页领域对象链表
        IList list = Logic.GetPagedList(intstart, pageSize, " id asc", " AND [name] like '" + query + "%' AND ('-1'='" + type + "' or [Type]='" + type + "')", out totalRecords);

        //依据分页大小、当前页码及领域对象链表，计算PageDataSource
        PageDataSourceProvider provider = new PageDataSourceProvider(list, pageIndex, pageSize);

        return provider.PageDataSource;
    }

    protected void GridViewList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows are checked. A row with ID 0 has its edit and delete links disabled,
        // pointed at ## and given a tooltip, so it cannot be opened from the list.
        if (e.Row.RowType == DataControlRowType.DataRow && !this.GridViewList.IsEmpty)
        {
            Site_Environment item = (Site_Environment)e.Row.DataItem;

            if (item.ID == 0)
            {
                HyperLink viewLink = ((HyperLink)(e.Row.FindControl("hlEdit")));
                viewLink.Enabled = false;
                viewLink.NavigateUrl = "##";
                viewLink.ToolTip = "默认信息禁止修改！";

                viewLink = ((HyperLink)(e.Row.FindControl("hlDelete")));
                viewLink.Enabled = false;
                viewLink.NavigateUrl = "##";
                viewLink.ToolTip = "默认信息禁止删！";
            }
        }
    }

    protected void btn_Search_Click(object sender, EventArgs e)
    {
        //开始查询
        this.PageSet1.QueryChange();
    }

    /// <summary>
    /// On the first load only, the type list is bound before the ID 0 check, so a new entity still
    /// gets its type choices. An existing entity then fills the boxes and the selected type.
    /// </summary>
    public void BindFromData_Edit(object domainModel)
    {
        try
        {
            if (!this.Page.IsPostBack)
            {

                Site_Environment refObj = (Site_Environment)domainModel;
                this.ddlType.DataSource = TypeLogic.GetAll();
                this.ddlType.DataTextField = "TypeName";
                this.ddlType.DataValueField = "TypeCode";
                this.ddlType.DataBind();
                if (refObj.ID == 0)
                {
                    return;
                }


	            if(refObj.Name != null)
	            {
		            txtName.Text = refObj.Name.GetTypeCode() == System.TypeCode.DateTime ? (refObj.Name.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.Name)) : refObj.Name.ToString();
	            }

                // Type holds a TypeCode, which matches the list's value field. If the code is not
                // among the loaded items, setting SelectedValue throws, and with no catch here the
                // exception leaves this method.
                this.ddlType.SelectedValue = refObj.Type;
	            if(refObj.Parm != null)
	            {
		            txtParm.Text = refObj.Parm.GetTypeCode() == System.TypeCode.DateTime ? (refObj.Parm.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.Parm)) : refObj.Parm.ToString();
	            }

            }
        }
        finally
        {
        }

    }

    public void BindFromData_Browse(object domainModel)
    {
        Site_Environment refObj = (Site_Environment)domainModel;

	    lblID.Text =  refObj.ID.GetType() == typeof(DateTime) ? (refObj.ID.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.ID)) : refObj.ID.ToString();
	    if(refObj.Name != null)
	    {
		    lblName.Text =  refObj.Name.GetTypeCode() == System.TypeCode.DateTime ? (refObj.Name.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.Name)) : refObj.Name.ToString();
	    }

	    if(refObj.Type != null)
	    {
		    lblType.Text =  refObj.Type.GetTypeCode() == System.TypeCode.DateTime ? (refObj.Type.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.Type)) : refObj.Type.ToString();
	    }

	    if(refObj.Parm != null)
	    {
		    lblParm.Text =  refObj.Parm.GetTypeCode() == System.TypeCode.DateTime ? (refObj.Parm.Equals(System.DateTime.Parse("1900-1-1")) ? "" : string.Format("{0:yyyy-MM-dd}",refObj.Parm)) : refObj.Parm.ToString();
	    }
    }

    public void BindFromData_List(object domainModel)
    {

    }

    /// <summary>
    /// Acts only in Edit mode. Name and Parm are copied only from non-empty boxes, so an erased box
    /// keeps the old value, but Type is always overwritten by the current selection.
    /// </summary>
    public object UnBindFromData(object domainModel)
    {
        if (ControlMode == ViewMode.Edit)
        {
            Site_Environment refObj = (Site_Environment)domainModel;
            			
            if (string.IsNullOrEmpty(this.txtName.Text) == false)
            {
                	refObj.Name = Convert.ToString(this.txtName.Text);
            }
            refObj.Type = this.ddlType.SelectedValue;
            			
            if (string.IsNullOrEmpty(this.txtParm.Text) == false)
            {
                	refObj.Parm = Convert.ToString(this.txtParm.Text);
            }
        }
        return domainModel;
    }

    public void BindFromData(object domainModel, ViewMode controlMode)
    {
        this.Views.BindFromData(domainModel, controlMode);
    }
    #endregion
}
