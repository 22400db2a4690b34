using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class TeacherCenter_Inquiry_Resources_R2:System.Web.UI.Page 
{
    
 
}
