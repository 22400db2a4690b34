/*
 * Hosts ChatRoomList1 for a single course. On every load, including postbacks, it requires a
 * non-empty CourseID query value and passes it to the list, with the session student's user id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Chat_UC_CourseChatBooking : System.Web.UI.UserControl {
    protected void Page_Load(object sender, EventArgs e) {
        if (string.IsNullOrEmpty(this.Request.QueryString["CourseID"])) {
            throw new ArgumentNullException("CourseID");
        }
        ChatRoomList1.StudentID = WebSession.Student.UserID;
        // Convert.ToInt32 throws a FormatException for a CourseID that is present but not numeric.
        ChatRoomList1.CourseID = Convert.ToInt32(Request.QueryString["CourseID"]);
    }
}
