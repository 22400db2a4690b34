public partial class Address_AddressIndex
{
    protected global::System.Web.UI.WebControls.LinkButton deleteLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton EmailLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton MessageLinkButton;
    protected global::System.Web.UI.WebControls.Label search;
    protected global::System.Web.UI.WebControls.LinkButton MobileLinkButton;
    protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
    protected global::System.Web.UI.WebControls.TextBox QueryTextBox;
    protected global::System.Web.UI.WebControls.DropDownList queryddl;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
