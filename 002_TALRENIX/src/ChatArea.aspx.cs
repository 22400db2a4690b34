/*
 * Manages the areas (public, university, learning center, or a university with a learning center)
 * that are attached to the chat plan named by the ChatPlanID query string. Page_Load rejects an
 * administrator whose role has a nonzero ParentNodeID unless that administrator created the plan.
 * On the first load it then fills the area grid and both drop-downs. Saving turns the two
 * drop-down choices into an area type and code, stores them and rebinds the grid. The grid's
 * remove command deletes a row and rebinds. RowDataBound turns each stored type and code into
 * display text by looking up university and learning center names.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Chat;
using System.Collections.Generic;

public partial class Admin_Chat_ChatArea : TALRENIX.LMS.WebBase.BasePage
{
    /// <summary>
    /// These logic objects are static, so every request to this page uses the same instances.
    /// </summary>
    private static readonly Tb_r_ChatAreaLogic tb_r_ChatAreaLogic = new Tb_r_ChatAreaLogic();
    private static readonly LearningCenterLogic learningCenterLogic = new LearningCenterLogic();
    private static readonly UniversityLogic universityLogic = new UniversityLogic();

    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] { RequestParameter.CreateDefaultRequestParameter("ChatPlanID") };
        }
    }

    private int ChatPlanID
    {
        get
        {
            // The value is parsed again on each access, and a missing or non-numeric value makes
            // int.Parse throw.
            return int.Parse(Request.QueryString["ChatPlanID"]);
        }
    }

    public Admin_Chat_ChatArea()
    {
        
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        CustomGridView1.EmptyData = new Tb_r_ChatArea[] { new Tb_r_ChatArea()};
        // On the client, AddTip gets both drop-downs' client IDs, and the postback is cancelled
        // when it returns false.
        btnSave.Attributes.Add("onclick", string.Format("if(!AddTip({0},{1})) return false;",UniversityCode.ClientID,ddlStudyCenter.ClientID));

        Tb_e_ChatPlanLogic planLogic = new Tb_e_ChatPlanLogic();
        // This check runs on every request, postbacks included, and it runs before any binding;
        // the exception stops the page.
        if (TALRENIX.LMS.WebBase.WebSession.Administrator.MapRole.ParentNodeID != 0 && planLogic.GetById(ChatPlanID).CreateMan != WebSession.Administrator.LoginName)
        {
            throw new Exception("非交流计划的创建者！");
        }

        // Binding happens only on the first load, so the user's selections survive postbacks; the
        // learning center list reloads through LCenterKey_TextChanged.
        if (!Page.IsPostBack)
        {
            BoundData();
            LoadUniversity();
            LoadLCenter();
        }
    }

    protected void CustomGridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Tb_r_ChatArea area = (Tb_r_ChatArea)e.Row.DataItem;

            Label lblAreaType = (Label)e.Row.FindControl("lblAreaType");
            Label lblAreaCode = (Label)e.Row.FindControl("lblAreaCode");
            // Lower-casing makes the match case-insensitive, so the "University_Lcenter" value
            // saved by btnSave_Click matches "university_lcenter".
            switch(area.AreaType.ToLower())
            {
                case "all":
                    lblAreaType.Text = "公共";
                    lblAreaCode.Text = area.AreaCode;
                    break;
                case "university":
                    lblAreaType.Text = "院校";
                    lblAreaCode.Text = universityLogic.GetById(area.AreaCode).UniversityName;
                    break;
                case "lcenter":
                    lblAreaType.Text = "学习中心";
                    lblAreaCode.Text = learningCenterLogic.GetById(area.AreaCode).LearningCenterName;
                    break;
                case "university_lcenter":
                    lblAreaType.Text = "院校及学习中心";
                    // The code is "universityCode,centerCode" as built in btnSave_Click; for
                    // example "U01,C07" gives vs[0]="U01" and vs[1]="C07".
                    string[] vs = area.AreaCode.Split(new char[] { ',' });
                    lblAreaCode.Text = string.Format("{0}，{1}", universityLogic.GetById(vs[0]).UniversityName, learningCenterLogic.GetById(vs[1]).LearningCenterName);
                    break;
                // An unrecognised type is shown with its raw type and code.
                default:
                    lblAreaType.Text = area.AreaType;
                    lblAreaCode.Text = area.AreaCode;break;
            }

            LinkButton lkbtnRemove = (LinkButton)e.Row.FindControl("lkbtnRemove");
            lkbtnRemove.Attributes.Add("onclick", "if(!confirm('确认要删除？')) return false;");
        }
    }

    protected void CustomGridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Any command other than "remove" does nothing here except the rebind below.
        switch (e.CommandName.ToLower())
        {
            case "remove":
                // CommandArgument carries the area row's id.
                int id = int.Parse(e.CommandArgument.ToString());
                tb_r_ChatAreaLogic.Remove(id);
                break;
        }

        // The grid is rebound after every command, so a removed row disappears immediately.
        BoundData();
    }

    private void BoundData()
    {
        List<Tb_r_ChatArea> items = tb_r_ChatAreaLogic.GetChatAreaByChatIDForManagerMode(ChatPlanID);
        CustomGridView1.DataSource = items;
        CustomGridView1.DataBind();
    }

    private void LoadUniversity()
    {
        UniversityCode.DataSource = universityLogic.GetAllUniversitys();
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataBind();
        // The "0" value marks the "all" entry, and btnSave_Click treats it as no restriction.
        UniversityCode.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void LCenterKey_TextChanged(object sender, EventArgs e)
    {
        LoadLCenter();
    }

    private void LoadLCenter()
    {
        // The list is filtered by whatever key text is currently in LCenterKey.
        ddlStudyCenter.DataSource = learningCenterLogic.SearchLearningCenterByKey(LCenterKey.Text);
        ddlStudyCenter.DataTextField = "LearningCenterName";
        ddlStudyCenter.DataValueField = "LearningCenterCode";
        ddlStudyCenter.DataBind();
        ddlStudyCenter.Items.Insert(0, new ListItem("全部", "0"));
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        string area__type = "";
        string area_code = "";

        // The four branches cover every combination of the two "0" tests, so exactly one applies;
        // for example, university "U01" with center "0" gives type "University" and code "U01".
        if (UniversityCode.SelectedValue.Equals("0") && ddlStudyCenter.SelectedValue.Equals("0"))
        {
            // "*" is stored as the code for a public area.
            area__type = "All";
            area_code = "*";
        }
        else if (!UniversityCode.SelectedValue.Equals("0") && ddlStudyCenter.SelectedValue.Equals("0"))
        {
            area__type = "University";
            area_code = UniversityCode.SelectedValue;
        }
        else if (UniversityCode.SelectedValue.Equals("0") && !ddlStudyCenter.SelectedValue.Equals("0"))
        {
            area__type = "Lcenter";
            area_code = ddlStudyCenter.SelectedValue;
        }
        else if (!UniversityCode.SelectedValue.Equals("0") && !ddlStudyCenter.SelectedValue.Equals("0"))
        {
            area__type = "University_Lcenter";
            area_code = string.Format("{0},{1}", UniversityCode.SelectedValue, ddlStudyCenter.SelectedValue);
        }

        Tb_r_ChatArea area = new Tb_r_ChatArea();
        area.AreaType = area__type;
        area.AreaCode = area_code;
        area.ChatID = ChatPlanID;
        // This method does not check whether the same area already exists for the plan.
        tb_r_ChatAreaLogic.Save(area);

        BoundData();

        MessgeBox("操作成功！", Page);
    }
}
