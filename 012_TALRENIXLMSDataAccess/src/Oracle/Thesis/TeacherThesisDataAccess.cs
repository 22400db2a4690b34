/*
 * Reads and writes thesis-supervision data in an Oracle database for the teacher side: writing
 * batches and their ordered tasks, themes, student rosters, submissions with their remarks,
 * student questions, tutorial files and custom-theme approvals. Each public method either builds
 * SQL text or names a stored procedure, or both. It binds its inputs through an
 * OracleParameterCollection, opens an OracleHelper on ConnectionString.OracleConn, runs the
 * statement, closes the helper and returns a DataTable, bool, int or string. The only state kept
 * between calls is strSQL, which the text-query methods overwrite before use. Many filters treat
 * the value "*" as "no filter" and add a clause and a parameter only for other values.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.Oracle.Data;
using System.Data.OracleClient;

namespace TALRENIX.LMS.DataAccess.Oracle.Thesis
{
    /// <summary>
    /// Has no constructor and no injected dependencies. Every public method creates its own
    /// OracleHelper, so methods can be called in any order on any instance.
    /// </summary>
    public class TeacherThesisDataAccess
    {
        /// <summary>
        /// Statement text shared by the text-query methods. Each one assigns it afresh before
        /// appending anything, so text from an earlier call never carries into the next. Methods
        /// that only call a stored procedure leave it untouched.
        /// </summary>
        protected string strSQL = "";

        #region 老师论文管理
        #region 论文批次
        /// <summary>
        /// 获取所有论文批次
        /// </summary>
        /// <returns></returns>
        public DataTable GetThesisBatch(Hashtable ht)
        {
            // Lists the university's writing batches, highest writebatchid first. ht must carry
            // UniversityCode, and the value is bound as a VarChar parameter rather than written
            // into the text.
            strSQL = "select * from jw_thesis_writebatch where universitycode=:UniversityCode order by writebatchid desc";
            OracleParameterCollection param = new OracleParameterCollection();
            // A missing UniversityCode key makes the Hashtable indexer return null, and that null
            // becomes the parameter value.
            param.Add("UniversityCode", OracleType.VarChar).Value = ht["UniversityCode"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            // The helper is closed only after ExecuteDataTable has returned the filled table. If
            // the query throws, the exception leaves the method before CloseDb runs. The same
            // open, execute and close sequence repeats in most methods below.
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取系统时间
        /// </summary>
        /// <returns></returns>
        public DataTable GetSystemTime()
        {
            // Reads the database server's clock as a one-row table with a TIME column. Callers can
            // then compare against task windows using the same clock that GetCurrentTache's
            // sysdate test uses.
            strSQL = "select sysdate time from dual";
            // The query has no placeholders, but ExecuteDataTable is still handed a parameter
            // collection, so an empty one is passed.
            OracleParameterCollection param = new OracleParameterCollection();
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion

        #region 论文任务
        /// <summary>
        /// 根据论文批次获取所有任务
        /// </summary>
        /// <param name="ht">WriteBatchID</param>
        /// <returns></returns>
        public DataTable GetAllWriteTache(Hashtable ht)
        {
            // Every task of the batch in tacheindex order, which is the task sequence; the task
            // ids play no part in the ordering.
            strSQL = "select * from lw_batch_writetache where writebatchid=:WriteBatchID order by tacheindex";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据论文批次获取当前处于老师批阅时间范围内的任务
        /// </summary>
        /// <param name="sWriteBatch">WriteBatchID</param>
        /// <returns></returns>
        public DataTable GetCurrentTache(string sWriteBatch)
        {
            // Returns tasks whose teacher-reading window contains the server time. BETWEEN
            // includes both ends, so a task whose teareadetime equals sysdate still counts.
            // Outside every window the table is empty. Overlapping windows give several rows,
            // earliest start first.
            strSQL = "select * from lw_batch_writetache where sysdate between teareadbtime and teareadetime and writebatchid=:WriteBatchID order by teareadbtime";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatch;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据论文批次、任务编号获取获取任务
        /// </summary>
        /// <param name="ht">WriteBatchID，WriteTacheID</param>
        /// <returns></returns>
        public DataTable GetOneWriteTache(Hashtable ht)
        {
            // Fetches one task by batch and task id together, so both keys must be present in ht.
            // A task id that belongs to another batch yields no row.
            strSQL = "select * from lw_batch_writetache where writebatchid=:WriteBatchID and writetacheid=:WriteTacheID order by tacheindex";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            param.Add("WriteTacheID", OracleType.VarChar).Value = ht["WriteTacheID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion

        #region 论文批阅
        /// <summary>
        /// 获取专题名称
        /// </summary>
        /// <param name="ht">writebatchid,writetacheid,teacherid</param>
        /// <returns></returns>
        public DataTable GetBatchTheme(Hashtable ht)
        {
            // Builds counts per theme of the teacher in this batch. x counts finalized students
            // (selectcount). x1 counts submissions for the given task (reportcount). y1 counts
            // submissions whose latest remark, the row with the highest readwritenum, has
            // isteacherread 'y' in any case, with a null flag read as 'n'. waitcount is
            // reportcount minus readedcount: 10 submissions with 7 read give 3. With no read
            // submission, the outer join leaves readedcount null and the subtraction gives null,
            // not reportcount.
            strSQL = "select x.*,y.reportcount,y.readedcount,y.waitcount,z.title, (select readwritenum from lw_batch_writetache where WRITEBATCHID=:WriteBatchID and WRITETACHEID=:WriteTacheID) readwritenum, (select count(1) from lw_student_theme_finally a inner join lw_student_customtheme b on a.writebatchid=b.WRITEBATCHID and a.studentcode=b.STUDENTCODE where a.WRITEBATCHID=:WriteBatchID and b.APPLYSTATE='0' and a.teacherid=:TeacherID and a.themeid = z.themeid) CustomThemeAuditCount "
               + " from (select count(*) selectcount,themeid from lw_student_theme_finally where writebatchid=:WriteBatchID "
               + " and teacherid= :TeacherID group by THEMEID )x,( "
               + " select x1.* ,y1.readedcount,(x1.reportcount-y1.readedcount) waitcount from ( select count(*) reportcount,themeid from lw_student_themewrite a,lw_student_theme_finally b"
               + " where a.studentcode=b.studentcode and a.writebatchid=b.writebatchid "
               + " and a.writebatchid=:WriteBatchID "
               + " and teacherid=:TeacherID "
               + " and WRITETACHEID=:WriteTacheID "
               + " group by b.themeid "
               + " ) x1,( "
               + " select count(*) readedcount,themeid from lw_student_themewrite a,lw_student_theme_finally b "
               + " ,(select a1.* from  lw_student_tacheremark a1,(select max(readwritenum) readwritenum,studentthemewriteid from lw_student_tacheremark group by studentthemewriteid) b1 "
               + " where a1.studentthemewriteid=b1.studentthemewriteid and a1.readwritenum=b1.readwritenum) c "
               + " where a.studentthemewriteid=c.studentthemewriteid and  a.studentcode=b.studentcode and a.writebatchid=b.writebatchid and lower(nvl(c.isteacherread,'n'))='y'" 
               + " and a.writebatchid=:WriteBatchID "
               + " and teacherid=:TeacherID "
               + " and WRITETACHEID=:WriteTacheID "
               + " group by b.themeid "
               + " ) y1 where x1.themeid=y1.themeid(+)"
               + " )y,lw_theme z "
               + " where x.themeid=y.themeid(+) and x.themeid=z.themeid";
            // Two scalar subqueries add the task's readwritenum and, per theme, how many of the
            // teacher's students in the batch have a custom-theme application still in state '0'.
            // Each placeholder name is bound once even though it appears several times, because
            // OracleClient binds by name. The (+) joins keep themes without submissions, with null
            // counts.
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            param.Add("WriteTacheID", OracleType.VarChar).Value = ht["WriteTacheID"];
            param.Add("TeacherID", OracleType.Int32).Value = ht["TeacherID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取每个任务的待批阅数量
        /// </summary>
        /// <param name="sWriteBatch">WriteBatchID</param>
        /// <param name="iTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable GetWaitReadWriteCountNum(string sWriteBatch,int iTeacherID)
        {
            // Computes the waiting count per task of the batch for one teacher. a counts
            // submissions by batch and task, b counts those whose latest remark is teacher-read,
            // and c supplies the task name. a and b are not limited by batch themselves; only the
            // join on c restricts rows to :WriteBatchID. nvl(b.readedcount,0) turns "none read"
            // into zero: 5 submissions with none read give waitcount 5, and with 2 read give 3. A
            // task with no submission has no row in a and so no output row.
            strSQL = "select c.TACHENAME,nvl((a.reportcount-nvl(b.readedcount,0)),0) waitcount\r\n" +
"from (\r\n" +
"                  select count(*) reportcount,a.writebatchid,a.writetacheid from lw_student_themewrite a,lw_student_theme_finally b \r\n" +
"                  where a.studentcode=b.studentcode and a.writebatchid=b.writebatchid  \r\n" +
"                  and teacherid=:TeacherID \r\n" +
"                  group by a.writebatchid,a.writetacheid\r\n" +
") a,( \r\n" +
"                  select count(*) readedcount,a.writebatchid,a.writetacheid from lw_student_themewrite a,lw_student_theme_finally b \r\n" +
"\r\n" +
"                  ,(select a1.* from  lw_student_tacheremark a1,(select max(readwritenum) readwritenum,studentthemewriteid from \r\n" +
"lw_student_tacheremark group by studentthemewriteid) b1 \r\n" +
"                  where a1.studentthemewriteid=b1.studentthemewriteid and a1.readwritenum=b1.readwritenum) c                \r\n" +
"  where a.studentthemewriteid=c.studentthemewriteid and  a.studentcode=b.studentcode and a.writebatchid=b.writebatchid and lower(nvl(c.isteacherread,'n'))='y' \r\n" +
"                  and teacherid=:TeacherID \r\n" +
"                  group by a.writebatchid,a.writetacheid\r\n" +
") b ,LW_BATCH_WRITETACHE c\r\n" +
"where c.writebatchid=a.writebatchid and c.writetacheid=a.WRITETACHEID and a.writebatchid=b.writebatchid(+) and a.writetacheid=b.WRITETACHEID(+)\r\n" +
"and c.writebatchid=:WriteBatchID\r\n";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatch;
            param.Add("TeacherID", OracleType.Int32).Value = iTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 获取老师专题
        /// </summary>
        /// <param name="ht">TeacherID</param>
        /// <returns></returns>
        public DataTable GetTeacherTheme(Hashtable ht)
        {
            // Themes linked to the teacher in any batch with a positive themecoachstunum. DISTINCT
            // collapses a theme linked in several batches into one row. GetBatchThemeByTeacherId
            // runs the same query narrowed to one batch.
            strSQL = "select distinct a.* from lw_theme a,lw_batch_teacher_theme b where a.themeid=b.themeid and b.themecoachstunum>0 and b.teacherid=:TeacherID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.Int32).Value = ht["TeacherID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 获取老师名下学生的学号和姓名(专题花名册使用)
        /// </summary>
        /// <param name="ht">WriteBatchID,TeacherID</param>
        /// <returns></returns>
        public DataTable GetTopicStudent(Hashtable ht)
        {
            // Builds the roster of the teacher's students in a batch. GROUP BY studentcode removes
            // duplicate finalized rows. The inner joins to student and studentbaseinfo through
            // openstuno then fetch realname, so a student without a base-info row is left out. The
            // result is sorted by realname.
            strSQL = "select a.studentcode,bb.realname from (select studentcode from lw_student_theme_finally where writebatchid=:WriteBatchID and teacherid=:TeacherID group by studentcode) a, student b,studentbaseinfo bb where a.studentcode=b.studentcode and b.openstuno=bb.openstuno order by realname";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Int32).Value = ht["WriteBatchID"];
            param.Add("TeacherID", OracleType.Int32).Value = ht["TeacherID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取老师专题分组id和name(专题花名册显示专题使用)
        /// </summary>
        /// <param name="ht">WriteBatchID,TeacherID</param>
        /// <returns></returns>
        public DataTable GetTopicTheme(Hashtable ht)
        {
            // Distinct themes that hold the teacher's finalized students in the batch, with each
            // theme's title. A themeid absent from lw_theme drops out through the inner join.
            strSQL = "select a.themeid,b.title from (select themeid from lw_student_theme_finally where writebatchid=:WriteBatchID and teacherid=:TeacherID group by themeid) a,lw_theme b where a.themeid=b.themeid";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Int32).Value = ht["WriteBatchID"];
            param.Add("TeacherID", OracleType.Int32).Value = ht["TeacherID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 获取批次是否支持疑问
        /// </summary>
        /// <param name="writebatchID">writebatchID</param>
        /// <returns></returns>
        public bool GetBatchIsMarkIssue(string writebatchID)
        {
            // Returns true when the batch row has ISMARKISSUE exactly 'y'. The comparison is
            // case-sensitive, so 'Y' reads as false, and a batch id with no row also gives false.
            strSQL = "select 1 from jw_thesis_writebatch where ISMARKISSUE='y' and writebatchID=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Int32).Value = writebatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获取老师学生提问
        /// </summary>
        /// <param name="ht">TeacherID,WriteBatchID,StudentCode,ThemeID,TeacherReplyState</param>
        /// <returns></returns>
        public DataTable GetTeacherTopic(Hashtable ht)
        {
            // StudentCode, ThemeID and TeacherReplyState must all be present, because a missing
            // key returns null and ToString then throws. For each of the three, "*" means do not
            // filter on it.
            string sStudentCode = ht["StudentCode"].ToString();
            string sThemeID = ht["ThemeID"].ToString();
            string sTeacherReplyState = ht["TeacherReplyState"].ToString();
            string sqltempa="";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.Int32).Value = ht["TeacherID"];
            param.Add("WriteBatchID", OracleType.Int32).Value = ht["WriteBatchID"];
            // The reply-state clause goes into the innermost select in every branch below, so it
            // combines with whichever student or theme filter is chosen. Its leading space keeps
            // it apart from the preceding text.
            if (sTeacherReplyState != "*")
            {
                sqltempa =" and TeacherReplyState =:TeacherReplyState";
                param.Add("TeacherReplyState", OracleType.VarChar).Value = sTeacherReplyState;
            }
            // The four branches cover each wildcard combination. For example, StudentCode "*" with
            // ThemeID "12" takes the third branch: it adds THEMEID=:ThemeID and binds 12 as Int32.
            // Only parameters whose placeholder appears in the chosen text are added.
            if (sStudentCode == "*" && sThemeID == "*")
            {
                strSQL = "select rownum,x.* from ( select a.*,bb.realname from (select * from lw_themewrite_topic where teacherid=:TeacherID and writebatchid=:WriteBatchID " + sqltempa;                
            }
            else if (sStudentCode != "*" && sThemeID == "*")
            {
                strSQL = "select rownum,x.* from ( select a.*,bb.realname from (select * from lw_themewrite_topic where teacherid=:TeacherID and writebatchid=:WriteBatchID and STUDENTCODE=:StudentCode" + sqltempa;
                param.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            }
            else if (sStudentCode == "*" && sThemeID != "*")
            {
                strSQL = "select rownum,x.* from ( select a.*,bb.realname from (select * from lw_themewrite_topic where teacherid=:TeacherID and writebatchid=:WriteBatchID and THEMEID=:ThemeID" + sqltempa;
                param.Add("ThemeID", OracleType.Int32).Value = ht["ThemeID"];
            }
            else
            {
                strSQL = "select rownum,x.* from ( select a.*,bb.realname from (select * from lw_themewrite_topic where teacherid=:TeacherID and writebatchid=:WriteBatchID "
                       + " and STUDENTCODE=:StudentCode and THEMEID=:ThemeID" + sqltempa;
                param.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
                param.Add("ThemeID", OracleType.Int32).Value = ht["ThemeID"];
            }
            // Closes the innermost select and joins it to student and studentbaseinfo for
            // realname. It then sorts by topicid descending inside x. ROWNUM is taken in the outer
            // query after that sort, so it numbers the highest topicid 1, the next 2, and so on.
            strSQL += " ) a,student b,studentbaseinfo bb where a.studentcode=b.studentcode and b.openstuno=bb.openstuno order by a.topicid desc) x";
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 获取疑问详细信息
        /// </summary>
        /// <param name="ht">topicid</param>
        /// <returns></returns>
        public DataTable GetTopicDetails(Hashtable ht)
        {
            // The key is lowercase "topicid", unlike the capitalised keys elsewhere, and its value
            // is bound as VarChar. Returns the full topic row or an empty table.
            strSQL = " select * from lw_themewrite_topic where topicid=:Topicid ";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("Topicid", OracleType.VarChar).Value = ht["topicid"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 设置疑问为暂不回复
        /// </summary>
        /// <param name="ht">Topicids（/拼接）</param>
        /// <returns></returns>
        public bool SetNoReplyTopic(Hashtable ht)
        {
            // The slash-joined id list is passed whole, as one VarChar, to
            // lw_Teacher_SetNoReplyTopic; nothing splits it here. The using block disposes the
            // helper even if the call throws. The result is the bool that ExecuteNonQuery reports.
            bool isSucceed = false;

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("v_Topicids", OracleType.VarChar).Value = ht["Topicids"];
            using (OracleHelper dao = new OracleHelper(ConnectionString.OracleConn))
            {
                isSucceed = dao.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Teacher_SetNoReplyTopic", param);
                dao.CloseDb();
            }
            return isSucceed;
        }
        #endregion
        #endregion

        #region  老师论文参考
        /// <summary>
        /// 获取学习中心
        /// </summary>
        /// <param name="sUnviersityCode">UnviersityCode</param>
        /// <returns></returns>
        public DataTable GetLCenter(string sUnviersityCode)
        {            
            // Learning centers linked to the university, name and code only, sorted by name.
            strSQL = "select b.name,b.lcentercode from jc_university_lcenter a,jc_lcenter b where a.lcentercode=b.lcentercode and a.UNIVERSITYCODE=:UnviersityCode order by b.name";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("UnviersityCode", OracleType.VarChar).Value = sUnviersityCode;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取批次中老师名下的学习中心
        /// </summary>
        /// <param name="sUnviersityCode">UnviersityCode</param>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <param name="sTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable GetLCenterByTeacherId(string sUnviersityCode,string sWriteBatchID,int sTeacherID)
        {
            // Narrows GetLCenter to the centers that appear in the student table's lcentercode for
            // students finalized under the teacher in this batch. The int teacher id is bound as
            // VarChar here.
            strSQL = "select b.name,b.lcentercode from jc_university_lcenter a,jc_lcenter b where a.lcentercode=b.lcentercode and a.UNIVERSITYCODE=:UnviersityCode "
                     + " and a.lcentercode in( "
                     + " select distinct a.lcentercode from student a,lw_student_theme_finally b where "
                     + " a.studentcode= b.studentcode and b.writebatchid=:WriteBatchID and teacherid=:TeacherID) order by b.name";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("UnviersityCode", OracleType.VarChar).Value = sUnviersityCode;
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            param.Add("TeacherID", OracleType.VarChar).Value = sTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }



        /// <summary>
        /// 根据学校code和论文批次id获取相应的招生批次
        /// </summary>
        /// <param name="sUnviersityCode">UnviersityCode</param>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <returns></returns>
        public DataTable GetRecruitBatch(string sUnviersityCode, string sWriteBatchID)
        {
            // Recruitment batches named in the writing batch's apply conditions that belong to the
            // university. DISTINCT removes repeats when several conditions point at the same
            // recruitment batch. Highest batchcode first.
            strSQL = "SELECT distinct b.recruitbatchid,b.batchcode FROM LW_BATCH_APPLYCONDITION a,zs_recruit_batch b where a.recruitbatchid=b.recruitbatchid and a.writebatchid =:WriteBatchID and b.universitycode=:UnviersityCode order by batchcode DESC";
            
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("UnviersityCode", OracleType.VarChar).Value = sUnviersityCode;
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据批次编码返回所有专题
        /// </summary>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <returns></returns>
        public DataTable GetBatchTheme(string sWriteBatchID)
        {
            // Overload chosen by argument list. With only a batch id it returns every batch theme
            // whose propositiontype is 0, with the per-theme limits selectedmax and
            // lcenterselectedmax, sorted by title.
            strSQL = "select b.title,a.themeid,a.writebatchid,a.referencebook,a.selectedmax,a.lcenterselectedmax from lw_batch_theme a,lw_theme b where a.themeid=b.themeid and b.propositiontype=0 and a.writebatchid=:WriteBatchID order by b.title";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据批次编码返回老师的所有专题
        /// </summary>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <param name="strTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable GetBatchTheme(string sWriteBatchID,int strTeacherID)
        {
            // Themes of propositiontype 0 linked to this teacher in this batch. Unlike
            // GetBatchThemeByTeacherId there is no themecoachstunum test and no DISTINCT, and only
            // title and themeid come back.
            strSQL = "select b.title,a.themeid from LW_BATCH_TEACHER_THEME a,lw_theme b where a.themeid=b.themeid and b.propositiontype=0 and a.writebatchid=:WriteBatchID and a.TEACHERID =:TeacherID order by b.title";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            param.Add("TeacherID", OracleType.Number).Value = strTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据批次编码返回老师批次的所有专题
        /// </summary>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <param name="sTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable GetBatchThemeByTeacherId(string sWriteBatchID, int sTeacherID)
        {
            // Full lw_theme rows for themes linked to the teacher in this batch with a positive
            // themecoachstunum, of any propositiontype. DISTINCT keeps one row per theme.
            strSQL = "select distinct a.* from lw_theme a,lw_batch_teacher_theme b where a.themeid=b.themeid and b.themecoachstunum>0 and b.teacherid=:TeacherID and b.WRITEBATCHID=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            param.Add("TeacherID", OracleType.VarChar).Value = sTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }





        /// <summary>
        /// 根据批次编码返回所有老师
        /// </summary>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <returns></returns>
        public DataTable GetBatchTeacher(string sWriteBatchID)
        {
            // Returns every lw_batch_teacher column for the batch, plus name, login, title,
            // company and email from jc_teacherinfo. A teacher id without a jc_teacherinfo row is
            // dropped. Sorted by truename.
            strSQL = "select a.*,b.truename,b.loginname,b.zhicheng,b.company,b.email from (select * from lw_batch_teacher where writebatchid=:WriteBatchID) a "
                   + " ,jc_teacherinfo b where a.teacherid=b.teacherid order by b.truename";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据批次编码返回所有老师选择的可选专业
        /// </summary>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <returns></returns>
        public DataTable GetBatchSpeciality(string sWriteBatchID)
        {
            // Distinct specialities configured in lw_batch_theme_sandl for the batch, with the
            // speciality name aliased sname.
            strSQL = "select distinct a.specialityid,c.name as sname from lw_batch_theme_sandl a,jw_speciality c where a.specialityid=c.specialityid and a.writebatchid=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据批次编码返回当前老师学生的专业
        /// </summary>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <param name="sTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable GetBatchSpecialityByTeacherId(string sWriteBatchID, int sTeacherID)
        {
            // Specialities of the teacher's finalized students in the batch, read from
            // student.specialityid rather than from a current-study record.
            strSQL = "select distinct a.specialityid,b.name as sname from student a,jw_speciality b where a.studentcode in"
                    +"(select studentcode  from lw_student_theme_finally where  "
                    +" writebatchid=:WriteBatchID and teacherid=:TeacherID ) and a.specialityid=b.specialityid";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            param.Add("TeacherID", OracleType.VarChar).Value = sTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据批次编码返回当前老师学生的层次
        /// </summary>
        /// <param name="sWriteBatchID">WriteBatchID</param>
        /// <param name="sTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable GetBatchLevelByTeacherId(string sWriteBatchID, int sTeacherID)
        {            
            // Same shape as GetBatchSpecialityByTeacherId, returning distinct levelid with the
            // level name aliased lname.
            strSQL = "select distinct a.levelid,b.name as lname from student a,jw_level b where a.studentcode in"
                   + "(select studentcode  from lw_student_theme_finally where  "
                   + " writebatchid=:WriteBatchID and teacherid=:TeacherID ) and a.levelid=b.levelid";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            param.Add("TeacherID", OracleType.VarChar).Value = sTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 查询论文提交
        /// </summary>
        /// <param name="l_htQuest">查询条件</param>
        /// <returns></returns>
        public DataTable GetSubmitStudent(Hashtable l_htQuest)
        {
            // writebatchid is required, since ToString on a missing key throws. It is removed from
            // the caller's Hashtable, so the caller's table no longer holds it after the call.
            // Every remaining entry becomes a candidate filter.
            string last_sWriteBatchID = l_htQuest["writebatchid"].ToString();

            l_htQuest.Remove("writebatchid");
            //保存SQL语句的where
            string whereMsg = "";
            OracleParameterCollection param = new OracleParameterCollection();
            int iParamIndex = 0;

            //迭代hashtable表构造SQL语句
            foreach (DictionaryEntry _de in l_htQuest)
            {
                // Entries whose value is "*" or empty add nothing. Each other entry gets its own
                // bind parameter (QueryValue0, QueryValue1, and so on), while its key is written
                // into the text as a column name. Keys must therefore be columns of the inner
                // select a, such as studentcode, lcentercode, themeid, teacherid, recruitbatchid,
                // specialityid, levelid or realname. Hashtable order is unspecified, so clause
                // order and parameter numbering can vary, which leaves the result unchanged.
                if (_de.Value.ToString() != "*"&& _de.Value.ToString() != "")
                {
                    string sParamName = "QueryValue" + iParamIndex++;
                    param.Add(sParamName, OracleType.VarChar).Value = _de.Value.ToString();
                    if (whereMsg == "")
                    {
                        if (_de.Key.ToString() != "realname")
                        {
                            whereMsg = " where a." + _de.Key.ToString() + "=:" + sParamName;
                        }
                        else
                        {
                            // realname matches anywhere in the name: the value "abc" produces
                            // realname like '%abc%'.
                            whereMsg = " where a.realname like '%'||:" + sParamName + "||'%'";
                        }
                    }
                    else
                    {
                        if (_de.Key.ToString() != "realname")
                        {
                            whereMsg += " and a." + _de.Key.ToString() + "=:" + sParamName;
                        }
                        else {
                            whereMsg += " and a.realname like '%'||:" + sParamName + "||'%'";
                        }
                    }
                }
            }

            // Inner select a covers students finalized in the batch who have at least one
            // lw_student_themewrite row in it. It uses the learning center flagged current with
            // uppercase 'Y'. whereMsg follows the alias a, so it filters a's rows, and ROWNUM
            // numbers the surviving rows from 1. No ORDER BY is given, so the row order is not
            // fixed.
            strSQL = "select rownum 序号,a.realname 姓名,a.studentcode 学号,a.lcentername 学习中心,a.TITLE 论题 from "
                   + "("
                   + "select aa.realname,b.studentcode,d.name lcentername,d.lcentercode,b.themeid,b.teacherid,e.recruitbatchid,e.specialityid,e.levelid,g.TITLE from "
                   + "student a,studentbaseinfo aa,lw_student_theme_finally b,student_lcenter c,jc_lcenter d,lw_batch_student e,lw_theme g "
                   + "where a.studentcode=b.studentcode and a.openstuno=aa.openstuno "
                   + "and b.writebatchid=:WriteBatchID and b.studentcode=c.studentcode and c.iscurrentcenter='Y' and b.THEMEID=g.THEMEID and c.lcentercode=d.lcentercode and b.studentcode=e.studentcode and b.writebatchid=e.writebatchid "
                   + "and b.studentcode in (select studentcode from lw_student_themewrite where   writebatchid=:WriteBatchID)"
                   + ") a"
                   + whereMsg;

            // Added after the QueryValue parameters. The order does not matter because binding is
            // by name, and both :WriteBatchID occurrences share this parameter.
            param.Add("WriteBatchID", OracleType.VarChar).Value = last_sWriteBatchID;

            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        #region 学生最近任务成绩查询
        /// <summary>
        /// 获取批次下所有学生的最近的任务及评分，老师及学生批阅情况
        /// </summary>
        /// <param name="sWriteBatchId">批次编号</param>
        /// <returns></returns>
        public DataTable GetStudentMark(string sWriteBatchId)
        {
            // Returns each submission in the batch with its task name and index, its marks and
            // file path, and the teacher remark from its latest remark row (highest readwritenum).
            // Submissions with no remark row at all are excluded by the inner join.
            strSQL = "select a.studentcode,b.writetacheid,b.tachename,b.tacheindex,a.tachemark,a.studentsubmitsavepath,c.teacherremark,a.STUDENTTHEMEWRITEID,a.FINALTACHEMARK "
                   + " from lw_student_themewrite a,lw_batch_writetache b, "
                   + " (select a1.* from  lw_student_tacheremark a1,(select max(readwritenum) readwritenum,studentthemewriteid from lw_student_tacheremark group by studentthemewriteid) b1 "
                   + " where a1.studentthemewriteid=b1.studentthemewriteid and a1.readwritenum=b1.readwritenum) c "
                   + " where a.studentthemewriteid=c.studentthemewriteid and a.writetacheid=b.writetacheid and a.writebatchid=b.writebatchid and a.writebatchid=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchId;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取批次中的任务列表
        /// </summary>
        /// <param name="sWriteBatchId">批次编号</param>
        /// <returns></returns>
        public DataTable GetBatchTache(string sWriteBatchId)
        {
            // Task id and name only, in tacheindex order.
            strSQL = "select writetacheid,tachename from lw_batch_writetache where writebatchid=:WriteBatchID  order by tacheindex";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchId;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取专题
        /// </summary>
        /// <param name="sThemeid">专题编号</param>
        /// <returns></returns>
        public DataTable GetTheme(int sThemeid)
        {
            // Full theme row by id; an unknown id gives an empty table.
            strSQL = "select * from lw_theme where themeid=:ThemeID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("ThemeID", OracleType.Int32).Value = sThemeid;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取学校的专业
        /// </summary>
        /// <param name="sUniversityCode">学校编码</param>
        /// <returns></returns>
        public DataTable GetSpeciality(string sUniversityCode)
        {
            // Every speciality row of the university, unsorted.
            strSQL = "select * from jw_speciality where UNIVERSITYCODE=:UniversityCode";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("UniversityCode", OracleType.VarChar).Value = sUniversityCode;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion
        
        #endregion

        #region 学生名册管理
        /// <summary>
        /// 根据批次、老师获取学生名册
        /// </summary>
        /// <param name="ht">writebatchid,teacherid,themeid,realname,lcentercode,specialityid</param>
        /// <returns></returns>
        public DataTable GetThesisStudentList(Hashtable ht)
        {
            // Builds the roster of one teacher's finalized students; teacherid is always applied.
            // writebatchid and themeid must be present and may be "*". realname, lcentercode and
            // specialityid are optional keys: realname applies when not empty, and the other two
            // when not "*". Every appended fragment starts with " and", so the order of appends is
            // free.
            strSQL = "select a.themeid,h.title,a.studentcode,bb.realname,b.universitystuno,e.name lcentername,f.name levelname,g.name specialityname "
                   + " ,b.graduateschool,b.speciality,bb.company,bb.email,bb.officephone,bb.homephone,bb.mobilephone"
                   + " from lw_student_theme_finally a,student b,studentbaseinfo bb,student_lcenter c,zs_studyspeciality d,jc_lcenter e,jw_level f,jw_speciality g ,lw_theme h,zs_recruit_batch i "
                   + " where a.studentcode=b.studentcode and b.openstuno=bb.openstuno and a.studentcode=c.studentcode and a.studentcode=d.studentcode and b.recruitbatchid=i.recruitbatchid "
                   + " and b.levelid=f.levelid and b.LCENTERCODE=e.LCENTERCODE and b.SPECIALITYID=g.SPECIALITYID and a.THEMEID=h.THEMEID and a.teacherid=:teacherid";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("teacherid", OracleType.Int32).Value = ht["teacherid"];

            if (ht["writebatchid"].ToString() != "*")
            {
                strSQL += " and a.writebatchid=:writebatchid";
                param.Add("writebatchid", OracleType.Int32).Value = ht["writebatchid"];
            }

            if (ht["themeid"].ToString() != "*")
            {
                strSQL += " and a.themeid=:themeid";
                param.Add("themeid", OracleType.Int32).Value = ht["themeid"];
            }

            if (ht.ContainsKey("realname"))
            {
                if (ht["realname"].ToString() != "")
                {
                    strSQL += " and bb.realname like '%'||:realname||'%'";
                    param.Add("realname", OracleType.VarChar).Value = ht["realname"].ToString();
                }
            }

            if (ht.ContainsKey("lcentercode"))
            {
                if (ht["lcentercode"].ToString() != "*")
                {
                    strSQL += " and c.lcentercode=:lcentercode";
                    param.Add("lcentercode", OracleType.VarChar).Value = ht["lcentercode"];
                }
            }

            // Rows pass only when the student has a current learning center (c) and a current
            // study record (d), with 'y' in any case. e is joined to both b.LCENTERCODE and
            // c.lcentercode, and f and g to both b and d. A student whose student row disagrees
            // with those current records therefore yields no row.
            strSQL += " and lower(c.ISCURRENTCENTER)='y' and c.lcentercode=e.lcentercode  and lower(d.ISCURRENTSTUDY)='y'";
            if (ht.ContainsKey("specialityid"))
            {
                if (ht["specialityid"].ToString() != "*")
                {
                    strSQL += " and d.specialityid=:specialityid";
                    param.Add("specialityid", OracleType.Int32).Value = ht["specialityid"];
                }
            }
            strSQL += " and d.levelid=f.levelid and d.specialityid=g.specialityid and a.themeID=h.themeid";

            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion
        
        #region 论文评阅
        /// <summary>
        /// 获取评阅流程图的评阅信息
        /// </summary>
        /// <param name="ht">WriteBatchID,WriteTacheID,ThemeID</param>
        /// <returns></returns>
        public DataTable GetThesisTacheGrade(Hashtable ht)
        {
            // Returns one row per submission for the batch and task. Each row carries the
            // finalized theme, the batch-student final audit mark, any custom theme, and the
            // latest remark (searched only among the batch's submissions). decode maps APPLYSTATE
            // '0', '1' and '2' to display labels and other values to null. readwritestate tests
            // isteacherread against uppercase 'Y' only. writenum counts all remark rows and
            // alreadyreadwritenum those with 'Y': three remarks with two read give 3 and 2.
            strSQL = "select a.*,b.themeid,c.finalauditmark,c.finalauditmarkmemo,e.title customthesistheme,decode(e.APPLYSTATE,'0','等待审核','1','审核通过','2','审核不通过',null) APPLYSTATE,d.teacherremark teacherremarknew,d.teacherremarktime teacherremarktimenew "
                   + " ,decode(d.isteacherread,'Y','已经批阅','等待批阅') readwritestate "
                   + " ,(select readwritenum from lw_batch_writetache where writebatchid=:WriteBatchID and writetacheid=:WriteTacheID) readwritenum  "
                   + " ,(select count(*) from lw_student_tacheremark where studentthemewriteid=a.studentthemewriteid ) writenum "
                   + " ,(select count(*) from lw_student_tacheremark where studentthemewriteid=a.studentthemewriteid and isteacherread='Y') alreadyreadwritenum "
                   + " from lw_student_themewrite a,lw_student_theme_finally b,lw_batch_student c, "
                   + " (select a1.* from  lw_student_tacheremark a1,(select max(aa.readwritenum) readwritenum,aa.studentthemewriteid from  lw_student_tacheremark  aa where aa.studentthemewriteid in (select studentthemewriteid from lw_student_themewrite where  writebatchid=:WriteBatchID) group by aa.studentthemewriteid ) b1 "
                   + " where a1.studentthemewriteid=b1.studentthemewriteid and a1.readwritenum=b1.readwritenum) d,lw_student_customtheme e"
                   + " where a.studentcode=b.studentcode and a.writebatchid=b.writebatchid and b.writebatchid=c.writebatchid and b.studentcode=c.studentcode and a.studentthemewriteid=d.studentthemewriteid and a.writebatchid=e.writebatchid(+) and a.studentcode=e.studentcode(+) and a.writebatchid=:WriteBatchID and a.writetacheid=:WriteTacheID and b.writebatchid=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Int32).Value = ht["WriteBatchID"];
            param.Add("WriteTacheID", OracleType.Int32).Value = ht["WriteTacheID"];
            // ThemeID must be present; "*" keeps all themes, and any other value is bound as
            // Int32.
            if (ht["ThemeID"].ToString() != "*")
            {
                strSQL += " and b.themeid=:ThemeID";
                param.Add("ThemeID", OracleType.Int32).Value = ht["ThemeID"];
            }

            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取自定义专题的批复情况
        /// </summary>
        /// <param name="ht">WriteBatchID</param>
        /// <returns></returns>
        public DataTable GetThesisCustomtheme(Hashtable ht)
        {
            // Custom-theme title and labelled approval state per student of the batch, using the
            // same state decode as GetThesisTacheGrade.
            strSQL = "select c.studentcode,e.title customthesistheme,decode(e.APPLYSTATE,'0','等待审核','1','审核通过','2','审核不通过',null) APPLYSTATE  from lw_batch_student c, lw_student_customtheme e where c.studentcode=e.studentcode (+) and c.writebatchid = e.writebatchid and c.writebatchid=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Int32).Value = ht["WriteBatchID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取学生已提交的任务
        /// </summary>
        /// <param name="ht">WriteBatchID,StudentCode</param>
        /// <returns></returns>
        public DataTable GetLastTacheGrade(Hashtable ht)
        {
            // Returns the batch's tasks for which the student has a non-null save path, latest
            // tacheindex first, so row 0 is the most advanced submitted task. maxWriteTacheID is
            // the highest task id in the batch, compared by id rather than by tacheindex.
            strSQL = "select a.studentthemewriteid,a.studentsubmitsavepath,b.TACHENAME,b.TACHEINDEX,a.WRITETACHEID, "
                   + " (select max(WRITETACHEID) from LW_BATCH_WRITETACHE where writebatchid=:WriteBatchID) as maxWriteTacheID "
                   + " from LW_BATCH_WRITETACHE b, "
                   + " (select * from lw_student_themewrite where studentcode=:StudentCode and writebatchid=:WriteBatchID) a "
                   + " where a.WRITETACHEID(+)=b.WRITETACHEID and b.writebatchid=:WriteBatchID and a.studentsubmitsavepath is not null order by b.TACHEINDEX desc";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Int32).Value = ht["WriteBatchID"];
            param.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取论文批次
        /// </summary>
        /// <param name="iWriteBatchId">批次编号</param>
        /// <returns></returns>
        public DataTable GetThesisBatch(int iWriteBatchId)
        {
            // Overload chosen by parameter type: an int selects one batch by id, whereas the
            // Hashtable version lists a university's batches.
            strSQL = "select * from jw_thesis_writebatch where writebatchid=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Int32).Value = iWriteBatchId;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取成绩单字典表
        /// </summary>
        /// <param name="sGraderecType">sGraderecType</param>
        /// <returns></returns>
        public DataTable GetGraderecordType(string sGraderecType)
        {
            // Conversion rows for one grade-record type, highest percentmark first. An unknown
            // type gives an empty table because of the inner join.
            strSQL = "select b.name,b.percentmark from dic_graderecordtype a,dic_graderecordtype_conversion b where a.graderectype=:GraderecType and a.graderectype=b.graderectype order by b.percentmark desc";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("GraderecType", OracleType.VarChar).Value = sGraderecType;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 获取批中的第一个任务
        /// </summary>
        /// <param name="sWriteBatchID">批次编号</param>
        /// <returns></returns>
        public DataTable FristTache(string sWriteBatchID)
        {
            // Returns every task id of the batch sorted by writetacheid, not just one. The first
            // row holds the lowest id, and an empty table means the batch has no tasks.
            // AtlastTache, by contrast, picks by tacheindex.
            strSQL = "select writetacheid from lw_batch_writetache where writebatchid=:WriteBatchID order by writetacheid";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取批中的最后一个任务
        /// </summary>
        /// <param name="sWriteBatchID">批次编号</param>
        /// <returns></returns>
        public string AtlastTache(string sWriteBatchID)
        {
            // Picks the task with the batch's highest tacheindex. The :WriteBatchID placeholder
            // appears twice but is bound once. The result is ToString of whatever ExecuteScalar
            // returns for the first column of the first row.
            strSQL = "select writetacheid from lw_batch_writetache where writebatchid=:WriteBatchID and tacheindex=(select max(tacheindex) from lw_batch_writetache where writebatchid=:WriteBatchID)";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            object obj = dao.ExecuteScalar(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return obj.ToString();
        }

        /// <summary>
        /// 判断学生论文任务是否已终审确认
        /// </summary>
        /// <param name="ht">WriteBatchID,StudentCode,WriteTacheID</param>
        /// <param name="sType">student,teacher,区分是学生还是老师</param>
        /// <returns></returns>
        public bool ConfirmIsSubmit(Hashtable ht, string sType)
        {
            // Every mode binds WriteBatchID as Number and StudentCode. WriteTacheID is added only
            // in the modes whose text uses it. isFinalConfirm is upper-cased, so 'y' and 'Y' match
            // alike. The method returns true when at least one row matches.
            bool isSucceed = false;
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Number).Value = ht["WriteBatchID"];
            param.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            // Mode "student" checks every task of the batch for 'Y'. Mode "teacher" checks every
            // task except WriteTacheID and also accepts 'F'. Any other sType checks only tasks
            // with a lower tacheindex. For example, with tasks 10, 11 and 12 at indexes 1, 2 and 3
            // and WriteTacheID 12, only tasks 10 and 11 are examined.
            if (sType == "student")
            {
                strSQL = "select * from lw_student_themewrite where writetacheid in (SELECT writetacheid FROM lw_batch_writetache where WRITEBATCHID =:WriteBatchID) and STUDENTCODE=:StudentCode and upper(isFinalConfirm)='Y'";
            }
            else if (sType == "teacher")
            {
                strSQL = "select * from lw_student_themewrite where writetacheid in (SELECT writetacheid FROM lw_batch_writetache where WRITEBATCHID =:WriteBatchID and writetacheid <>:WriteTacheID) and STUDENTCODE=:StudentCode and (upper(isFinalConfirm)='Y' or upper(isFinalConfirm)='F')";
                param.Add("WriteTacheID", OracleType.Number).Value = ht["WriteTacheID"];
            }
            else
            {
                strSQL = "select * from lw_student_themewrite where writetacheid in (SELECT writetacheid FROM lw_batch_writetache where WRITEBATCHID =:WriteBatchID and TACHEINDEX <(SELECT TACHEINDEX FROM lw_batch_writetache where WRITEBATCHID =:WriteBatchID and writetacheid=:WriteTacheID)) and STUDENTCODE=:StudentCode and upper(isFinalConfirm)='Y'";
                param.Add("WriteTacheID", OracleType.Number).Value = ht["WriteTacheID"];
            }
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            if (dt != null && dt.Rows.Count > 0)
            {
                isSucceed = true;
            }
            else
            {
                isSucceed = false;
            }
            return isSucceed;
        }

        /// <summary>
        /// 添加学生论文信息
        /// </summary>
        /// <param name="ht">WriteBatchID,WriteTacheID,StudentCode,TacheMark,TeacherRemark,PercentName,GraderecType,AuditMark,FinalAuditMark,AuditMarkMemo,StuThesisTheme,ConfirmContribution,Title</param>
        /// <returns></returns>
        public bool InsertThemeRemark(Hashtable ht)
        {
            // Passes thirteen Hashtable values to lw_Teacher_ThemeRemark_I, and the v_ names must
            // match the procedure's argument names. The key ConfirmContribution feeds
            // v_IsConfirmContribution. A missing key leaves that parameter's Value null.
            bool isSucceed = false;

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("v_WriteBatchID", OracleType.Number).Value = ht["WriteBatchID"];
            param.Add("v_WriteTacheID", OracleType.Number).Value = ht["WriteTacheID"];
            param.Add("v_StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            param.Add("v_TacheMark", OracleType.VarChar).Value = ht["TacheMark"];
            param.Add("v_TeacherRemark", OracleType.VarChar).Value = ht["TeacherRemark"];
            param.Add("v_PercentName", OracleType.VarChar).Value = ht["PercentName"];
            param.Add("v_GraderecType", OracleType.VarChar).Value = ht["GraderecType"];
            param.Add("v_AuditMark", OracleType.VarChar).Value = ht["AuditMark"];
            param.Add("v_FinalAuditMark", OracleType.VarChar).Value = ht["FinalAuditMark"];
            param.Add("v_AuditMarkMemo", OracleType.VarChar).Value = ht["AuditMarkMemo"];
            param.Add("v_StuThesisTheme", OracleType.VarChar).Value = ht["StuThesisTheme"];
            param.Add("v_IsConfirmContribution", OracleType.VarChar).Value = ht["ConfirmContribution"];
            param.Add("v_Title", OracleType.VarChar).Value = ht["Title"];
            using (OracleHelper dao = new OracleHelper(ConnectionString.OracleConn))
            {
                isSucceed = dao.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Teacher_ThemeRemark_I", param);
                dao.CloseDb();
            }
            return isSucceed;
        }

        /// <summary>
        /// 插入或更新学生论文信息
        /// </summary>
        /// <param name="ht">StudenThemeWriteid,ThemeGrade,TeacherReadSavePath,TeacherRemark,TacheID,PercentName,AuditMark,FinalAuditMark,AuditMarkMemo,StuThesisTheme,ConfirmContribution,Title</param>
        /// <returns></returns>
        public bool ThemeRemarkInsertUpdate(Hashtable ht)
        {
            // Passes twelve values to lw_Teacher_ThemeRemark_IU. The submission id key is spelled
            // StudenThemeWriteid and the task id comes from TacheID, so callers must use exactly
            // those keys. ThemeGrade is bound as Number.
            bool isSucceed = false;
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("v_StudenThemeWriteid", OracleType.Number).Value = ht["StudenThemeWriteid"];
            param.Add("v_ThemeGrade", OracleType.Number).Value = ht["ThemeGrade"];
            param.Add("v_TeacherReadSavePath", OracleType.VarChar).Value = ht["TeacherReadSavePath"];
            param.Add("v_TeacherRemark", OracleType.VarChar).Value = ht["TeacherRemark"];
            param.Add("v_TacheID", OracleType.Number).Value = ht["TacheID"];
            param.Add("v_PercentName", OracleType.VarChar).Value = ht["PercentName"];
            param.Add("v_AuditMark", OracleType.VarChar).Value = ht["AuditMark"];
            param.Add("v_FinalAuditMark", OracleType.VarChar).Value = ht["FinalAuditMark"];
            param.Add("v_AuditMarkMemo", OracleType.VarChar).Value = ht["AuditMarkMemo"];
            param.Add("v_StuThesisTheme", OracleType.VarChar).Value = ht["StuThesisTheme"];
            param.Add("v_IsConfirmContribution", OracleType.VarChar).Value = ht["ConfirmContribution"];
            param.Add("v_Title", OracleType.VarChar).Value = ht["Title"];
            using (OracleHelper dao = new OracleHelper(ConnectionString.OracleConn))
            {
                isSucceed = dao.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Teacher_ThemeRemark_IU", param);
                dao.CloseDb();
            }
            return isSucceed;
        }

        /// <summary>
        /// 验证该批次是否是教师确认终成绩
        /// </summary>
        /// <param name="sWriteBatchID">writebatchid</param>
        /// <returns></returns>
        public bool isAuditMark(string sWriteBatchID)
        {
            // Returns true only when exactly one batch row has isAuditMark '1'; no row or several
            // rows give false. GetBatchIsMarkIssue, by contrast, accepts any positive count.
            bool isSucceed = false;
            strSQL = "select * from JW_THESIS_WRITEBATCH where WRITEBATCHID=:WriteBatchID and isAuditMark='1'";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Number).Value = sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            if (dt.Rows.Count == 1)
            {
                isSucceed = true;
            }
            else
            {
                isSucceed = false;
            }
            return isSucceed;
        }


        /// <summary>
        /// 获取TeacherRemark
        /// </summary>
        /// <param name="sThemeWriteID">sThemeWriteID</param>
        /// <returns></returns>
        public DataTable GetTeacherRemark(string sThemeWriteID)
        {
            // Returns the latest remark (highest readwritenum) of one submission with its student
            // code and task name. A submission with no remark row yields an empty table.
            strSQL = "select c.teacherremark,a.studentcode,b.TACHENAME from lw_student_themewrite a,lw_batch_writetache b  "
                    +" ,(select a1.* from  lw_student_tacheremark a1,(select max(readwritenum) readwritenum,studentthemewriteid from lw_student_tacheremark group by studentthemewriteid) b1 "
                    +" where a1.studentthemewriteid=b1.studentthemewriteid and a1.readwritenum=b1.readwritenum) c "
                    +" where a.writetacheid=b.writetacheid and a.STUDENTTHEMEWRITEID=:ThemeWriteID and a.STUDENTTHEMEWRITEID=c.STUDENTTHEMEWRITEID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("ThemeWriteID", OracleType.VarChar).Value = sThemeWriteID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }


        /// <summary>
        /// 获取学生名字
        /// </summary>
        /// <param name="sStudentCode">sStudentCode</param>
        /// <returns></returns>
        public DataTable GetStudentName(string sStudentCode)
        {
            // Reads the real name through the student-to-studentbaseinfo link on openstuno; an
            // unknown code gives an empty table.
            strSQL = "select aa.realname from student a,studentbaseinfo aa where a.openstuno=aa.openstuno and a.studentcode=:StudentCode";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion

        #region 论文资料上传
        /// <summary>
        /// 添加资料
        /// </summary>
        /// <param name="ht">datumtitle,datumcontent,savepath,teacherid,themeid</param>
        /// <returns></returns>
        public bool AddThemeTutorial(Hashtable ht)
        {
            // Passes five values to lw_Teacher_ThemeTutorial_Ins, with teacherid and themeid bound
            // as Number. The helper is closed by an explicit CloseDb call instead of a using
            // block.
            bool isSucceed = false;
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("v_datumtitle", OracleType.VarChar).Value = ht["datumtitle"];
            param.Add("v_datumcontent", OracleType.VarChar).Value = ht["datumcontent"];
            param.Add("v_savepath", OracleType.VarChar).Value = ht["savepath"];
            param.Add("v_teacherid", OracleType.Number).Value = ht["teacherid"];
            param.Add("v_themeid", OracleType.Number).Value = ht["themeid"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            isSucceed = dao.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Teacher_ThemeTutorial_Ins", param);
            dao.CloseDb();
            return isSucceed;
        }

        /// <summary>
        /// 删除资料
        /// </summary>
        /// <param name="sTutorialId">sTutorialId</param>
        /// <param name="sPath">sPath</param>
        /// <returns></returns>
        public bool DeleteThemeTutorial(string sTutorialId, string sPath)
        {
            //获取路径（包括文件名）
            strSQL = "select savepath from lw_tutorialdatum where tutorialdatumid=:TutorialID";
            // The stored savepath is looked up first, because the file on disk is known only from
            // the database row.
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TutorialID", OracleType.VarChar).Value = sTutorialId;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            object obj = dao.ExecuteScalar(CommandType.Text, strSQL, param);
            dao.CloseDb();
            //删除附件
            if (System.IO.File.Exists(sPath + obj.ToString()))
            {
                System.IO.File.Delete(sPath + obj.ToString());
            }
            //删除数据库中资料相关数据
            bool isSucceed = false;
            OracleParameterCollection param2 = new OracleParameterCollection();
            param2.Add("v_TutorialID", OracleType.Number).Value = sTutorialId;
            // Removes the record through lw_Teacher_Tutorialdatum_D with the id bound as Number.
            // The returned bool reflects only this call, not the file step.
            using (OracleHelper dao2 = new OracleHelper(ConnectionString.OracleConn))
            {
                isSucceed = dao2.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Teacher_Tutorialdatum_D", param2);
                dao.CloseDb();
            }
            return isSucceed;
        }

        /// <summary>
        /// 获取资料
        /// </summary>
        /// <param name="ht">ThemeID,TeacherID</param>
        /// <returns></returns>
        public DataTable GetThemeTutorial(Hashtable ht)
        {
            // The teacher filter sits in the inner select, and the optional theme filter is
            // appended after the join. ThemeID is added before TeacherID, which works because
            // binding is by name. Both keys must be present.
            strSQL = "select a.*,b.title from (select * from lw_tutorialdatum where teacherid=:TeacherID) a,lw_theme b where a.themeid=b.themeid";
            OracleParameterCollection param = new OracleParameterCollection();
            if (ht["ThemeID"].ToString() != "*")
            {
                strSQL += " and a.themeid=:ThemeID";
                param.Add("ThemeID", OracleType.VarChar).Value = ht["ThemeID"];
            }
            param.Add("TeacherID", OracleType.VarChar).Value = ht["TeacherID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion

        #region 老师所属学校
        /// <summary>
        /// 根据用户编号获取老师编号
        /// </summary>
        /// <param name="sUserId">UserId</param>
        /// <returns>老师编号，不存在时返回0</returns>
        public int GetOracleTeacherID(int sUserId)
        {
            // Maps a user id to a teacher id. A null scalar means no jc_teacherinfo row and yields
            // 0. Otherwise the value is parsed as an int, and text that is not an integer makes
            // int.Parse throw.
            int iTeacherID = 0;
            strSQL = "SELECT teacherid FROM JC_teacherinfo where userid=:UserId";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("UserId", OracleType.VarChar).Value = sUserId;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            object obj = dao.ExecuteScalar(CommandType.Text, strSQL, param);
            dao.CloseDb();
            if (obj == null)
            {
                iTeacherID = 0;
            }
            else
            {
                iTeacherID = int.Parse(obj.ToString());
            }
            return iTeacherID;
        }

        /// <summary>
        /// 获取论文老师所属的学校编码
        /// </summary>
        /// <param name="sTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable getUniversitysByTeacherID(int sTeacherID)
        {
            // Universities linked to the teacher, returned only when the teacher's isthesisteacher
            // is '1', one row per link.
            strSQL = "SELECT a.teacherid,b.UNIVERSITYCODE FROM JC_teacherinfo a,JC_UNIVERSITY_TEACHER b where  a.teacherid=b.teacherid and a.teacherid=:TeacherID and a.isthesisteacher='1'";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.VarChar).Value = sTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取论文老师参与批次所属的学校编码和名称
        /// </summary>
        /// <param name="sTeacherID">TeacherID</param>
        /// <returns></returns>
        public DataTable getUniversitys(int sTeacherID)
        {
            // Returns the distinct universities, by code and name, of a thesis teacher who appears
            // in at least one lw_batch_teacher row. The batch join is on teacherid alone, so it
            // does not tie a batch to a university; DISTINCT collapses the repeats it causes.
            // Sorted by name.
            strSQL = "SELECT distinct b.UNIVERSITYCODE,c.NAME FROM JC_teacherinfo a,JC_UNIVERSITY_TEACHER b,JC_UNIVERSITY c,LW_BATCH_TEACHER d where a.teacherid=b.teacherid and a.teacherid=:TeacherID and a.isthesisteacher='1' and b.UNIVERSITYCODE=C.UNIVERSITYCODE and a.teacherid=d.teacherid order by c.NAME";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.VarChar).Value = sTeacherID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据学校编码获取论文老师所属的学校
        /// </summary>
        /// <param name="sTeacherID">TeacherID</param>
        /// <param name="sUniversitycode">Universitycode</param>
        /// <returns></returns>
        public DataTable getUniversitysByUniversitycode(int sTeacherID, string sUniversitycode)
        {
            // Returns the teacher's link to one given university, or an empty table when the
            // teacher is not a thesis teacher there. The row count can therefore serve as a
            // membership test.
            strSQL = "SELECT a.teacherid,b.UNIVERSITYCODE,c.NAME FROM JC_teacherinfo a,JC_UNIVERSITY_TEACHER b,JC_UNIVERSITY c where a.teacherid=b.teacherid and a.teacherid=:TeacherID and a.isthesisteacher='1' and b.UNIVERSITYCODE=C.UNIVERSITYCODE and c.UNIVERSITYCODE=:Universitycode";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.VarChar).Value = sTeacherID;
            param.Add("Universitycode", OracleType.VarChar).Value = sUniversitycode;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion

        #region  自定义论题布置
        /// <summary>
        /// 老师自定义论题批阅
        /// </summary>
        /// <param name="ht">WriteBatchID,StudentCode,ApplyState,auditingman,title,auditingremark</param>
        /// <param name="sMessage">返回操作结果</param>
        /// <returns></returns>
        public bool AuditCustomTheme(Hashtable ht, out string sMessage)
        {
            // Sends the approval decision to lw_Teacher_AuditCustomTheme, with every input bound
            // as VarChar.
            bool isSucceed = false;
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("v_writebatchid", OracleType.VarChar).Value = ht["WriteBatchID"];
            param.Add("v_studentcode", OracleType.VarChar).Value = ht["StudentCode"];
            param.Add("v_applystate", OracleType.VarChar).Value = ht["ApplyState"];
            param.Add("v_auditingman", OracleType.VarChar).Value = ht["auditingman"];
            param.Add("v_title", OracleType.VarChar).Value = ht["title"];
            param.Add("v_auditingremark", OracleType.VarChar).Value = ht["auditingremark"];
            // A 200-character output parameter receives the procedure's message, which is read
            // from the same collection after execution. A DBNull value becomes an empty string
            // through ToString. If ExecuteNonQuery throws, the exception leaves the method before
            // sMessage is set.
            param.Add("v_operatemsg", OracleType.VarChar,200).Direction = System.Data.ParameterDirection.Output;

            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            isSucceed = dao.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Teacher_AuditCustomTheme", param);
            sMessage = param["v_operatemsg"].Value.ToString();
            dao.CloseDb();
            return isSucceed;
        }

        /// <summary>
        /// 老师名下是否可以排除自定义论题
        /// </summary>
        /// <param name="ht">WriteBatchID</param>
        /// <returns></returns>
        public bool isnotAuditCustomTheme(Hashtable ht)
        {
            bool isSucceed = false;
            // Returns true only when exactly one batch row has CUSTOMTHEMEAUDITTYPE '2'; no row or
            // several rows give false.
            strSQL = "select * from JW_THESIS_WRITEBATCH where WRITEBATCHID=:WriteBatchID and CUSTOMTHEMEAUDITTYPE='2'";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Number).Value = ht["WriteBatchID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            if (dt.Rows.Count == 1)
            {
                isSucceed = true;
            }
            else
            {
                isSucceed = false;
            }
            return isSucceed;
        }

        /// <summary>
        /// 获取老师名下自定义论题等待批复数目
        /// </summary>
        /// <param name="ht">WriteBatchID,TeacherID</param>
        /// <returns></returns>
        public int GetCustomThemeWaitAuditNum(Hashtable ht)
        {
            int iCount = 0;
            // Counts pending ('0') custom-theme applications of the teacher's finalized students
            // in the batch, client-side from the returned rows. The same condition narrowed to one
            // theme forms CustomThemeAuditCount in GetBatchTheme(Hashtable). Both branches of the
            // if/else produce dt.Rows.Count.
            strSQL = "select b.* from lw_student_theme_finally a inner join lw_student_customtheme b on a.writebatchid=b.WRITEBATCHID and a.studentcode=b.STUDENTCODE "
                   + " where a.WRITEBATCHID=:WriteBatchID and b.APPLYSTATE='0' and a.teacherid=:TeacherID ";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.Number).Value = ht["WriteBatchID"];
            param.Add("TeacherID", OracleType.Number).Value = ht["TeacherID"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            if (dt.Rows.Count > 0)
            {
                iCount = dt.Rows.Count;
            }
            else
            {
                iCount = 0;
            }
            return iCount;
        }

        /// <summary>
        /// 获取和自定义论题有关信息
        /// </summary>
        /// <param name="ht">WriteBatchID,StudentCode</param>
        /// <returns></returns>
        public DataTable GetCustomTheme(Hashtable ht)
        {
            // This decode has no default, so a state other than '0', '1' or '2' comes back null.
            strSQL = "SELECT TITLE,decode(APPLYSTATE,'0','等待审核','1','审核通过','2','审核不通过') APPLYSTATE,applytime,STUDENTREMARK,AUDITINGMAN,AUDITINGTIME,AUDITINGREMARK,WRITEBATCHID,STUDENTCODE "
                   + " FROM LW_STUDENT_CUSTOMTHEME where StudentCode=:StudentCode and WRITEBATCHID=:WriteBatchID";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            param.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取学生姓名和专题名称
        /// </summary>
        /// <param name="studentcode">学号</param>
        /// <param name="themeid">专题编号</param>
        /// <returns></returns>
        public DataTable GetStudentRealNameTheme(string studentcode, string themeid)
        {
            // Selecting from dual always yields exactly one row. Each scalar subquery gives null
            // when nothing matches, so an unknown student or theme shows up as a null column
            // rather than as an empty table.
            strSQL = " select (select realname from studentbaseinfo where openstuno=(select openstuno from student where studentcode=:StudentCode)) RealName,(select title from lw_theme where themeid=:ThemeID) ThemeName from dual";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("ThemeID", OracleType.VarChar).Value = themeid;
            param.Add("StudentCode", OracleType.VarChar).Value = studentcode;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion

        #region 毕业审核模块

        /// <summary>
        /// 根据批次查询学生论题
        /// </summary>
        /// <param name="ht">writebatchid及其他查询条件</param>
        /// <param name="strUniversity">学校编码</param>
        /// <returns></returns>
        public DataTable GetWriteBatchStudentandNum(Hashtable ht,string strUniversity)
        {
            // writebatchid must be present and numeric: it is read with int.Parse and
            // Convert.ToInt32, and both throw on other text. It is removed from the caller's
            // Hashtable further down.
            string last_sWriteBatchID = ht["writebatchid"].ToString();
            string sortstr = " c.truename,c.studentcode";
            string sqlexceptWhere = "";

            // For university code "10394", rows sort by speciality, center and student. A clause
            // that excludes rows whose showfinalgrade equals the given literal is also prepared;
            // it is appended at the very end of the WHERE.
            if (strUniversity == "10394")
            {
                sqlexceptWhere = " and a.showfinalgrade not in  '不及格'";
                sortstr = " c.specialityname,a.lcentername,a.studentcode";
            }
            // Above batch 1341 the sort becomes teacher name then student name, overriding the
            // sort chosen for "10394" as well. Both branches build the same statement text, so
            // this test changes only sortstr. For example, batch 1342 for university "10394" keeps
            // the grade exclusion but sorts by c.truename,b.realname.
            if (int.Parse(last_sWriteBatchID) > 1341)
            {
                sortstr = " c.truename,b.realname";
                    // a gives each finalized student's current learning center. b gives theme
                    // title, name, recruitment batch and showfinalgrade from the course record
                    // linked through lw_batch_student. c gives the teacher and the current level
                    // and speciality. A student missing from any of the three drops out. The sort
                    // sits inside the parenthesised select and ROWNUM is taken outside it, so
                    // numbering follows sortstr.
                    strSQL = "select rownum,a.* from "
                           + "(select a.writebatchid,a.studentcode,a.lcentername,a.lcentercode,b.themeid,b.title, b.realname,b.universitystuno,b.recruitbatchid,b.batchcode,b.showfinalgrade,c.teacherid,c.truename, c.levelname,c.levelid,c.specialityname,c.specialityid "
                           + "from "
                           + "(select a.writebatchid,a.studentcode,e.name lcentername,c.lcentercode from (select studentcode,writebatchid from lw_student_theme_finally where writebatchid=:WriteBatchID) a ,student_lcenter c,jc_lcenter e where a.studentcode=c.studentcode and lower(c.ISCURRENTCENTER)='y' and c.lcentercode=e.lcentercode ) a, "
                           + "(select a.studentcode,a.themeid,h.title,n.realname,b.universitystuno,b.recruitbatchid,i.batchcode,o.showfinalgrade from (select studentcode,themeID from lw_student_theme_finally where writebatchid=:WriteBatchID) a,student b, zs_recruit_batch i,lw_theme h , lw_batch_student m,studentbaseinfo n,jw_student_course o "
                           + "where b.openstuno=n.openstuno and a.studentcode=b.studentcode and b.recruitbatchid=i.recruitbatchid and  a.studentcode=m.studentcode and a.themeID=h.themeid and m.stucourseid=o.stucourseid and m.writebatchid=:WriteBatchID)b, "
                           + "(select a.studentcode,a.teacherid,k.truename,k.zhicheng,k.company,f.name levelname,f.levelid,g.name specialityname,g.specialityid from (select studentcode,teacherid from lw_student_theme_finally where writebatchid=:WriteBatchID) a, zs_studyspeciality d,jw_level f,jw_speciality g,jc_teacherinfo k where a.studentcode=d.studentcode and lower(d.ISCURRENTSTUDY)='y' "
                           + "and d.levelid=f.levelid and d.specialityid=g.specialityid and a.teacherid=k.teacherid order by k.truename) c "
                           + "where b.studentcode=c.studentcode and b.studentcode=a.studentcode and b.studentcode=c.studentcode "
                           + "order by" + sortstr + ")a";
            }
            else
            {
                strSQL = "select rownum,a.* from "
                            + "(select a.writebatchid,a.studentcode,a.lcentername,a.lcentercode,b.themeid,b.title, b.realname,b.universitystuno,b.recruitbatchid,b.batchcode,b.showfinalgrade,c.teacherid,c.truename, c.levelname,c.levelid,c.specialityname,c.specialityid "
                            + "from "
                            + "(select a.writebatchid,a.studentcode,e.name lcentername,c.lcentercode from (select studentcode,writebatchid from lw_student_theme_finally where writebatchid=:WriteBatchID) a ,student_lcenter c,jc_lcenter e where a.studentcode=c.studentcode and lower(c.ISCURRENTCENTER)='y' and c.lcentercode=e.lcentercode ) a, "
                            + "(select a.studentcode,a.themeid,h.title,n.realname,b.universitystuno,b.recruitbatchid,i.batchcode,o.showfinalgrade from (select studentcode,themeID from lw_student_theme_finally where writebatchid=:WriteBatchID) a,student b, zs_recruit_batch i,lw_theme h , lw_batch_student m,studentbaseinfo n,jw_student_course o "
                            + "where b.openstuno=n.openstuno and a.studentcode=b.studentcode and b.recruitbatchid=i.recruitbatchid and  a.studentcode=m.studentcode and a.themeID=h.themeid and m.stucourseid=o.stucourseid and m.writebatchid=:WriteBatchID)b, "
                            + "(select a.studentcode,a.teacherid,k.truename,k.zhicheng,k.company,f.name levelname,f.levelid,g.name specialityname,g.specialityid from (select studentcode,teacherid from lw_student_theme_finally where writebatchid=:WriteBatchID) a, zs_studyspeciality d,jw_level f,jw_speciality g,jc_teacherinfo k where a.studentcode=d.studentcode and lower(d.ISCURRENTSTUDY)='y' "
                            + "and d.levelid=f.levelid and d.specialityid=g.specialityid and a.teacherid=k.teacherid order by k.truename) c "
                            + "where b.studentcode=c.studentcode and b.studentcode=a.studentcode and b.studentcode=c.studentcode "
                            + "order by" + sortstr + ")a";
            }

            ht.Remove("writebatchid");
            //保存SQL语句的where
            string whereMsg = "";
            OracleParameterCollection param = new OracleParameterCollection();
            int iParamIndex = 0;

            //迭代hashtable表构造SQL语句
            foreach (DictionaryEntry _de in ht)
            {
                // Unlike GetSubmitStudent, only "*" is skipped, so an empty value is still bound.
                // Oracle treats '' as null, so key=:p then matches nothing, while realname like
                // '%'||''||'%' becomes '%%' and matches any non-null name. Keys are written in as
                // column names of the outer alias a.
                if (_de.Value.ToString() != "*")
                {
                    string temp = "";
                    string sParamName = "QueryValue" + iParamIndex++;
                    param.Add(sParamName, OracleType.VarChar).Value = _de.Value.ToString();
                    if (_de.Key.ToString() == "realname")
                    {
                        temp = "realname like '%'||:" + sParamName + "||'%'";
                    }
                    if (temp == "")
                    {
                        temp = _de.Key.ToString() + "=:" + sParamName;
                    }
                    if (whereMsg == "")
                    {
                        whereMsg = " where a." + temp;
                    }
                    else
                    {
                        whereMsg += " and a." + temp;
                    }
                }
            }

            // " where 1=1" lets the later clauses, which all begin with " and", attach even when
            // the Hashtable supplied no filter.
            if (whereMsg == "")
                whereMsg = " where 1=1";
            int wbid = Convert.ToInt32(last_sWriteBatchID);
            // For university "10173" with a batch id above 940, titles beginning with the given
            // prefix are excluded. Batch 940 itself does not get this clause.
            if (strUniversity == "10173" && wbid > 940)
                whereMsg += " and a.title not like '不申请学位%'";

            whereMsg += sqlexceptWhere;

            //拼接SQL语句
            strSQL += whereMsg;
            // Added last; every :WriteBatchID occurrence in the subqueries a, b and c shares this
            // one parameter.
            param.Add("WriteBatchID", OracleType.VarChar).Value = last_sWriteBatchID;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            return dt;
        }
        #endregion
        
        #region 上传文件类型
        /// <summary>
        /// 根据功能模块和当前登陆者所属学校获取应该引用的上传附件类型xslt模板文件名称
        /// </summary>
        /// <param name="_sFunctionID">功能模块编码</param>
        /// <param name="_sUniversityCode">当前登陆者所属学校编码</param>
        /// <returns>xslt模板文件名称</returns>
        public string GetXsltTemplateFileName(string _sFunctionID, string _sUniversityCode)
        {
            // Picks the XSLTID configured for this function and university when exactly one such
            // row exists. Zero or several matches fall back to the function's row under university
            // code '00000'. For example, a count of 1 gives the university's own id, while a count
            // of 0 or 2 gives the fallback id.
            strSQL = "SELECT (case when (select count(*) from  jw_Function_XSLT where FunctionID =:FunctionID  and UniversityCode = :UniversityCode)=1 then (select XSLTID from  jw_Function_XSLT where FunctionID = :FunctionID and UniversityCode =  :UniversityCode) else (select XSLTID from  jw_Function_XSLT where FunctionID =  :FunctionID and UniversityCode = '00000' ) end ) XSLTID FROM dual";
            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("FunctionID", OracleType.VarChar).Value = _sFunctionID;
            param.Add("UniversityCode", OracleType.VarChar).Value = _sUniversityCode;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            // Selecting from dual returns one row, so null is returned only when the helper hands
            // back no rows. When neither configured row exists, the column is DBNull and the
            // method returns an empty string.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0]["XSLTID"].ToString();
            }
            else
                return null;
        }
        #endregion

        #region 批量打印论文信息
        /// <summary>
        /// 获取多个学生的论文制作封面所需要的信息
        /// </summary>
        /// <param name="_sWriteBatchid">批次</param>
        /// <param name="_sStudentCode">学号</param>
        /// <returns></returns>
        public DataTable GetWriteStudentInfo(string _sWriteBatchid, string _sStudentCode)
        {
            // The parameter collection is created first because BuildStudentCodeInList adds
            // StudentCode0, StudentCode1 and so on to it and returns their placeholders for the IN
            // list.
            OracleParameterCollection param = new OracleParameterCollection();
            string sStudentCodeList = BuildStudentCodeInList(_sStudentCode, param);
            // Title prefers the student's own STUTHESISTHEME and falls back to the theme title
            // when that is null. The (+) on g keeps students without a course record, with a null
            // thesisgrade.
            strSQL = "SELECT a.realname,a.studentcode,a.universitystuno,a.recruitbatchcode,"
            + "a.levelname,b.name specialityname,c.name lcentername,e.truename teachername,e.zhicheng,e.company,"
            + "CASE WHEN f.STUTHESISTHEME is null THEN h.TITLE ELSE f.STUTHESISTHEME END Title,"
            + "i.batchcode writebatch,g.SHOWFINALGRADE thesisgrade,a.universityname,"
            +"f.teacherremark  LastTacheRemark,f.showfinallymark LastTacheMark,"
            +"f.finalauditmarkmemo AuditRemark"
            + " FROM studentinfo_v a,"
            + "jw_speciality b,"
            + "jc_lcenter c,lw_student_theme_finally d,"
            + "jc_teacherinfo e,lw_batch_student f,jw_student_course g,lw_theme h,jw_thesis_writebatch i "
            + "WHERE a.currentspecialityid=b.SPECIALITYID AND "
            + "a.lcentercode=c.LCENTERCODE AND "
            + "a.studentcode=d.studentcode "
            + "AND d.THEMEID=h.THEMEID AND d.teacherid=e.teacherid "
            + "AND f.WRITEBATCHID=d.WRITEBATCHID AND "
            + "f.STUDENTCODE=a.STUDENTCODE AND "
            + "g.STUCOURSEID(+)=f.STUCOURSEID AND "
            +"i.writebatchid=d.writebatchid AND "
            + "a.studentcode IN (" + sStudentCodeList + ") AND "
            + "d.WRITEBATCHID=:WriteBatchid";
            param.Add("WriteBatchid", OracleType.VarChar).Value = _sWriteBatchid;

            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            // Returns null rather than an empty table when no student matches, so callers must
            // test for null before reading rows.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt;
            }
            else
                return null;
        }

        /// <summary>
        /// 获取多个学生的论文制作封面所需要的任务及评语信息
        /// </summary>
        /// <param name="_sWriteBatchid">批次号</param>
        /// <param name="_sStudentCode">学号</param>
        /// <returns></returns>
        public DataTable GetThesisTacheRemark(string _sWriteBatchid, string _sStudentCode)
        {
            OracleParameterCollection param = new OracleParameterCollection();
            string sStudentCodeList = BuildStudentCodeInList(_sStudentCode, param);
            // Returns, per student and task, the teacher remark from the latest remark row
            // (highest readwritenum) of each submission. The task name is matched by tacheindex,
            // and rows are ordered by tacheindex. Both :WriteBatchid occurrences share one
            // parameter.
            strSQL = "SELECT a.studentcode,c.tachename tachename,d.teacherremark,c.tacheindex FROM "
            + "(select a.studentthemewriteid,a.teacherremark,b.tacheindex,a.studentcode from lw_student_themewrite a,lw_batch_writetache b"
            + " where a.writebatchid=:WriteBatchid and a.studentcode IN (" + sStudentCodeList + ") and a.writetacheid=b.writetacheid order by b.tacheindex) "
            +"a,"
            +" (select tacheindex,tachename from lw_batch_writetache where writebatchid=:WriteBatchid) c,"
            +"  (select a1.* from  lw_student_tacheremark a1,(select max(readwritenum) readwritenum,studentthemewriteid from lw_student_tacheremark group by studentthemewriteid) b1 "
                    +"where a1.studentthemewriteid=b1.studentthemewriteid and a1.readwritenum=b1.readwritenum) d"
            +" where c.tacheindex=a.tacheindex(+) and a.studentthemewriteid=d.studentthemewriteid"
            + " order by tacheindex";
            param.Add("WriteBatchid", OracleType.VarChar).Value = _sWriteBatchid;
            OracleHelper dao = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dao.ExecuteDataTable(CommandType.Text, strSQL, param);
            dao.CloseDb();
            // As in GetWriteStudentInfo, no rows gives null instead of an empty table.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt;
            }
            else
                return null;
        }

        /// <summary>
        /// 将逗号分隔的学号列表转换为绑定参数列表
        /// </summary>
        /// <param name="sStudentCodes">学号列表</param>
        /// <param name="param">参数集合</param>
        /// <returns>IN 子句中的参数占位符</returns>
        private string BuildStudentCodeInList(string sStudentCodes, OracleParameterCollection param)
        {
            // Splits the comma-separated list and binds each code separately, so the IN list
            // carries only placeholders. Each piece is trimmed, and if wrapped in single quotes it
            // is unwrapped, with doubled quotes turned back into one. For example, "'A01', 'B''2'"
            // yields codes A01 and B'2 and returns ":StudentCode0,:StudentCode1". An empty input
            // still yields one empty code, which Oracle treats as null and which matches no
            // student.
            string[] codes = sStudentCodes.Split(',');
            string[] names = new string[codes.Length];
            for (int i = 0; i < codes.Length; i++)
            {
                string code = codes[i].Trim();
                // The length test stops a lone "'", which both starts and ends with a quote, from
                // reaching Substring(1, -1), which would throw. Such a piece is bound as it is.
                if (code.Length >= 2 && code.StartsWith("'") && code.EndsWith("'"))
                {
                    code = code.Substring(1, code.Length - 2).Replace("''", "'");
                }
                // Parameter names follow the array index, so they are unique within one call and
                // do not clash with the WriteBatchid parameter that the callers add afterwards.
                names[i] = ":StudentCode" + i;
                param.Add("StudentCode" + i, OracleType.VarChar).Value = code;
            }
            return string.Join(",", names);
        }
        #endregion
    }
}
