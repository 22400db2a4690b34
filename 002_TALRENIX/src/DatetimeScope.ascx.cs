/*
 * Implements a date-time range picker made of two text boxes. It exposes the raw begin and end
 * text, plus a summary (ConditionDesc) that includes only the ends currently marked as shown. On
 * the first load both boxes are filled with the current time and made read-only. Client attributes
 * are then added so a WdatePicker script supplies the values and keeps the begin value no later
 * than the end value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.WebBase.Context;
using TALRENIX.LMS.WebBase;

public partial class Admin_StaDataExport_Controls_DatetimeScope : System.Web.UI.UserControl
{
    /// <summary>
    /// Rebuilt on every ConditionDesc read; it holds no state between calls.
    /// </summary>
    private string strConditionDesc;

    /// <summary>
    /// 对象标题
    /// </summary>
    public string getTitle
    {
        // The default title is stored in view state on first read so it persists across postbacks.
        get
        {
            if (ViewState["strTitle"] == null)
            {
                ViewState["strTitle"] = "选择课程";
            }
            return ViewState["strTitle"].ToString();
        }
        set
        {
            ViewState["strTitle"] = value;
        }
    }

    public bool ShowDatetimeEnd
    {
        get
        {
            // Both flags default to true and are kept in view state; they control box visibility
            // on the first load and which ends appear in ConditionDesc.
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

    public string BeginDateTime
    {
        get
        {
            // Returns the box text as typed or picked, unparsed; callers convert it themselves.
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
            // For example, with both ends shown the result is "title: 自 <begin> 至 <end>"; a hidden
            // end is left out of the text entirely.
            strConditionDesc = getTitle + ":";
            if (ShowDatetimeBegin)
            {
                strConditionDesc += " 自 " + BeginDateTime;
            }

            if (ShowDatetimeEnd)
            {
                strConditionDesc += " 至 " + EndDateTime;
            }

            return strConditionDesc;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            LiteralTitle.Text = getTitle + "：";

            // The initial text uses the same yyyy-MM-dd HH:mm:ss layout as the picker pattern
            // below, so the begin and end values start equal.
            BeginDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            EndDate.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Visibility is applied only here, so changing ShowDatetimeBegin or ShowDatetimeEnd
            // after the first load changes ConditionDesc but not which boxes are visible.
            BeginDate.Visible = ShowDatetimeBegin;
            EndDate.Visible = ShowDatetimeEnd;

            SetDateTimeTextBoxAttribute();
        }
    }

    private void SetDateTimeTextBoxAttribute()
    {
        TextBox tbUpperDate = null;
        TextBox tbLowerDate = null;

        tbUpperDate = BeginDate;
        tbLowerDate = EndDate;

        if (tbUpperDate != null)
        {
            // Read-only keeps typing out, so the value comes from the picker opened on focus.
            tbUpperDate.Attributes.Add("readonly", "");
            tbUpperDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            tbUpperDate.Attributes.Add("class", "Wdate");
            // The begin box's maximum is bound to the end box's current value by its client id,
            // and picking a begin date moves focus to the end box so its picker opens next.
            tbUpperDate.Attributes.Add("MAXDATE", "#F{$('" + tbLowerDate.ClientID + "').value}");
            tbUpperDate.Attributes.Add("onPicked", "$('" + tbLowerDate.ClientID + "').onfocus()");
        }
        if (tbLowerDate != null)
        {
            tbLowerDate.Attributes.Add("readonly", "");
            tbLowerDate.Attributes.Add("onfocus", "new WdatePicker(this,'%Y-%M-%D %h:%m:%s',true)");
            // The end box's minimum is bound to the begin box's current value, closing the range
            // from the other side.
            tbLowerDate.Attributes.Add("MINDATE", "#F{$('" + tbUpperDate.ClientID + "').value}");
            tbLowerDate.Attributes.Add("class", "Wdate");
        }

        string js = "  <script language=\"javascript\" type=\"text/javascript\" src=\"{0}/DateControl/WdatePicker.js\"></script>";
        // The fixed key "datetimejs" lets the script include be emitted once per page even when
        // several date controls register it.
        Page.RegisterClientScriptBlock("datetimejs", string.Format(js, WebUtility.AppPath));
    }
}
