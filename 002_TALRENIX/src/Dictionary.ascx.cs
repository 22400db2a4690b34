/*
 * Edits the entries of one code table through a grid, a details view and an object data source.
 * The host sets Dictionary before the control loads, and every data-source insert, update and
 * delete has its table name stamped from that entity before it runs. On every load and after each
 * change, the table name label is refreshed. When the grid binds, the details view stays on the
 * selected row's record, or switches to insert mode if the table is empty.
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
using TALRENIX.LMS.BusinessEntities.Dictionary;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessLogic.Dictionary;
public partial class Admin_DataDictionary_Controls_Dictionary : System.Web.UI.UserControl
{
    /// <summary>
    /// Kept in view state so it comes back on postbacks. InitPage reads it on every load, so it
    /// must be set before this control's Load.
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
        lblTable.Text = Dictionary.TableEnglishName;

    }

    /// <summary>
    /// Runs before the insert method. e.InputParameters[0] is the entry the details view built, and
    /// setting its table name sends the insert to the configured table.
    /// </summary>
    protected void Dic_DataSource_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        DictionaryParm entity = (DictionaryParm)e.InputParameters[0];
        entity.TableEnglishName = Dictionary.TableEnglishName;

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
            DetailsView1.DefaultMode = DetailsViewMode.Insert;
        }
    }
}
