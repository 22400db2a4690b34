/*
 * Lists the catalog nodes under the root catalog of the role picked in a role tree. Picking a role
 * finds that role's root catalog, creating it if it does not exist, keeps its ID in view state and
 * rebinds the grid. The grid then pulls the root's group and leaf children through
 * BindRolesByNode. As each row binds, it gets its number, its state text and its catalog type
 * name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessEntities.Security;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessLogic.Security;

public partial class Admin_CMS_Catalog_Default : BasePage 
{
    #region 请求参数定义

    /// <summary>
    /// Declares the catalogid query-string value for the base page, checked with the natural Int32
    /// range verifier.
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]{
                RequestParameter.CreateRangeRequestParameter("catalogid",this.Request.QueryString["catalogid"],RequestParameter.NaturalInt32RangeVerify)
            };
        }
    }
    #endregion
    #region 属性
    /// <summary>
    /// Holds the current root catalog ID as a string in view state so it survives postbacks; it
    /// stays null until a role is selected.
    /// </summary>
    protected string CatalogID
    {
        get { return (string)ViewState["CatalogID"]; }
        set { ViewState["CatalogID"] = value; }
    }

    #endregion

    #region 数据操作层
    /// <summary>
    /// Static, so each logic object is one instance shared by every request.
    /// </summary>
    private static  CatalogLogic catalogLogic = new CatalogLogic();
    private static CMS_CatalogTypeLogic CatalogTypeLogic = new CMS_CatalogTypeLogic();
    private static CMS_CatalogExtendLogic Logic = new CMS_CatalogExtendLogic();
    #endregion

    #region 页面事件
    protected override void OnInit(EventArgs e)
    {
        RoleTree1.SelectIndexChanged += new EventHandler(RoleTree_SelectedIndexChanged);
        base.OnInit(e);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request. The grid gets BindRolesByNode as its data callback, shows all
        // rows without paging, and uses one blank Catalog as the placeholder row when there is no
        // data.
        gvRoles.Initialization(new IPageDataSource(BindRolesByNode), null);
        gvRoles.CustomAllowPaging = false;
        gvRoles.AutoGenerateColumns = false;
        gvRoles.EmptyData = new Catalog[] { new Catalog() };
    }


    protected void gvRoles_RowDataBound(object sender, GridViewRowEventArgs e)
    {
            // Skips the blank placeholder row that EmptyData supplies for an empty list.
            if ((e.Row.RowType == DataControlRowType.DataRow) && !gvRoles.IsEmpty)
            {
                // RowIndex is zero-based, so the first row shows 1, the second 2.
                e.Row.Cells[0].Text = Convert.ToString(e.Row.RowIndex + 1); // 序号赋值
                // Reads the entity back from the bound list by row index, so the list order must
                // match the row order.
                Node curEntity = ((IList<Node>)gvRoles.DataSource)[e.Row.RowIndex];
                e.Row.Cells[e.Row.Cells.Count - 1].Text = curEntity.IsStateOpen ? "启用" : "禁用"; // 启用禁用

                Label lblTypeName = (Label)e.Row.FindControl("lblTypeName");
                if (lblTypeName != null)
                {
                    // The type name takes two lookups: the node's extension record by NodeID, then
                    // the catalog type by that record's CatalogTypeID.
                    CMS_CatalogExtend ext = Logic.GetById(curEntity.NodeID);

                    lblTypeName.Text =   CatalogTypeLogic.GetById(ext.CatalogTypeID).TypeName;
                      
                }
               
            }
    }
    #endregion

    #region 自定义方法
    protected void RoleTree_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Makes sure the selected role has a root catalog, creating it under the current
      // administrator's login name on first use.
      Node entity=  catalogLogic.GetRootCatalogByRoleID(RoleTree1.CurrentRoleID);
      if (entity == null)
          entity= catalogLogic.CreateRootCatalog(RoleTree1.CurrentRoleID, WebSession.Administrator.LoginName);
      CatalogID = entity.NodeID.ToString();
      this.gvRoles.CustomDataBind();
    }
    private IList BindRolesByNode(int pageIndex, int pageSize, out int totalRecordCount)
    {
        // Paging arguments are ignored and the count stays 0, since paging is switched off for
        // this grid.
        totalRecordCount = 0;
        Node entity = new Catalog();
        // CatalogID must already be set by a role selection; int.Parse of a null value throws.
        entity.NodeID = int.Parse(CatalogID);
        return catalogLogic.GetNodeTree(entity, new NodeType[] { NodeType.Group, NodeType.Leaf }, false).ChildNodes;
    }

    #endregion

}
