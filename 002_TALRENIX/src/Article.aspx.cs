/*
 * Lets a teacher create or edit one article record. On the first request the page fills defaults
 * and the comment-item list, reads the column code, course ID and article ID from the query string
 * into view state, checks course ownership and authorship, and loads an existing article into the
 * controls. On save or publish, initParm packs the controls and the posted editor HTML into a
 * Tb_e_Info, which Tb_e_InfoLogic adds or updates. A startup script then reports the result or,
 * for publish, moves the browser to ArticlePublish.aspx. The view-state properties carry the IDs
 * between postbacks, so initPage must have stored them before any button handler reads them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.ArticlePublish;
using TALRENIX.LMS.BusinessEntities.ArticlePublish;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

public partial class TeacherCenter_ArticlePublish_Article : System.Web.UI.Page
{
    /// <summary>
    /// Article HTML with double quotes turned into &amp;quot;, filled by initPageValue or initParm
    /// for display on the page; it stays empty on a new article until one of them runs.
    /// </summary>
    protected string strContent = "";

    /// <summary>
    /// Kept in view state so it survives postbacks, and set only from the ArticleColumn query value
    /// in initPage. Reading it before then throws, because the missing entry is null.
    /// </summary>
    private String strColumnCode //讨论区栏目编号
    {
        get { return ViewState["ColumnCode"].ToString(); }
        set { ViewState["ColumnCode"] = value; }
    }

    /// <summary>
    /// Zero means the page was not opened from a course. A nonzero value routes new articles
    /// through Add(theInfo, iCourseID) and hides the publish button.
    /// </summary>
    private int iCourseID//当前的课程ID
    {
        get { return (int)ViewState["CourseID"]; }
        set { ViewState["CourseID"] = value; }
    }

    /// <summary>
    /// Unboxes the view-state entry, so initPage must have set it first. After a successful Add the
    /// save handlers replace 0 with the new ID, so later clicks update instead of inserting.
    /// </summary>
    private int iArticleID //新增发布资讯时，此ID为0，修改时存储资讯编号
    {
        get { return (int)ViewState["ArticleID"]; }
        set { ViewState["ArticleID"] = value; }
    }

    /// <summary>
    /// Setup runs only on the first GET. On postbacks the controls and view state come back from
    /// the form, and running initPage again would overwrite what the user typed.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            initPage();
        }
    }

    private void initPage()
    {
        //日期控件设定缺省值
        BeginDate.Text = System.DateTime.Today.ToString();
        // The end date defaults to four months after today; for example, a begin of 1 March gives
        // an end of 1 July.
        EndDate.Text = System.DateTime.Today.AddMonths(4).ToString();
        // The client function getArticleContent runs before the postback, and if it returns false
        // the click is cancelled.
        btnSave.Attributes.Add("Onclick", "return getArticleContent()");
        btnPublish.Attributes.Add("Onclick", "return getArticleContent()");
        // The readonly attribute blocks typing in the date boxes, whose text is later parsed by
        // Convert.ToDateTime in initParm.
        BeginDate.Attributes.Add("readonly","");
        EndDate.Attributes.Add("readonly","");
        //评价设置项
        Tb_e_CommentItemLogic ciLogic = new Tb_e_CommentItemLogic();
        // Binds every comment item by name and ID so initRadioSelect and initParm can match
        // CommentItemID values against the list items.
        CommentItem.DataSource = ciLogic.GetAll();
        CommentItem.DataTextField = "CommentItemName";
        CommentItem.DataValueField = "CommentItemID";
        CommentItem.DataBind();
        //判断传递参数是否存在
        if (Request.QueryString.HasKeys())
        {
            // A column code is required, and without it the user is sent to the login page. Only
            // column C02 keeps the article-type list enabled.
            if (Request.QueryString["ArticleColumn"] != null)
            {
                strColumnCode = (Request.QueryString["ArticleColumn"]).ToString();
                if (strColumnCode != "C02")
                {
                    ArticleType.Enabled = false;
                }
            }
            else
            {
                // The one-argument Response.Redirect ends the response, so nothing after it runs
                // for this request.
                Response.Redirect(TALRENIX.LMS.WebBase.WebUtility.AppPath + "/Login.aspx");
            }
            //当前课程的编号
            if (Request.QueryString["CourseID"] != null)
            {
                // int.Parse throws on non-numeric text. A nonzero course must belong to the
                // signed-in teacher, and IsValidCourse returning 0 means it does not.
                iCourseID = int.Parse(Request.QueryString["CourseID"]);
                if (iCourseID != 0)
                {
                    TeacherCourseLogic tcLogic = new TeacherCourseLogic();
                    // 当课程ID不为0的时候，判断一下是否是本人的课程，防止非法用户
                    if (tcLogic.IsValidCourse(WebSession.Teacher.TeacherID, iCourseID) == 0)
                    {
                        Response.Redirect(TALRENIX.LMS.WebBase.WebUtility.AppPath + "/Login.aspx");
                    }
                }
            }
            else
            {
                iCourseID = 0;
            }
            if (Request.QueryString["ArticleID"] != null)
            {
                // For an edit, the record must exist and its CreateMan must equal the current
                // login name; otherwise the user goes to the login page.
                iArticleID = int.Parse(Request.QueryString["ArticleID"]);
                // 判断一下是否是本人发布的资讯，防止非法用户
                Tb_e_Info ownInfo = new Tb_e_InfoLogic().GetById(iArticleID);
                if (ownInfo == null || ownInfo.CreateMan != WebSession.User.LoginName)
                {
                    Response.Redirect(TALRENIX.LMS.WebBase.WebUtility.AppPath + "/Login.aspx");
                }
                initPageValue(iArticleID);
            }
            else
            {
                // A new article starts with ID 0 and the default DeleteDays from WebUtility.
                iArticleID = 0;
                DeleteDays.Text = WebUtility.DeleteDays.ToString();
            }
        }
        //根据本次资讯发布是否来源于选课平台点击课程链接跳转而来，判断是否显示课程发布
        if (iCourseID == 0)
        {
            // The direct-publish button appears only when there is no course context, meaning
            // CourseID is absent or 0.
            btnPublish.Visible = true;
        }
        else
        {
            btnPublish.Visible = false;
        }
    }

    /// <summary>
    /// Reads the record by ID, copies each field into the form controls and leaves its HTML in
    /// strContent. It is called from initPage for edits and from btnSave_Click after a save.
    /// </summary>
    private void initPageValue(int iArticleID)
    {
        //通过传递过来的编号找到信息表的冗余数据
        Tb_e_InfoLogic infoLogic = new Tb_e_InfoLogic();
        Tb_e_Info infoParm = infoLogic.GetById(iArticleID);
        MainHead.Text = infoParm.MainHead;
        SubHead.Text = infoParm.SubHead;
        Brief.Text = infoParm.Brief;


        //存储资讯内容
        strContent = infoParm.ArticleContent.Replace("\\\"", "&quot;");        

        // The order of the two replaces matters. Escaped \" pairs are replaced first, so a stored
        // \"b\" becomes &quot;b&quot; with no leftover backslash; then any remaining plain quote,
        // as in "c", becomes &quot;c&quot;.
        strContent = strContent.Replace("\"", "&quot;");//直接显示出现问题，需要替换掉相应的字符

        BeginDate.Text = infoParm.BeginDate.ToString();
        EndDate.Text = infoParm.EndDate.ToString();
        //初始化各种单选的radio
        IsOpen.SelectedValue = infoParm.IsOpen.ToString();
        IsTop.SelectedValue = infoParm.IsTop.ToString();
        IsComment.SelectedValue = infoParm.IsComment.ToString();
        // The stored integers are matched against the list item values as decimal text; for
        // example, IsOpen 1 selects the item whose value is "1".
        InfoLevel.SelectedValue = infoParm.InfoLevel.ToString();
        //如果评价，则显示出评价项
        if (infoParm.IsComment == Convert.ToInt32(IsCommentType.Commentable))
        {
            // The comment item is selected only when the record is commentable, and
            // initRadioSelect ignores an ID with no matching item.
            initRadioSelect(CommentItem.Items, infoParm.CommentItemID.ToString());
        }
        Original.Text = infoParm.Original;
        Author.Text = infoParm.Author;
        KeyValue.Text = infoParm.KeyValue;
        Category.Text = infoParm.Category;
        Chapter.Text = infoParm.Chapter;
        Section.Text = infoParm.Section;
        DeleteDays.Text = infoParm.DeleteDays.ToString();
        ArticleType.SelectedValue = infoParm.ArticleTypeID.ToString();
    }
    // 此方法用于初始化单选radiobox的情况下，直接根据数据库中存储的值，找到defaultValue中匹配的值，将checked置为真
    private void initRadioSelect(ListItemCollection lic,string strSelectValue)
    {
        // FindByValue returns null when no item has the value. Setting Selected on null then
        // throws, and the catch discards that, so an unknown value leaves the list unchanged.
        ListItem theLI = lic.FindByValue(strSelectValue);
        try
        {
            theLI.Selected = true;
        }
        catch (Exception)
        {
            //do nothing
        }
        
    }

    #region 操作Button、LinkButton等

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Builds the entity from the form and then adds or updates it. The course context decides
        // which Add overload runs, and each outcome is reported through one of the AfterCourse
        // client functions.
        Tb_e_InfoLogic alogic = new Tb_e_InfoLogic();
        Tb_e_Info theInfo = initParm();
        // The column code is JavaScript-string-encoded because it is placed inside single-quoted
        // literals in the scripts below.
        string jsColumnCode = HttpUtility.JavaScriptStringEncode(strColumnCode);

        if (iCourseID == 0)//非课程资讯发布
        {
            if (iArticleID == 0)//新增一条信息
            {
                //调用Add方法执行插入操作
                alogic.Add(theInfo);
                // Add is expected to write the new key into theInfo.ArticleID, and a value of 0 or
                // less is reported as a failure.
                iArticleID = theInfo.ArticleID;

                if (iArticleID > 0)
                {
                    ClientScript.RegisterStartupScript
                            (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseAddOK('" + jsColumnCode + "','" + iCourseID.ToString() + "')</script>");
                }
                else
                {
                    ClientScript.RegisterStartupScript
                            (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseAddError('" + jsColumnCode + "')</script>");
                }
            }
            else//修改一条信息
            {
                //调用修改方法执行update操作
                theInfo.ArticleID = iArticleID;
                // An exception from Save is caught and reported through AfterCourseSaveError
                // instead of reaching the user as an error page.
                try
                {
                    alogic.Save(theInfo);
                    ClientScript.RegisterStartupScript
                             (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseSaveOK('" + jsColumnCode + "')</script>");
                }
                catch (Exception)
                {
                    ClientScript.RegisterStartupScript
                             (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseSaveError('" + jsColumnCode + "')</script>");
                }
            }
        }
        else //从课程资讯发布
        {
            if (iArticleID == 0)//新增一条信息
            {
                //调用Add方法执行插入操作
                alogic.Add(theInfo, iCourseID);
                // Same flow as the non-course branch, except this Add overload also receives the
                // course ID.
                iArticleID = theInfo.ArticleID;

                if (iArticleID > 0)
                {
                    ClientScript.RegisterStartupScript
                            (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseAddOK('" + jsColumnCode + "','" + iCourseID.ToString() + "')</script>");
                }
                else
                {
                    ClientScript.RegisterStartupScript
                            (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseAddError('" + jsColumnCode + "')</script>");
                }

            }
            else//修改一条信息
            {
                //调用修改方法执行update操作
                theInfo.ArticleID = iArticleID;
                try
                {
                    alogic.Save(theInfo);
                    ClientScript.RegisterStartupScript
                             (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseSaveOK('" + jsColumnCode + "')</script>");
                }
                catch (Exception)
                {
                    ClientScript.RegisterStartupScript
                             (this.GetType(), "MessageShow", "<script language='jscript'>AfterCourseSaveError('" + jsColumnCode + "')</script>");
                }
            }
        }
        // Reloads the form from the stored record, so after an add the page shows the saved
        // article and further clicks update it.
        initPageValue(iArticleID); //新增后调入的修改界面
    }

    /// <summary>
    /// 将界面上填写的内容打包
    /// </summary>
    /// <returns></returns>
    private Tb_e_Info initParm()
    {
        //解决将编辑器设置为只读时，编辑器内部的内容为空。
        //Request.Form["Edit"]; 自动进行编码，转成了Unicode，如“<” ==》“&amp;lt;”
        string szHtml = Server.HtmlDecode(Request.Form["Edit"].ToString()); ;//FCKEditor本身转调为约定的HTML编码格式
        // The decoded HTML is both echoed back to the page and stored as ArticleContent; for
        // example, &lt;p&gt; becomes <p>.
        strContent = szHtml; //在界面上将此值回显

        //取得当前的登录人员
        string operatePersonLoginName = WebSession.User.LoginName;

        // Every audit field (create, check and update) gets the current login name and time. An
        // update therefore also rewrites CreateMan, which initPage compares with the login name on
        // later edits.
        Tb_e_Info theInfo = new Tb_e_Info();

        theInfo.ColumnCode = strColumnCode;
        theInfo.MainHead = MainHead.Text;
        theInfo.SubHead = SubHead.Text;
        theInfo.Brief = Brief.Text;

        theInfo.ArticleContent = szHtml;
        // Convert.ToDateTime throws FormatException on text it cannot parse; the boxes are
        // readonly and seeded from DateTime values.
        theInfo.BeginDate = Convert.ToDateTime(BeginDate.Text);
        theInfo.EndDate = Convert.ToDateTime(EndDate.Text); ;
        theInfo.IsOpen = Convert.ToInt32(IsOpen.SelectedValue);
        theInfo.IsTop = Convert.ToInt32(IsTop.SelectedValue);
        theInfo.IsComment = Convert.ToInt32(IsComment.SelectedValue);
        theInfo.InfoLevel = Convert.ToInt32(InfoLevel.SelectedValue);
        theInfo.Original = Original.Text;
        theInfo.Author = Author.Text;
        theInfo.KeyValue = KeyValue.Text;
        theInfo.CreateMan = operatePersonLoginName;
        theInfo.CreateTime = System.DateTime.Now;
        theInfo.CheckMan = operatePersonLoginName;
        theInfo.CheckTime = System.DateTime.Now;
        theInfo.UpdateMan = operatePersonLoginName;
        theInfo.UpdateTime = System.DateTime.Now;
        theInfo.Category = Category.Text;
        theInfo.Chapter = Chapter.Text;
        theInfo.Section = Section.Text;            
        // DeleteDays must hold integer text, or Convert.ToInt32 throws.
        theInfo.DeleteDays = Convert.ToInt32(DeleteDays.Text);
        theInfo.ConfirmFlag = 1;
        theInfo.ArticleTypeID = int.Parse(ArticleType.SelectedValue);
        // A commentable article needs a selected comment item, since Convert.ToInt32 throws on the
        // empty SelectedValue of an unselected list. A non-commentable article stores 0.
        if (Convert.ToInt32(IsComment.SelectedValue) == Convert.ToInt32(IsCommentType.Commentable))
        {
           theInfo.CommentItemID = Convert.ToInt32(CommentItem.SelectedValue);
        }
        else
        {
           theInfo.CommentItemID = 0;
        }
        return theInfo;

    }

    /// <summary>
    /// 直接发布为课程资讯
    /// </summary>
    protected void btnPublish_Click(object sender, EventArgs e)
    {
        // Adds or updates the article without any course ID. On success it sends the browser to
        // ArticlePublish.aspx with the ID, open state and title; on failure it calls AfterAddError
        // or AfterSaveError.
        Tb_e_InfoLogic alogic = new Tb_e_InfoLogic();
        Tb_e_Info theInfo = initParm();
        if (iArticleID == 0)//直接发布一条信息--本功能无法发布是核心的“资讯编号”
        {
            //调用Add方法执行插入操作
            alogic.Add(theInfo);
            iArticleID = theInfo.ArticleID;

            if (iArticleID > 0)
            {
                // The title is URL-encoded for the query string and then JavaScript-encoded for
                // the quoted literal; for example, a space becomes + and & becomes %26 before the
                // escaping.
                ClientScript.RegisterStartupScript
                        (this.GetType(), "MessageShow", "<script language='jscript'>window.location='ArticlePublish.aspx?ArticleID=" + iArticleID.ToString() + "&IsOpen=" + theInfo.IsOpen.ToString() + "&MainHead=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(MainHead.Text)) + "'</script>");

            }
            else
            {
                ClientScript.RegisterStartupScript
                        (this.GetType(), "MessageShow", "<script language='jscript'>AfterAddError()</script>");
            }

        }
        else//设定一条信息为课程资讯
        {
           //调用修改方法执行update操作
            theInfo.ArticleID = iArticleID;
            try
            {
                alogic.Save(theInfo);
                ClientScript.RegisterStartupScript
                        (this.GetType(), "MessageShow", "<script language='jscript'>window.location='ArticlePublish.aspx?ArticleID=" + iArticleID.ToString() + "&IsOpen=" + theInfo.IsOpen.ToString() + "&MainHead=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(MainHead.Text)) + "'</script>");
            }
            catch (Exception)
            {
                ClientScript.RegisterStartupScript
                        (this.GetType(), "MessageShow", "<script language='jscript'>AfterSaveError()</script>");
            }
        }
    }
}
    #endregion
