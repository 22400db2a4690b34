public partial class Admin_ResourceManage_Controls_ResourceListControl {
    protected System.Web.UI.WebControls.RadioButton rbtMy;
    protected Admin_ResourceManage_Controls_DropDownControl DropDownControl1;
    protected System.Web.UI.WebControls.RadioButton rbtInherit;
    protected Admin_ResourceManage_Controls_InheritDropDownControl InheritDropDownControl1;
    protected System.Web.UI.WebControls.MultiView MultiView1;
    protected System.Web.UI.WebControls.View Browse;
    protected TALRENIX.LMS.Controls.Public.CustomGridView gv_Resources;
    protected System.Web.UI.WebControls.Label Label1;
    protected System.Web.UI.WebControls.TextBox txtFilename;
    protected System.Web.UI.WebControls.Label lbExtension;
    protected System.Web.UI.WebControls.RequiredFieldValidator rfvFileName;
    protected System.Web.UI.WebControls.RegularExpressionValidator rev_FileName3;
    protected System.Web.UI.WebControls.HiddenField lbFileNameComparison;
    protected System.Web.UI.WebControls.Label lbFileName;
    protected System.Web.UI.WebControls.LinkButton lbDelete;
    protected Ascx_PageSet PageSet1;
    protected System.Web.UI.WebControls.View Select;
    protected System.Web.UI.WebControls.GridView gv_ResourceAndRadio;
    protected Ascx_PageSet PageSet2;
}
