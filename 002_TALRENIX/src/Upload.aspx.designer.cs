public partial class Admin_ResourceManage_Upload {
    protected System.Web.UI.WebControls.Content PageContent;
    protected System.Web.UI.WebControls.RadioButton rbtMy;
    protected Admin_ResourceManage_Controls_DropDownControl DropDownControl1;
    protected System.Web.UI.WebControls.RadioButton rbtInherit;
    protected Admin_ResourceManage_Controls_InheritDropDownControl InheritDropDownControl1;
    protected System.Web.UI.WebControls.FileUpload ful_File1;
    protected System.Web.UI.WebControls.RegularExpressionValidator rev_FileName1;
    protected System.Web.UI.WebControls.FileUpload ful_File2;
    protected System.Web.UI.WebControls.RegularExpressionValidator rev_FileName2;
    protected System.Web.UI.WebControls.FileUpload ful_File3;
    protected System.Web.UI.WebControls.RegularExpressionValidator rev_FileName3;
    protected System.Web.UI.WebControls.FileUpload ful_File4;
    protected System.Web.UI.WebControls.RegularExpressionValidator rev_FileName4;
    protected System.Web.UI.WebControls.FileUpload ful_File5;
    protected System.Web.UI.WebControls.RegularExpressionValidator rev_FileName5;
    protected System.Web.UI.WebControls.CheckBox cbIsCoerce;
    protected System.Web.UI.WebControls.Button btn_UpLoad;
}
