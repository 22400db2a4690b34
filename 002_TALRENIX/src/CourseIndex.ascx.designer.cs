public partial class StudentCenter_Controls_CourseIndex
{
    protected global::System.Web.UI.WebControls.Literal liCourse;
    protected global::System.Web.UI.WebControls.Literal liSpeciality;
    protected global::System.Web.UI.WebControls.DropDownList ddlCourse;
    protected global::System.Web.UI.WebControls.LinkButton lbtnChat;
    protected global::System.Web.UI.WebControls.LinkButton lbtnOfflineJob;
    protected global::System.Web.UI.WebControls.LinkButton lbtnOnlineJob;
    protected global::System.Web.UI.WebControls.LinkButton lbtnCourseWare;
    protected global::System.Web.UI.WebControls.LinkButton lbtnArticle;
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.View View1;
    protected global::System.Web.UI.WebControls.View View2;
    protected global::System.Web.UI.WebControls.View View3;
    protected global::System.Web.UI.WebControls.View View4;
    protected global::System.Web.UI.WebControls.View View5;
    protected global::StudentCenter_LearningData_LearningData LearningData1;
    protected global::StudentCenter_Controls_Inquiry_QueryList QueryList1;
}
