/*
 * Adds or edits one question of a courseware. The first load reads CoursewareID and, when present,
 * QuestionID from the query string; a QuestionID switches the control to "edit" and fills the
 * fields from Rs_e_QuestionLogic.GetById. The client IDs of the inputs are published as global
 * script variables for client code. The Save button builds an Rs_e_Question from the inputs and
 * calls Add when option is "add", otherwise Save, then shows a script alert and, on success,
 * returns to the question list. Option, CoursewareID and QuestionID live in view state, so they
 * survive the postback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.WebBase;

public partial class Admin_CoursewareManager_Control_QuestionEdit : System.Web.UI.UserControl
{
    /// <summary>
    /// Must be set before it is read, because ToString is called on the stored value. Only the edit
    /// path sets it here, and btnSave_Click treats any value other than "add" as a save of an
    /// existing question.
    /// </summary>
    public string option
    {
        get
        {
            return this.ViewState["option"].ToString();
        }
        set
        {
            this.ViewState["option"] = value;
        }
    }

    /// <summary>
    /// Unboxed straight from view state, so reading it before it has been assigned throws.
    /// </summary>
    public int CoursewareID
    {
        get
        {
            return ((int)this.ViewState["CoursewareID"]);
        }
        set
        {
            this.ViewState["CoursewareID"] = value;
        }
    }

    /// <summary>
    /// Defaults to 0 when nothing is stored; a new question is built with this 0 id.
    /// </summary>
    public int QuestionID
    {
        get
        {
            if (this.ViewState["QuestionID"] == null)
            {

                this.ViewState["QuestionID"] = 0;
            }
            return ((int)this.ViewState["QuestionID"]);
        }
        set
        {
            this.ViewState["QuestionID"] = value;
        }
    }

    #region Private 过程和函数
    private string ScriptKey
    {
        get
        {
            return "ConfirmData";
        }
    }

    /// <summary>
    /// The placeholders {0} to {4} are filled in Page_Load with the client IDs of OptionItem,
    /// Answer, QuestionName, QuestionScore and QuestionType, in that order, so the argument order
    /// there must match these variable names.
    /// </summary>
    private string Script
    {

        get
        {
            return @"<script language='javascript' type='text/javascript'>
                        var hideOptionItemID = '{0}';var hiddenAnswerID='{1}';
                        var txtQuestionNameID ='{2}'; var txtQuestionScoreID = '{3}';
                        var QuestionTypeID = '{4}';
                    </script>";
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {        
        if (!IsPostBack)
        {
            // int.Parse throws on a non-numeric query value, and a missing CoursewareID leaves the
            // property unset.
            if (Request.QueryString["CoursewareID"] != null)
            {
                CoursewareID = int.Parse(Request.QueryString["CoursewareID"]);
            }
            if (Request.QueryString["QuestionID"] != null)
            {
                option = "edit";
                QuestionID = int.Parse(Request.QueryString["QuestionID"]);
                Rs_e_Question question = new Rs_e_Question();
                Rs_e_QuestionLogic logic = new Rs_e_QuestionLogic();
                question = logic.GetById(QuestionID);
                this.QuestionName.Text = question.QuestionName;
                // The stored type is matched against the list values; a value missing from the
                // list makes SelectedValue throw.
                this.QuestionType.SelectedValue = question.QuestionType.ToString();
                this.QuestionScore.Text = question.QuestionScore.ToString();
                this.OptionItem.Value = question.OptionItem;
                this.Answer.Value = question.Answer;
                
            }
        }

        #region 客户端脚本
        // This is outside the IsPostBack block because registered script blocks are not kept
        // across postbacks. The key check stops a second registration on the same page.
        if (!this.Page.ClientScript.IsClientScriptBlockRegistered(this.ScriptKey))
        {
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), this.ScriptKey,
                 string.Format(this.Script, this.OptionItem.ClientID, this.Answer.ClientID,
                               this.QuestionName.ClientID, this.QuestionScore.ClientID, QuestionType.ClientID));
        }
        #endregion
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        Rs_e_Question question = GetQuestion();
        Rs_e_QuestionLogic logic = new Rs_e_QuestionLogic();
        string script = "";
        // Success is judged by question.QuestionID being positive after the call; both outcomes
        // use the key "showMessage1", so only one message is registered.
        if (option == "add")
        {
            logic.Add(question);
            if (question.QuestionID > 0)
            {
                // After the alert, the browser goes back to the list page for the same courseware.
                script = "<script languge='javascript'>alert('试题信息保存成功！');self.location.href='../Question/QuestionList.aspx?CoursewareID={0}';</script>";
                this.Page.ClientScript.RegisterStartupScript(GetType(), "showMessage1",
                    string.Format(script, CoursewareID.ToString()));

            }
            else
            {
                script = "<script languge='javascript'>alert('试题信息保存失败！');</script>";
                this.Page.ClientScript.RegisterStartupScript(GetType(), "showMessage1",
                    string.Format(script));
            }
        }
        else
        {
            // QuestionID here is the id loaded from the query string when the page opened for
            // editing.
            logic.Save(question);
            if (question.QuestionID > 0)
            {
                script = "<script languge='javascript'>alert('试题信息保存成功！');self.location.href='../Question/QuestionList.aspx?CoursewareID={0}';</script>";
                this.Page.ClientScript.RegisterStartupScript(GetType(), "showMessage1",
                    string.Format(script, CoursewareID.ToString()));

            }
            else
            {
                this.Page.ClientScript.RegisterStartupScript(GetType(), "showMessage1",
                    string.Format("<script languge='javascript'>alert('试题信息保存失败！');</script>"));
            }
        }
        
    }

    #region Private 过程和函数
    /// <summary>
    /// Builds the entity from the current inputs. int.Parse throws when the score or type is blank
    /// or not a number. CreateUser and CreateTime are set to the current administrator and the
    /// current time on every save, edits included.
    /// </summary>
    private Rs_e_Question GetQuestion()
    {
        return new Rs_e_Question
        {
            QuestionID = this.QuestionID,
            CourseWareID = this.CoursewareID,
            QuestionName = this.QuestionName.Text,
            QuestionType = int.Parse(this.QuestionType.SelectedValue),
            QuestionScore = int.Parse(this.QuestionScore.Text),
            OptionItem = this.OptionItem.Value,
            Answer = this.Answer.Value,
            CreateUser = WebSession.Administrator.UserID,
            CreateTime = System.DateTime.Now
        };
    }
    #endregion
}
