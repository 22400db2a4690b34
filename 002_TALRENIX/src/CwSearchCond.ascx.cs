/*
 * Holds the courseware search filters. Page_Init rebinds the university, type and format lists on
 * every request. ShowQuestionCourseware decides whether the type list keeps, drops or contains
 * only the '07' entry. The host reads the filters either as single strings or as one
 * CoursewareParmBase through Params, which is refreshed from the controls each time it is read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.BusinessEntities.CourseWare;

public partial class Admin_CoursewareManager_Control_CwSearchCond : System.Web.UI.UserControl
{
    /// <summary>
    /// Mode flag for the type list, stored in view state. When nothing has been set, 1 is written
    /// and returned. Page_Init reads it before view state is loaded, so only a value assigned
    /// before Init counts for the binding.
    /// </summary>
    public int ShowQuestionCourseware
    {
        get
        {
            if (this.ViewState["ShowQuestionCourseware"] == null)
            {
                this.ViewState["ShowQuestionCourseware"] = 1;
            }
            return (int)this.ViewState["ShowQuestionCourseware"];
        }
        set
        {
            this.ViewState["ShowQuestionCourseware"] = value;
        }
    }

    /// <summary>
    /// The getter overwrites the stored object's name, university, type, format and question flag
    /// with the current control values on every read. A value given to the setter therefore keeps
    /// only its other fields.
    /// </summary>
    public CoursewareParmBase Params
    {
        get
        {
            if (this.ViewState["Params"] == null)
            {
                this.ViewState["Params"] = new CoursewareParmBase();
            }
            ((CoursewareParmBase)this.ViewState["Params"]).CoursewareName = this.txtCwName.Text;
            // With the "全部" placeholder selected, the configured university value from
            // AdminContext is used instead of the empty item value.
            if (this.ddlUniversity.SelectedIndex == 0)
            {
                ((CoursewareParmBase)this.ViewState["Params"]).UniversityCode = AdminContext.GetEnvironmentParmsByType("University");
            }
            else
            {
                ((CoursewareParmBase)this.ViewState["Params"]).UniversityCode = this.ddlUniversity.SelectedValue;
            }
            ((CoursewareParmBase)this.ViewState["Params"]).TypeCode = this.ddlCwType.SelectedValue;
            ((CoursewareParmBase)this.ViewState["Params"]).FormatCode = this.ddlCwFormat.SelectedValue;
            ((CoursewareParmBase)this.ViewState["Params"]).ShowQuestionCourseware = this.ShowQuestionCourseware == 0 ? 0 : 1;
            // The flag is collapsed to 0 or 1: for example, mode 2 is stored as 1 and mode 0 stays
            // 0.
            return (CoursewareParmBase)this.ViewState["Params"];
        }
        set
        {
            this.ViewState["Params"] = value;
        }
    }

    public string CoursewareName
    {
        get
        {
            return this.txtCwName.Text;
        }
    }

    public string University
    {
        get
        {
            // Returns the raw value, so the placeholder gives "" here, while Params substitutes
            // the configured value.
            return this.ddlUniversity.SelectedValue;
        }
    }

    public string CoursewareFormat
    {
        get
        {
            return this.ddlCwFormat.SelectedValue;
        }
    }

    public string CoursewareType
    {
        get
        {
            return this.ddlCwType.SelectedValue;
        }
    }

    /// <summary>
    /// Runs on every request, before view state and post data are applied. The posted selections
    /// and text are therefore restored onto these freshly bound lists, and the cleared textbox also
    /// gets its posted text back.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        this.txtCwName.Text = string.Empty;
        this.BindUniversity();
        this.BindDictionary("rs_e_CwType", this.ddlCwType);
        this.BindDictionary("rs_e_CwFormat", this.ddlCwFormat);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    private void BindUniversity()
    {
        this.ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
        this.ddlUniversity.DataTextField = "Name";
        this.ddlUniversity.DataValueField = "Parm";
        this.ddlUniversity.DataBind();
        this.ddlUniversity.Items.Insert(0, new ListItem("全部", ""));
    }

    private void BindDictionary(string tableName, DropDownList ddl)
    {
        DictionaryLogic dictionaryLogic = new DictionaryLogic();
        DataTable dttb = dictionaryLogic.GetDictionaryList(tableName);
        // Only the type table is filtered. With mode 1, or with any other table, the full
        // dictionary is bound unchanged.
        if (tableName == "rs_e_CwType")
        {
            if (this.ShowQuestionCourseware == 0)
            {
                // Mode 0 copies every row except code '07' into a new table with three columns, so
                // the source rows must have a Remark column.
                DataTable newTable = new DataTable();
                newTable.Columns.Add("ColumnCodeValue");
                newTable.Columns.Add("ColumnNameValue");
                newTable.Columns.Add("Remark");
                DataRow[] rows = dttb.Select("ColumnCodeValue <> '07'");
                foreach (DataRow row in rows)
                {
                    DataRow newRow = newTable.NewRow();
                    newRow[0] = row["ColumnCodeValue"];
                    newRow[1] = row["ColumnNameValue"];
                    newRow[2] = row["Remark"];
                    newTable.Rows.Add(newRow);
                }
                dttb = newTable;
            }
            else if (this.ShowQuestionCourseware == 2)
            {
                // Mode 2 keeps only the '07' row or rows, copied the same way.
                DataTable newTable = new DataTable();
                newTable.Columns.Add("ColumnCodeValue");
                newTable.Columns.Add("ColumnNameValue");
                newTable.Columns.Add("Remark");
                DataRow[] rows = dttb.Select("ColumnCodeValue = '07'");
                foreach (DataRow row in rows)
                {
                    DataRow newRow = newTable.NewRow();
                    newRow[0] = row["ColumnCodeValue"];
                    newRow[1] = row["ColumnNameValue"];
                    newRow[2] = row["Remark"];
                    newTable.Rows.Add(newRow);
                }
                dttb = newTable;
            }
        }
        ddl.DataSource = dttb;
        ddl.DataTextField = "ColumnNameValue";
        ddl.DataValueField = "ColumnCodeValue";
        ddl.DataBind();
        // In mode 2 no "全部" item is added, so the list starts on the '07' entry. For example, one
        // '07' row gives a list of exactly one item.
        if((tableName == "rs_e_CwType" && this.ShowQuestionCourseware != 2)
            || (tableName != "rs_e_CwType"))
        {
            ddl.Items.Insert(0, new ListItem("全部", ""));
        }
    }
}
