public partial class Admin_StaDataExport_Controls_UniversityList
{
    protected global::System.Web.UI.WebControls.Literal LiteralTitle;
    protected global::System.Web.UI.WebControls.CheckBoxList cblUniversity;
    protected global::System.Web.UI.WebControls.Panel MultiSelUniList;
    protected global::System.Web.UI.WebControls.ImageButton imgHide;
    protected global::System.Web.UI.WebControls.ImageButton imgShow;
    protected global::System.Web.UI.WebControls.CheckBox cbAll;
}
