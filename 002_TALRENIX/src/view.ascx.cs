/*
 * Renders a questionnaire for the current user, or a preview when mode=preview. The filler's name
 * and type are worked out lazily from the session and cached in ViewState. Anonymous logins,
 * marked by InquiryUnknow: in the login name, get a prefixed name and the type UnKnow, and
 * students are named by their student code. When the view builder raises InqueryViewException, its
 * message is wrapped in a tip box whose buttons depend on the query's IsDisplayResult. Whatever
 * HTML has been gathered ends up in InnerHtml.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;
using System.Text;
using TALRENIX.LMS.BusinessLogic.Logging;

public class Inquiry_Controls_view : System.Web.UI.UserControl
{
    #region Private Constant Variable
    /// <summary>
    /// {0} takes the message text and {1} the button markup, picked by the GetMsgString overloads.
    /// </summary>
    private const string MsgTipFormat =@"
        <div class='thirdPageCon'>
			<div class='infoTit'>
				<ul class='infoTitUl'>
					<li class='infoMainTit'>
						提示：{0}
					</li>
					<li class='infoSubTit'></li>
				</ul>
			</div>
            <div class='okDiv' id='divButton'>
                {1}
            </div>
            <div class='rightBottom'></div>
        </div>";

    /// <summary>
    /// {0} is the application path, used to load Inquiry.js, which the 查看结果 button calls through
    /// ViewStatResult.
    /// </summary>
    private const string ShowViewResultFormat =@"
                    <script language='javascript' src='{0}/JScript/Inquiry.js'></script>
                    <input type='button' value='查看结果' class='btn4' onclick='ViewStatResult();'/>
					<input type='button' value='关　闭' class='btn4' onclick='javascript:window.close();'/>";
    private const string NotShowViewResultFormat = @"
                 <input type='button' value='关　闭' class='btn4' onclick='javascript:window.close();'/>";


    #endregion

    protected string InnerHtml = "";
    /// <summary>
    /// Computed only when ViewState holds no value, then reused on postbacks; a value set through
    /// the setter takes precedence.
    /// </summary>
    public string UserName
    {
        get
        {
            if (this.ViewState["UserName"] == null)
            {
                this.ViewState["UserName"] = WebSession.User.LoginName;//使用登录名作为填写人的标识，学员用学籍编号（同保存答卷时）

                if (IsInquiryUnknow)
                {
                    // Keeps the text after the first colon, e.g. "InquiryUnknow:guest01" becomes
                    // 匿名：guest01.
                    this.ViewState["UserName"] = "匿名："+WebSession.User.LoginName.Substring(WebSession.User.LoginName.IndexOf(":")+1);
                }
                else if (WebSession.User is TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo)
                {
                    this.ViewState["UserName"] = WebSession.StudentSchoolInfomation.StudentCode;
                }

            }
            return this.ViewState["UserName"].ToString();
        }
        set
        {
            this.ViewState["UserName"] = value;
        }
    }

    /// <summary>
    /// True when the marker appears anywhere in the login name, not only at its start.
    /// </summary>
    bool IsInquiryUnknow
    {
        get
        {

            return WebSession.User.LoginName.IndexOf("InquiryUnknow:") == -1 ? false : true;


        }
    }

    /// <summary>
    /// Cached in ViewState like UserName; it holds the enum name of the session user's type, or
    /// UnKnow for anonymous logins.
    /// </summary>
    public string UserType
    {
        get
        {
            if (this.ViewState["UserType"] == null)
            {
                this.ViewState["UserType"] = Enum.GetName(WebSession.User.UserType.GetType(), WebSession.User.UserType);
                if (IsInquiryUnknow)
                {
                    this.ViewState["UserType"] = "UnKnow";
                }
            }
            return this.ViewState["UserType"].ToString();
        }
        set
        {
            this.ViewState["UserType"] = value;
        }
    }

    #region Private Method
    /// <summary>
    /// Only IsDisplayResult equal to 1 adds the view-result button; any other value gives just the
    /// close button.
    /// </summary>
    private static string GetMsgString(Tb_e_Query query,string msg)
    {
        if (query.IsDisplayResult==1 )
        {
            return string.Format(MsgTipFormat, msg
                , string.Format(ShowViewResultFormat, WebUtility.AppPath));
        }
        return string.Format(MsgTipFormat, msg
                , NotShowViewResultFormat);
    }

    /// <summary>
    /// Used when the exception carries no query, so only the close button is offered.
    /// </summary>
    private static string GetMsgString(string msg)
    {
        return string.Format(MsgTipFormat, msg
                , NotShowViewResultFormat);
    }

    #endregion

    #region Pages

    protected void Page_Load(object sender, EventArgs e)
    {
        
        int QueryID = 0;

        // A missing or non-numeric QueryID skips all rendering and throws below.
        if (int.TryParse(Request.QueryString["QueryID"], out QueryID))
        {
            StringBuilder sb = new StringBuilder();
            // Read once here, so the lazy ViewState lookup runs before the view builder is called.
            string UserName = this.UserName;
            string UserType = this.UserType;
            try
            {
                // Preview mode takes only the QueryID and ignores the user and resource values.
                if (Request.QueryString["mode"] == "preview")
                {
                    sb.Append(InquiryViewManager.GetResponseViewPreView(QueryID));
                }
                else
                {
                    sb.Append(InquiryViewManager.GetResponseView(QueryID, UserName, UserType, Request.QueryString["ResourceType"], Request.QueryString["ResourceCode"]));
                }
            }
            catch (TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions.InqueryViewException ex)
            {
                // The exception's Query decides which overload builds the tip box.
                if (ex.Query == null)
                {
                    sb.Append(GetMsgString(ex.Message));
                }
                else
                {
                    sb.Append(GetMsgString(ex.Query, ex.Message));
                }
            }
            finally
            {
            
                // Runs on every exit from the try, so InnerHtml is set even when another exception
                // type escapes; in that case it holds whatever sb had gathered.
                this.InnerHtml = sb.ToString();
            }
        }
        else
        {
            throw new Exception("问卷调查页面出错，原因：问卷参数无效！");
        }
    }

    #endregion
}
