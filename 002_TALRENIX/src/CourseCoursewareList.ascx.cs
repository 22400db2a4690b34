/*
 * Lists the coursewares of one course in a paged GridView and lets an admin change, remove and
 * reorder their publication entries. OnInit hands the grid and QueryData to PageSet1, and
 * QueryData filters by the CourseID and PromulgateState kept in ViewState. Row commands load the
 * course-courseware promulgate entity, change or remove it, then rebind. SaveOrder writes each
 * row's order and IsPrePass inputs in one batch, and two methods return the bound row IDs as
 * comma-separated strings for the host page.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using System.Collections.Generic;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.WebBase.Context;
using System.Collections;
using System.Web;

public partial class Admin_CoursewareManager_Control_CourseCoursewareList : System.Web.UI.UserControl
{
    protected string TotalRowCount;
    /// <summary>
    /// Course filter kept in ViewState across postbacks; the setter calls PageSet1.QueryChange, as
    /// the PromulgateState setter and SaveOrder also do.
    /// </summary>
    public int CourseID
    {
        get
        {
            // An unset course reads as 0 and is written back, so later reads find a value.
            if (this.ViewState["CourseID"] == null)
            {
                this.ViewState["CourseID"] = 0;
            }
            return Convert.ToInt32(this.ViewState["CourseID"]);
        }
        set
        {
            this.ViewState["CourseID"] = value;
            PageSet1.QueryChange();
        }
    }

    /// <summary>
    /// Defaults to -1 and is passed unchanged to GetCoursewareByCourse as the state filter.
    /// </summary>
    public int PromulgateState
    {
        get
        {
            if (this.ViewState["PromulgateState"] == null)
            {
                this.ViewState["PromulgateState"] = -1;
            }
            return Convert.ToInt32(this.ViewState["PromulgateState"]);
        }
        set
        {
            this.ViewState["PromulgateState"] = value;
            PageSet1.QueryChange();
        }

    }
    /// <summary>
    /// Unlike the other two properties, setting this does not call QueryChange; it is only read in
    /// OnLoad to show or hide grid column 8.
    /// </summary>
    public bool ShowIsPrePass
    {
        get
        {
            if (this.ViewState["ShowIsPrePass"] == null)
            {
                this.ViewState["ShowIsPrePass"] = false;
            }
            return Convert.ToBoolean(this.ViewState["ShowIsPrePass"]);
        }
        set
        {
            this.ViewState["ShowIsPrePass"] = value;
        }
    }
    #region "事件处理"
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Must run in OnInit so PageSet1 knows its grid and data callback before paging or row
        // events are handled.
        PageSet1.pageInit(gw_Courseware, QueryData);
    }
    private IList QueryData(int pageIndex, int pageSize, out int total)
    {
        Rs_e_CoursewareLogic logic = new Rs_e_CoursewareLogic();
        // The whole course list is fetched on every page request; total is the full row count, and
        // PageDataSourceProvider receives the full table with the page index and size.
        DataTable dt = logic.GetCoursewareByCourse(CourseID, PromulgateState, "");
        total = dt.Rows.Count;
        PageDataSourceProvider pageDataSource = new PageDataSourceProvider(dt, pageIndex, pageSize);
        return pageDataSource.PageDataSource;
    }
    protected override void OnLoad(EventArgs e)
    {
        if (!IsPostBack)
        {
            base.OnLoad(e);
            // The column's visibility is set only on the first request, not on postbacks.
            gw_Courseware.Columns[8].Visible = ShowIsPrePass;
        }
    }
    #endregion
    #region "内部函数"
    /// <summary>
    /// 根据课件课别编号得出课别名称
    /// </summary>
    protected string getCoursewareTypeNameBycode(string typecode)
    {
        string columnName = "rs_e_CwType";
        DictionaryLogic logic = new DictionaryLogic();
        DataTable dt = logic.GetDictionaryBycode(columnName, typecode);
        // Returns the first matching dictionary value, or an empty string when the code has no
        // entry.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["ColumnNameValue"].ToString();
        }
        else
        {
            return string.Empty;
        }
    }
    /// <summary>
    /// 获取视频转码状态
    /// </summary>
    protected string getTransCodeState(int isNeedTranCode, int transCodeState)
    {
        // A courseware that needs no transcoding gets an empty label whatever its state; states
        // other than -1, 0, 1 and 2 also give an empty label.
        if (isNeedTranCode == 0)
        {
            return "";
        }
        else if (transCodeState == -1)
        {
            return "转码失败";
        }
        else if (transCodeState == 0)
        {
            return "待转码";
        }
        else if (transCodeState == 1)
        {
            return "转码成功";
        }
        else if (transCodeState == 2)
        {
            return "转码中";
        }
        else
        {
            return "";
        }
    }
    #endregion
    #region "gw_Courseware GridView实现方法"
    protected void gw_Courseware_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
    }

    protected void gw_Courseware_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        int coursewareid = 0;
        Rs_r_CoursewarePromulgateLogic logic = new Rs_r_CoursewarePromulgateLogic();
        Rs_r_CoursewarePromulgate promulgate = new Rs_r_CoursewarePromulgate();
        // CommandArgument holds the courseware ID; with CourseID it identifies the promulgate
        // entity. For example, "stop" on ID 12 loads (CourseID, 12), sets PromulgateState to 0 and
        // saves it.
        switch (e.CommandName)
        {
            case "stop":
                coursewareid = Convert.ToInt32(e.CommandArgument);
                promulgate = logic.GetById(CourseID, coursewareid);
                promulgate.PromulgateState = 0;
                logic.Save(promulgate);
                break;
            case "start":
                coursewareid = Convert.ToInt32(e.CommandArgument);
                promulgate = logic.GetById(CourseID, coursewareid);
                promulgate.PromulgateState = 1;
                logic.Save(promulgate);
                break;
            case "delete":
                coursewareid = Convert.ToInt32(e.CommandArgument);
                promulgate = logic.GetById(CourseID, coursewareid);
                logic.Remove(promulgate);
                break;
            // Pager commands return early, leaving rebinding to PageSet1.
            case "Page":
                return;
            default:
                break;
        }
        // Rebinding after stop, start, delete or an unknown command refreshes the current page
        // with the changed states.
        PageSet1.dataBind();
    }

    public void SaveOrder()
    {
        int coursewareid = 0;
        List<Rs_r_CoursewarePromulgate> entitylist = new List<Rs_r_CoursewarePromulgate>();
        Rs_r_CoursewarePromulgateLogic logic = new Rs_r_CoursewarePromulgateLogic();
        foreach (GridViewRow row in gw_Courseware.Rows)
        {
            // Only rows bound to the grid are visited, so only the current page's entries are
            // updated.
            coursewareid = Convert.ToInt32(gw_Courseware.DataKeys[row.RowIndex].Values["CoursewareID"].ToString());
            Rs_r_CoursewarePromulgate entity = logic.GetById(CourseID, coursewareid);
            TextBox txtOrder = (TextBox)row.FindControl("txtOrder");
            DropDownList ddlIsPrePass = (DropDownList)row.FindControl("ddlIsPrePass");
            // A non-numeric order text makes Convert.ToInt32 throw inside the loop, before
            // BatchUpdate, so nothing on the page is saved.
            entity.PromulgateOrder = Convert.ToInt32(txtOrder.Text);
            entity.IsPrePass = Convert.ToInt32(ddlIsPrePass.SelectedValue);
            entitylist.Add(entity);
        }
        logic.BatchUpdate(entitylist);
        PageSet1.QueryChange();
    }

    public string GetCheckedCourseware()
    {
        string CoursewareID = string.Empty;
        foreach (GridViewRow row in gw_Courseware.Rows)
        {
            CheckBox checkbox = (CheckBox)row.FindControl("chk_select");
            if (checkbox.Checked)
            {
                CoursewareID += gw_Courseware.DataKeys[row.RowIndex].Values["CoursewareID"].ToString() + ",";
            }
        }
        // Strips the trailing separator: checked IDs 5 and 9 give "5,9"; with no rows checked the
        // result is an empty string.
        if (CoursewareID.EndsWith(","))
        {
            CoursewareID = CoursewareID.Substring(0, CoursewareID.Length - 1);
        }
        return CoursewareID;
    }

    public string GetAllCoursewareID()
    {
        int CoursewareID = 0;
        string CoursewareIDs = string.Empty;
        foreach (GridViewRow row in gw_Courseware.Rows)
        {
            // IDs come from the grid's DataKeys, so the grid must declare CoursewareID among its
            // DataKeyNames.
            CoursewareID = Convert.ToInt32(gw_Courseware.DataKeys[row.RowIndex].Values["CoursewareID"].ToString());
            CoursewareIDs = CoursewareIDs + CoursewareID + ",";
        }
        if (CoursewareIDs.EndsWith(","))
        {
            CoursewareIDs = CoursewareIDs.Substring(0, CoursewareIDs.Length - 1);
        }
        return CoursewareIDs;
    }
    #endregion
    public bool GetEnabled(string universityCode)
    {
        // True when the University environment parameters contain the given code.
        if (AdminContext.GetEnvironmentParmsByType("University").Contains(universityCode))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    protected string GetUniversityNameByCode(string universitycode)
    {
        // An empty code skips the UniversityLogic lookup and yields an empty name.
        if (universitycode == "")
        {
            return "";
        }
        return new UniversityLogic().GetNameByCode(universitycode);
    }
    protected void gw_Courseware_RowEditing(object sender, GridViewEditEventArgs e)
    {
        gw_Courseware.EditIndex = e.NewEditIndex;
        PageSet1.dataBind();
    }
    protected void gw_Courseware_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // An EditIndex of -1 leaves no row in edit mode before the rebind.
        gw_Courseware.EditIndex = -1;
        PageSet1.dataBind();
    }
}
