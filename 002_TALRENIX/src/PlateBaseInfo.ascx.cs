/*
 * Shows and saves the base settings of one evaluation plate, together with the comma-separated
 * names of its items. PlateID is kept in view state, falls back to 1 and selects the plate; 0
 * stands for a new one. On the first request BindObjType fills the object type list before
 * BindData selects the plate's own type, because a selected value needs the items in place. Saving
 * passes changed item text to SavePlateAndItems, then rebinds the form and reports the result.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using TALRENIX.LMS.BusinessLogic.Evaluation;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.WebBase;

public partial class Admin_Evaluation_Controls_PlateBaseInfo : System.Web.UI.UserControl
{
    #region 属性
    public int PlateID
    {
        get
        {
            if (ViewState["PlateID"] == null)
            {
                ViewState["PlateID"] = 1;
            }
            return (int)ViewState["PlateID"];
        }
        set { ViewState["PlateID"] = value; }
    }
    #endregion 

    #region 页面事件

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BindObjType();
            BindData();
        }
    }

    private void BindData()
    {
        Evaluation_e_PlateLogic logic = new Evaluation_e_PlateLogic();
        Evaluation_e_ItemLogic Itemlogic = new Evaluation_e_ItemLogic();
        // With PlateID 0, nothing is loaded and the form keeps its defaults.
        if (PlateID != 0)
        {
            Evaluation_e_Plate entity = logic.GetById(PlateID);
            this.txtPlateName.Text = entity.PlateName;
            this.rblObject.SelectedValue = entity.ObjTypeCode;
            this.rblStatus.SelectedValue = entity.Status.ToString();
            this.rblRepeat.SelectedValue = entity.Repeat.ToString();
            this.rblViewResult.SelectedValue = entity.ViewResult.ToString();
            this.cbOther.Checked = (entity.Other == 1 ? true : false);
            this.txtOtherTitle.Text = (entity.Other == 1 ? entity.OtherTitle : "");
            this.txtOtherTitle.Enabled = (entity.Other == 1 ? true : false);
            // The label keeps a copy of the loaded item text. The save handler compares the two to
            // tell whether the items were edited.
            this.txtAllItems.Text = GetAllItems();
            this.lblAllItems.Text = this.txtAllItems.Text;
            // Items stay editable only while the plate has no distribution rows.
            if (GetDistribute() == 0)
            {
                this.txtAllItems.Enabled = true;
            }
            else
            {
                this.txtAllItems.Enabled = false;
            }
        }
    }

    private string GetAllItems()
    {
        Evaluation_e_ItemLogic logic = new Evaluation_e_ItemLogic();
        List<Evaluation_e_Item> dt = logic.GetByPlate(PlateID);
        string items = string.Empty;
        for (int i = 0; i < dt.Count; i++)
        {
            // Items "A", "B" and "C" give "A,B,C"; no items give an empty string.
            items = items + (items == string.Empty ? "" : ",") +dt[i].ItemName;
        }
        return items;
    }

    private int GetDistribute()
    {
        Evaluation_r_DistributeLogic logic = new Evaluation_r_DistributeLogic();
        System.Data.DataTable dt = logic.GetByPlate(PlateID);
        // Any distribution row counts. The result is a 0 or 1 flag, not a count.
        if (dt.Rows.Count > 0)
        {
            return 1;
        }
        return 0;
    }

    private void BindObjType()
    {
        Evaluation_b_ObjTypeLogic logic = new Evaluation_b_ObjTypeLogic();
        List<Evaluation_b_ObjType> dt = logic.GetAll();
        rblObject.DataSource = dt;
        rblObject.DataTextField = "ObjTypeName";
        rblObject.DataValueField = "ObjTypeCode";
        rblObject.DataBind();
        // The object type can be chosen only for a new plate. dt[0] is preselected, so the type
        // list needs at least one entry.
        rblObject.Enabled = (PlateID==0);
        rblObject.SelectedValue = dt[0].ObjTypeCode;
    }

    protected void btnSaveBase_Click(object sender, EventArgs e)
    {
        Evaluation_e_Plate entity = new Evaluation_e_Plate();
        Evaluation_e_PlateLogic logic = new Evaluation_e_PlateLogic();
        string strAllItems = "";
        if (this.lblAllItems.Text!=this.txtAllItems.Text)
        {
            strAllItems = this.txtAllItems.Text;
        }
        if (PlateID!=0)
        {
            // An existing plate is reloaded, so stored fields not on this form keep their values.
            // Only a new plate gets its type, creator and creation time here.
            entity = logic.GetById(PlateID);
        }
        else
        {
            entity.ObjTypeCode = rblObject.SelectedValue;
            entity.Creator = WebSession.Administrator.LoginName;
            entity.CreateTime=DateTime.Now;
        }
        entity.PlateName=this.txtPlateName.Text;
        entity.Status = Convert.ToInt32(this.rblStatus.SelectedValue);
        entity.Repeat=Convert.ToInt32(this.rblRepeat.SelectedValue);
        entity.ViewResult = Convert.ToInt32(this.rblViewResult.SelectedValue);
        entity.Other = (this.cbOther.Checked ? 1 : 0);
        entity.OtherTitle = this.txtOtherTitle.Text;
        string items="";
        // Unchanged item text is passed as an empty string.
        if (this.lblAllItems.Text != this.txtAllItems.Text)
        {
            items = this.txtAllItems.Text;
        }
        int ret = logic.SavePlateAndItems(entity, items, WebSession.Administrator.LoginName, DateTime.Now);
        // The id is taken from the entity after saving and kept in view state, and BindData
        // reloads the form from it.
        PlateID = entity.PlateID;
        BindData();
        // A return of 1 is full success. Any other value still reports the plate saved, but tells
        // the user the items were left unchanged because the plate is published or already
        // evaluated.
        if (ret==1)
        {
            JsUtility.MessageBox("评价量表保存成功！", this.Page);
        }
        else
        {
            JsUtility.MessageBox("评价量表保存成功！但由于评价量表已发布或已有评价，不能修改评价项！", this.Page);
        }
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Search/SearchPlate.aspx");
    }
    #endregion 
}
