/*
 * Sets up the courseware plug-in dictionary page. Page_Load describes table rs_e_CwPlugIn and its
 * code and name headings in a DictionaryEntity for Dictionary1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Dictionary;

public partial class Admin_CoursewareManager_Dictionary_CwPlugIn : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //动态提供字典表格中“字典表名”、“字典名称”、“字典代码”、“字典表名”的名称
        DictionaryEntity dict = new DictionaryEntity();
        dict.TableEnglishName = "rs_e_CwPlugIn";
        dict.TableChinaName = "课件插件";
        dict.ColumnCodeText = "插件代码";
        dict.ColumnNameText = "插件名称";
        // The entity is rebuilt and reassigned on every request.
        this.Dictionary1.Dictionary = dict;
    }
}
