public partial class StudentCenter_Controls_adsSmallLocation
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivAd;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
    protected global::System.Web.UI.WebControls.HyperLink hlExam;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
    protected global::System.Web.UI.WebControls.Image Image2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div3;
    protected global::System.Web.UI.WebControls.Image Image5;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div4;
    protected global::System.Web.UI.WebControls.Image Image4;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div5;
    protected global::System.Web.UI.WebControls.Image Image3;
}
