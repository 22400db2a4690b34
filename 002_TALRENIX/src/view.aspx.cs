/*
 * Drives the add, edit, view and delete screen for one catalog node. A DetailsView bound to an
 * ObjectDataSource edits the catalog row, and an embedded extension control edits its companion
 * CMS_CatalogExtend row. On the first request Page_Load picks the DetailsView mode and visible
 * buttons from the op query value and binds the extension control. In insert mode dvRole_DataBound
 * loads the parent node to propose a child code and the next order number. The Inserting and
 * Updating handlers stamp audit fields, the role and form-only values onto the Catalog before it
 * is saved. The Inserted and Updated handlers then write the extension row, and the status
 * handlers rethrow failures or redirect to default.aspx with the parentid and roleid values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts; 
using System.Collections.Generic; 
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Security; 
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic.CMS;
using TALRENIX.LMS.BusinessEntities.CMS; 

/// <summary>
/// 添加、编辑栏目的页面
/// 预期（不内置角色栏目管理管理页面）从栏目管理页面传入角色编码，父栏目，创建or修改
/// </summary>
public class Admin_CMS_CataLog_View : BasePage
{
    protected ObjectDataSource ObjectDataSourceCMS_Catalog;
    protected DetailsView dvRole;
    protected Admin_CMS_Catalog_ExtendUserControl ExtendUserControl1;

    /// <summary>
    /// Cached parent node for insert mode. Each request gets a new page instance, so it starts as
    /// null and dvRole_DataBound loads it at most once per request.
    /// </summary>
    private Node parentNode = null;

    /// <summary>
    /// These static logic objects are shared across all requests.
    /// </summary>
    private static CatalogLogic catalogLogic = new CatalogLogic();
    private static CMS_CatalogExtendLogic ExtendLogic = new CMS_CatalogExtendLogic();

    #region 继承基类属性


    private string UserRole
    {
        get
        {
            return WebSession.Administrator.MapRole.RoleCode;
        }
    }

    private string LoginName
    {
        get
        {
            return WebSession.Administrator.LoginName;
        }
    }

    /// <summary>
    /// Maps op to a Chinese action label for add, edit, delete and view. The value is lowercased
    /// first, so any casing matches, and any other value gives an empty string. A missing op makes
    /// ToLower throw.
    /// </summary>
    protected string Operator
    {
        get
        {
            string _op = "";
            switch (Request.QueryString["op"].ToLower())
            {
                case "add":
                    _op = "添加";
                    break;
                case "edit":
                    _op = "修改";
                    break;
                case "delete":
                    _op = "删除";
                    break;
                case "view":
                    _op = "查看";
                    break;
                default:
                    break;
            }
            return _op;
        }
    }

    /// <summary>
    /// 请求参数构造数组
    /// </summary>
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {

            // A new array is built on each access. Entry 0 is id, which is read later as the
            // parent node ID for inserts and as the node ID for deletes. op must be add, edit,
            // delete or view, and id, parentid and roleid must be natural Int32 values.
            return new RequestParameter[] { 
               RequestParameter.CreateRangeRequestParameter( "id" , Request.QueryString["id"], RequestParameter.NaturalInt32RangeVerify)  
              ,RequestParameter.CreateRangeRequestParameter( "op" , Request.QueryString["op"], RequestParameter.EnumTypeRangeVerify("add","edit","delete","view"))
              ,RequestParameter.CreateRangeRequestParameter("parentid", RequestParameter.NaturalInt32RangeVerify)     //根栏目ID省略不写
              ,RequestParameter.CreateRangeRequestParameter("roleid", RequestParameter.NaturalInt32RangeVerify)     //角色ID省略不写
        };
        }
    }

    #endregion

    #region 页面控件的事件

    protected void Page_Load(object sender, EventArgs e)
    {

        // Setup runs only on the first request. Here op is matched case-sensitively, so another
        // casing falls to default and configures neither the DetailsView nor the extension
        // control.
        if (!Page.IsPostBack)
        {
            switch (Request.QueryString["op"])
            {
                case "add":
                    {
                        // Insert mode binds a new CMS_CatalogExtend in edit mode for the extension
                        // fields, and hides the delete and update buttons.
                        this.dvRole.DefaultMode = DetailsViewMode.Insert;
                        this.ExtendUserControl1.BindFromData(new CMS_CatalogExtend(), ViewMode.Edit_Mode);
                        // FindControl returns null when the current template lacks the button,
                        // which is why each button is checked before it is hidden.
                        Button btn = (Button)this.dvRole.FindControl("ImageButtonDeleteOk");
                        if (btn != null)
                        {
                            btn.Visible = false;
                        }
                        Button btn1 = (Button)this.dvRole.FindControl("ImageButtonUpdateOk");
                        if (btn1 != null)
                        {
                            btn1.Visible = false;
                        }
                    }
                    break;
                case "edit":
                    {
                        this.dvRole.DefaultMode = DetailsViewMode.Edit;
                        // The extension record is loaded by the id query value; int.Parse throws
                        // if id is missing or not a number.
                        this.ExtendUserControl1.BindFromData(ExtendLogic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Edit_Mode);
                        Button btn = (Button)this.dvRole.FindControl("ImageButtonUpdateOk");
                        if (btn != null)
                        {
                            btn.Visible = true;
                        }
                        Button btn1 = (Button)this.dvRole.FindControl("ImageButtonInsertOk");
                        if (btn1 != null)
                        {
                            btn1.Visible = false;
                        }
                        Button btn2 = (Button)this.dvRole.FindControl("ImageButtonDeleteOk");
                        if (btn2 != null)
                        {
                            btn2.Visible = false;
                        }
                    }
                    break;
                case "view":
                    {
                        this.dvRole.DefaultMode = DetailsViewMode.ReadOnly;
                        this.ExtendUserControl1.BindFromData(ExtendLogic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse_Mode);
                        Button btn = (Button)this.dvRole.FindControl("ImageButtonInsertOk");
                        if (btn != null)
                        {
                            btn.Visible = false;
                        }
                        Button btn1 = (Button)this.dvRole.FindControl("ImageButtonDeleteOk");
                        if (btn1 != null)
                        {
                            btn1.Visible = false;
                        }
                        Button btn2 = (Button)this.dvRole.FindControl("ImageButtonUpdateOk");
                        if (btn2 != null)
                        {
                            btn2.Visible = false;
                        }
                    }
                    break;

                case "delete":
                    {
                        this.dvRole.DefaultMode = DetailsViewMode.ReadOnly;
                        // Delete shows the record read-only, with only the delete button and the
                        // warning label visible.
                        this.ExtendUserControl1.BindFromData(ExtendLogic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse_Mode);
                        Button btn = (Button)this.dvRole.FindControl("ImageButtonDeleteOk");
                        if (btn != null)
                        {
                            btn.Visible = true;
                        }
                        Button btn1 = (Button)this.dvRole.FindControl("ImageButtonInsertOk");
                        if (btn1 != null)
                        {
                            btn1.Visible = false;
                        }
                        Button btn2 = (Button)this.dvRole.FindControl("ImageButtonUpdateOk");
                        if (btn2 != null)
                        {
                            btn2.Visible = false;
                        }
                        Label lb = (Label)this.dvRole.FindControl("LabelDeleteWarning");
                        if (lb != null)
                        {
                            lb.Visible = true;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    protected void dvRole_DataBound(object sender, EventArgs e)
    {
        // In insert mode, proposes the new child's code and order number from the parent's
        // existing children.
        if (dvRole.DefaultMode == DetailsViewMode.Insert)
        {
            if (parentNode == null)
            {
                //取父节点的第一个子节点的最大OrderNo，角色编码
                int parentNodeID = Convert.ToInt32((this.PageRequestArgs[0].ParameterValue).ToString());
                // PageRequestArgs[0] is the id entry, so in insert mode id carries the parent
                // node's ID. A value of 0 throws with a message that a role may have only one root
                // catalog.
                if (parentNodeID == 0)
                {
                    throw new Exception("角色下只允许有一个根栏目！");

                }
                else
                {
                    parentNode = catalogLogic.GetNodeByID(parentNodeID);
                    // A parent that itself has a parent is rejected with a message that the
                    // catalog structure is limited to one level, so children can only be added
                    // under nodes whose ParentNodeID is 0.
                    if (parentNode.ParentNodeID != 0)
                    {
                        throw new Exception("目前系统限制栏目结构为一级！");
                    }
                    // The node is replaced by GetNodeTreeForManager's result, whose NextChildCode
                    // and ChildNodes are used below.
                    parentNode = catalogLogic.GetNodeTreeForManager(parentNode, false);
                }
            }
            Label lbl = (Label)this.dvRole.FindControl("LabelRoleCode");
            lbl.Text = parentNode.NextChildCode;
          
            //======数据库绑定状态时需要代码修正状态和排序号
            DropDownList odr = (DropDownList)this.dvRole.FindControl("ddlOrderNo");
            // With no children, the first order number in the list is selected.
            if (parentNode.ChildNodes.Count == 0)
            {
                odr.SelectedIndex = 0;
            }
            else
            {

                // The cast is a reference conversion, so sorting _nodeChild by OrderNo sorts
                // parentNode.ChildNodes itself; the cast throws if ChildNodes is not a List<Node>.
                List<Node> _nodeChild = (List<Node>)parentNode.ChildNodes;
                _nodeChild.Sort(delegate(Node A, Node B) { return A.OrderNo.CompareTo(B.OrderNo); });
                // After sorting, the last child has the largest OrderNo: children at 3, 1 and 2
                // sort to 1, 2, 3, and "4" is selected. Setting SelectedValue to a value that is
                // not in the list throws.
                odr.SelectedValue = (parentNode.ChildNodes[parentNode.ChildNodes.Count - 1].OrderNo + 1).ToString();
            }
        }
    }

    #endregion

    #region ObjectDataSource事件

    protected void ObjectDataSourceSite_Role_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {

        //判断如果状态变了,修改状态时相应的变化，当修改了栏目的模块，不改变父栏目
        Catalog cat = (Catalog)e.InputParameters[0];

        // The stored node is fetched by NodeID and cast to Catalog, so its parent, creator and
        // creation time are kept and the form cannot change them.
        Catalog catOld = (Catalog)catalogLogic.GetNodeByID(cat.NodeID);

        cat.ParentNodeID = catOld.ParentNodeID;
        cat.Creator = catOld.Creator;
        cat.CreateTime = catOld.CreateTime;

        cat.ModifyTime = DateTime.Now;
        cat.Modifier = WebSession.Administrator.LoginName;

        RoleLogic roleLogic = new RoleLogic(); 
        // roleid is required here, since int.Parse throws if it is missing. The role node's ID and
        // code are copied onto the catalog.
        Node roleNode = roleLogic.GetNodeByID(int.Parse(Request.QueryString["roleid"]));
         
        cat.RoleID = roleNode.NodeID;

        cat.RoleCode = roleNode.NodeCode;

        //最后设置状态和排序号
        RadioButtonList rbl = (RadioButtonList)this.dvRole.FindControl("rbtnlistState");
        cat.State = Convert.ToInt32(rbl.SelectedValue);

        DropDownList odr = (DropDownList)this.dvRole.FindControl("ddlOrderNo");
        cat.OrderNo = Convert.ToInt32(odr.SelectedValue);
    }

    protected void ObjectDataSourceSite_Role_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {

        //在创建时设置基本保留字段：
        Catalog cat = (Catalog)e.InputParameters[0];

        // Creation and modification are stamped with the same time source and the same login name,
        // so Modifier equals Creator on a new row.
        cat.CreateTime = DateTime.Now;
        cat.Creator = WebSession.Administrator.LoginName;

        cat.ModifyTime = DateTime.Now;
        cat.Modifier = cat.Creator;

        RadioButtonList rbl = (RadioButtonList)this.dvRole.FindControl("rbtnlistState");

        cat.State = Convert.ToInt32(rbl.SelectedValue);

        // The parent ID comes from PageRequestArgs[0], the id query value, the same value
        // dvRole_DataBound used to propose the code and order.
        cat.ParentNodeID = Convert.ToInt32((this.PageRequestArgs[0].ParameterValue).ToString());

        DropDownList odr = (DropDownList)this.dvRole.FindControl("ddlOrderNo");
        cat.OrderNo = Convert.ToInt32(odr.SelectedValue);

        RoleLogic roleLogic = new RoleLogic(); 
        Node roleNode = roleLogic.GetNodeByID(int.Parse(Request.QueryString["roleid"]));

        cat.RoleID = roleNode.NodeID;

        cat.RoleCode = roleNode.NodeCode;

    }

    protected void ObjectDataSourceSite_Role_Save(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // ObjectDataSource calls business methods through reflection, so the underlying error is
        // the inner exception.
        if (e.Exception != null)
        {
            throw e.Exception.InnerException;
        }
        else
        {
            // On success the page returns to default.aspx, passing parentid as catalogid and
            // roleid unchanged; Response.Redirect ends the current response.
            this.Response.Redirect(string.Format("default.aspx?catalogid={0}&roleid={1}",
            Request.QueryString["parentid"], Request.QueryString["roleid"]));
        }
    }

    protected void ObjectDataSourceSite_Role_Deleting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        Node cat = (Node)e.InputParameters[0];
        // The node to delete is identified by the id query value, which replaces whatever ID the
        // data source supplied.
        cat.NodeID = Convert.ToInt32((this.PageRequestArgs[0].ParameterValue).ToString());
    }

    protected void ObjectDataSourceCMS_Catalog_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        // Same error rule as the other status handlers.
        if (e.Exception != null)
        {
            throw e.Exception.InnerException;
        }
        else
        {
            // The extension row is added only after the catalog insert succeeds, because its
            // CatalogID is the insert's return value parsed as an int.
            CMS_CatalogExtend inObject = (CMS_CatalogExtend)ExtendUserControl1.DomainModel;
            inObject.CatalogID = int.Parse(e.ReturnValue.ToString());
            ExtendLogic.Add(inObject);

            this.Response.Redirect(string.Format("default.aspx?catalogid={0}&roleid={1}",
                   Request.QueryString["parentid"], Request.QueryString["roleid"]));
        }
    }

    protected void ObjectDataSourceCMS_Catalog_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            // Rethrows the inner error as the other handlers do; otherwise it returns to the list
            // without calling ExtendLogic.
            throw e.Exception.InnerException;
        }
        else
        {
            this.Response.Redirect(string.Format("default.aspx?catalogid={0}&roleid={1}",
                   Request.QueryString["parentid"], Request.QueryString["roleid"]));
        }
    }

    protected void ObjectDataSourceCMS_Catalog_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        if (e.Exception != null)
        {
            throw e.Exception.InnerException;
        }
        else
        {
            // After a successful catalog update, the extension model taken from the control is
            // saved through ExtendLogic.Save before the redirect.
            CMS_CatalogExtend inObject = (CMS_CatalogExtend)ExtendUserControl1.DomainModel;
            ExtendLogic.Save(inObject);
            this.Response.Redirect(string.Format("default.aspx?catalogid={0}&roleid={1}",
                Request.QueryString["parentid"], Request.QueryString["roleid"]));
        }
    }

    #endregion

}
