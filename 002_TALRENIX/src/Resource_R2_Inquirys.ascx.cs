/*
 * Shows the inquiries published to one course, whose ID comes from the CourseID query string,
 * newest BeginTime first. Each row links to edit, view statistics, export statistics and search
 * results. LoadData fetches the course's bound Tb_e_Query items through ManagerForCourse_Query and
 * binds them; it runs on first load, after every row command and through RefreshLoadData. Row
 * commands either remove a course binding or delete a stored statistics view. ReturnUrl and
 * IsUserValid live in ViewState so they survive postbacks.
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
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Inquiry_Controls_Resource_R2_Inquirys : System.Web.UI.UserControl
{
    public string ReturnUrl
    {
        get
        {
            // Falls back to the R2 course list page when no value has been set.
            if (this.ViewState["ReturnUrl"] == null)
                this.ViewState["ReturnUrl"] = "~/TeacherCenter/Inquiry/Resources/R2.aspx";
            return this.ViewState["ReturnUrl"].ToString();
        }
        set
        {
            // '&' becomes '|' because the value is later inserted as the ReturnUrl parameter of
            // the manager.aspx link, where a raw '&' would start a new query parameter.
            value = value.Replace('&', '|');
            this.ViewState["ReturnUrl"] = value;
        }
    }

    //统计结果URL
    private const string StatResultURLFormat = "~/Inquiry/StatResult.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private const string StatResultExportURLFormat = "~/Inquiry/StatResultExport.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private const string SearchResultURLFormat = "~/TeacherCenter/Inquiry/Tb_r_QueryPublishObject/Controlers/R2_searchresult.aspx?QueryID={0}&ResourceType={1}&ResourceCode={2}";
    private int CourseID
    {
        get
        {
            // Throws if CourseID is absent or not an integer; every link and manager call on this
            // control depends on it.
            return int.Parse(Request.QueryString["CourseID"]);
        }
    }

    private TALRENIX.LMS.BusinessEntities.Inquiry.tb_e_courseAdapter CourseAdapter
    {
        get
        {
            // Builds a fresh adapter on each access from an otherwise empty course that holds only
            // CourseID.
            return TALRENIX.LMS.BusinessEntities.Inquiry.tb_e_courseAdapter.Convert(new Tb_e_Course[] { new Tb_e_Course(CourseID, string.Empty, string.Empty, string.Empty, string.Empty)})[0];
        }
    }

    public bool IsUserValid
    {
        get 
        {
            // Defaults to true, which turns on the owner check in GridView1_RowDataBound; setting
            // it false leaves every row's edit and delete links enabled.
            if (this.ViewState["IsUserValid"] == null)
                this.ViewState["IsUserValid"] = true;
            return (bool)this.ViewState["IsUserValid"];
        }
        set 
        {
            this.ViewState["IsUserValid"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        GridView1.EmptyData = new Tb_e_Query[] { new Tb_e_Query() };
        // Assigned on every load, postbacks included, not only the first.
        this.GridView1.RowComandImpl = new GridViewCommandEventHandler(this.GridView1_RowCommand);
        if (!IsPostBack)
        {
            LoadData();
        }
    }

    public void RefreshLoadData()
    {
        LoadData();
    }

    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Tb_e_Query entity = (Tb_e_Query)e.Row.DataItem;
            LinkButton lb = (LinkButton)e.Row.FindControl("lbDelete");
            if (lb != null)
            {
                // Only the inquiry's creator, matched by login name, gets an active delete link
                // with a confirmation prompt; other teachers see it disabled.
                if (IsUserValid && entity.CreateMan != WebSession.Teacher.LoginName)
                {
                    lb.Enabled = false;
                }
                else
                {
                    lb.Attributes.Add("onclick", "if(!confirm('确认要取消课程发布？'))return false;");
                }
            }
            HyperLink lk = (HyperLink)e.Row.Cells[2].FindControl("lkEdit");
            lk.NavigateUrl = string.Format("~/TeacherCenter/Inquiry/manager.aspx?QueryID={0}&ReturnUrl={1}", entity.QueryID, this.ReturnUrl);
            if (IsUserValid && entity.CreateMan != WebSession.Teacher.LoginName)
            {
                lk.Enabled = false;
            }
            // A ReturnUrl containing "isclose" makes the edit page open in a new window.
            if(this.ReturnUrl.IndexOf("isclose")!=-1)
            {
                lk.Target = "_blank";
            }

            lk = (HyperLink)e.Row.Cells[2].FindControl("lkView");
            // All three result links pass resource type "R2" and the course ID as the resource
            // code; e.g. QueryID 12 on course 345 gives
            // StatResult.aspx?QueryID=12&ResourceType=R2&ResourceCode=345.
            lk.NavigateUrl = string.Format(StatResultURLFormat, entity.QueryID, "R2", this.CourseID);

            lk = (HyperLink)e.Row.Cells[2].FindControl("lkView1");
            lk.NavigateUrl = string.Format(StatResultExportURLFormat, entity.QueryID, "R2", this.CourseID);

            lk = (HyperLink)e.Row.Cells[2].FindControl("lkView2");
            lk.NavigateUrl = string.Format(SearchResultURLFormat, entity.QueryID, "R2", this.CourseID);
        }
    }


    private void LoadData()
    {
        ManagerForCourse_Query mgr = new ManagerForCourse_Query(this.CourseAdapter);
        Tb_e_Query[] res = (Tb_e_Query[])mgr.GetAllMembers();
        List<Tb_e_Query> lstRes = new List<Tb_e_Query>();
        switch(WebSession.Teacher.UserRoleCode)
        {
            case "01":
                lstRes.AddRange(res);
                break;
            default:
                foreach(Tb_e_Query q in res)
                {
                    lstRes.Add(q);
                }
                break;
        }
        // Sorts descending by BeginTime by comparing b to a.
        lstRes.Sort(delegate(Tb_e_Query a, Tb_e_Query b)
        {
            return b.BeginTime.CompareTo(a.BeginTime);
        });
        this.GridView1.DataSource = lstRes;
        this.GridView1.DataBind();
    }

    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        switch (e.CommandName.ToLower())
        {
            case "remove"://删除发布对象ID
                this.CancleInquiryFromCourse(int.Parse(e.CommandArgument.ToString()));
                break;
            case "refresh"://刷新视图
                //12|CourseID
                string[] args = e.CommandArgument.ToString().Split(new char[] { '|' });
                
                // The argument has the form QueryID|CourseID, so "12|345" splits into "12" and
                // "345" and deletes the R2 statistics view for query 12 on course 345.
                InquiryViewManager.DeleteStatResultView(Convert.ToInt32(args[0]), "R2", args[1]);
                break;
            default:
                break;
        }
        // Reloads after every command, unknown ones included, so the grid reflects the change.
        LoadData();
    }

    private void CancleInquiryFromCourse(int queryID)
    {
        ManagerForCourse_Query mgr = new ManagerForCourse_Query(CourseAdapter);
        Tb_e_Query entity = new Tb_e_Query();
        entity.QueryID = queryID;
        // Only QueryID is set on the entity passed to ReleaseAssociate, which removes its binding
        // to this course.
        mgr.ReleaseAssociate(entity);
    }
}
