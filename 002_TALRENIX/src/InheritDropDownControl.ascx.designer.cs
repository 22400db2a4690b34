public partial class Admin_ResourceManage_Controls_InheritDropDownControl {
    protected System.Web.UI.WebControls.DropDownList DropDownList1;
    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
}
