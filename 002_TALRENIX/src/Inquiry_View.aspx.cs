using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Inquiry_View : System.Web.UI.Page
{
}
