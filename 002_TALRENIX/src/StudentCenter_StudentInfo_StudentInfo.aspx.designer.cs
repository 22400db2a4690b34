public partial class StudentCenter_StudentInfo_StudentInfo
{
    protected global::System.Web.UI.WebControls.Label lblBasicInfo;
    protected global::System.Web.UI.WebControls.Label lblPreInfo;
    protected global::System.Web.UI.WebControls.Label lblContact;
    protected global::System.Web.UI.WebControls.Label lblphoto;
}
