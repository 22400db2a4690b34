/*
 * Builds the HTML for survey pages. XML from Tb_e_QueryLogic is wrapped in an xml-stylesheet
 * header, transformed with an XSLT theme file, and the result is cached as text files in a
 * per-query folder under the save path read from appSettings. The question view is generated once
 * and reused until its files are deleted. The statistics view is rebuilt when its file is missing
 * or older than StatResultRefresMinutes, and the export and user-answer views are built on every
 * call. All paths are derived from HttpContext.Current, so these members only work during a web
 * request. ViewSubmitResultSave parses a posted answer document and stores one batch record plus
 * rows for the answers.
 */
using System;
using System.Linq;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
using System.Configuration;
using System.Web;
using System.Xml;
using System.Xml.Xsl;
using System.IO;

namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 调查显示业务逻辑类
    /// </summary>
    public abstract class InquiryViewManager
    {
        /// <summary>
        /// {0} receives the theme's virtual .xsl path from GetThemeVirPath. The header is prepended
        /// to each XML string before the transform.
        /// </summary>
        private const string XmlHeadFormat = @"<?xml version=""1.0"" encoding=""utf-8""?><?xml-stylesheet type=""text/xsl"" href=""{0}""?>";
        /// <summary>
        /// Name of the appSettings key whose value becomes the virtual save path; any "~" in it is
        /// resolved on each read.
        /// </summary>
        private const string AppSettingFlag = "InquiryXmlSavePath";

        /// <summary>
        /// 主题所在虚拟路径
        /// </summary>
        private const string ThemeSavePath_Vir = "~/Inquiry/theme";
        /// <summary>
        /// 保存目录应用程序虚拟路径
        /// </summary>
        private static string ApplicationPath
        {
            // For an application at the site root, Request.ApplicationPath is "/", which becomes
            // ""; "/lms/" becomes "/lms". Removing the slash lets later formats add their own "/"
            // without producing "//".
            get
            {
                string appPath = System.Web.HttpContext.Current.Request.ApplicationPath;
                if (appPath.EndsWith("/")) appPath = appPath.Substring(0, appPath.Length - 1);
                return appPath;
            }
        }

        /// <summary>
        /// These shared static logic instances are used by ViewSubmitResultSave; the other methods
        /// create a new Tb_e_QueryLogic on each call.
        /// </summary>
        private static Tb_r_AnswerResultLogic AnswerResultLogic = new Tb_r_AnswerResultLogic();

        private static Tb_r_QueryResultLogic QueryResultLogic = new Tb_r_QueryResultLogic();

        private static Tb_e_QueryLogic QueryLogic = new Tb_e_QueryLogic();

        private static Tb_r_UserResourceQueryResultLogic BatchLogic = new Tb_r_UserResourceQueryResultLogic();

        /// <summary>
        /// {0} is the application path, {1} the query ID, {2} the resource type and {3} the
        /// resource code; GetViewURL fills them in.
        /// </summary>
        private static string ViewURLFormat = "{0}/Inquiry/View.aspx?QueryID={1}&ResourceType={2}&ResourceCode={3}";

        /// <summary>
        /// 统计结果重新生成时间间隔分钟数
        /// </summary>
        private static int StatResultRefresMinutes = 1440;

        /// <summary>
        /// 显示文件中的文本编码
        /// </summary>
        private static Encoding CurrentTextEncoding = Encoding.UTF8;

        #region 相关目录
        /// <summary>
        /// 保存目录虚拟路径
        /// </summary>
        private static string m_ViewSavePath_Vir;

        /// <summary>
        /// The getter swaps "~" for ApplicationPath on every read, so "~/InquiryView" in an
        /// application at "/lms" gives "/lms/InquiryView". If the appSetting is missing, the stored
        /// value is null and the getter throws NullReferenceException.
        /// </summary>
        private static string ViewSavePath_Vir
        {
            get { return m_ViewSavePath_Vir.Replace("~", ApplicationPath); }
            set { m_ViewSavePath_Vir = value; }
        }

        /// <summary>
        /// Physical folder holding one subfolder per query ID.
        /// </summary>
        private static string ViewSavePath_Phy
        {
            get { return HttpContext.Current.Server.MapPath(ViewSavePath_Vir); }
        }


        /// <summary>
        /// Runs once per AppDomain. The refresh setting is read only when it is non-empty. A value
        /// that Convert.ToInt32 rejects is ignored, so the default of 1440 minutes (one day) stays.
        /// </summary>
        static InquiryViewManager()
        {
            ViewSavePath_Vir = ConfigurationManager.AppSettings[AppSettingFlag];
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["InquiryStatResultRefresMinutes"]))
            {
                try
                {
                    StatResultRefresMinutes = Convert.ToInt32(ConfigurationManager.AppSettings["InquiryStatResultRefresMinutes"]);
                }
                catch
                {
                }
            }
        }
        #endregion
        #region 相关路径设置方法
        /// <summary>
        /// Virtual theme URL placed in the XML header; for example, theme "default" gives
        /// "/lms/InquiryView/default.xsl".
        /// </summary>
        private static string GetThemeVirPath(string themeName)
        {
            return string.Format("{0}/{1}.xsl", ViewSavePath_Vir.Replace("~", ApplicationPath), themeName);
        }
        /// <summary>
        /// Physical .xsl file under ~/Inquiry/theme, which is the file XslCompiledTransform loads.
        /// </summary>
        private static string GetThemePhyPath(string themeName)
        {
            return string.Format(@"{0}\{1}.xsl", System.Web.HttpContext.Current.Server.MapPath(ThemeSavePath_Vir), themeName);
        }

        /// <summary>
        /// Builds &lt;save&gt;\&lt;queryID&gt;\statresulthtmlcode_&lt;type&gt;-&lt;code&gt;.txt;
        /// query 7 with "Course" and "12" gives ...\7\statresulthtmlcode_Course-12.txt. Both the
        /// expected folder and the file path are normalized with Path.GetFullPath. If the file's
        /// parent folder differs from the query folder (case-insensitive), for example because a
        /// resource value contains a separator or "..", ArgumentException is thrown, so every
        /// statistics file stays in its query's folder.
        /// </summary>
        private static string GetStatResultHtmlCodePhyPath(int queryID, string resourceType, string resourceCode)
        {
            string directory = Path.GetFullPath(string.Format(@"{0}\{1}", ViewSavePath_Phy, queryID)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string path = Path.GetFullPath(string.Format(@"{0}\{1}\statresulthtmlcode_{2}-{3}.txt", ViewSavePath_Phy, queryID, resourceType, resourceCode));
            string pathDirectory = (Path.GetDirectoryName(path) ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!string.Equals(pathDirectory, directory, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("页面参数无效！");
            return path;
        }
        /// <summary>
        /// One question file per query, shared by all resources; it sits in the folder that
        /// DeleteAllHtmlFileForInquiry clears.
        /// </summary>
        private static string GetQuestionHtmlCodePhyPath(int queryID)
        {
            return string.Format(@"{0}\{1}\questionhtmlcode.txt", ViewSavePath_Phy, queryID);
        }


        /// <summary>
        /// Answer data that CreateView writes next to the question HTML.
        /// </summary>
        private static string GetAnswerXmlPhyPath(int queryID)
        {
            return string.Format(@"{0}\{1}\answer.xml", ViewSavePath_Phy, queryID);
        }

        /// <summary>
        /// URL form of the same file, substituted for "$$" in the question XML.
        /// </summary>
        private static string GetAnswerXmlVirPath(int queryID)
        {
            return string.Format("{0}/{1}/answer.xml", ViewSavePath_Vir.Replace("~", ApplicationPath), queryID);
        }
        #endregion
        /// <summary>
        /// 获取调研视图连接
        /// </summary>
        /// <param name="resourceType"></param>
        /// <param name="resourceCode"></param>
        /// <returns></returns>
        public static string GetViewURL(string resourceType, string resourceCode)
        {
            // An empty result means no survey is published for this resource, and "#" is returned
            // so the caller can still use the value as a link. Example: ID "7" with "Course" and
            // "12" in "/lms" gives
            // "/lms/Inquiry/View.aspx?QueryID=7&ResourceType=Course&ResourceCode=12".
            string groupId = new Tb_r_QueryPublishObjectLogic().GetQueryIdByResourceAttribute(resourceType, resourceCode);
            if (string.IsNullOrEmpty(groupId)) return "#";
            return string.Format(ViewURLFormat, ApplicationPath, groupId, resourceType, resourceCode);
        }


        /// <summary>
        /// 获取调研答卷视图
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public static string GetResponseView(int queryID, string userName, string userType, string resourceType, string resourceCode)
        {
            // Checks run in this order before any HTML is produced: deleted, disabled (Status 0),
            // outside the BeginTime–EndTime window, then already answered. The first check that
            // fails throws InqueryViewException with the query attached.
            Tb_e_Query query = new Tb_e_QueryLogic().GetById(queryID);
            if (query.IsDelete == 1) throw new InqueryViewException(query, "访问已删除的问卷！");

            if (query.Status == 0) throw new InqueryViewException(query, "问卷未启用！");

            if (query.BeginTime.CompareTo(DateTime.Now) > 0 || query.EndTime.CompareTo(DateTime.Now) < 0) throw new InqueryViewException(query, " 超出调查设置的时间范围！");

            // The repeat check runs only when IsRepeat is 0; otherwise a user may answer any
            // number of times.
            if (query.IsRepeat == 0 && IsAnswerInquery(queryID, userName, userType, resourceType, resourceCode)) throw new InqueryViewException(query, " 您已经投过票了，感谢您的支持！");
            // The preview path repeats none of these checks.
            return GetResponseViewPreView(queryID);
        }

        /// <summary>
        /// 获取调查预览视图
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public static string GetResponseViewPreView(int queryID)
        {
            // Generates the cached question HTML only if its file is missing, then returns the
            // file text. Any failure, whether loading the query, generating the file or reading
            // it, is wrapped in InqueryViewException with the original exception as the inner
            // exception.
            try
            {
                Tb_e_Query query = new Tb_e_QueryLogic().GetById(queryID);
                AutoCreateHtmlCode(queryID, 1, null, null);
                return File.ReadAllText(GetQuestionHtmlCodePhyPath(queryID), CurrentTextEncoding);
            }
            catch (Exception ex)
            {
                throw new InqueryViewException("您访问的问卷不存在！", ex);
            }
        }
        /// <summary>
        /// 获取答卷统计视图(Html代码)
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public static string GetResponseStatResultView(int queryID, string resourceType, string resourceCode)
        {
            // The statistics HTML is rebuilt when missing or stale and then read back. A resource
            // value rejected by the path check also ends up in the wrapped exception.
            try
            {
                Tb_e_Query query = new Tb_e_QueryLogic().GetById(queryID);
                AutoCreateHtmlCode(queryID, 2, resourceType, resourceCode);
                return File.ReadAllText(GetStatResultHtmlCodePhyPath(queryID, resourceType, resourceCode), CurrentTextEncoding);
            }
            catch (Exception ex)
            {
                throw new InqueryViewException("您访问的问卷统计结果不存在！", ex);
            }
        }

        /// <summary>
        /// 获取答卷统计视图（导出Xml）
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public static StringBuilder GetStaticResultExportView(int queryID, string resourceType, string resourceCode)
        {
            // Built fresh on every call with the "resultexport" theme and never written to disk.
            return CreateStaticResultExportView(queryID, null, resourceType, resourceCode);
        }


        #region 自动生成HTML代码

        /// <summary>
        /// A null or empty themeName selects "default".
        /// </summary>
        private static void CreateView(int queryID, string themeName)
        {
            if (string.IsNullOrEmpty(themeName)) themeName = "default";

            Tb_e_QueryLogic logic = new Tb_e_QueryLogic();
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(XmlHeadFormat, GetThemeVirPath(themeName));
            sb.Append(logic.CreateXMLByQueryID(queryID));
            // Replaces every "$$" in the builder with the answer.xml URL, so the query XML can
            // refer to its answer file.
            sb.Replace("$$", GetAnswerXmlVirPath(queryID));

            string phyPath = GetQuestionHtmlCodePhyPath(queryID);
            string directoryName = Path.GetDirectoryName(phyPath);
            // The per-query folder is created on first use, because File.WriteAllText does not
            // create missing folders.
            if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
            // Writes the transformed HTML first, then the answer XML beside it. AutoCreateHtmlCode
            // checks only whether the HTML file exists.
            File.WriteAllText(phyPath, TransXMLByXSLT(sb, GetThemePhyPath(themeName)).ToString(), CurrentTextEncoding);
            File.WriteAllText(GetAnswerXmlPhyPath(queryID), logic.CreateAnswerXMLByQueryID(queryID), CurrentTextEncoding);
        }
        private static void CreateStaticResultView(int queryID, string themeName, string resourceType, string resourceCode)
        {
            // Uses the "result" theme. Unlike CreateView, it does no "$$" substitution and writes
            // no answer file.
            if (string.IsNullOrEmpty(themeName)) themeName = "result";
            Tb_e_QueryLogic logic = new Tb_e_QueryLogic();
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(XmlHeadFormat, GetThemeVirPath(themeName));
            sb.Append(logic.CreateStatResultXMLByQueryID(queryID, resourceType, resourceCode));

            // The path check runs before the folder is created, so a rejected resource value
            // leaves nothing written.
            string phyPath = GetStatResultHtmlCodePhyPath(queryID, resourceType, resourceCode);
            string directoryName = Path.GetDirectoryName(phyPath);
            if (!Directory.Exists(directoryName)) Directory.CreateDirectory(directoryName);
            File.WriteAllText(phyPath, TransXMLByXSLT(sb, GetThemePhyPath(themeName)).ToString(), CurrentTextEncoding);
        }
        private static StringBuilder CreateStaticResultExportView(int queryID, string themeName, string resourceType, string resourceCode)
        {
            if (string.IsNullOrEmpty(themeName)) themeName = "resultexport";
            Tb_e_QueryLogic logic = new Tb_e_QueryLogic();
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(XmlHeadFormat, GetThemeVirPath(themeName));
            sb.Append(logic.CreateStatResultXMLExportByQueryID(queryID, resourceType, resourceCode));
            return TransXMLByXSLT(sb, GetThemePhyPath(themeName));
        }

        /// <summary>
        /// 创建用户答案视图
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        public static StringBuilder CreateAnswerXMLOfUserView(int queryID)
        {
            // Uses the default "detail" theme.
            return CreateAnswerXMLOfUserView(queryID, null);
        }

        /// <summary>
        /// 创建用户答案视图
        /// </summary>
        /// <param name="queryID"></param>
        /// <param name="themeName"></param>
        /// <returns></returns>
        public static StringBuilder CreateAnswerXMLOfUserView(int queryID, string themeName)
        {
            // Not cached: the XML is generated and transformed on every call.
            if (string.IsNullOrEmpty(themeName)) themeName = "detail";
            Tb_e_QueryLogic logic = new Tb_e_QueryLogic();
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(XmlHeadFormat, GetThemeVirPath(themeName));
            sb.Append(logic.CreateXMLByQueryID(queryID));
            return TransXMLByXSLT(sb, GetThemePhyPath(themeName));
        }

        /// <summary>
        /// 删除调查的所有HTML文件
        /// </summary>
        /// <param name="queryID"></param>
        public static void DeleteAllHtmlFileForInquiry(int queryID)
        {
            string questionHtmlCodePath = GetQuestionHtmlCodePhyPath(queryID);
            string directoryName = Path.GetDirectoryName(questionHtmlCodePath);
            // Deletes every file in the query's folder: the question HTML, answer.xml and all
            // statistics files. Subfolders and the folder itself remain.
            if (Directory.Exists(directoryName))
            {
                string[] fileNames = Directory.GetFiles(directoryName);
                foreach (var fileName in fileNames)
                {
                    // A file that cannot be deleted is skipped, so the remaining files are still
                    // removed.
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 删除调查统计结果生成的HTML文件
        /// </summary>
        /// <param name="queryID"></param>
        public static void DeleteStatResultView(int queryID, string resourceType, string resourceCode)
        {
            // Path validation runs outside the try, so an invalid resource value throws
            // ArgumentException to the caller; errors from the delete itself are swallowed.
            string phyPath = GetStatResultHtmlCodePhyPath(queryID, resourceType, resourceCode);
            try
            {
                if (File.Exists(phyPath)) File.Delete(phyPath);
            }
            catch
            {
            }

        }

        private static StringBuilder TransXMLByXSLT(StringBuilder writer, string xsltpath)
        {
            //创建XML Doc对象，并读入已生成好的XML字符串
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external references in the XML, such as a DTD, are not fetched
            // during loading.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(writer.ToString());

            //生成转换器，并创建一个输出流对象，转换并输出
            XslCompiledTransform transper = new XslCompiledTransform();
            // The stylesheet is loaded from disk on every call.
            transper.Load(xsltpath);
            using (StringWriter tw = new StringWriter())
            {
                // The null argument list means the stylesheet receives no parameters.
                transper.Transform(xmldoc, null, tw);
                // Replaces tokens in the output: "$Root$" becomes the application path, so
                // "$Root$/Inquiry/x.gif" becomes "/lms/Inquiry/x.gif", and "^$^" becomes an HTML
                // line break.
                return tw.GetStringBuilder().Replace("$Root$", ApplicationPath).Replace("^$^", "<br />");
            }
        }

        /// <summary>
        /// 当调查生成的Html文件丢失或统计结果过期的时候执行
        /// </summary>
        /// <param name="queryID"></param>
        /// <param name="type">1：问题,2:投票统计结果 </param>
        private static void AutoCreateHtmlCode(int queryID, int type, string resourceType, string resourceCode)
        {

            // Type 1 regenerates only a missing question file. Type 2 also regenerates a
            // statistics file whose last write is older than StatResultRefresMinutes. Any other
            // type does nothing.
            switch (type)
            {
                case 1:
                    {
                        if (!File.Exists(GetQuestionHtmlCodePhyPath(queryID)))
                            CreateView(queryID, null);
                        break;
                    }
                case 2:
                    {
                        string phyPath = GetStatResultHtmlCodePhyPath(queryID, resourceType, resourceCode);
                        // Example with the default 1440: a file written 1500 minutes ago is
                        // rebuilt, and one written 30 minutes ago is reused.
                        if (!File.Exists(phyPath) || DateTime.Now.Subtract(File.GetLastWriteTime(phyPath)).TotalMinutes > StatResultRefresMinutes)
                            CreateStaticResultView(queryID, null, resourceType, resourceCode);
                        break;
                    }

            }

        }
        #endregion

        /// <summary>
        /// 用户是否已参与调查
        /// </summary>
        /// <param name="queryID"></param>
        /// <returns></returns>
        private static bool IsAnswerInquery(int queryID, string userName, string userType, string resourceType, string resourceCode)
        {
            // Delegates to Tb_e_QueryLogic.IsHasJoined with the same five values.
            return new Tb_e_QueryLogic().IsHasJoined(queryID, userName, userType, resourceType, resourceCode);
        }

        /// <summary>
        /// 保存调查表单提交结果
        /// </summary>
        public static void ViewSubmitResultSave(XmlDataDocument doc, string userName, string userType)
        {
            // The document must contain /Query/ResourceCode, /Query/ResourceType and
            // /Query/QueryID. A missing node throws NullReferenceException, and a non-numeric
            // QueryID throws FormatException.
            string resourceID = doc.SelectSingleNode("/Query/ResourceCode").InnerXml;

            string resourceType = doc.SelectSingleNode("/Query/ResourceType").InnerXml;
            int queryID = Convert.ToInt32(doc.SelectSingleNode("/Query/QueryID").InnerXml);

            // Empty resource values are rejected before anything is stored.
            if (string.IsNullOrEmpty(resourceID) || string.IsNullOrEmpty(resourceType)) throw new Exception("页面参数无效！");

            // The repeat rule is checked again when answers are saved, not only when the form is
            // shown.
            if (!QueryLogic.IsAllowMultJoin(queryID, userName, userType, resourceType, resourceID))
            {
                throw new Exception("您已经投过票了，感谢您的支持！");

            }
            Tb_r_UserResourceQueryResult batch = new Tb_r_UserResourceQueryResult();

            batch.CreateTime = DateTime.Now;
            batch.QueryID = queryID;
            batch.UserName = userName;
            batch.UserType = userType;

            batch.ResourceTypeCode = resourceType;
            batch.ResourceCode = resourceID;

            // The batch record is added first because every result row below stores batch.BatchID,
            // which is read after Add returns.
            BatchLogic.Add(batch);
            // Every Title element at any depth is processed, and each must have TitleID and
            // TitleTypeID children.
            XmlNodeList x = doc.SelectNodes("//Title");
            foreach (XmlNode node in x)
            {
                int titleID = Convert.ToInt32(node.SelectSingleNode("TitleID").InnerXml);
                int titleType = Convert.ToInt32(node.SelectSingleNode("TitleTypeID").InnerXml);

                XmlNodeList answerNodes = node.SelectNodes(".//Answer");
                int itemid = 0;
                int quesitemid = 0;
                // answerText is reset for each title, so free text never carries over from one
                // title to the next.
                string answerText = "";
                switch (titleType)
                {
                    case 1:
                    case 2:

                        #region 单选题或者多选题
                        // For single and multiple choice, the first child of the first Answer
                        // holds comma-separated option IDs. For example, "3,5," gives rows for 3
                        // and 5, and empty parts are skipped.
                        if (!string.IsNullOrEmpty(answerNodes[0].ChildNodes[0].InnerXml))
                        {
                            string ids = answerNodes[0].ChildNodes[0].InnerXml;
                            foreach (string id in ids.Split(new char[] { ',' }))
                            {
                                if (string.IsNullOrEmpty(id)) continue;
                                itemid = Convert.ToInt32(id);
                                QueryResultLogic.Add(new Tb_r_QueryResult(0, batch.BatchID, itemid, 0, answerText));
                            }
                        }
                        // The second child holds one option with free text as "itemID|text", so
                        // "9|other" gives item 9 with the text "other".
                        if (!string.IsNullOrEmpty(answerNodes[0].ChildNodes[1].InnerXml))
                        {
                            string ids = answerNodes[0].ChildNodes[1].InnerXml;
                            itemid = Convert.ToInt32(ids.Split(new char[] { '|' })[0]);
                            answerText = ids.Split(new char[] { '|' })[1];
                            QueryResultLogic.Add(new Tb_r_QueryResult(0, batch.BatchID, itemid, 0, answerText));
                        }
                        #endregion
                        break;
                    case 3:
                        #region  填空题

                        // For fill-in titles, each Answer gives an item ID and a question item ID;
                        // answerText is still empty here.
                        foreach (XmlNode answerNode in answerNodes)
                        {
                            itemid = Convert.ToInt32(answerNode.ChildNodes[0].InnerXml);
                            quesitemid = Convert.ToInt32(answerNode.ChildNodes[1].InnerXml);
                            QueryResultLogic.Add(new Tb_r_QueryResult(0, batch.BatchID, itemid, quesitemid, answerText));
                        }
                        #endregion

                        break;
                    case 4:
                        #region  问答题
                        // For essay titles, one answer row is keyed by titleID and holds the
                        // second child of the first Answer as its text. Title types other than 1
                        // to 4 store nothing.
                        AnswerResultLogic.Add(new Tb_r_AnswerResult(0, batch.BatchID, titleID, answerNodes[0].ChildNodes[1].InnerXml));
                        #endregion
                        break;
                }

            }

        }
    }
}
