/*
 * Registers one courseware for the course given by the courseid query value. Page_Load fills the
 * university list and all the dictionary lists on first load only. btnSave_Click checks the text
 * inputs, then builds the courseware, its extra information and its publishing record, and passes
 * them with the checked format and category codes to a single SaveCoursewareData call. A blank
 * choice in a drop-down list becomes a null code, through the empty first item that BindDictionary
 * adds.
 */
using System;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Public;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.WebBase.Context;

/// <summary>
/// Registers a courseware for the course of the link (courseid): the courseware, its extra
/// information, its formats and categories, and its publishing to that course, the choices taken
/// from the courseware dictionaries.
/// </summary>
public partial class Admin_CoursewareManager_Register_CoursewareRegister : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The lists are bound only on first load; on postbacks they keep their items and
            // selections from view state.
            ddlUniversity.DataSource = AdminContext.GetEnvironmentsByType("University");
            ddlUniversity.DataTextField = "Name";
            ddlUniversity.DataValueField = "Parm";
            ddlUniversity.DataBind();

            BindDictionary("rs_e_CwType", ddlType);
            BindDictionary("rs_e_CwFrom", ddlFrom);
            BindDictionary("rs_e_CwFormat", cblFormat);
            BindDictionary("rs_e_CwCategory", cblCategory);
            BindDictionary("rs_e_CwOS", ddlOS);
            BindDictionary("rs_e_CwBrowser", ddlBrowser);
            BindDictionary("rs_e_CwUserLevel", ddlUserLevel);
            BindDictionary("rs_e_CwDifficulty", ddlDifficulty);
            BindDictionary("rs_e_CwLanguage", ddlLanguage);
            BindDictionary("rs_e_CwUserAge", ddlUserAge);
            BindDictionary("rs_e_CwInteractLevel", ddlInteractLevel);
            BindDictionary("rs_e_CwTarget", ddlTarget);
            BindDictionary("rs_e_CwEmotionType", ddlEmotionType);
            BindDictionary("rs_e_CwResolution", ddlResolution);
        }
    }

    private void BindDictionary(string tableName, ListControl list)
    {
        list.DataSource = new DictionaryLogic().GetDictionaryList(tableName);
        list.DataTextField = "ColumnNameValue";
        list.DataValueField = "ColumnCodeValue";
        list.DataBind();
        // Only drop-down lists get the leading blank item, which Code turns into null. Check box
        // lists simply start with nothing checked.
        if (list is DropDownList)
        {
            list.Items.Insert(0, new ListItem("", ""));
        }
    }

    /// <summary>
    /// The checked items' codes, "01,03".
    /// </summary>
    private static string CheckedCodes(CheckBoxList list)
    {
        string codes = string.Empty;
        foreach (ListItem item in list.Items)
        {
            if (item.Selected)
            {
                // If nothing is checked the result is an empty string, and a comma goes only
                // between two codes.
                codes += (codes.Length == 0 ? "" : ",") + item.Value;
            }
        }
        return codes;
    }

    private static string Code(DropDownList list)
    {
        return list.SelectedValue == "" ? null : list.SelectedValue;
    }

    private void ShowMessage(string message)
    {
        // The key is fixed, so a second message in the same request is dropped, because a startup
        // script is registered once for each type and key.
        ClientScript.RegisterStartupScript(this.GetType(), "showMessage1", "<script languge='javascript'>alert('" + message + "');</script>");
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // An empty duration or size field stays 0, and an empty make time stays DateTime.MinValue;
        // these defaults go into the entities.
        int duration = 0, size = 0;
        DateTime makeTime = DateTime.MinValue;
        if (txtCoursewareName.Text.Trim().Length == 0)
        {
            ShowMessage("请输入课件名称！");
            return;
        }
        // A field is parsed only when it has text, so a blank field passes. Any parse failure
        // stops the save before anything is built.
        if ((txtDuration.Text.Length > 0 && !int.TryParse(txtDuration.Text, out duration))
            || (txtCoursewareSize.Text.Length > 0 && !int.TryParse(txtCoursewareSize.Text, out size)))
        {
            ShowMessage("课时和课件大小必须是整数！");
            return;
        }
        if (txtMakeTime.Text.Length > 0 && !DateTime.TryParse(txtMakeTime.Text, out makeTime))
        {
            ShowMessage("制作时间不是日期！");
            return;
        }

        // A missing courseid converts to 0, and a non-numeric one throws.
        int courseID = Convert.ToInt32(Request.QueryString["courseid"]);
        Rs_e_CoursewareLogic logic = new Rs_e_CoursewareLogic();

        Rs_e_Courseware courseware = new Rs_e_Courseware();
        courseware.CoursewareName = txtCoursewareName.Text.Trim();
        courseware.CoursewareCode = txtCoursewareCode.Text;
        // The state list's selected value must be numeric, or Convert.ToInt32 throws.
        courseware.CoursewareState = Convert.ToInt32(ddlState.SelectedValue);
        courseware.UniversityCode = ddlUniversity.SelectedValue;
        courseware.TypeCode = Code(ddlType);
        courseware.FromCode = Code(ddlFrom);
        courseware.Location = txtLocation.Text;
        // Duration is set only when it is given, so a blank field leaves the entity's own default,
        // unlike CoursewareSize below, which gets 0.
        if (txtDuration.Text.Length > 0)
        {
            courseware.Duration = duration;
        }
        // Creator and modifier are the same administrator with the same timestamp, because the
        // record is new.
        courseware.CreatorID = courseware.ModifierID = WebSession.Administrator.UserID;
        courseware.CreatorName = courseware.ModifierName = WebSession.Administrator.RealName;
        courseware.CreateTime = courseware.ModifyTime = DateTime.Now;

        Rs_e_CoursewareExpandInfo expandInfo = new Rs_e_CoursewareExpandInfo();
        expandInfo.OSCode = Code(ddlOS);
        expandInfo.BrowserCode = Code(ddlBrowser);
        expandInfo.UserLevelCode = Code(ddlUserLevel);
        expandInfo.DifficultyCode = Code(ddlDifficulty);
        expandInfo.LanguageCode = Code(ddlLanguage);
        expandInfo.UserAgeCode = Code(ddlUserAge);
        expandInfo.InteractLevelCode = Code(ddlInteractLevel);
        expandInfo.TargetCode = Code(ddlTarget);
        expandInfo.EmotionTypeCode = Code(ddlEmotionType);
        expandInfo.ResolutionCode = Code(ddlResolution);
        expandInfo.MakeTime = makeTime;
        expandInfo.Version = txtVersion.Text;
        expandInfo.Keyword = txtKeyword.Text;
        expandInfo.Introduce = txtIntroduce.Text;
        expandInfo.PrelectorName = txtPrelectorName.Text;
        expandInfo.ResourceCreater = txtResourceCreater.Text;
        expandInfo.ResponsibilityPerson = txtResponsibilityPerson.Text;
        expandInfo.Cooperator = txtCooperator.Text;
        expandInfo.CoveredScope = txtCoveredScope.Text;
        expandInfo.CourseFee = txtCourseFee.Text;
        expandInfo.OtherRequire = txtOtherRequire.Text;
        expandInfo.SketchLocation = txtSketchLocation.Text;
        expandInfo.CoursewareSize = size;

        // Published on the course after the coursewares that it holds.
        Rs_r_CoursewarePromulgate promulgate = new Rs_r_CoursewarePromulgate();
        promulgate.CourseID = courseID;
        promulgate.PromulgatorID = WebSession.Administrator.UserID;
        promulgate.PromulgatorName = WebSession.Administrator.RealName;
        promulgate.PromulgateTime = DateTime.Now;
        promulgate.PromulgateState = 1;
        // The order is the course's current courseware count plus one, so a course that already
        // lists four gets order 5.
        promulgate.PromulgateOrder = logic.GetCoursewareByCourse(courseID, -1, "").Rows.Count + 1;

        logic.SaveCoursewareData(courseware, expandInfo, promulgate, CheckedCodes(cblFormat), CheckedCodes(cblCategory));
        // The new ID is read back from the same logic instance that did the save.
        ShowMessage("课件登记成功！课件ID：" + logic.GetAddedCoursewareID());
    }
}
