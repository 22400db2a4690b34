using System.Web.UI;

public partial class Inquiry_list : System.Web.UI.Page
{
}
