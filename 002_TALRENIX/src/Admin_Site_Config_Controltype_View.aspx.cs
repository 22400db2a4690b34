/*
 * Single-record page for control types, driven by the op query value (add, edit, delete or view)
 * and by id. PageRequestArgs declares the expected id and op values for the base page. On first
 * load the op picks the model and view mode for UserControl1, OnPreRender shows only the action
 * button for that op, and btn_ClickHandle adds, saves or removes the record before returning to
 * the list page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase;

public partial class Admin_Site_Config_Controltype_View : BasePage
{
    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[]{
                RequestParameter.CreateRangeRequestParameter("id", RequestParameter.NaturalInt32RangeVerify),
                RequestParameter.CreateRangeRequestParameter("op", RequestParameter.EnumTypeRangeVerify("add", "edit", "delete", "view")),
             };
        }
    }
    private static Site_Config_ControltypeLogic Logic = new Site_Config_ControltypeLogic();

    /// <summary>
    /// Display label for the op; an unmatched value gives an empty string.
    /// </summary>
    protected string Operator
    {
        get {
            string result = string.Empty;
            string op = Request.QueryString["op"].ToLower();
            switch (op)
            {
                case "add" :
                    result = "添加";
                    break;
                case "edit":
                    result = "修改";
                    break;
                case "delete":
                    result = "删除";
                    break;
                case "view":
                    result = "查看";
                    break;
            }
            return result;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
		if (!Page.IsPostBack)
		{
			string op = Request.QueryString["op"];
			switch (op)
			{
				case "add":
					UserControl1.BindFromData(new Site_Config_Controltype(), ViewMode.Edit);
					break;
				case "edit":					
					// Edit and the read-only views load the record by id; add starts from a new
					// model, whose ID 0 BindFromData_Edit treats as new.
					UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Edit);
					break;
				case "view":
					UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse);
					break;
				case "delete":
					// Delete shows the record read-only so the user sees what will be removed.
					UserControl1.BindFromData(Logic.GetById(int.Parse(Request.QueryString["id"])), ViewMode.Browse);
					break;
			}
		}
    }
    /// <summary>
    /// Hides all action buttons, then shows only the one for the current op; view instead turns
    /// Return into a client-side window close.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        string op = Request.QueryString["op"];
        this.btnAdd.Visible = false;
        this.btnUpdate.Visible = false;
        this.btnDelete.Visible = false;
        switch (op)
        {
            case "add":
                this.btnAdd.Visible = true;
                break;            
            case "edit":
                this.btnUpdate.Visible = true;                
                break;
			case "view":
                this.btnReturn.Text = "关闭";
                this.btnReturn.OnClientClick = "window.close();return false;";
                break;
            case "delete":
                this.btnDelete.Visible = true;
                break;
        }
        base.OnPreRender(e);
    }
    protected void btn_ClickHandle(object sender, EventArgs e)
    {
        // Each button's CommandName picks the action.
        string cmd = (sender as Button).CommandName;
		switch (cmd)
		{
			case "add":
			case "edit":
				Site_Config_Controltype domainModel = (Site_Config_Controltype)UserControl1.DomainModel;
				// A positive ID means an existing record to save; otherwise it is added.
				if (domainModel.ID > 0)
					Logic.Save(domainModel);
				else
					Logic.Add(domainModel);
				break;
			case "delete":
				// Removes by the query-string id, not by the bound model.
				Logic.Remove(int.Parse(Request.QueryString["id"]));
				break;
		}
        // Runs after every command, including unmatched ones.
        Response.Redirect("default.aspx");
    }
}
