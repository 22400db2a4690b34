public partial class SOLRARIXExercise_Teacher_UserControl_TeacherExercise
{
    protected global::System.Web.UI.WebControls.ObjectDataSource DS_ExerciseList;

    protected global::System.Web.UI.WebControls.GridView GV_ExerciseList;

    protected global::System.Web.UI.WebControls.HyperLink hl_Read;

    protected global::System.Web.UI.WebControls.Label Label2;

    protected global::System.Web.UI.WebControls.Label lab_PaperMode;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.Label lb_State;

    protected global::System.Web.UI.WebControls.LinkButton lb_OpenClose;

    protected global::System.Web.UI.WebControls.Label lb_PaperLimitingTime;

    protected global::System.Web.UI.WebControls.Label lb_Minite;

    protected global::System.Web.UI.WebControls.HyperLink hl_Modify;

    protected global::System.Web.UI.WebControls.LinkButton lb_Delete;

    protected global::System.Web.UI.WebControls.HyperLink hl_TestPaper;

    protected global::System.Web.UI.WebControls.LinkButton lbtn_ShowKetCondition;

    protected global::System.Web.UI.WebControls.HyperLink hl_Mark;

    protected global::System.Web.UI.WebControls.LinkButton FirstPageTb_e_OffLineJob;

    protected global::System.Web.UI.WebControls.LinkButton PreviousPageTb_e_OffLineJob;

    protected global::System.Web.UI.WebControls.LinkButton NextPageTb_e_OffLineJob;

    protected global::System.Web.UI.WebControls.LinkButton LastPageTb_e_OffLineJob;

    protected global::System.Web.UI.WebControls.Label PageInfoTb_e_OffLineJob;

    protected global::System.Web.UI.WebControls.TextBox PageGoIndexTb_e_OffLineJob;

    protected global::System.Web.UI.WebControls.Button PageGoTb_e_OffLineJob;

    protected global::System.Web.UI.WebControls.HyperLink btn_AddExercise;
}
