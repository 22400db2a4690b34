/*
 * Works out the player kind from the "url" query value's extension and writes a script block that
 * calls callplay with the URL and that kind. EncodeJsString escapes the URL so it stays inside the
 * single-quoted script string.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.WebBase;

public partial class StudentCenter_p_learning_play : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string cscript = "";
        string type = "";
        string types = "";
        // A missing url parameter throws NullReferenceException here.
        string strsendurl = Request.QueryString["url"].ToString();
        type = strsendurl.Substring(strsendurl.LastIndexOf(".") + 1).ToLower();

        // The kinds are "0" for Windows media, "1" for RealMedia and "2" for csf/csx; any other
        // extension passes an empty kind.
        switch (type)
        {
            case "wmv":
            case "asf":
            case "wma":
                types = "0";
                break;

            case "rmvb":
            case "rm":
                types = "1";
                break;

            case "csf":
            case "csx":
                types = "2";
               
                // Keeps the text from "omsp" onward, lowercased; without "?omsp", LastIndexOf
                // gives -1, so the whole URL is kept, lowercased.
                strsendurl = strsendurl.Substring(strsendurl.LastIndexOf("?omsp") + 1).ToLower();
                break;

            default:
                break;
        }

        cscript = "callplay('" + EncodeJsString(strsendurl) + "','" + types + "');";
        Literal1.Text = "<script language=javascript>" + cscript + "</script>";
    }

    private static string EncodeJsString(string value)
    {
        StringBuilder sb = new StringBuilder(value.Length);
        foreach (char c in value)
        {
            if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')
                || "/:.-_?=%,;~+#@!*()$ ".IndexOf(c) >= 0)
            {
                sb.Append(c);
            }
            else
            {
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
        }
        return sb.ToString();
    }
   
}
