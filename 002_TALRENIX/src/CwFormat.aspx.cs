/*
 * Sets up the media format dictionary page. Page_Load builds a DictionaryEntity for table
 * rs_e_CwFormat with its caption and code and name headings, then assigns it to Dictionary1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Dictionary;

public partial class Admin_CoursewareManager_Dictionary_CwFormat : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //动态提供字典表格中“字典表名”、“字典名称”、“字典代码”、“字典表名”的名称
        DictionaryEntity dict = new DictionaryEntity();
        dict.TableEnglishName = "rs_e_CwFormat";
        dict.TableChinaName = "媒体格式";
        dict.ColumnCodeText = "格式代码";
        dict.ColumnNameText = "格式名称";
        // There is no IsPostBack check, so this assignment runs on every request.
        this.Dictionary1.Dictionary = dict;
    }
}
