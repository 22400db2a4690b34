/*
 * Implements a course picker that lists one university's courses in a check box list. It reports
 * the choice two ways: Value gives a comma-joined ID string, and QueryCondition gives a readable
 * summary. The host sets SelectedUniversity and then calls Refresh. Refresh either binds that
 * university's courses or, when there is no university or several comma-separated ones, locks the
 * control to "all". The cbAll check box and the imgShow/imgHide image buttons switch between the
 * all-courses state and the visible course list. The title is kept in view state, but the
 * university is held only in a field for the current request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.BusinessLogic.Teaching;

public partial class Admin_StaDataExport_Controls_CourseList : System.Web.UI.UserControl
{
    /// <summary>
    /// 对象标题
    /// </summary>
    public string getTitle
    {
        get
        {
            // The default title is written into view state on first read, so later reads and
            // postbacks return the same text until the setter replaces it.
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

    /// <summary>
    /// 选择项列表（含ID）
    /// </summary>
    private string strSelectedItems = "";
    public string Value
    {
        get
        {
            // The field is rebuilt on every read, so the result always reflects the current check
            // state rather than an earlier call.
            strSelectedItems = "";
            for (int i = 0; i < cblCourse.Items.Count; i++)
            {
                if (cblCourse.Items[i].Selected)
                {
                    if (strSelectedItems == "")
                    {
                        strSelectedItems = cblCourse.Items[i].Value;
                    }
                    else
                    {
                        // Item values are joined with commas in list order; for example, selected
                        // items with values 12 and 15 give "12,15".
                        strSelectedItems = strSelectedItems + "," + cblCourse.Items[i].Value;
                    }
                }
            }

            // Three outcomes: a comma list when courses are ticked, "" when nothing is ticked but
            // cbAll is checked, and null when neither holds, so callers can tell "all courses"
            // apart from "no choice".
            if (strSelectedItems == "" && !cbAll.Checked)
            {
                strSelectedItems = null;
            }

            return strSelectedItems;
        }
    }

    /// <summary>
    /// 查询条件
    /// </summary>
    private string strCondition = "";
    public string QueryCondition
    {
        get
        {
            // Starts from the title, so the summary reads like "选择课程:A,B" with the item texts
            // rather than their IDs.
            strCondition = getTitle + ":";
            int intCurrnetNum = 0;
            for (int i = 0; i < cblCourse.Items.Count; i++)
            {
                if (cblCourse.Items[i].Selected)
                {
                    if (intCurrnetNum == 0)
                    {
                        strCondition += cblCourse.Items[i].Text;
                    }
                    else
                    {
                        strCondition += "," + cblCourse.Items[i].Text;
                    }
                    intCurrnetNum++;
                    // Stops after the fifth selected name and appends "..."; six ticked courses A
                    // to F give "title:A,B,C,D,E...", and exactly five also get the "..." because
                    // the check runs after each append.
                    if (intCurrnetNum >= 5)
                    {
                        strCondition += "...";
                        break;
                    }
                }
            }

            // " 全部" is added only when no course is ticked and cbAll is checked.
            if (intCurrnetNum == 0 && cbAll.Checked)
            {
                strCondition += " 全部";
            }

            return strCondition;
        }
    }

    /// <summary>
    /// 院校
    /// </summary>
    private string strSelectedUniversity = "";
    public string SelectedUniversity
    {
        set
        {
            // Stored in a plain field, not view state, so the value is lost after each request and
            // must be set again before any Refresh on a postback.
            strSelectedUniversity = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding runs only on the first load; on later postbacks the host must call Refresh
        // itself after setting SelectedUniversity.
        if (!IsPostBack)
        {
            Refresh();
            LiteralTitle.Text = getTitle + "：";
        }
    }

    public void Refresh()
    {
        cblCourse.Items.Clear();
        // A comma in the university string means several universities, for which no single course
        // list exists, so the control forces "all" and disables both cbAll and the show button.
        if (strSelectedUniversity == null || strSelectedUniversity == "" || strSelectedUniversity.IndexOf(",") > -1)
        {
            cbAll.Checked = true;
            cbAll.Enabled = false;

            imgShow.Visible = true;
            imgHide.Visible = false;
            imgShow.Enabled = false;

            MultiSelCouList.Visible = false;
        }
        else
        {
            UniversityLogic ulogic = new UniversityLogic();
            // The returned table must have CourseName and CourseID columns, which become each
            // item's text and value.
            DataTable table = ulogic.GetCoursesByUniversity(strSelectedUniversity);

            cblCourse.DataSource = table;
            cblCourse.DataTextField = "CourseName";
            cblCourse.DataValueField = "CourseID";
            cblCourse.DataBind();

            // cbAll starts unchecked here, so with courses loaded the list is shown and Value
            // returns null until something is ticked.
            cbAll.Checked = false;
            cbAll.Enabled = true;

            if (cblCourse.Items.Count > 0)
            {
                imgShow.Visible = false;
                imgHide.Visible = true;
                imgHide.Enabled = true;

                MultiSelCouList.Visible = true;
            }
            else
            {
                // With a university that has no courses, the list stays hidden and the show button
                // is disabled, while cbAll remains usable.
                imgHide.Visible = false;
                imgShow.Visible = true;
                imgShow.Enabled = false;

                MultiSelCouList.Visible = false;
            }
        }
    }

    protected void cbAll_CheckedChanged(object sender, EventArgs e)
    {
        // Checking "all" discards every individual selection so Value cannot return both "all" and
        // specific IDs.
        if (cbAll.Checked)
        {
            //取消所有选择项
            ClearSelection();

            //隐藏"多课程"选择项
            MultiSelCouList.Visible = false;
            //隐藏"隐藏"按钮
            imgHide.Visible = false;
            //显示"显示"按钮
            imgShow.Visible = true;
            // The show button is enabled only when there are courses to show.
            if (cblCourse.Items.Count > 0)
            {
                imgShow.Enabled = true;
            }
            else
            {
                imgShow.Enabled = false;
            }
        }
        else
        {
            //隐藏"显示"按钮
            imgShow.Visible = false;
            //显示"隐藏"按钮
            imgHide.Visible = true;
            // Unchecking "all" reopens the list only if courses are bound; otherwise the hide
            // button is shown but disabled.
            if (cblCourse.Items.Count > 0)
            {
                MultiSelCouList.Visible = true;
                imgHide.Enabled = true;
            }
            else
            {
                MultiSelCouList.Visible = false;
                imgHide.Enabled = false;
            }
        }
    }

    /// <summary>
    /// 取消所有选择
    /// </summary>
    public void ClearSelection()
    {
        // Only ticked items are touched; the items themselves stay bound.
        for (int i = 0; i < cblCourse.Items.Count; i++)
        {
            if (cblCourse.Items[i].Selected)
            {
                cblCourse.Items[i].Selected = false;
            }
        }
    }

    protected void imgShow_Click(object sender, ImageClickEventArgs e)
    {
        // Opening the list switches off "all", so the summary and Value then depend on the ticked
        // items alone.
        if (cbAll.Checked)
        {
            cbAll.Checked = false;
        }
        //显示多课程选择项
        MultiSelCouList.Visible = true;
        //隐藏"显示"按钮
        imgShow.Visible = false;
        //显示"隐藏"按钮
        imgHide.Visible = true;
        imgHide.Enabled = true;
    }
    protected void imgHide_Click(object sender, ImageClickEventArgs e)
    {
        // Hiding the list leaves both the ticked items and cbAll unchanged, so Value still returns
        // the hidden selections.
        MultiSelCouList.Visible = false;
        //隐藏"隐藏"按钮
        imgHide.Visible = false;
        //显示"显示"按钮
        imgShow.Visible = true;
        imgShow.Enabled = true;
    }
}
