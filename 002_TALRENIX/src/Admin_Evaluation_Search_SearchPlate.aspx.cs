/*
 * Search page for evaluation plates: it fills the object-type filter on first load and, on search,
 * hands the chosen filters to PlateList1 and rebinds it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Evaluation;
using TALRENIX.LMS.BusinessEntities.Evaluation;

public class Admin_Evaluation_Search_SearchPlate : System.Web.UI.Page
{
    protected Content Content1;
    protected DropDownList ddlObjType;
    protected DropDownList ddlStatus;
    protected TextBox txtPlateName;
    protected Button btnSearch;
    protected HyperLink hlk_Add;
    protected Admin_Evaluation_Controls_PlateList PlateList1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindObjType();
        }
    }
    /// <summary>
    /// 绑定评价对象类型
    /// </summary>
    private void BindObjType()
    {
        Evaluation_b_ObjTypeLogic logic = new Evaluation_b_ObjTypeLogic();
        List<Evaluation_b_ObjType> list = logic.GetAll();
        ddlObjType.DataSource = list;
        ddlObjType.DataTextField = "ObjTypeName";
        ddlObjType.DataValueField = "ObjTypeCode";
        ddlObjType.DataBind();
        // Leading entry labelled all with an empty value, the same value PlateList1.ObjType
        // returns when never set.
        ddlObjType.Items.Insert(0, new ListItem("全部", ""));
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // All three filters are stored before Refresh because PlateList1 reads them from view
        // state inside its QueryData during the rebind; the status value must be numeric text.
        PlateList1.ObjType = ddlObjType.SelectedValue;
        PlateList1.PlateName = txtPlateName.Text;
        PlateList1.Status = Convert.ToInt32(ddlStatus.SelectedValue);
        PlateList1.Refresh();
    }
}
