/*
 * Saves inquiry answers posted as XML in the request body and replies with an XML result. UserName
 * and UserType identify who answered. Anonymous visitors, recognised by the "InquiryUnknow:" login
 * prefix, are stored with a prefixed client address and the type "UnKnow". Other students are
 * stored by student code and all other users by login name. Both values are cached in view state.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using TALRENIX.LMS.BusinessLogic.Inquiry;
using TALRENIX.LMS.WebBase;

public partial class Inquiry_save : System.Web.UI.Page
{
    public string UserName
    {
        get
        {
            if (ViewState["UserName"] == null)
            {
                if (WebSession.User is TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo)
                {
                    if (IsInquiryUnknow)
			{
				// Keeps the text after the first ":", so "InquiryUnknow:" plus an address becomes
				// "匿名：" plus that address.
				ViewState["UserName"] = "匿名：" + WebSession.User.LoginName.Substring ( WebSession.User.LoginName.IndexOf (":")+1);
			}else
			{
				ViewState["UserName"] = WebSession.StudentSchoolInfomation.StudentCode;
			}
                }
                else
                {
                    ViewState["UserName"] = WebSession.User.LoginName;
                }
            }
            return ViewState["UserName"].ToString();
        }
        set
        {
            ViewState["UserName"] = value;
        }
    }

    private bool IsInquiryUnknow
    {
        get
        {
            return (WebSession.User.LoginName.IndexOf("InquiryUnknow:") > -1);
        }
    }

    public string UserType
    {
        get
        {
            if (ViewState["UserType"] == null)
            {
                // The enum name of the user's type, replaced below for anonymous visitors.
                ViewState["UserType"] = Enum.GetName(WebSession.User.UserType.GetType(), WebSession.User.UserType);
		if ( IsInquiryUnknow )
		{
                ViewState["UserType"] = "UnKnow";
		}
		
            }
            return ViewState["UserType"].ToString();
        }
        set
        {
            ViewState["UserType"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        Response.Expires = 0;
        Response.ContentType = "text/xml";
        Response.Charset = "UTF-8";
        string errormsg = "";
        XmlDataDocument xmlDoc = new XmlDataDocument();
        // With no resolver, external resources referenced by the posted XML are not fetched.
        xmlDoc.XmlResolver = null;
        try
        {
            xmlDoc.Load(Request.InputStream);
            InquiryViewManager.ViewSubmitResultSave(xmlDoc, UserName, UserType);
        }
        catch (Exception ex)
        {
            // Any failure in loading or saving is reported in the reply rather than thrown.
            errormsg = ex.Message;
        }
        finally
        {
            xmlDoc = null;
        }

        // IsSuccess is 1 with a success message, or 0 with the captured exception message.
        if (errormsg.Length == 0)
        {
            Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><Result><IsSuccess>1</IsSuccess><Msg>操作成功！</Msg></Result>");
        }
        else
        {
            Response.Write(string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><Result><IsSuccess>0</IsSuccess><Msg>操作失败！原因：{1}</Msg></Result>", 0, errormsg));
        }
        // End stops any further page output after the XML.
        Response.End();
    }
}
