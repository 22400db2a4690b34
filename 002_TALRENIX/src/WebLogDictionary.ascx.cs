/*
 * Edits one code table's entries through a grid, a details view and an object data source, driven
 * by the DictionaryEntity the host page puts in Dictionary. Before each insert and delete, the
 * entry is stamped with the table's English and Chinese names; before each update, with the
 * English name only. An insert whose code already exists in the table is cancelled with a message.
 * The table name label is refreshed on every load and after each change.
 */
using TALRENIX.LMS.WebBase;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessEntities.Dictionary;
using TALRENIX.LMS.BusinessLogic.Dictionary;


public partial class Admin_Dictionray_Controls_WebLogDictionary : System.Web.UI.UserControl
{
    /// <summary>
    /// Kept in view state. InitPage dereferences it on every load, so the host must set it before
    /// this control's Load.
    /// </summary>
    public DictionaryEntity Dictionary
    {
        get { return (DictionaryEntity)ViewState["Dictionary"]; }
        set { ViewState["Dictionary"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        InitPage();
    }

    private void InitPage()
    {
        this.lblTable.Text = Dictionary.TableEnglishName;

    }

    protected void Dic_DataSource_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        DictionaryParm entity = (DictionaryParm)e.InputParameters[0];
        entity.TableEnglishName = Dictionary.TableEnglishName;
        entity.TableChinaName = Dictionary.TableChinaName;

        WebLogDictionaryLogic logic = new WebLogDictionaryLogic();
        // Any existing row with the same code cancels the insert. The message names the code
        // column with the host's ColumnCodeText caption.
        if (logic.GetDictionaryBycode(Dictionary.TableEnglishName, entity.ColumnCodeValue).Rows.Count > 0)
        {
            e.Cancel = true;
            JsUtility.MessageBox(Dictionary.ColumnCodeText + "不允许重复，请修改后提交！", this.Page);

        }

    }
    protected void Dic_DataSource_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        InitPage();
    }
    protected void Dic_DataSource_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        InitPage();

    }
    protected void Dic_DataSource_Updating(object sender, ObjectDataSourceMethodEventArgs e)
    {
        DictionaryParm entity = (DictionaryParm)e.InputParameters[0];
        entity.TableEnglishName = Dictionary.TableEnglishName;
    }
    protected void Dic_DataSource_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {

        InitPage();

    }
    protected void Dic_DataSource_Deleting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        DictionaryParm entity = (DictionaryParm)e.InputParameters[0];
        entity.TableEnglishName = Dictionary.TableEnglishName;
        entity.TableChinaName = Dictionary.TableChinaName;
    }
    protected void GridViewList_SelectedIndexChanged(object sender, EventArgs e)
    {
        DetailsView1.PageIndex = GridViewList.SelectedRow.DataItemIndex;

    }
    protected void GridViewList_DataBound(object sender, EventArgs e)
    {
        if (GridViewList.Rows.Count > 0)
        {
            // Mono binds the list again after a row is chosen: the details stay on the chosen row
            DetailsView1.PageIndex = GridViewList.SelectedRow == null ? 0 : GridViewList.SelectedRow.DataItemIndex;
        }
        else
        {
            // With no entries there is nothing to show, so the details view opens in insert mode
            // for the first one.
            DetailsView1.DefaultMode = DetailsViewMode.Insert;
        }
    }
}
