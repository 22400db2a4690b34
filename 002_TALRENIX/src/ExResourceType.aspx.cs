/*
 * Gives the dictionary editor WebLogDictionary1 the resource type table and its column captions.
 * The entity is rebuilt on every request, postbacks included.
 */
using TALRENIX.LMS.WebBase;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic;
using TALRENIX.LMS.BusinessEntities;
using System.Collections.Generic;
using TALRENIX.LMS.Controls;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.BusinessLogic.Teaching;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Dictionary;
using TALRENIX.LMS.BusinessEntities.Dictionary;
public partial class Admin_Dictionray_ExResourceType : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Assigned during the page's Load, which comes before the editor control's Load, so the
        // editor reads this entity rather than an empty one.
        DictionaryEntity Dictionary = new DictionaryEntity();
        Dictionary.TableEnglishName = "ex_b_ResourceType";
        Dictionary.TableChinaName = "资源类型";
        Dictionary.ColumnCodeText = "资源类型代码";
        Dictionary.ColumnNameText = "资源类型名称";
        this.WebLogDictionary1.Dictionary = Dictionary;

    }
}
