public partial class TeacherCenter_Inquiry_Controls_Manager
{
    protected global::System.Web.UI.WebControls.TreeView Tree;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divQueryManager;
    protected global::Inquiry_Controls_Tb_e_QueryManager QueryManager;
    protected global::Inquiry_Controls_Tb_e_ColumnManager ColumnManagerList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divColumnManager;
    protected global::Inquiry_Controls_Tb_e_ColumnManager ColumnManagerDetail;
    protected global::Inquiry_Controls_Tb_e_TitleManager TitleManagerList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divTitleManager;
    protected global::Inquiry_Controls_Tb_e_TitleManager TitleManagerDetail;
}
