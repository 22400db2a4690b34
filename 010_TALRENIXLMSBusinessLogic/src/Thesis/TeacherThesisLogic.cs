/*
 * Teacher-side business layer for thesis work, built on one TeacherThesisDataAccess object per
 * instance. Most methods hand a Hashtable or ids straight to that object and return its DataTable
 * or flag. Several set a one-column primary key on the returned table so callers can use
 * Rows.Find. GetSubmitStudent and GetSubmitStudent_Imp turn each batch tache into extra columns of
 * the student table. GetThemeTacheGrade merges custom-theme, grade and last-tache results into
 * per-student columns. DeleteThemeTutorial and AddThemeTutorial also turn their success flag into
 * a display message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Open.Foundation.Utils;
using TALRENIX.LMS.DataAccess.Oracle.Thesis;
using System.Collections;
namespace TALRENIX.LMS.BusinessLogic.Thesis
{
    /// <summary>
    /// 教师论文端业务类
    /// </summary>
    /// <FileName>TeacherThesisLogic.cs</FileName>
    /// <CreateDate>2008-06-02</CreateDate>
    public class TeacherThesisLogic
    {
        /// <summary>
        /// TALRENIX.LMS.DataAccess.Oracle.Thesis.TeacherThesisDataAccess实例
        /// </summary>
        private TeacherThesisDataAccess m_TeacherDataAccess = new TeacherThesisDataAccess();

        /// <summary>
        /// 获取教师论题批次
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-02</CreateDate>
        public DataTable GetThesisBatch(Hashtable ht)
        {
            // The Hashtable is passed unchanged; which keys it must hold is decided by the
            // data-access query.
            return m_TeacherDataAccess.GetThesisBatch(ht);
        }

        /// <summary>
        /// 获取系统时间
        /// </summary>
        /// <returns></returns>
        //<CreateDate>2008-06-02</CreateDate>
        public DataTable GetSystemTime()
        {
            // The time comes back through the data-access layer as a table rather than from
            // DateTime.Now on this machine.
            return m_TeacherDataAccess.GetSystemTime();
        }

        /// <summary>
        /// 获取写作批次批写作任务
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-03</CreateDate>
        public DataTable GetComposeCourse(Hashtable ht)
        {
            // Making WriteTacheID the primary key lets callers find a tache with Rows.Find.
            // Assigning PrimaryKey throws if that column holds duplicate or null values.
            DataTable l_dt = m_TeacherDataAccess.GetAllWriteTache(ht);
            System.Data.DataColumn[] pk_Columns = new System.Data.DataColumn[1];
            pk_Columns[0] = l_dt.Columns["WriteTacheID"];
            l_dt.PrimaryKey = pk_Columns;
            return l_dt;
        }

        /// <summary>
        /// 获取当前的写作任务
        /// </summary>
        /// <param name="sWriteBatch">写作批次索引</param>
        /// <returns></returns>
        //<CreateDate>2008-06-03</CreateDate>
        public DataTable GetCurrentTache(string sWriteBatch)
        {
            return m_TeacherDataAccess.GetCurrentTache(sWriteBatch);
        }

        /// <summary>
        /// 获取单个写作任务
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-04</CreateDate>
        public DataTable GetComposeCourseTache(Hashtable ht)
        {
            // Same key setup as GetComposeCourse, applied to the single-tache result, so both
            // tables support lookup by WriteTacheID.
            DataTable l_dt = m_TeacherDataAccess.GetOneWriteTache(ht);
            System.Data.DataColumn[] pk_Columns = new System.Data.DataColumn[1];
            pk_Columns[0] = l_dt.Columns["WriteTacheID"];
            l_dt.PrimaryKey = pk_Columns;
            return l_dt;
        }

        /// <summary>
        /// 批次论题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-05</CreateDate>
        public DataTable GetBatchTheme(Hashtable ht)
        {
            return m_TeacherDataAccess.GetBatchTheme(ht);
        }

        /// <summary>
        /// 获取批次指导的学生读阅卷任务数量
        /// </summary>
        /// <param name="sWriteBatch">写作批次批次索引</param>
        /// <param name="iTeacherID">教师编号</param>
        /// <returns></returns>
        //<CreateDate>2008-06-05</CreateDate>
        public DataTable GetWaitReadWriteCountNum(string sWriteBatch, int iTeacherID)
        {
            // Both the batch and the teacher id go to the data-access call; the count comes back
            // as a table, not as an int.
            return m_TeacherDataAccess.GetWaitReadWriteCountNum(sWriteBatch, iTeacherID);
        }

        /// <summary>
        /// 获取教师论题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-05</CreateDate>
        public DataTable GetTeacherTheme(Hashtable ht)
        {
            return m_TeacherDataAccess.GetTeacherTheme(ht);
        }

        /// <summary>
        /// 获取论题资料
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-05</CreateDate>
        public DataTable GetThemeTutorial(Hashtable ht)
        {
            return m_TeacherDataAccess.GetThemeTutorial(ht);
        }

        /// <summary>
        /// 删除论题资料
        /// </summary>
        /// <param name="sTutorialId"></param>
        /// <param name="sPath"></param>
        /// <param name="sAlert"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-05</CreateDate>
        public bool DeleteThemeTutorial(string sTutorialId,
                                        string sPath, out string sAlert)
        {
            // The tutorial id and the stored path both go to the data-access call; any work on the
            // file itself happens there.
            bool bResult = m_TeacherDataAccess.DeleteThemeTutorial(
                sTutorialId, sPath);

            // The alert text depends only on the boolean outcome, so no detail of why a delete
            // failed reaches the caller.
            sAlert = bResult == true ? "删除论题资料完成" : "删除论题资料出错!";

            return bResult;
        }

        /// <summary>
        /// 获取毕业班学生
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-06</CreateDate>
        public DataTable GetTopicStudent(Hashtable ht)
        {
            return m_TeacherDataAccess.GetTopicStudent(ht);
        }

        /// <summary>
        /// 获取论题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-06</CreateDate>
        public DataTable GetTopicTheme(Hashtable ht)
        {
            return m_TeacherDataAccess.GetTopicTheme(ht);
        }

        /// <summary>
        /// 获取教师论题主页
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-08</CreateDate>
        public DataTable GetTeacherTopic(Hashtable ht)
        {
            return m_TeacherDataAccess.GetTeacherTopic(ht);
        }

        /// <summary>
        /// 批次是否回复了教师的提问
        /// </summary>
        /// <param name="writebatchID">批次编号</param>
        /// <returns></returns>
        //<CreateDate>2008-06-08</CreateDate>
        public bool GetBatchIsMarkIssue(string writebatchID)
        {
            // The answer is a bool computed by the data-access layer from the batch id alone.
            return m_TeacherDataAccess.GetBatchIsMarkIssue(writebatchID);
        }

        /// <summary>
        /// 获取论题详细信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-09</CreateDate>
        public DataTable GetTopicDetails(Hashtable ht)
        {
            return m_TeacherDataAccess.GetTopicDetails(ht);
        }

        /// <summary>
        /// 效果指定论题不合格
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        //<CreateDate>2008-06-09</CreateDate>
        public bool SetNoReplyTopic(Hashtable ht)
        {
            // Returns the data-access layer's success flag without any message, unlike the
            // tutorial methods.
            return m_TeacherDataAccess.SetNoReplyTopic(ht);
        }

        /// <summary>
        /// 根据高中华中心去读数据
        /// </summary>
        /// <param name="sUnviersityCode"></param>
        /// <returns></returns>
        public DataTable GetLCenter(string sUnviersityCode)
        {
            return m_TeacherDataAccess.GetLCenter(sUnviersityCode);
        }
        /// <summary>
        /// 根据高中华中心去读数据
        /// </summary>
        /// <param name="sUnviersityCode"></param>
        /// <returns></returns>
        public DataTable GetLCenterByTeacherId(string sUnviersityCode, string sWriteBatchID, int sTeacherID)
        {
            // Same lookup as GetLCenter, with the write batch and teacher id passed along as
            // further filters.
            return m_TeacherDataAccess.GetLCenterByTeacherId(sUnviersityCode, sWriteBatchID, sTeacherID);
        }
        /// <summary>
        /// 获取毕业论文批次
        /// </summary>
        /// <param name="sUnviersityCode"></param>
        /// <returns></returns>
        public DataTable GetRecruitBatch(string sUnviersityCode, string sWriteBatchID)
        {
            return m_TeacherDataAccess.GetRecruitBatch(sUnviersityCode, sWriteBatchID);
        }

        /// <summary>
        /// 根据批次ID获取论课题
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public DataTable GetBatchTheme(string sWriteBatchID)
        {
            DataTable l_dt = m_TeacherDataAccess.GetBatchTheme(sWriteBatchID);
            // 设置主键
            System.Data.DataColumn[] pk_Columns = new System.Data.DataColumn[1];
            // Keyed on themeid. Column lookup by name falls back to a case-insensitive match, so
            // this still finds a column returned as THEMEID.
            pk_Columns[0] = l_dt.Columns["themeid"];
            l_dt.PrimaryKey = pk_Columns;
            return l_dt;
        }

        /// <summary>
        /// 根据教师ID获取论课题
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public DataTable GetBatchTheme(string sWriteBatchID, int strTeacherID)
        {
            // Same theme-id key as the one-argument overload, applied to the table the
            // teacher-aware data-access overload returns.
            DataTable l_dt = m_TeacherDataAccess.GetBatchTheme(sWriteBatchID, strTeacherID);
            // 设置主键
            System.Data.DataColumn[] pk_Columns = new System.Data.DataColumn[1];
            pk_Columns[0] = l_dt.Columns["themeid"];
            l_dt.PrimaryKey = pk_Columns;
            return l_dt;
        }

        /// <summary>
        /// 根据教师读取批次论题
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <param name="sTeacherID"></param>
        /// <returns></returns>
        public DataTable GetBatchThemeByTeacherId(string sWriteBatchID, int sTeacherID)
        {
            DataTable l_dt = m_TeacherDataAccess.GetBatchThemeByTeacherId(sWriteBatchID, sTeacherID);

            // 设置主键
            System.Data.DataColumn[] pk_Columns = new System.Data.DataColumn[1];
            // A theme listed twice for the teacher would make this key assignment throw, since
            // primary key values must be unique.
            pk_Columns[0] = l_dt.Columns["themeid"];
            l_dt.PrimaryKey = pk_Columns;

            return l_dt;
        }

        /// <summary>
        /// 批次指导教师
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public DataTable GetBatchTeacher(string sWriteBatchID)
        {
            DataTable l_dt = m_TeacherDataAccess.GetBatchTeacher(sWriteBatchID);
            // 设置主键
            System.Data.DataColumn[] pk_Columns = new System.Data.DataColumn[1];
            // Keyed by teacherid so one teacher in the batch can be found with Rows.Find;
            // duplicate or null teacher ids make the assignment throw.
            pk_Columns[0] = l_dt.Columns["teacherid"];
            l_dt.PrimaryKey = pk_Columns;
            return l_dt;
        }

        /// <summary>
        /// 获取批次指导教师层次
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public DataTable GetBatchLevelByTeacherId(string sWriteBatchID, int sTeacherID)
        {
            // Returned without a primary key, unlike the theme and teacher tables above, so
            // callers cannot use Rows.Find on it.
            return m_TeacherDataAccess.GetBatchLevelByTeacherId(sWriteBatchID, sTeacherID);
        }
        /// <summary>
        /// 获取批次指导教师专业
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public DataTable GetBatchSpecialityByTeacherId(string sWriteBatchID, int sTeacherID)
        {
            return m_TeacherDataAccess.GetBatchSpecialityByTeacherId(sWriteBatchID, sTeacherID);
        }

        /// <summary>
        /// 获取批次专业
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public DataTable GetBatchSpeciality(string sWriteBatchID)
        {
            // Batch-wide counterpart of GetBatchSpecialityByTeacherId; no teacher filter is
            // passed.
            return m_TeacherDataAccess.GetBatchSpeciality(sWriteBatchID);
        }

        /// <summary>
        /// 获取批次提交学生
        /// </summary>
        /// <param name="l_htQuest"></param>
        /// <param name="fileUpLoadUrl"></param>
        /// <returns></returns>
        public DataTable GetSubmitStudent(Hashtable l_htQuest, String fileUpLoadUrl)
        {
            // Used as a prefix: each stored submit path is appended to it to form the download
            // link.
            string sFileUrl = fileUpLoadUrl;
            // The writebatchid key must be present; a missing key yields null and ToString throws
            // NullReferenceException.
            string fWriteBatchId = l_htQuest["writebatchid"].ToString();
            // The popup address ends in writetacheid= so each mark row below can append its own
            // tache id and student code. The batch id is escaped with Uri.EscapeDataString so it
            // cannot break the query string.
            string url = "ThesisCoachView.aspx?writebatchid=" + Uri.EscapeDataString(fWriteBatchId) + "&writetacheid=";
            // Feature string for window.open: a 550 by 550 window with scroll bars, resizable,
            // placed 300 pixels from the left and 200 from the top.
            string opetion = "scrollbars=yes,width=550,height=550,top=200,left=300,resizable=yes";
            string script;
            DataTable l_dtSubmitStudent = m_TeacherDataAccess.GetSubmitStudent(l_htQuest);
            DataTable l_dtStudentMark = m_TeacherDataAccess.GetStudentMark(fWriteBatchId);
            // The batch's taches decide which extra columns exist; the marks table supplies their
            // values per student.
            DataTable l_dtBatchTache = m_TeacherDataAccess.GetBatchTache(fWriteBatchId);

            foreach (DataRow dr in l_dtBatchTache.Rows)
            {
                // Two columns per tache: one named exactly as the tache for the file link, and one
                // with 成绩&评语 appended for the mark and remark link. Tache names must be distinct
                // and must not match existing columns, because Columns.Add throws
                // DuplicateNameException on a repeated name.
                l_dtSubmitStudent.Columns.Add(dr["tachename"].ToString());
                l_dtSubmitStudent.Columns.Add(dr["tachename"].ToString() + "成绩&评语");
            }

            foreach (DataRow dr in l_dtSubmitStudent.Rows)
            {
                // Marks are matched through the student-code column 学号 and sorted by tacheindex.
                // Each mark's tachename must be one of the columns added above, or the row indexer
                // throws.
                DataRow[] newRows = l_dtStudentMark.Select("studentcode='" + dr["学号"].ToString() + "'", "tacheindex");

                foreach (DataRow drNewRow in newRows)
                {
                    // An empty stored path leaves the cell empty. Otherwise the full URL is
                    // attribute-encoded before it goes inside the single-quoted href.
                    dr[drNewRow["tachename"].ToString()] = drNewRow["studentsubmitsavepath"].ToString() != "" ? "<a href='" + HtmlAttributeEncode(sFileUrl + drNewRow["studentsubmitsavepath"].ToString()) + "'>查看</a>" : "";
                    // Builds a double-quoted onclick value that opens the remark popup for this
                    // tache and student. Both ids are escaped with Uri.EscapeDataString before
                    // they enter the query string.
                    string withURL = "\"javascript:window.open('" + url + Uri.EscapeDataString(drNewRow["writetacheid"].ToString()) + "&studentcode=" + Uri.EscapeDataString(dr["学号"].ToString()) + "','','" + opetion + "')\"";
                    // The 评语 link appears only when the teacher left a remark; otherwise script is
                    // empty and the cell shows just the mark.
                    script = drNewRow["teacherremark"].ToString() != "" ? "<a href=# onclick=" + withURL + ">评语</a>" : "";
                    // The mark is encoded and joined to the optional link with a non-breaking
                    // space. A mark of 85 with a remark gives 85&nbsp; followed by the 评语 anchor.
                    dr[drNewRow["tachename"].ToString() + "成绩&评语"] = HtmlAttributeEncode(drNewRow["FINALTACHEMARK"].ToString()) + "&nbsp;" + script;
                }
            }
            return l_dtSubmitStudent;
        }

        /// <summary>
        /// HTML 编码
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string HtmlAttributeEncode(string value)
        {
            // A null input yields an empty string instead of throwing.
            if (value == null)
            {
                return string.Empty;
            }
            // & must be replaced first. If it were replaced later, it would re-encode the entities
            // made by the other replacements and turn < into &amp;lt;. With & first, a<b"c becomes
            // a&lt;b&quot;c.
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&#39;");
        }

        /// <summary>
        /// 获取批次提交学生
        /// </summary>
        /// <param name="l_htQuest"></param>
        /// <returns></returns>
        public DataTable GetSubmitStudent_Imp(Hashtable l_htQuest)
        {
            // Builds the same pivoted table as GetSubmitStudent but fills the cells with plain
            // text instead of links and HTML. Both methods need the same writebatchid key and
            // distinct tache names.
            string fWriteBatchId = l_htQuest["writebatchid"].ToString();
            DataTable l_dtSubmitStudent = m_TeacherDataAccess.GetSubmitStudent(l_htQuest);
            DataTable l_dtStudentMark = m_TeacherDataAccess.GetStudentMark(fWriteBatchId);
            DataTable l_dtBatchTache = m_TeacherDataAccess.GetBatchTache(fWriteBatchId);

            foreach (DataRow dr in l_dtBatchTache.Rows)
            {
                // Column names match GetSubmitStudent exactly, so code that reads either table can
                // find the same tache columns.
                l_dtSubmitStudent.Columns.Add(dr["tachename"].ToString());
                l_dtSubmitStudent.Columns.Add(dr["tachename"].ToString() + "成绩&评语");
            }

            foreach (DataRow dr in l_dtSubmitStudent.Rows)
            {
                // Same per-student match on 学号 ordered by tacheindex; if two marks share a tache
                // name, the later one overwrites the earlier cell.
                DataRow[] newRows = l_dtStudentMark.Select("studentcode='" + dr["学号"].ToString() + "'", "tacheindex");
                foreach (DataRow drNewRow in newRows)
                {
                    // Only whether a file exists is shown: 已提交 for a non-empty path, empty
                    // otherwise.
                    dr[drNewRow["tachename"].ToString()] = drNewRow["studentsubmitsavepath"].ToString() != "" ? "已提交" : "";
                    // The raw FINALTACHEMARK text goes into the cell with no encoding and no
                    // remark link.
                    dr[drNewRow["tachename"].ToString() + "成绩&评语"] = drNewRow["FINALTACHEMARK"].ToString();
                }
            }
            return l_dtSubmitStudent;
        }

        /// <summary>
        /// 根据主键返回论题
        /// </summary>
        /// <param name="sThemeid"></param>
        /// <returns></returns>
        public DataTable GetTheme(int sThemeid)
        {
            return m_TeacherDataAccess.GetTheme(sThemeid);
        }

        /// <summary>
        /// 获取高中专业
        /// </summary>
        /// <param name="sUniversityCode"></param>
        /// <returns></returns>
        public DataTable GetSpeciality(string sUniversityCode)
        {
            return m_TeacherDataAccess.GetSpeciality(sUniversityCode);
        }

        /// <summary>
        /// 获取可以批阅的毕业生及论课题
        /// </summary>
        /// <param name="l_htThemeTacheGrade"></param>
        /// <returns></returns>
        public DataTable GetThemeTacheGrade(Hashtable l_htThemeTacheGrade)
        {
            // Both ids must be present and numeric. int.Parse throws FormatException on text such
            // as an empty string, and a missing key throws NullReferenceException. themeid stays a
            // string.
            int l_iWriteBatchId = int.Parse(l_htThemeTacheGrade["writebatchid"].ToString());
            int l_iWriteTachId = int.Parse(l_htThemeTacheGrade["writetacheid"].ToString());
            string l_strThemeId = l_htThemeTacheGrade["themeid"].ToString();

            DataTable l_dtStudent = m_TeacherDataAccess.GetThesisStudentList(l_htThemeTacheGrade);
            // No students gives null, not an empty table, so callers must check for null before
            // using the result.
            if (l_dtStudent == null || l_dtStudent.Rows.Count == 0)
            {
                return null;
            }

            // Twenty-two columns are added for the per-student merge. All are string columns
            // except the two times, which are DateTime so stored timestamps keep their type.
            l_dtStudent.Columns.Add("studentsubmitsavepath");
            l_dtStudent.Columns.Add("finallysubmittime", typeof(DateTime));
            l_dtStudent.Columns.Add("teacherremark");
            l_dtStudent.Columns.Add("teacherremarktime", typeof(DateTime));
            l_dtStudent.Columns.Add("tachemark");
            l_dtStudent.Columns.Add("writetacheid");
            l_dtStudent.Columns.Add("teacherreadsavepath");
            l_dtStudent.Columns.Add("studentthemewriteid");
            l_dtStudent.Columns.Add("graderectype");
            l_dtStudent.Columns.Add("studentlastsubmitsavepath");
            l_dtStudent.Columns.Add("islastwritetache");
            l_dtStudent.Columns.Add("lastsubmitwritetache");
            l_dtStudent.Columns.Add("stuthesistheme");
            l_dtStudent.Columns.Add("finalauditmark");
            l_dtStudent.Columns.Add("finalauditmarkmemo");
            l_dtStudent.Columns.Add("isfinalconfirm");
            l_dtStudent.Columns.Add("readwritestate");
            l_dtStudent.Columns.Add("readwritenum");
            l_dtStudent.Columns.Add("alreadyreadwritenum");
            l_dtStudent.Columns.Add("customthesistheme");
            l_dtStudent.Columns.Add("CustomThemeAuditState");
            l_dtStudent.Columns.Add("writenum");

            /////////论题处理
            //在线论题编辑右边显示学生自定义的论文题目
            Hashtable htCustomtheme = new Hashtable();
            // This Hashtable carries the batch, tache and theme ids to both the custom-theme query
            // and the grade query, and is reused below with other keys.
            htCustomtheme.Add("WriteBatchID", l_iWriteBatchId);
            htCustomtheme.Add("WriteTacheID", l_iWriteTachId);
            htCustomtheme.Add("ThemeID", l_strThemeId);
            DataTable l_dtThesisCustomtheme = m_TeacherDataAccess.GetThesisCustomtheme(htCustomtheme);
            // Any non-null result enters this block, even one with no rows. In that case no filter
            // matches and CustomThemeAuditState stays unset until the grade pass.
            if (l_dtThesisCustomtheme != null && l_dtThesisCustomtheme.Rows.Count >= 0)
            {
                DataView dataView = l_dtThesisCustomtheme.DefaultView;
                for (int i = 0; i < l_dtStudent.Rows.Count; i++)
                {
                    // Resetting RowFilter for each student narrows the default view to that
                    // student's rows; only the first match's APPLYSTATE is copied.
                    dataView.RowFilter = " studentcode='" + l_dtStudent.Rows[i]["studentcode"].ToString() + "'";
                    if (dataView.Count > 0)
                    {
                        l_dtStudent.Rows[i]["CustomThemeAuditState"] = dataView[0]["APPLYSTATE"];
                    }
                }
            }

            ///////任务处理
            DataTable l_dtTacheGrade = m_TeacherDataAccess.GetThesisTacheGrade(htCustomtheme);
            // Same non-null condition as above. Students with no grade row take the else branch
            // further down.
            if (l_dtTacheGrade != null && l_dtTacheGrade.Rows.Count >= 0)
            {
                DataView dataView = l_dtTacheGrade.DefaultView;
                for (int i = 0; i < l_dtStudent.Rows.Count; i++)
                {
                    dataView.RowFilter = " studentcode='" + l_dtStudent.Rows[i]["studentcode"].ToString() + "'";
                    // Sorting by writetacheid descending puts the student's latest tache record at
                    // dataView[0], which every copy below reads from.
                    dataView.Sort = "  writetacheid desc";
                    // The Hashtable is cleared only after GetThesisTacheGrade has used it, then
                    // refilled with batch id and student code for GetLastTacheGrade. Clearing it
                    // before the grade query would drop the tache and theme keys that query needs.
                    htCustomtheme.Clear();
                    htCustomtheme.Add("WriteBatchID", l_iWriteBatchId);
                    htCustomtheme.Add("StudentCode", l_dtStudent.Rows[i]["studentcode"].ToString());
                    if (dataView.Count > 0)
                    {
                        l_dtStudent.Rows[i]["studentsubmitsavepath"] = dataView[0]["studentsubmitsavepath"];
                        l_dtStudent.Rows[i]["finallysubmittime"] = dataView[0]["finallysubmittime"];
                        l_dtStudent.Rows[i]["teacherremark"] = dataView[0]["teacherremarknew"];//老师显示
                        l_dtStudent.Rows[i]["teacherremarktime"] = dataView[0]["teacherremarktimenew"];//老师最新评论的时间
                        l_dtStudent.Rows[i]["tachemark"] = dataView[0]["tachemark"];
                        l_dtStudent.Rows[i]["writetacheid"] = dataView[0]["writetacheid"];
                        l_dtStudent.Rows[i]["teacherreadsavepath"] = dataView[0]["teacherreadsavepath"];
                        l_dtStudent.Rows[i]["studentthemewriteid"] = dataView[0]["studentthemewriteid"];
                        l_dtStudent.Rows[i]["graderectype"] = dataView[0]["graderectype"];
                        l_dtStudent.Rows[i]["stuthesistheme"] = dataView[0]["stuthesistheme"];
                        l_dtStudent.Rows[i]["finalauditmark"] = dataView[0]["finalauditmark"];
                        l_dtStudent.Rows[i]["finalauditmarkmemo"] = dataView[0]["finalauditmarkmemo"];
                        l_dtStudent.Rows[i]["isfinalconfirm"] = dataView[0]["isfinalconfirm"];
                        l_dtStudent.Rows[i]["readwritestate"] = dataView[0]["readwritestate"];
                        l_dtStudent.Rows[i]["readwritenum"] = dataView[0]["readwritenum"];
                        l_dtStudent.Rows[i]["alreadyreadwritenum"] = dataView[0]["alreadyreadwritenum"];
                        l_dtStudent.Rows[i]["customthesistheme"] = dataView[0]["customthesistheme"];
                        // Overwrites the audit state set by the custom-theme pass with the value
                        // from the grade row.
                        l_dtStudent.Rows[i]["CustomThemeAuditState"] = dataView[0]["APPLYSTATE"];
                        l_dtStudent.Rows[i]["writenum"] = dataView[0]["writenum"];
                        // The latest tache has no submitted file, so the student's last graded
                        // tache fills the previous-submission columns.
                        if (dataView[0]["studentsubmitsavepath"].ToString() == "")
                        {
                            DataTable l_dtDataTable = m_TeacherDataAccess.GetLastTacheGrade(htCustomtheme);
                            if (l_dtDataTable.Rows.Count > 0)
                            {
                                // studentthemewriteid is replaced only when the latest record has
                                // no grade-record type; otherwise the value copied above stays.
                                if (dataView[0]["graderectype"].ToString() == "")
                                {
                                    l_dtStudent.Rows[i]["studentthemewriteid"] = l_dtDataTable.Rows[0]["studentthemewriteid"];
                                }
                                l_dtStudent.Rows[i]["studentlastsubmitsavepath"] = l_dtDataTable.Rows[0]["studentsubmitsavepath"].ToString();
                                // Marks whether the last graded tache is the one requested:
                                // requested tache 12 with maxWriteTacheID 12 gives Y, with 10 it
                                // gives N. Convert.ToInt32 throws InvalidCastException if
                                // maxWriteTacheID is DBNull.
                                if (Convert.ToInt32(l_dtDataTable.Rows[0]["maxWriteTacheID"]) == l_iWriteTachId)
                                {
                                    l_dtStudent.Rows[i]["islastwritetache"] = "Y";
                                }
                                else
                                {
                                    l_dtStudent.Rows[i]["islastwritetache"] = "N";
                                }
                                l_dtStudent.Rows[i]["lastsubmitwritetache"] = l_dtDataTable.Rows[0]["TACHENAME"].ToString();
                            }
                        }
                    }
                    else
                    {
                        // Students with no grade row at all still get their last-tache details,
                        // and here studentthemewriteid is always taken from that record.
                        DataTable l_dtDataTable = m_TeacherDataAccess.GetLastTacheGrade(htCustomtheme);
                        if (l_dtDataTable.Rows.Count > 0)
                        {
                            l_dtStudent.Rows[i]["studentthemewriteid"] = l_dtDataTable.Rows[0]["studentthemewriteid"];
                            l_dtStudent.Rows[i]["studentlastsubmitsavepath"] = l_dtDataTable.Rows[0]["studentsubmitsavepath"].ToString();
                            if (Convert.ToInt32(l_dtDataTable.Rows[0]["maxWriteTacheID"]) == l_iWriteTachId)
                            {
                                l_dtStudent.Rows[i]["islastwritetache"] = "Y";
                            }
                            else
                            {
                                l_dtStudent.Rows[i]["islastwritetache"] = "N";
                            }
                            l_dtStudent.Rows[i]["lastsubmitwritetache"] = l_dtDataTable.Rows[0]["TACHENAME"].ToString();
                        }
                    }

                }

            }

            // Columns no branch filled remain DBNull for that student.
            return l_dtStudent;
        }

        /// <summary>
        /// 根据写作批次ID获取写作批次规则
        /// </summary>
        /// <param name="sWriteBatchid"></param>
        /// <returns></returns>
        public string GetGraderecType(string sWriteBatchid)
        {
            // int.Parse requires a numeric batch id, and Rows[0] throws IndexOutOfRangeException
            // when no batch row comes back.
            DataTable l_dt = m_TeacherDataAccess.GetThesisBatch(int.Parse(sWriteBatchid));
            DataRow l_dr = l_dt.Rows[0];
            return l_dr["graderectype"].ToString();
        }

        /// <summary>
        /// 根据写作批次id获取批次信息
        /// </summary>
        /// <param name="sWriteBatchid"></param>
        /// <returns></returns>
        public DataTable GetThesisBatch(string sWriteBatchid)
        {
            // Same numeric conversion, but an unknown batch returns whatever table the data-access
            // layer yields instead of throwing here.
            return m_TeacherDataAccess.GetThesisBatch(int.Parse(sWriteBatchid));
        }

        /// <summary>
        /// 根据写作批次业务规则类型获取流程
        /// </summary>
        /// <param name="sGraderecType"></param>
        /// <returns></returns>
        public DataTable GetGraderecordType(string sGraderecType)
        {
            // The rule-type string, as returned by GetGraderecType, selects the flow table; it is
            // passed through unchanged.
            return m_TeacherDataAccess.GetGraderecordType(sGraderecType);
        }

        /// <summary>
        /// 是否是区批次中的第一次写作任务
        /// </summary>
        /// <param name="sWriteTacheID"></param>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public Boolean IsFristTache(string sWriteTacheID, string sWriteBatchID)
        {
            DataTable l_dt = m_TeacherDataAccess.FristTache(sWriteBatchID);
            // Only a result with at least two rows can give true, and the id is compared as text
            // with the first column of the first row. With rows 5 and 6 and sWriteTacheID "5" the
            // answer is true; zero or one row always gives false.
            if (l_dt.Rows.Count > 1)
            {
                if (sWriteTacheID == l_dt.Rows[0][0].ToString())
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否是区批次中的最后一次写作任务
        /// </summary>
        /// <param name="sWriteTacheID"></param>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public Boolean IsAtlastTache(string sWriteTacheID, string sWriteBatchID)
        {
            // Plain string equality with the id the data-access call returns, so "05" and "5" do
            // not match.
            if (sWriteTacheID == m_TeacherDataAccess.AtlastTache(sWriteBatchID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 用于确认指导老师提交的成绩是否已经被教管提交
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="sType">N 获取已提交的记录
        ///                     Y 获取未提交的记录
        ///                     默认是N</param>
        /// <returns></returns>
        public bool ConfirmIsSubmit(Hashtable ht, string sType)
        {
            // sType goes to the data-access call unchanged; nothing here applies the N default, so
            // callers must pass a value.
            return m_TeacherDataAccess.ConfirmIsSubmit(ht, sType);
        }

        /// <summary>
        /// 保存论题评语
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool InsertThemeRemark(Hashtable ht)
        {
            return m_TeacherDataAccess.InsertThemeRemark(ht);
        }
        /// <summary>
        /// 论题评语插入和修改
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool ThemeRemarkInsertUpdate(Hashtable ht)
        {
            // Whether a remark is inserted or updated is decided by the data-access layer; this
            // method only relays the flag.
            return m_TeacherDataAccess.ThemeRemarkInsertUpdate(ht);
        }

        /// <summary>
        /// 判断是够需要审核成绩
        /// </summary>
        /// <param name="sWriteBatchID"></param>
        /// <returns></returns>
        public Boolean isAuditMark(string sWriteBatchID)
        {
            return m_TeacherDataAccess.isAuditMark(sWriteBatchID);
        }
        #region 论题评语记录取得

        /// <summary>
        /// 论题评语记录取得
        /// </summary>
        /// <param name="sThemewriteId"></param>
        /// <returns></returns>
        public DataTable GetTeacherRemark(string sThemewriteId)
        {
            // The themewrite id is passed as a string and not parsed here, so any format checks
            // happen in the data-access layer.
            return m_TeacherDataAccess.GetTeacherRemark(sThemewriteId);
        }
        #endregion 论题评语记录取得

        /// <summary>
        /// 获取用户真实姓名
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public DataTable GetStudentName(string sStudentCode)
        {
            return m_TeacherDataAccess.GetStudentName(sStudentCode);
        }
        /// <summary>
        /// 保存论题资料
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="sAlert"></param>
        /// <returns></returns>
        public bool AddThemeTutorial(Hashtable ht, out string sAlert)
        {
            bool bResult = m_TeacherDataAccess.AddThemeTutorial(ht);

            // As with DeleteThemeTutorial, the alert text reflects only the boolean outcome.
            sAlert = bResult == true ? "增加论题资料完成" : "增加论题资料出错!";

            return bResult;
        }

        /// <summary>
        /// 返回ORACLE TEACHER ID
        /// </summary>
        /// <param name="sUserId"></param>
        /// <returns></returns>
        public int GetOracleTeacherID(int sUserId)
        {
            // Maps an application user id to the teacher id used by the Oracle-side data; the
            // mapping is done by the data-access layer.
            return m_TeacherDataAccess.GetOracleTeacherID(sUserId);
        }

        #region 增加指导教师审核毕业生自定义论文标题
        /// <summary>
        /// 根据教师编号取得学历层次
        /// </summary>
        /// <param name="sTeacherID"></param>
        /// <returns></returns>
        public DataTable getUniversitysByTeacherID(int sTeacherID)
        {
            return m_TeacherDataAccess.getUniversitysByTeacherID(sTeacherID);
        }
        /// <summary>
        /// 根据教师编号取得学历层次
        /// </summary>
        /// <param name="sTeacherID"></param>
        /// <returns></returns>
        public DataTable getUniversitys(int sTeacherID)
        {
            // Takes the same teacher id as getUniversitysByTeacherID but calls a different
            // data-access method, so the two may return different sets.
            return m_TeacherDataAccess.getUniversitys(sTeacherID);
        }
        /// <summary>
        /// 根据教师编号、学历层次取得批次、层次、专业
        /// </summary>
        /// <param name="sTeacherID"></param>
        /// <param name="sUniversitycode"></param>
        /// <returns></returns>
        public DataTable getUniversitysByUniversitycode(int sTeacherID, string sUniversitycode)
        {
            return m_TeacherDataAccess.getUniversitysByUniversitycode(sTeacherID, sUniversitycode);
        }

        /// <summary>
        /// 设置显示页面中指导教师未审核的自定义题目（全部批次、全部学生）
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool isnotAuditCustomTheme(Hashtable ht)
        {
            // Returns the data-access flag directly; the Hashtable decides which batches and
            // students are covered.
            return m_TeacherDataAccess.isnotAuditCustomTheme(ht);
        }

        /// <summary>
        /// 设置显示页面中指导教师未审核的自定义题目数量
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int GetCustomThemeWaitAuditNum(Hashtable ht)
        {
            // The count comes from its own data-access query, not from counting the rows
            // GetCustomTheme returns.
            return m_TeacherDataAccess.GetCustomThemeWaitAuditNum(ht);
        }

        /// <summary>
        ///增加指导教师审核毕业生自定义论题标题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetCustomTheme(Hashtable ht)
        {
            return m_TeacherDataAccess.GetCustomTheme(ht);
        }
        /// <summary>
        /// 获取学生姓名
        /// </summary>
        /// <param name="studentcode"></param>
        /// <returns></returns>
        public DataTable GetStudentRealNameTheme(string studentcode, string themeid)
        {
            return m_TeacherDataAccess.GetStudentRealNameTheme(studentcode, themeid);
        }
        /// <summary>
        /// 增加指导教师审核毕业生自定义论文标题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool AuditCustomTheme(Hashtable ht, out string sMessage)
        {
            string mess = "";
            // The message goes through a local and is copied to sMessage, so sMessage is always
            // assigned even when the audit fails.
            bool flag= m_TeacherDataAccess.AuditCustomTheme(ht, out mess);
            sMessage = mess;
            return flag;
        }
        #endregion 增加指导教师审核毕业生自定义论文标题

        #region 增减指导教师对提交统计数据
        /// <summary>
        /// 获取批次学生人数
        /// </summary>
        /// <returns></returns>
        public DataTable GetWriteBatchStudentandNum(Hashtable ht, string strUniversity)
        {
            // strUniversity travels beside the Hashtable filters rather than inside it.
            return m_TeacherDataAccess.GetWriteBatchStudentandNum(ht, strUniversity);
        }


        /// <summary>
        /// 根据学习方式和层次代码、专业代码决定论文提交申报表模板
        /// </summary>
        /// <returns></returns>
        public string GetXsltTemplateFileName(string _sFunctionID, string _sUniversityCode)
        {
            // The template file name is chosen by the data-access layer from the function id and
            // university code; nothing here checks that the file exists.
            return m_TeacherDataAccess.GetXsltTemplateFileName(_sFunctionID, _sUniversityCode);
        }

        /// <summary>
        /// 获取毕业生的姓名、毕业论文指导教师、校外指导教师、院外指导教师姓名
        /// </summary>
        /// <param name="_sWriteBatchid"></param>
        /// <param name="_sStudentCode"></param>
        /// <returns></returns>
        public DataTable GetWriteStudentInfo(string _sWriteBatchid, string _sStudentCode)
        {
            // Batch id and student code stay strings and are passed through unchanged to the
            // data-access lookup.
            return m_TeacherDataAccess.GetWriteStudentInfo(_sWriteBatchid, _sStudentCode);
        }

        /// <summary>
        /// 论文评语
        /// </summary>
        /// <param name="l_sWriteBatchid"></param>
        /// <returns></returns>
        public DataTable GetThesisTacheRemark(string l_sWriteBatchid, string l_sStudentCode)
        {
            // Returns one student's remarks for one batch exactly as the data-access layer reads
            // them, with no encoding or formatting.
            return m_TeacherDataAccess.GetThesisTacheRemark(l_sWriteBatchid, l_sStudentCode);
        }

        #endregion 增减指导教师对提交统计数据
    }
}
