public partial class TeacherCenter_OfflineHw_Mark
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSourceTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.DetailsView DetailsViewTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.Label LabelJobName;
    protected global::System.Web.UI.WebControls.Label LabelBeginDate;
    protected global::System.Web.UI.WebControls.HyperLink HyperLinkJobFileName;
    protected global::System.Web.UI.WebControls.Label LabelJobDescription;
    protected global::System.Web.UI.WebControls.LinkButton lbtnSpeciality;
    protected global::System.Web.UI.WebControls.LinkButton lbtnLCenter;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.View View1;
    protected global::TeacherCenter_OfflineHw_Controls_MarkBySpeciality MarkBySpeciality1;
    protected global::System.Web.UI.WebControls.View View2;
    protected global::TeacherCenter_OfflineHw_Controls_MarkByLCenter MarkByLCenter1;
    protected global::TeacherCenter_OfflineHw_UCHwScoreRank UCHwScoreRank1;
    protected global::System.Web.UI.WebControls.Button ButtonNotify;
    protected global::System.Web.UI.WebControls.Button ButtonClose;
}
