/*
 * User control that selects a time range with a begin textbox and an end textbox, each opening a
 * client-side date picker. A title and the visibility of each box are kept in view state.
 * ConditionDesc joins the title and the visible bounds into a readable description. On the first
 * request both boxes start at the current time and are linked so that begin cannot pass end and
 * end cannot precede begin. The picker script is registered on every load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.WebBase;

public partial class Admin_Log_StaDataExport_Controls_DatetimeScope : System.Web.UI.UserControl
{
    /// <summary>
    /// Rebuilt on each ConditionDesc read; it keeps nothing between reads.
    /// </summary>
    private string strConditionDesc;

    /// <summary>
    /// Returns an empty string when never set.
    /// </summary>
    public string getTitle
    {
        get
        {
            if (ViewState["strTitle"] == null)
            {
                ViewState["strTitle"] = "";
            }
            return ViewState["strTitle"].ToString();
        }
        set
        {
            ViewState["strTitle"] = value;
        }
    }
    /// <summary>
    /// Defaults to true, so both boxes show unless the host page turns them off.
    /// </summary>
    public bool ShowDatetimeEnd
    {
        get
        {
            if (ViewState["ShowDatetimeEnd"] == null)
            {
                ViewState["ShowDatetimeEnd"] = true;
            }
            return (bool)ViewState["ShowDatetimeEnd"];
        }
        set
        {
            ViewState["ShowDatetimeEnd"] = value;
        }
    }
    public bool ShowDatetimeBegin
    {
        get
        {
            if (ViewState["ShowDatetimeBegin"] == null)
            {
                ViewState["ShowDatetimeBegin"] = true;
            }
            return (bool)ViewState["ShowDatetimeBegin"];
        }
        set
        {
            ViewState["ShowDatetimeBegin"] = value;
        }
    }

    /// <summary>
    /// Returns the raw textbox text, so callers parse it themselves. It holds the yyyy-MM-dd
    /// HH:mm:ss value written on the first request, or whatever the picker later fills in.
    /// </summary>
    public string BeginDateTime
    {
        get
        {
            return BeginDate.Text;
        }
    }

    public string EndDateTime
    {
        get
        {
            return EndDate.Text;
        }
    }

    public string ConditionDesc
    {
        get
        {
            // Example: title T with both bounds shown gives "T 自 B 至 E". With only the end shown
            // it gives "T 至 E", and with neither shown it is just T.
            strConditionDesc = getTitle;
            if (ShowDatetimeBegin)
            {
                strConditionDesc = strConditionDesc + " 自 " + BeginDateTime;
            }

            if (ShowDatetimeEnd)
            {
                strConditionDesc = strConditionDesc + " 至 " + EndDateTime;
            }

            return strConditionDesc;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both boxes take the same moment, so the initial range has zero width.
            BeginDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            EndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Visibility is applied only on the first request, so ShowDatetimeBegin and
            // ShowDatetimeEnd must be assigned before this Page_Load runs.
            BeginDate.Visible = ShowDatetimeBegin;
            EndDate.Visible = ShowDatetimeEnd;
            SetDateTimeTextBoxAttribute();
        }

        string str = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // Registered on every load, postbacks included, under the key "datetimejs", so the script
        // tag appears only once per page.
        this.Page.RegisterClientScriptBlock("datetimejs", string.Format(str, WebUtility.AppPath));
    }

    private void SetDateTimeTextBoxAttribute()
    {
        TextBox datetimeControl = null;
        TextBox datetimeControl1 = null;

        datetimeControl = BeginDate;
        datetimeControl1 = EndDate;
        if (datetimeControl != null)
        {
            datetimeControl.Attributes.Add("readonly", "");
            datetimeControl.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            datetimeControl.Attributes.Add("class", "Wdate");
            // The #F{...} expressions read the other box by its ClientID, so each box's limit
            // follows the other box's current value.
            datetimeControl.Attributes.Add("MAXDATE", "#F{$('" + datetimeControl1.ClientID + "').value}");
            // Once a begin date is picked, focus moves to the end box, which opens its picker. The
            // end box has no such follow-on.
            datetimeControl.Attributes.Add("onPicked", "$('" + datetimeControl1.ClientID + "').onfocus()");
        }
        if (datetimeControl1 != null)
        {
            datetimeControl1.Attributes.Add("readonly", "");
            datetimeControl1.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            datetimeControl1.Attributes.Add("MINDATE", "#F{$('" + datetimeControl.ClientID + "').value}");
            datetimeControl1.Attributes.Add("class", "Wdate");
        }
    }
}
