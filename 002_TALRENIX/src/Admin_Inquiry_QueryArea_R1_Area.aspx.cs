/*
 * Lists and edits the areas an inquiry, named by QueryID in the query string, is assigned to: all,
 * a university, a learning center, or a university with a learning center. Page_Load checks who
 * may edit, then on first load binds the grid and both dropdowns. Saving turns the two dropdown
 * choices into a type and code pair, stores it, and rebinds the grid. Row binding turns the stored
 * codes back into university and learning-center names through the static logic objects. Removing
 * a row deletes it by ID and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Security;

public partial class Admin_Inquiry_QueryArea_R1_Area : BasePage
{
    static readonly Tb_r_QueryAreaLogic tb_r_QueryAreaLogic = new Tb_r_QueryAreaLogic();
    static readonly LearningCenterLogic learningCenterLogic = new LearningCenterLogic();
    static readonly UniversityLogic universityLogic = new UniversityLogic();

    protected override RequestParameter[] PageRequestArgs
    {
        get
        {
            return new RequestParameter[] { RequestParameter.CreateDefaultRequestParameter("QueryID") };
        }
    }

    private int QueryID
    {
        get
        {
            // int.Parse throws if QueryID is missing or not a number, so every use of this
            // property fails on a bad URL.
            return int.Parse(Request.QueryString["QueryID"]);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        CustomGridView1.EmptyData = new Tb_r_QueryArea[] { new Tb_r_QueryArea() };
        // The save postback goes ahead only when the client-side AddTip returns true for the two
        // dropdowns.
        btnSave.Attributes.Add("onclick", string.Format("if(!AddTip({0},{1})) return false;", UniversityCode.ClientID, ddlStudyCenter.ClientID));
        // An administrator whose mapped role has a parent must also be the inquiry's creator.
        // Because of the short-circuit, the inquiry is fetched only for such roles. The check runs
        // on postbacks too.
        if (WebSession.Administrator.MapRole.ParentNodeID != 0
            && new Tb_e_QueryLogic().GetById(QueryID).CreateMan != WebSession.Administrator.LoginName)
        {
            throw new Exception("非调查问卷的创建者！");
        }

        // On postbacks the grid and dropdowns keep their view state, so the user's selections
        // survive.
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
            Tb_r_QueryArea m = (Tb_r_QueryArea)e.Row.DataItem;
            Label lblAreaType = (Label)e.Row.FindControl("lblAreaType");
            Label lblAreaCode = (Label)e.Row.FindControl("lblAreaCode");
            // The stored types are mixed case, so lowering them lets "University_Lcenter" match
            // "university_lcenter".
            switch (m.AreaType.ToLower())
            {
                case "all":
                    lblAreaType.Text = "公共";
                    lblAreaCode.Text = m.AreaCode;
                    break;
                case "university":
                    lblAreaType.Text = "院校";
                    lblAreaCode.Text = universityLogic.GetById(m.AreaCode).UniversityName;
                    break;
                case "lcenter":
                    lblAreaType.Text = "学习中心";
                    lblAreaCode.Text = learningCenterLogic.GetById(m.AreaCode).LearningCenterName;
                    break;
                case "university_lcenter":
                    lblAreaType.Text = "院校及学习中心";
                    // The code is "universityCode,centerCode" as built by btnSave_Click, so
                    // codes[0] is the university and codes[1] is the center.
                    string[] codes = m.AreaCode.Split(new char[] { ',' });
                    lblAreaCode.Text = string.Format("{0}，{1}", universityLogic.GetById(codes[0]).UniversityName,
                        learningCenterLogic.GetById(codes[1]).LearningCenterName);
                    break;
                default:
                    lblAreaType.Text = m.AreaType;
                    lblAreaCode.Text = m.AreaCode;
                    break;
            }

            LinkButton lkbtnRemove = (LinkButton)e.Row.FindControl("lkbtnRemove");
            lkbtnRemove.Attributes.Add("onclick", "if(!confirm('确认要删除？')) return false;");
        }
    }

    protected void CustomGridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Any command other than "remove" changes nothing but still rebinds the grid.
        switch (e.CommandName.ToLower())
        {
            case "remove":
                int queryAreaID = int.Parse(e.CommandArgument.ToString());
                tb_r_QueryAreaLogic.Remove(queryAreaID);
                break;
        }

        BoundData();
    }

    private void BoundData()
    {
        List<Tb_r_QueryArea> data = tb_r_QueryAreaLogic.GetQueryAreaByQueryIDForManagerMode(QueryID, "R1");
        CustomGridView1.DataSource = data;
        CustomGridView1.DataBind();
    }

    private void LoadUniversity()
    {
        UniversityCode.DataSource = universityLogic.GetAllUniversitys();
        UniversityCode.DataTextField = "UniversityName";
        UniversityCode.DataValueField = "UniversityCode";
        UniversityCode.DataBind();
        // "全部" with value "0" is inserted after DataBind so that binding does not clear it.
        // btnSave_Click reads "0" as "none chosen".
        UniversityCode.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void LCenterKey_TextChanged(object sender, EventArgs e)
    {
        LoadLCenter();
    }
    private void LoadLCenter()
    {
        ddlStudyCenter.DataSource = learningCenterLogic.SearchLearningCenterByKey(LCenterKey.Text);
        ddlStudyCenter.DataTextField = "LearningCenterName";
        ddlStudyCenter.DataValueField = "LearningCenterCode";
        ddlStudyCenter.DataBind();
        ddlStudyCenter.Items.Insert(0, new ListItem("全部", "0"));
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        string areaType = "";
        string areaCode = "";
        // Four cases: both "0" gives All with "*"; only a university gives University; only a
        // center gives Lcenter; both give University_Lcenter. For example, university "10" and
        // center "205" give "10,205".
        if (UniversityCode.SelectedValue.Equals("0") && ddlStudyCenter.SelectedValue.Equals("0"))
        {
            areaType = "All";
            areaCode = "*";
        }
        else if (!UniversityCode.SelectedValue.Equals("0") && ddlStudyCenter.SelectedValue.Equals("0"))
        {
            areaType = "University";
            areaCode = UniversityCode.SelectedValue;
        }
        else if (UniversityCode.SelectedValue.Equals("0") && !ddlStudyCenter.SelectedValue.Equals("0"))
        {
            areaType = "Lcenter";
            areaCode = ddlStudyCenter.SelectedValue;
        }
        else if (!UniversityCode.SelectedValue.Equals("0") && !ddlStudyCenter.SelectedValue.Equals("0"))
        {
            areaType = "University_Lcenter";
            areaCode = string.Format("{0},{1}", UniversityCode.SelectedValue, ddlStudyCenter.SelectedValue);
        }

        Tb_r_QueryArea queryArea = new Tb_r_QueryArea();
        queryArea.AreaType = areaType;
        queryArea.AreaCode = areaCode;
        queryArea.QueryID = QueryID;
        tb_r_QueryAreaLogic.Save(queryArea);

        BoundData();

        MessgeBox("操作成功！", Page);
    }
}
