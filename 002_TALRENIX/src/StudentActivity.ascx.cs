/*
 * Fills a list of student activity links. The bVisible flag, set by a containing control before
 * this Load runs, decides whether a fixed external link is written into Liapnk. University code
 * 10048 also hides the openClassmate element.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic;

public partial class StudentCenter_Controls_StudentActivity : System.Web.UI.UserControl
{
    protected System.Web.UI.HtmlControls.HtmlGenericControl openClassmate;
    protected System.Web.UI.WebControls.Literal Liapnk;
    private bool _bVisible = true;

    public bool bVisible
    {
        get
        {
            return _bVisible;
        }
        set
        {
            _bVisible = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Liapnk is rewritten on every request, postbacks included, so the parent's flag applies
        // each time.
        if (_bVisible)
        {
            this.Liapnk.Text = "<li><a href='http://www.portal.example/new_homepages/apnk/index.htm' target='_blank'>百年奥鹏内刊</a></li>";
        }
        else
        {
            this.Liapnk.Text = "";
        }

        var schoolInfo = WebSession.StudentSchoolInfomation;
        if (schoolInfo.UniversityCode == "10048")
        {
            openClassmate.Visible = false;
        }
    }
}
