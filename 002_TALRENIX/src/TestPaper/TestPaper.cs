/*
 * Renders a test paper held as XML through an XSLT file into an Xml control, and carries the
 * learner's answers and remaining time across postbacks in two hidden text boxes. On each load it
 * reads those boxes back and raises SectionChanged or Overtimed when asked. UniteResult then
 * merges the answer results and session state into the paper XML, and the client scripts and
 * transform are set up with every display flag as a parameter. Setting DisplayMode fills a preset
 * of those flags, so flags set afterwards override the preset. Judge scores the answers through
 * AutoJudge and stores the scored result and totals.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace OpenTestPaper
{
    /// <summary>
    /// TestPaper 试卷类型组件。
    /// </summary>
    public class UserControl_TestPaper : System.Web.UI.UserControl
    {
        // 模板文件
        private static string _xslFile = "TestPaper.xsl";

        /// <summary>
        /// Raised from Page_Load when this request's SectionIndex differs from the one kept in view
        /// state by the previous request.
        /// </summary>
        public delegate void SectionChangedHandle(object sender, EventArgs e);
        public event SectionChangedHandle SectionChanged;

        /// <summary>
        /// Raised from Page_Load when the request carries TimeOut with the value 1.
        /// </summary>
        public delegate void OvertimedHandle(object sender, EventArgs e);
        public event OvertimedHandle Overtimed;

        /// <summary>
        /// Hidden box that carries the answer XML between browser and server; Page_Load reads it on
        /// postback and writes it back after merging.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtAssessmentResult;
        /// <summary>
        /// Hidden box holding the remaining time as text; an empty box stands for 0 in both
        /// directions.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtLeaveTime;
        /// <summary>
        /// Receives the paper as content and XSL/TestPaper.xsl as its transform in translateXML.
        /// </summary>
        protected System.Web.UI.WebControls.Xml xmlAssessmentTest;

        /// <summary>
        /// Passed as a string to the client InitControl call, together with the two hidden boxes.
        /// </summary>
        private Guid _homeworkId;
        public Guid HomeworkID
        {
            get { return _homeworkId; }
            set { _homeworkId = value; }
        }

        // 试卷
        private string _testPaperXml;
        /// <summary>
        /// Kept only in a field and not in view state, so it must be supplied again on every
        /// request before Page_Load merges and renders it. UniteResult, Refresh, RefreshTitle and
        /// RefreshLimitedTime replace it with edited XML.
        /// </summary>
        public string TestPaperXML
        {
            get { return _testPaperXml; }
            set { _testPaperXml = value; }
        }

        // 试卷容器页面地址
        private string _containerPageUrl = "";

        // 答案
        private string _testAnswerXml;
        /// <summary>
        /// On postback Page_Load overwrites this from the hidden answer box, and Judge replaces it
        /// with the scored result.
        /// </summary>
        public string TestAnswerXML
        {
            get { return _testAnswerXml; }
            set { _testAnswerXml = value; }
        }

        // 考试剩余时间
        private int _timeOuts;
        /// <summary>
        /// Read from the hidden time box and written back to it; 0 is shown as an empty box.
        /// </summary>
        public int TimeOuts
        {
            get { return _timeOuts; }
            set { _timeOuts = value; }
        }

        ///////////////
        //显示相关属性
        ///////////////

        // 图文素材的根目录
        // (the control's own folder, where its scripts stand, for a page that sets none)
        private string _basePath = VirtualPathUtility.ToAbsolute("~/SOLRARIXExercise/UserControl/OpenTestPaper/");
        /// <summary>
        /// Null or empty values are ignored, and other values get a trailing slash, so "/res"
        /// becomes "/res/". loadJScript appends "JS/..." directly to this path, and it also reaches
        /// the transform as prop_BasePath.
        /// </summary>
        public string BasePath
        {
            get { return _basePath; }
            set
            {
                if (value != null && value != "")
                    _basePath = value.EndsWith("/") == true ? value : value + "/";
            }
        }

        // 是否可编辑
        private bool _enabled;
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        // 是否显示正确答案
        private bool _showCorrectKey;
        public bool ShowCorrectKey
        {
            get { return _showCorrectKey; }
            set { _showCorrectKey = value; }
        }

        // 是否显示输入的正确答案
        private bool _showCorrectResponse;
        public bool ShowCorrectResponse
        {
            get { return _showCorrectResponse; }
            set { _showCorrectResponse = value; }
        }

        // 是否显示题目得分
        private bool _showQuestionScore;
        public bool ShowQuestionScore
        {
            get { return _showQuestionScore; }
            set { _showQuestionScore = value; }
        }

        private bool _showUserQuestionScore;
        public bool ShowUserQuestionScore
        {
            get { return _showUserQuestionScore; }
            set { _showUserQuestionScore = value; }
        }

        // 是否显示章合计分
        private bool _showSectionScore;
        public bool ShowSectionScore
        {
            get { return _showSectionScore; }
            set { _showSectionScore = value; }
        }

        private bool _showSectionUserScore;
        public bool ShowSectionUserScore
        {
            get { return _showSectionUserScore; }
            set { _showSectionUserScore = value; }
        }

        // 是否显示试卷合计分
        private bool _showTotalScore;
        public bool ShowTotalScore
        {
            get { return _showTotalScore; }
            set { _showTotalScore = value; }
        }

        /// <summary>
        /// Write-only. It stays -1 until it is set or until Judge stores the computed total, and it
        /// is passed to the transform as prop_TotalScore.
        /// </summary>
        private float _totalScore = -1.0f;
        public float TotalScore
        {
            set { _totalScore = value; }
        }

        private bool _showUserTotalScore;
        public bool ShowUserTotalScore
        {
            get { return _showUserTotalScore; }
            set { _showUserTotalScore = value; }
        }

        private float _userTotalScore;
        /// <summary>
        /// Write-only; it defaults to 0 and is passed to the transform as prop_UserTotalScore.
        /// </summary>
        public float UserTotalScore
        {
            set { _userTotalScore = value; }
        }

        private bool _showAllSectionInOnePaper;
        public bool ShowAllSectionInOnePaper
        {
            get { return _showAllSectionInOnePaper; }
            set { _showAllSectionInOnePaper = value; }
        }

        /// <summary>
        /// 是否只显示主观题
        /// </summary>
        private bool _showSubjectiveQuestionOnly;
        public bool ShowSubjectiveQuestionOnly
        {
            get { return _showSubjectiveQuestionOnly; }
            set { _showSubjectiveQuestionOnly = value; }
        }

        // 是否显示倒计时
        private bool _showLimitedTime;
        public bool ShowLimitedTime
        {
            get { return _showLimitedTime; }
            set { _showLimitedTime = value; }
        }

        // 交卷是否有时间限制
        private bool _limitedTimeEnabled;
        public bool LimitedTimeEnabled
        {
            get { return _limitedTimeEnabled; }
            set { _limitedTimeEnabled = value; }
        }

        // 是否可以交卷
        // 试卷还有问题未解答
        private bool _noCompleteAlert;
        public bool NoCompleteAlert
        {
            get { return _noCompleteAlert; }
            set { _noCompleteAlert = value; }
        }

        // 确认消息提示框
        private string _alertMessage;
        /// <summary>
        /// Only the Test display mode fills this. The other modes leave it as it was, and
        /// translateXML passes a null value as an empty string.
        /// </summary>
        public string AlertMessage
        {
            get { return _alertMessage; }
            set { _alertMessage = value; }
        }

        // 是否启用教师批阅状态数据
        private bool _judgeEnabled;
        public bool JudgeEnabled
        {
            get { return _judgeEnabled; }
            set { _judgeEnabled = value; }
        }

        // 文件上传目录
        private string _uploadPath = ""; 
        public string UploadPath
        {
            get { return _uploadPath; }
            set { _uploadPath = value; }
        }

        // 客观题得分
        private float _objectiveScore;
        /// <summary>
        /// Filled only by Judge, and 0 before Judge runs.
        /// </summary>
        public float ObjectiveScore
        {
            get { return _objectiveScore; }
        }

        // 主观题得分
        private float _subjectiveScore;
        /// <summary>
        /// Filled only by Judge, like ObjectiveScore, for the subjective part.
        /// </summary>
        public float SubjectiveScore
        {
            get { return _subjectiveScore; }
        }

        // 是否存在主观题
        public bool HasSubjectiveQuestion
        {
            // Parses the paper again on every read, so TestPaperXML must hold well-formed XML
            // whenever this is read.
            get { return existSubjectiveQuestion(); }
        }

        private DisplayMode _displayMode;
        public DisplayMode DisplayMode
        {
            get
            {
                return _displayMode;
            }
            set
            {
                // The preset is applied at once, so flags changed before this setter are
                // overwritten and flags changed after it stay.
                _displayMode = value;
                setDisplayMode();
            }
        }

        /// <summary>
        /// Current section, counted from 1; GetSectionIndex fills it from the query and mirrors it
        /// into view state.
        /// </summary>
        private int _sectionIndex;
        /// <summary>
        /// True when this request's section differs from the previous one; Page_Load reads it to
        /// decide whether to raise SectionChanged.
        /// </summary>
        private bool _sectionIndexChanged;

        /// <summary>
        /// 判分功能
        /// </summary>
        public void Judge()
        {
            // AutoJudge is given the paper and the answer XML; its output answer XML and its three
            // totals then replace the stored values.
            AutoJudge judge = new AutoJudge();
            judge.TestPaperXML = TestPaperXML;
            judge.InputTestResultXML = TestAnswerXML;
            judge.Judge();
            _testAnswerXml = judge.OutputTestResultXML;
            _objectiveScore = judge.ObjectiveTotalScore;
            _subjectiveScore = judge.SubjectiveTotalScore;
            _totalScore = judge.TotalScore;
            // Written to the hidden box so the scored result reaches the client and comes back on
            // the next postback.
            txtAssessmentResult.Text = _testAnswerXml;
        }

        /// <summary>
        /// 评分结果与试卷合并
        /// </summary>
        public void UniteResult()
        {
            // Any failure, such as an unparsable paper or result or an assessmentItem without an
            // identifier attribute, leaves _testPaperXml unchanged, because it is only assigned
            // after all merging succeeds.
            try
            {
                // 读试卷
                XmlDocument xmlPaper = new XmlDocument();
                XmlDocument xmlResult = new XmlDocument();
                xmlPaper.XmlResolver = null;
                xmlResult.XmlResolver = null;
                xmlPaper.LoadXml(_testPaperXml);
                xmlResult.LoadXml(_testAnswerXml);

                // 追加测验状态数据
                XmlNode stateResult = xmlResult.DocumentElement.SelectSingleNode("testResult/testSession/state");
                if (stateResult != null)
                {
                    // ImportNode is needed because a node from one XmlDocument cannot be appended
                    // directly into another.
                    XmlNode stateNode = xmlPaper.ImportNode(stateResult, true);
                    XmlNode parentPaper = xmlPaper.DocumentElement;
                    parentPaper.AppendChild(stateNode);
                }

                // 追加测验题数据
                XmlNodeList nodes = xmlPaper.SelectNodes("//assessmentItem");
                foreach (XmlNode pNode in nodes)
                {
                    // Each assessmentItem gets the itemResult with the same identifier; items
                    // without a matching result are left as they are.
                    XmlNode itemResult = xmlResult.SelectSingleNode("//itemResult[@identifier = '" + pNode.Attributes["identifier"].Value + "']");
                    if (itemResult != null)
                    {
                        XmlNode itemNode = xmlPaper.ImportNode(itemResult, true);
                        pNode.AppendChild(itemNode);
                    }
                }
                // The merged paper replaces the stored one, so this should run once for each
                // freshly supplied paper; a second call appends the same results again.
                _testPaperXml = xmlPaper.OuterXml;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 重设限定时间的试卷
        /// </summary>
        /// <param name="limitedTime"></param>
        public void RefreshLimitedTime(int limitedTime)
        {
            // Min and max time are set to the same value, which gives the paper a fixed limit;
            // without a timeLimits node the paper is left unchanged.
            XmlDocument xmlPaper = new XmlDocument();
            xmlPaper.LoadXml(_testPaperXml);
            XmlNode limitedTimeNode = xmlPaper.SelectSingleNode("//assessmentTest/timeLimits");
            if (limitedTimeNode != null)
            {
                limitedTimeNode.Attributes["minTime"].Value = limitedTime.ToString();
                limitedTimeNode.Attributes["maxTime"].Value = limitedTime.ToString();
                _testPaperXml = xmlPaper.OuterXml;
            }
        }

        public void RefreshTitle(string title)
        {
            XmlDocument xmlPaper = new XmlDocument();
            xmlPaper.LoadXml(_testPaperXml);
            // The title changes only when an assessmentTest element exists; otherwise the stored
            // paper is kept as it was.
            XmlNode testNode = xmlPaper.SelectSingleNode("//assessmentTest");
            if (testNode != null)
            {
                testNode.Attributes["title"].Value = title;
                _testPaperXml = xmlPaper.OuterXml;
            }
        }

        /// <summary>
        /// Does the work of RefreshTitle and RefreshLimitedTime with a single parse. Each edit is
        /// applied only when its node exists, and the paper is serialized again at the end either
        /// way.
        /// </summary>
        public void Refresh(string title, int limitedTime)
        {
            XmlDocument xmlPaper = new XmlDocument();
            xmlPaper.LoadXml(_testPaperXml);
            XmlNode testNode = xmlPaper.SelectSingleNode("//assessmentTest");
            if (testNode != null)
            {
                testNode.Attributes["title"].Value = title;
                _testPaperXml = xmlPaper.OuterXml;
            }

            XmlNode limitedTimeNode = xmlPaper.SelectSingleNode("//assessmentTest/timeLimits");
            if (limitedTimeNode != null)
            {
                limitedTimeNode.Attributes["minTime"].Value = limitedTime.ToString();
                limitedTimeNode.Attributes["maxTime"].Value = limitedTime.ToString();
            }
            _testPaperXml = xmlPaper.OuterXml;
        }

        #region 页面加载

        /// <summary>
        /// The order matters. The section and the hidden boxes are read before the events fire, so
        /// handlers see this request's answers and time. The merge, script and transform steps run
        /// after the events, so any change the handlers make to the paper or the flags is rendered.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SetUploadPath();

            GetSectionIndex();
            // The current URL becomes the container URL passed to the transform; a URL with no
            // query gets ?testPaperEnabled=true as its query.
            _containerPageUrl = Page.Request.Url.AbsoluteUri;
            if (_containerPageUrl.Contains("?") == false)
                _containerPageUrl += "?testPaperEnabled=true";
            int index = _containerPageUrl.IndexOf("SectionIndex");
            if (index > - 1)
                _containerPageUrl = _containerPageUrl.Substring(0, index + 1);
            if (IsPostBack)
            {
                _testAnswerXml = txtAssessmentResult.Text.Trim();
                // An empty box means 0; any other text must be a whole number, or Convert.ToInt32
                // throws.
                _timeOuts = txtLeaveTime.Text == "" ? 0 : Convert.ToInt32(txtLeaveTime.Text);
            }

            //回调事件
            if (SectionChanged != null && _sectionIndexChanged)
            {
                SectionChanged(sender, e);
            }

            // Request[...] looks in the query string, form fields, cookies and server variables,
            // so TimeOut=1 may come from any of them.
            if (Request["TimeOut"] == "1" && Overtimed != null)
            {
                Overtimed(sender, e);
            }

            // The merge runs on every request, including the first.
            UniteResult();
            txtAssessmentResult.Text = _testAnswerXml;
            txtLeaveTime.Text = _timeOuts == 0 ? "" : _timeOuts.ToString();

            InitClientScript();
            loadJScript();
            translateXML();
            // The boxes are hidden with an inline display:none rather than Visible=false, so they
            // are still rendered and posted back.
            txtAssessmentResult.Attributes.CssStyle.Add(HtmlTextWriterStyle.Display, "none");
            txtLeaveTime.Attributes.CssStyle.Add(HtmlTextWriterStyle.Display, "none");
        }

        #endregion

        #region  开源版独有方法

        /// <summary>
        /// 设置上传路径
        /// </summary>
        private void SetUploadPath()
        {
            // Stores the FCKeditor user-file URL and physical folder in session. Each value is
            // built by putting the file server domain or the upload folder in front of the
            // matching appSettings entry, and this runs on every load.
            Session["FCKeditor:UserFilesPath"] = TALRENIX.LMS.WebBase.WebUtility.FileServerDomain +
                                                 System.Configuration.ConfigurationSettings.AppSettings[
                                                     "FCKeditor:UserFilesPath"];
            Session["FCKeditor:UserFilesPhysicsPath"] = TALRENIX.LMS.WebBase.WebUtility.FileUploadPath +
                                                        System.Configuration.ConfigurationSettings.AppSettings[
                                                            "FCKeditor:UserFilesPhysicsPath"];
        }

        #endregion

        /// <summary>
        /// 获取选项卡
        /// </summary>
        private void GetSectionIndex()
        {
            // A missing SectionIndex converts to 0 and is then treated as section 1.
            int sectionIndex = Convert.ToInt32(Request.QueryString["SectionIndex"]);
            if (sectionIndex == 0)
            {
                sectionIndex = 1;
            }

            // The previous section defaults to 1 when view state holds nothing. So a first request
            // with no SectionIndex, or with SectionIndex=1, is not a change, while SectionIndex=2
            // is.
            if (
                ViewState["SectionIndex"] == null
                || ViewState["SectionIndex"].ToString() == ""
                || ViewState["SectionIndex"].ToString() == "0"
                )
            {
                _sectionIndex = 1;
            }
            else
            {
                // The cast needs a boxed int, which is what the assignment at the end of this
                // method stores.
                _sectionIndex = (int)ViewState["SectionIndex"];
            }
            _sectionIndexChanged = _sectionIndex != sectionIndex ? true : false;
            _sectionIndex = sectionIndex;
            ViewState["SectionIndex"] = _sectionIndex;
        }

        /// <summary>
        /// 初始化客户端脚本。
        /// </summary>
        private void InitClientScript()
        {
            // An invisible control registers no startup script.
            if (!Visible)
            {
                return;
            }
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("<script language='javascript' type='text/javascript'>");
            builder.Append("InitControl(");

            // The boxes are addressed through document.all by their client IDs, so the emitted
            // call is InitControl(answerBox, timeBox, 'homework guid').
            builder.Append("document.all." + txtAssessmentResult.ClientID);
            builder.Append(",");

            builder.Append("document.all." + txtLeaveTime.ClientID);
            builder.Append(",");

            builder.Append("'" + _homeworkId.ToString() + "'");
            builder.Append(");");

            builder.Append("</script>");
            // Registered under the key StartUp, so a second registration with that key on the same
            // page is not added again.
            Page.RegisterStartupScript("StartUp", builder.ToString());
        }

        /// <summary>
        /// 转换Xml。
        /// </summary>
        private void translateXML()
        {
            // Every display setting goes to the transform as a parameter with an empty namespace.
            // Most booleans are sent as "1" or "0", and the two scores are sent as floats.
            System.Xml.Xsl.XsltArgumentList xsltArgs = new System.Xml.Xsl.XsltArgumentList();
            xsltArgs.AddParam("prop_BasePath", "", _basePath);
            xsltArgs.AddParam("prop_ContainerPageUrl", "", _containerPageUrl);
            xsltArgs.AddParam("prop_Enabled", "", _enabled ? "1" : "0");
            xsltArgs.AddParam("prop_ShowCorrectKey", "", _showCorrectKey ? "1" : "0");
            xsltArgs.AddParam("prop_ShowCorrectResponse", "", _showCorrectResponse ? "1" : "0");
            xsltArgs.AddParam("prop_ShowQuestionScore", "", _showQuestionScore ? "1" : "0");
            xsltArgs.AddParam("prop_ShowUserQuestionScore", "", _showUserQuestionScore ? "1" : "0");
            xsltArgs.AddParam("prop_ShowSectionScore", "", _showSectionScore ? "1" : "0");
            xsltArgs.AddParam("prop_ShowSectionUserScore", "", _showSectionUserScore ? "1" : "0");
            xsltArgs.AddParam("prop_ShowTotalScore", "", _showTotalScore ? "1" : "0");
            xsltArgs.AddParam("prop_TotalScore", "", _totalScore);
            xsltArgs.AddParam("prop_ShowUserTotalScore", "", _showUserTotalScore ? "1" : "0");
            xsltArgs.AddParam("prop_UserTotalScore", "", _userTotalScore);
            xsltArgs.AddParam("prop_ShowLimitedTime", "", _showLimitedTime);
            xsltArgs.AddParam("prop_LimitedTimeEnabled", "", _limitedTimeEnabled ? "1" : "0");
            xsltArgs.AddParam("prop_ShowAllSectionInOnePaper", "", _showAllSectionInOnePaper ? "1" : "0");
            xsltArgs.AddParam("prop_ShowSubjectiveQuestionOnly", "", _showSubjectiveQuestionOnly ? "1" : "0");
            xsltArgs.AddParam("prop_NoCompleteAlert", "", _noCompleteAlert ? "1" : "0");
            xsltArgs.AddParam("prop_JudgeEnabled", "", _judgeEnabled ? "1" : "0");
            xsltArgs.AddParam("prop_AlertMessage", "", _alertMessage == null ? "" : _alertMessage);
            xsltArgs.AddParam("prop_UploadPath", "", _uploadPath);
            xsltArgs.AddParam("prop_SectionIndex", "", _sectionIndex.ToString());
            xmlAssessmentTest.TransformArgumentList = xsltArgs;
            xmlAssessmentTest.DocumentContent = _testPaperXml;
            xmlAssessmentTest.TransformSource = "XSL/" + _xslFile;
        }

        /// <summary>
        /// 加载JS脚本
        /// </summary>
        private void loadJScript()
        {
            // Each include has its own key, so registering it again under that key adds nothing;
            // every path is built on BasePath.
            Page.ClientScript.RegisterClientScriptInclude("AtlasCore", _basePath + "JS/Atlas/AtlasCore.js");
            Page.ClientScript.RegisterClientScriptInclude("XML", _basePath + "JS/XML.js");
            Page.ClientScript.RegisterClientScriptInclude("IMS", _basePath + "JS/IMS.js");
            Page.ClientScript.RegisterClientScriptInclude("QTM", _basePath + "JS/QTM.js");
            Page.ClientScript.RegisterClientScriptInclude("Items", _basePath + "JS/Items.js");
            Page.ClientScript.RegisterClientScriptInclude("JSUtils", _basePath + "JS/JSUtils.js");
            Page.ClientScript.RegisterClientScriptInclude("TestPaperBase", _basePath + "JS/TestPaperBase.js");
            Page.ClientScript.RegisterClientScriptInclude("JQuery", _basePath + "JS/jquery.js");
        }

        /// <summary>
        /// 是否存在主观题
        /// </summary>
        /// <returns></returns>
        private bool existSubjectiveQuestion()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_testPaperXml);
            // The paths start at the document node, so they match only when the root element is
            // assessmentTest. Either an extended text interaction or a SubjectiveTextEntry
            // response template counts as a subjective question.
            XmlNodeList nodes = doc.SelectNodes("assessmentTest//extendedTextInteraction");
            if (nodes.Count > 0) return true;
            nodes = doc.SelectNodes("assessmentTest//responseProcessing[@template='SubjectiveTextEntry']");
            if (nodes.Count > 0) return true;
            return false;
        }

        private void setDisplayMode()
        {
            // Any value not listed leaves all flags as they are.
            switch (_displayMode)
            {
                case DisplayMode.Test:
                    setTestDisplayMode();
                    break;
                case DisplayMode.Preview:
                    setPreviewDisplayMode();
                    break;
                case DisplayMode.Judge:
                    setJudgeDisplayMode();
                    break;
                case DisplayMode.Review:
                    setReviewDisplayMode();
                    break;
                case DisplayMode.ReviewNoScore:
                    setReviewDisplayModeNoShowScore();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Test mode makes the paper editable and shows the paper's scores but none of the
        /// learner's. It enforces the time limit and turns on the unanswered-items prompt with its
        /// message.
        /// </summary>
        private void setTestDisplayMode()
        {
            _enabled = true;
            ShowCorrectKey = false;
            ShowCorrectResponse = false;
            ShowUserQuestionScore = false;
            ShowSectionUserScore = false;
            ShowUserTotalScore = false;
            _judgeEnabled = false;
            ShowQuestionScore = true;
            ShowSectionScore = true;
            ShowTotalScore = true;
            _limitedTimeEnabled = true;
            _noCompleteAlert = true;
            // Tells the learner that the listed items are unfinished, that no more answering is
            // possible after submitting, and that confirming submits while cancelling returns to
            // the paper.
            _alertMessage = "以下试题尚未完成，点击“交卷”后不能继续答题，点击“确认”直接交卷，点击“取消”可继续答题。";
            _showLimitedTime = true;
        }

        /// <summary>
        /// Preview is read-only and shows correct responses but not the correct key, with no
        /// enforced time limit.
        /// </summary>
        private void setPreviewDisplayMode()
        {
            _enabled = false;
            ShowCorrectKey = false;
            ShowCorrectResponse = true;
            ShowUserQuestionScore = false;
            ShowSectionUserScore = false;
            ShowUserTotalScore = false;
            _judgeEnabled = false;
            ShowQuestionScore = true;
            ShowSectionScore = true;
            ShowTotalScore = true;
            _limitedTimeEnabled = false;
            _noCompleteAlert = false;
            _showLimitedTime = true;
        }

        /// <summary>
        /// Review is read-only and shows the correct key together with the learner's item, section
        /// and total scores.
        /// </summary>
        private void setReviewDisplayMode()
        {
            _enabled = false;
            ShowCorrectKey = true;
            ShowCorrectResponse = false;
            ShowUserQuestionScore = true;
            ShowSectionUserScore = true;
            ShowUserTotalScore = true;
            _judgeEnabled = false;
            ShowQuestionScore = true;
            ShowSectionScore = true;
            ShowTotalScore = true;
            _limitedTimeEnabled = false;
            _noCompleteAlert = false;
            _showLimitedTime = true;
        }

        /// <summary>
        /// Same as Review, except that the learner's item, section and total scores are hidden.
        /// </summary>
        private void setReviewDisplayModeNoShowScore()
        {
            _enabled = false;
            ShowCorrectKey = true;
            ShowCorrectResponse = false;
            ShowUserQuestionScore = false;
            ShowSectionUserScore = false;
            ShowUserTotalScore = false;
            _judgeEnabled = false;
            ShowQuestionScore = true;
            ShowSectionScore = true;
            ShowTotalScore = true;
            _limitedTimeEnabled = false;
            _noCompleteAlert = false;
            _showLimitedTime = true;
        }
        
        /// <summary>
        /// Same flags as Review plus JudgeEnabled, which sends prop_JudgeEnabled=1 to the
        /// transform.
        /// </summary>
        private void setJudgeDisplayMode()
        {
            _enabled = false;
            ShowCorrectKey = true;
            ShowCorrectResponse = false;
            ShowUserQuestionScore = true;
            ShowSectionUserScore = true;
            ShowUserTotalScore = true;
            _judgeEnabled = true;
            ShowQuestionScore = true;
            ShowSectionScore = true;
            ShowTotalScore = true;
            _limitedTimeEnabled = false;
            _noCompleteAlert = false;
            _showLimitedTime = true;
        }
    }

    /// <summary>
    /// TestPaper 试卷组件（以组件文件名称呼的 UserControl_TestPaper）。
    /// </summary>
    public class TestPaper : UserControl_TestPaper
    {
    }
}
