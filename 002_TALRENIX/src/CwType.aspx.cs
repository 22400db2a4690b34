using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Dictionary;

public partial class Admin_CoursewareManager_Dictionary_CwType : System.Web.UI.Page
{
    /// <summary>
    /// The shared Dictionary control edits the table named here. The search filter reads it and
    /// treats code '07' specially.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //动态提供字典表格中“字典表名”、“字典名称”、“字典代码”、“字典表名”的名称
        DictionaryEntity dict = new DictionaryEntity();
        dict.TableEnglishName = "rs_e_CwType";
        dict.TableChinaName = "课件类型";
        dict.ColumnCodeText = "课件类型代码";
        dict.ColumnNameText = "课件类型名称";
        this.Dictionary1.Dictionary = dict;
    }
}
