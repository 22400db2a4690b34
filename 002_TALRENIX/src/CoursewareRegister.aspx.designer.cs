public partial class Admin_CoursewareManager_Register_CoursewareRegister
{
    protected global::System.Web.UI.WebControls.TextBox txtCoursewareName;
    protected global::System.Web.UI.WebControls.TextBox txtCoursewareCode;
    protected global::System.Web.UI.WebControls.DropDownList ddlUniversity;
    protected global::System.Web.UI.WebControls.DropDownList ddlState;
    protected global::System.Web.UI.WebControls.DropDownList ddlType;
    protected global::System.Web.UI.WebControls.DropDownList ddlFrom;
    protected global::System.Web.UI.WebControls.CheckBoxList cblFormat;
    protected global::System.Web.UI.WebControls.CheckBoxList cblCategory;
    protected global::System.Web.UI.WebControls.TextBox txtLocation;
    protected global::System.Web.UI.WebControls.TextBox txtDuration;
    protected global::System.Web.UI.WebControls.DropDownList ddlOS;
    protected global::System.Web.UI.WebControls.DropDownList ddlBrowser;
    protected global::System.Web.UI.WebControls.DropDownList ddlUserLevel;
    protected global::System.Web.UI.WebControls.DropDownList ddlDifficulty;
    protected global::System.Web.UI.WebControls.DropDownList ddlLanguage;
    protected global::System.Web.UI.WebControls.DropDownList ddlUserAge;
    protected global::System.Web.UI.WebControls.DropDownList ddlInteractLevel;
    protected global::System.Web.UI.WebControls.DropDownList ddlTarget;
    protected global::System.Web.UI.WebControls.DropDownList ddlEmotionType;
    protected global::System.Web.UI.WebControls.DropDownList ddlResolution;
    protected global::System.Web.UI.WebControls.TextBox txtMakeTime;
    protected global::System.Web.UI.WebControls.TextBox txtVersion;
    protected global::System.Web.UI.WebControls.TextBox txtKeyword;
    protected global::System.Web.UI.WebControls.TextBox txtIntroduce;
    protected global::System.Web.UI.WebControls.TextBox txtPrelectorName;
    protected global::System.Web.UI.WebControls.TextBox txtResourceCreater;
    protected global::System.Web.UI.WebControls.TextBox txtResponsibilityPerson;
    protected global::System.Web.UI.WebControls.TextBox txtCooperator;
    protected global::System.Web.UI.WebControls.TextBox txtCoveredScope;
    protected global::System.Web.UI.WebControls.TextBox txtCourseFee;
    protected global::System.Web.UI.WebControls.TextBox txtOtherRequire;
    protected global::System.Web.UI.WebControls.TextBox txtSketchLocation;
    protected global::System.Web.UI.WebControls.TextBox txtCoursewareSize;
}
