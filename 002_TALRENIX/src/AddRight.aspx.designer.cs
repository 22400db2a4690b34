public partial class Address_AddRight
{
    protected global::System.Web.UI.WebControls.LinkButton deleteLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton EmailLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton MessageLinkButton;
    protected global::System.Web.UI.WebControls.Label search;
    protected global::System.Web.UI.WebControls.LinkButton MobileLinkButton;
    protected global::StudentCenter_Controls_adsLargeLocation AdsLargeLocation1;
    protected global::System.Web.UI.WebControls.TextBox QueryTextBox;
    protected global::System.Web.UI.WebControls.DropDownList queryddl;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
