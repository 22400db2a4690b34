public partial class SOLRARIXExercise_Student_StudentCourseExercist
{
    protected global::System.Web.UI.WebControls.GridView gv_StudentHomework;
    protected global::System.Web.UI.WebControls.Label lblRowNum;
    protected global::System.Web.UI.WebControls.Label lb_StartDate;
    protected global::System.Web.UI.WebControls.Label lb_EndDate;
    protected global::System.Web.UI.WebControls.Label lblPaperBuildingMode;
    protected global::System.Web.UI.WebControls.Label lblSubmitCount;
    protected global::System.Web.UI.WebControls.Label lblMaxTimesOfTrying;
    protected global::System.Web.UI.WebControls.Label lblPaperLimitingTime;
    protected global::System.Web.UI.WebControls.HyperLink hl_DoHomework;
    protected global::System.Web.UI.WebControls.HyperLink hl_ViewHomeworkHistory;
    protected global::System.Web.UI.WebControls.HyperLink hl_RenviToWork;
    protected global::System.Web.UI.WebControls.ObjectDataSource ds_StudentHomework;
}
