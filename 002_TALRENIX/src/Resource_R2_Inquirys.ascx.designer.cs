public partial class TeacherCenter_Inquiry_Controls_Resource_R2_Inquirys
{
    protected global::TALRENIX.LMS.Controls.Public.CustomGridView GridView1;
    protected global::System.Web.UI.WebControls.HyperLink lkEdit;
    protected global::System.Web.UI.WebControls.LinkButton lbDelete;
    protected global::System.Web.UI.WebControls.HyperLink lkView;
    protected global::System.Web.UI.WebControls.HyperLink lkView1;
    protected global::System.Web.UI.WebControls.HyperLink lkView2;
    protected global::System.Web.UI.WebControls.LinkButton lkbtnRefresh;
}
