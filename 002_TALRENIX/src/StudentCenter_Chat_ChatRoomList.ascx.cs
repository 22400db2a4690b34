/*
 * Shows chat plans for a student, with per-row booking, cancel and enter controls. Hosts must set
 * StudentID before the control renders. CourseID defaults to 0. OnPreRender binds the grid unless
 * a row command has already reloaded it during the same request; IsNeedDataBound tracks this.
 * RowDataBound derives each row's button states from its booking flag, capacity, booking deadline
 * and the chat's time window. RowCommand books or cancels through the static logic objects, shows
 * a message and rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Chat;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Chat.Exceptions;

public partial class StudentCenter_Chat_ChatRoomList : System.Web.UI.UserControl {

    #region 视图参数
    /// <summary>
    /// These two static readonly instances are shared by every instance of this control and every
    /// request.
    /// </summary>
    private static readonly Tb_e_ChatPlanLogic ChatPlanLogic = new Tb_e_ChatPlanLogic();
    private static readonly Tb_r_ChatBookingLogic ChatBookingLogic = new Tb_r_ChatBookingLogic();


    /// <summary>
    /// This flag is per request. RowCommand sets it to false after reloading, so OnPreRender does
    /// not bind a second time.
    /// </summary>
    private bool IsNeedDataBound = true;

    public int CourseID {
        get{
            if (ViewState["CourseID"] == null) {
                ViewState["CourseID"] = 0;
            }
            return (int) ViewState["CourseID"]; 
        }
        set {
            ViewState["CourseID"] = value;
        }
    }
    /// <summary>
    /// The getter throws when StudentID was never set, so a host that forgets it fails when the
    /// grid loads.
    /// </summary>
    public int StudentID {
        get {
            if (ViewState["StudentID"] == null) {
                throw new ArgumentNullException("StudentID");
            }
            return (int) ViewState["StudentID"];
        }
        set {
            ViewState["StudentID"] = value;
        }
    }
    #endregion

    #region 页面事件
    /// <summary>
    /// Binding happens in PreRender, after postback events, so the grid shows data current after
    /// any booking or cancel in this request.
    /// </summary>
    protected override void OnPreRender(EventArgs e) {
        base.OnPreRender(e);

        if (IsNeedDataBound) {
            this.LoadData();
        }
    }
    protected override void OnLoad(EventArgs e) {
        base.OnLoad(e);
    }

    #endregion
    private void LoadData() {
        GridViewTb_e_ChatPlan.DataSource = ChatPlanLogic.GetStaringChatListForStudent(CourseID, StudentID);
        GridViewTb_e_ChatPlan.DataBind();
    }
    /// <summary>
    /// Returns true only for a booked row whose status text is "-2", the same condition
    /// RowDataBound uses to enable the enter link.
    /// </summary>
    protected bool CanEnterChat(bool bookStatus, string extPlanStatus) {
        if (bookStatus && extPlanStatus == "-2") {
            return true;
        }else {
            return false;
        }
    }
    protected void GridViewTb_e_ChatPlan_RowDataBound(object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {

            DataRowView view = (DataRowView)e.Row.DataItem;
            
            //真确的判定是否需要启用预约功能
            //1、通过 IsBooking 客户的判定，判定是是否被预约
            bool _canBooking=true;//开启预约
            // These unboxing casts need the columns to hold Int32 values exactly; any other type
            // throws an InvalidCastException.
            bool _isBooking = ((int) view["IsBooking"] == 1);//whether booking or not.
            if (_isBooking) _canBooking = false;//预约不能，变为false

            //2、通过 Capacity BookingNum 判定活动签到话剧是否以满员
            int capacity = (int)view["Capacity"];
            int bookingNum = (int)view["BookingNum"];
            // A full plan disables booking. For example, capacity 20 with 20 bookings gives 20 <=
            // 20.
            if (capacity <= bookingNum) _canBooking = false;


            //通过 BeginTime,BookEndTime判定预约时间状态

            DateTime beginTime = (DateTime)view["BeginTime"];
            int chatSpan = (int)view["ChatSpan"];
            DateTime bookEndTime = (DateTime)view["BookEndTime"];

            if (bookEndTime < DateTime.Now)//已过报名截至日期
                _canBooking = false;

            // The end of the chat is its begin time plus ChatSpan minutes. Booking closes once
            // that moment has passed, even if the booking deadline has not.
            if (beginTime.AddMinutes(chatSpan) < DateTime.Now)//以过活动截至时间
                _canBooking = false;


            //设置 btnBooking 预约控件状态
            Button btnBooking = (Button)e.Row.FindControl("btnBooking");
            if (btnBooking != null) {
                btnBooking.Enabled = _canBooking;
            }




            //开启预约取消功能的判定
            bool _canCancel = true;//是否可以取消
            // Cancel is allowed only for a booked row whose chat has not yet ended.
            if (!_isBooking) _canCancel = false;
            if (beginTime.AddMinutes(chatSpan) < DateTime.Now) _canCancel = false;//活动已经结束

            //设置 btnCancelBooking 预约控件状态

            btnBooking = (Button)e.Row.FindControl("btnCancleBooking");
            if (btnBooking != null) {
                btnBooking.Enabled = _canCancel;
            }


            //enterChat
            DateTime beginEnd = beginTime.AddMinutes(chatSpan);
            TimeSpan timeSpan = DateTime.Now.Subtract(beginEnd);
            int extPlan;
            if (timeSpan.Ticks>0) {
                extPlan = -1;
            }else {
                timeSpan = DateTime.Now.Subtract(beginTime);
                if (timeSpan.Ticks < 0) {
                    extPlan = 1;
                }else {
                    extPlan = -2;
                }
            }


            HyperLink hlEnterChat = (HyperLink)e.Row.FindControl("hlEnter");
            if (hlEnterChat != null) {
                // The link is enabled only for a booked row during the chat window.
                hlEnterChat.Enabled = (_isBooking && extPlan == -2);
                if (!hlEnterChat.Enabled) {
                    // A disabled link gets "#" so its stored address is no longer rendered.
                    hlEnterChat.NavigateUrl = "#";
                }
            }
        }
    }
    protected void GridViewTb_e_ChatPlan_RowCommand(object sender, GridViewCommandEventArgs e) {
        // The argument is parsed before the try block, so a FormatException from a non-numeric
        // argument is not caught here.
        int chatPlanId = Convert.ToInt32(e.CommandArgument);
        try {
            string message = null;
            switch (e.CommandName) {
                case "booking":
                    // Books for the session's student rather than the StudentID property;
                    // cancelling passes only the plan id.
                    ChatBookingLogic.ChatBooking(chatPlanId, WebSession.Student.UserID);
                    message = "交流活动预约成功！";
                    break;
                case "cancelbooking":
                    ChatBookingLogic.ChatCancelBooking(chatPlanId);
                    message = "交流活动预约取消成功！";
                    break;
                default:
                        break;
            }
            JsUtility.MessageBox(message, Page);

            // Reloads here and clears the flag, because OnPreRender runs after this event and
            // would otherwise bind again.
            this.LoadData();
            this.IsNeedDataBound = false;

        }catch(Tb_r_ChatBookingForbidden exc){
            JsUtility.MessageBox(exc.Message, Page);
            return;
        }
    }
}
