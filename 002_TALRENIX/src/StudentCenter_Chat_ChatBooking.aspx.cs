/*
 * Lists chat rooms with no course restriction: on every load it passes the session user's id and
 * course id 0. 0 is also the value CourseID returns when unset.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_Chat_ChatBooking:System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
        ChatRoomList1.StudentID = WebSession.User.UserID;
        ChatRoomList1.CourseID = 0;
    }
}
