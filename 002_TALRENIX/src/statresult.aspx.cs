using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Inquiry_statresult : System.Web.UI.Page
{
}
