public partial class Teacher_Default
{
    protected global::System.Web.UI.WebControls.Content Content1;
    protected global::System.Web.UI.WebControls.DropDownList ddl_University;
    protected global::System.Web.UI.WebControls.DropDownList ddl_CourseName;
    protected global::System.Web.UI.WebControls.DropDownList ddl_ExerciseType;
    protected global::System.Web.UI.WebControls.DropDownList ddl_PaperMode;
    protected global::System.Web.UI.WebControls.Button Query;
    protected global::System.Web.UI.WebControls.Button btn_AddExercise;
    protected global::System.Web.UI.WebControls.GridView GV_ExerciseList;
    protected global::System.Web.UI.WebControls.LinkButton lb_ExerciseName;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Label lab_PaperMode;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label lb_State;
    protected global::System.Web.UI.WebControls.LinkButton lb_OpenClose;
    protected global::System.Web.UI.WebControls.Label lb_PaperLimitingTime;
    protected global::System.Web.UI.WebControls.Label lb_Minite;
    protected global::System.Web.UI.WebControls.LinkButton lb_Modify;
    protected global::System.Web.UI.WebControls.LinkButton lb_Delete;
    protected global::System.Web.UI.WebControls.LinkButton seePapers;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton lb_StudentExercise;
    protected global::System.Web.UI.WebControls.LinkButton FirstPageTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.LinkButton PreviousPageTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.LinkButton NextPageTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.LinkButton LastPageTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.Label PageInfoTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.TextBox PageGoIndexTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.Button PageGoTb_e_OffLineJob;
    protected global::System.Web.UI.WebControls.ObjectDataSource DS_ExerciseList;
    protected global::System.Web.UI.WebControls.ObjectDataSource DS_ExerciseType;
    protected global::System.Web.UI.WebControls.ObjectDataSource ods_UniversityList;
}
