using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.WebBase;

public partial class TeacherCenter_Inquiry_Tb_r_QueryPublishObject_Controlers_R2:TALRENIX.LMS.WebBase.BasePage 
{
    
}
