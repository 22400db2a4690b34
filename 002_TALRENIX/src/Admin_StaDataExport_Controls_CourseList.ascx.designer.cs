public partial class Admin_StaDataExport_Controls_CourseList
{
    protected global::System.Web.UI.WebControls.CheckBoxList cblCourse;
    protected global::System.Web.UI.WebControls.CheckBox cbAll;
    protected global::System.Web.UI.WebControls.Literal LiteralTitle;
    protected global::System.Web.UI.WebControls.ImageButton imgShow;
    protected global::System.Web.UI.WebControls.ImageButton imgHide;
    protected global::System.Web.UI.WebControls.Panel MultiSelCouList;
}
