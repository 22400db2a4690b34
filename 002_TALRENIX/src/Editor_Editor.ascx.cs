/*
 * Renders a rich-text editor user control. It adds the editor stylesheet and scripts to the page
 * header, passes the initial text to client script, and reads the edited text back from the posted
 * "edit" field. Upload settings assigned through the write-only config properties collect in a
 * hashtable. Page_Load stores that hashtable in session under "Editor.Config", where the upload
 * page reads it. The base path and display options live in view state, so they survive postbacks.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Editor_Editor : System.Web.UI.UserControl
{
    /// <summary>
    /// Upload settings keyed by property name. Each setter uses Hashtable.Add, so assigning the
    /// same property twice on one instance throws ArgumentException for the duplicate key.
    /// </summary>
    Hashtable htEditorConfig = new Hashtable();

    public Editor_Editor()
    {
    }

    #region Config------
    public string ImageType
    {
        set { htEditorConfig.Add("ImageType", value); }
    }

    public string FlashType
    {
        set { htEditorConfig.Add("FlashType", value); }
    }

    public string MediaType
    {
        set { htEditorConfig.Add("MediaType", value); }
    }

    public string RmType
    {
        set { htEditorConfig.Add("RmType", value); }
    }

    public string FileAttachmentType
    {
        set { htEditorConfig.Add("FileAttachmentType", value); }
    }

    public string AttachmentPath
    {
        set { htEditorConfig.Add("AttachmentPath", value); }
    }

    public string AttachmentUrl
    {
        // "~" is replaced by the application path; for example, "~/upload" under an application at
        // "/lms" becomes "/lms/upload".
        set { htEditorConfig.Add("AttachmentUrl", value.Replace("~", AppPath)); }
    }

    public int AttachmentSize
    {
        // The upload page reads this as a limit in kilobytes.
        set { htEditorConfig.Add("AttachmentSize", value); }
    }

    public string FileNamePre
    {
        set { htEditorConfig.Add("FileNamePre", value); }
    }

    #endregion

    ///<summary>
    ///基础地址
    ///</summary>
    public string BasePath
    {
        // Empty until set. A set value has its "~" expanded like AttachmentUrl, so the header
        // links built in OnPreRender resolve from the site root.
        get
        {
            if (this.ViewState["BasePath"] == null)
            {
                this.ViewState["BasePath"] = "";
            }
            return (string)this.ViewState["BasePath"];
        }
        set
        {
            this.ViewState["BasePath"] = value.Replace("~", AppPath);
        }
    }

    public bool IsUpAttachment
    {
        get
        {
            if (this.ViewState["IsUpAttachment"] == null)
            {
                this.ViewState["IsUpAttachment"] = false;
            }
            return (bool)(this.ViewState["IsUpAttachment"]);
        }
        set
        {
            this.ViewState["IsUpAttachment"] = value;
        }
    }

    /// <summary>
    /// CSS display value used by the markup: "block" shows the attachment controls and "none" hides
    /// them.
    /// </summary>
    protected string IsFileShow
    {
        get
        {
            if (IsUpAttachment)
            {
                return "block";
            }
            else
            {
                return "none";
            }
        }
    }

    public bool IsShowHtmlScript
    {
        get
        {
            if (this.ViewState["IsShowHtmlScript"] == null)
            {
                this.ViewState["IsShowHtmlScript"] = false;
            }
            return (bool)(this.ViewState["IsShowHtmlScript"]);
        }
        set
        {
            this.ViewState["IsShowHtmlScript"] = value;

        }
    }

    /// <summary>
    /// CSS display value for the HTML-source button, derived from IsShowHtmlScript in the same way.
    /// </summary>
    protected string IsShowHtmlButton
    {
        get
        {
            if (IsShowHtmlScript)
            {
                return "block";
            }
            else
            {
                return "none";
            }
        }
    }

    public int EditorHeight
    {
        get
        {
            // Defaults to 300 when never set.
            if (this.ViewState["EditorHeight"] == null)
            {
                this.ViewState["EditorHeight"] = 300;
            }
            return (int)(this.ViewState["EditorHeight"]);
        }
        set { this.ViewState["EditorHeight"] = value; }
    }




    public string Text
    {
        // Reads the posted form field "edit", so on a first request it returns "" rather than the
        // value last assigned.
        get { return getText(); }
        set
        {
            this.ViewState["Text"] = value;
            setText(value);
        }
    }

    public string EditorValidationGroup
    {
        set { this.CustomValidator1.ValidationGroup = value; }
    }

    /// <summary>
    /// A root application reports "/", which becomes "" so that "~/x" expands to "/x" and not
    /// "//x".
    /// </summary>
    private string AppPath
    {
        get
        {
            string appPath = HttpContext.Current.Request.ApplicationPath;
            return "/" == appPath ? "" : appPath;
        }
    }

    protected override void OnPreRender(EventArgs e)
    {
        // Page.Header is only available when the page has a server-side head element.
        Literal lit = new Literal();
        lit.Text = string.Format("<link href='{0}/CSS/edit.css' type='text/css' rel='stylesheet' />", BasePath);
        this.Page.Header.Controls.Add(lit);

        lit = new Literal();
        lit.Text = string.Format("<script src='{0}/Script/DhtmlEdit.js'></script>", BasePath);
        this.Page.Header.Controls.Add(lit);

        // txtVal is kept on the page but hidden.
        txtVal.Style.Add("display", "none");
        setText(Text);
        base.OnPreRender(e);
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every load so that the upload page, served in a separate request, can find the
        // settings. If this control has not loaded in the session, the upload page reports that
        // the configuration has expired.
        Session["Editor.Config"] = htEditorConfig;
    }


    private void setText(string text)
    {
        // Escapes backslashes first, so the backslashes added by the later replacements are not
        // doubled. It then escapes CRLF, double quotes and "</", which keeps the text inside the
        // double-quoted script string and stops it from closing the script block; for example,
        // a"b</p> becomes a\"b<\/p>. The key formats to "Editor", and a startup script whose key
        // is already registered is skipped, so the first setText call in a request decides the
        // text.
        this.Page.RegisterStartupScript(string.Format("Editor", this.ClientID), string.Format(@"<script language='javascript'>var SrcPath='{0}'; initText(""{1}"");</script><Script Src='{0}/Script/editor.js'></Script>", BasePath, text.Replace("\\", "\\\\").Replace("\r\n", "\\r\\n").Replace("\"", "\\\"").Replace("</", "<\\/")));

    }

    private string getText()
    {
        string text = string.Empty;
        if (Request["edit"] != null)
        {
            text = Request["edit"].ToString();
        }
        else
        {
            text = "";
        }
        return text;
    }

    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // Accepts every value, so this validator never fails its group.
        args.IsValid = true;
    }
}
