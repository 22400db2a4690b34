/*
 * Lists every resource type except the course type R2 in a grid. Each row shows how many inquiries
 * are bound to that type's public code and links to the admin inquiry page for it. The type list
 * is loaded and bound only on the first request; the per-row count comes from
 * ManagerForIndex_Query during row binding.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessEntities.Security;

public partial class TeacherCenter_Inquiry_Controls_Resource_Rx : System.Web.UI.UserControl
{
    private readonly Tb_b_ResourceTypeLogic logic = new Tb_b_ResourceTypeLogic();

    protected void Page_Load(object sender, EventArgs e)
    {
        GridView1.EmptyData = new Tb_b_ResourceType[] { new Tb_b_ResourceType() };
        if (!this.Page.IsPostBack)
        {
            Tb_b_ResourceTypeLogic logic = new Tb_b_ResourceTypeLogic();
            List<Tb_b_ResourceType> lst = logic.GetAll();
            // Find returns the first type whose code matches "R2" ignoring case, and Remove drops
            // only that one. If none matches, Remove gets null and leaves the list unchanged.
            lst.Remove(lst.Find(delegate(Tb_b_ResourceType compareObj) { return compareObj.ResourceTypeCode.Equals("R2", StringComparison.InvariantCultureIgnoreCase); })); //除去课程
            GridView1.DataSource = lst;
            GridView1.DataBind();
        }
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Tb_b_ResourceType entity = (Tb_b_ResourceType)e.Row.DataItem;
            HyperLink lk = (HyperLink)e.Row.FindControl("lkEdit");
            Guid code = entity.PublicCode;
            //获取绑定的数量
            ManagerForIndex_Query mgr = new ManagerForIndex_Query(new tb_e_SiteIndex(code.ToString()), entity.ResourceTypeCode);
            Array res = mgr.GetAllMembers();
            lk.Text = string.Format("问卷管理[{0}]",res==null?0:res.Length);

            lk.NavigateUrl = string.Format("~/Admin/Inquiry/Resources/Rx_Inquirys.aspx?ResourceCode={0}&ResourceType={1}", entity.PublicCode, entity.ResourceTypeCode);
            lk.Target = "_blank";
        }
    }
}
