/*
 * Data access for student status changes: saving a change request, listing earlier requests, and
 * the lookups and checks a change form uses before it submits. Query methods follow the same
 * pattern: build SQL in strSQL, bind values taken from a Hashtable or a string argument, run it
 * through a new OracleHelper, then call CloseDb. The two stored-procedure calls read Oracle output
 * parameters back as strings. Several methods reduce a result set to one value: a plan ID, a row
 * count, or a bool meaning "at least one row". The three GetTrun... methods build choice lists for
 * the target centre, level and speciality, and filter by study mode only when one is given.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentInfo
{
	/// <summary>
	/// 学生学籍变动类
	/// </summary>
    public class StudentStudyStatusDataAccess
    {
        /// <summary>
        /// Holds the SQL text of the latest query. Each method that uses it assigns it again before
        /// running, so its value between calls means nothing.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 插入学生学籍变动
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Hashtable InsertStudyStatusChange(Hashtable ht)
        {
            Hashtable htReturn = new Hashtable();

            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("v_StudentCode", OracleType.VarChar).Value = ht["v_StudentCode"];
            ParmCollection.Add("v_ChangeType", OracleType.VarChar).Value = ht["v_ChangeType"];
            ParmCollection.Add("v_ApplyContent", OracleType.VarChar).Value = ht["v_ApplyContent"];
            ParmCollection.Add("v_ChangeSource", OracleType.VarChar).Value = ht["v_ChangeSource"];
            ParmCollection.Add("v_ChangeDest", OracleType.VarChar).Value = ht["v_ChangeDest"];
            ParmCollection.Add("v_ApplyDate", OracleType.DateTime).Value = ht["v_ApplyDate"];
            ParmCollection.Add("v_AuditMan", OracleType.VarChar).Value = ht["v_AuditMan"];
            ParmCollection.Add("v_AuditContent", OracleType.VarChar).Value = ht["v_AuditContent"];
            ParmCollection.Add("v_AuditDate", OracleType.DateTime).Value = ht["v_AuditDate"];
            ParmCollection.Add("v_Status", OracleType.Char).Value = ht["v_Status"];
            ParmCollection.Add("v_ApplyRemarkFile", OracleType.VarChar).Value = ht["v_ApplyRemarkFile"];
            ParmCollection.Add("v_ApplyMan", OracleType.VarChar).Value = ht["v_ApplyMan"];
            // There are two outputs: On_Result, a single character, and v_OperateInfo, up to 1000
            // characters of message text filled by jw_StuStatus_Change_i.
            ParmCollection.Add("On_Result", OracleType.Char, 1).Direction = ParameterDirection.Output;
            ParmCollection.Add("v_OperateInfo", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            OHelp.ExecuteNonQuery(CommandType.StoredProcedure, "jw_StuStatus_Change_i", ParmCollection);
            // Both outputs are read before CloseDb and copied into the returned table. The message
            // is stored under OperateInfo, without the v_ prefix, and a DBNull output becomes an
            // empty string through ToString.
            htReturn.Add("On_Result", ParmCollection["On_Result"].Value.ToString());
            htReturn.Add("OperateInfo", ParmCollection["v_OperateInfo"].Value.ToString());
            OHelp.CloseDb();

            return htReturn;
        }

        /// <summary>
        /// 查询学生异动申请记录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentStatusChange(Hashtable ht)
        {
            // Lists the student's change requests, newest ApplyDate first. The inner join on
            // ChangeType with dic_StuStatus_ChangeType drops any request whose type is missing
            // from that dictionary.
            strSQL = "Select To_Char(a.ApplyDate,'yyyy-mm-dd') As ApplyDate,b.Name As ApplyTypeName,To_Char(a.AuditDate,'yyyy-mm-dd') As AuditDate";
            // Status '0', '1' and '2' become the labels awaiting review, approved and rejected;
            // any other code gives NULL. The raw Status, ChangeDest and ChangeType are returned
            // alongside for callers that need the codes.
            strSQL += ",Case a.Status When '0' Then '待审核' When '1' Then '审核通过' When '2' Then '审核不通过' End StatusName,a.Status,a.ChangeDest,a.ChangeType";
            strSQL += " From jw_StuStatus_Change a,dic_StuStatus_ChangeType b";
            strSQL += " Where a.ChangeType=b.ChangeType";
            strSQL += " And a.StudentCode=:StudentCode";
            strSQL += " Order by a.ApplyDate Desc";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text,strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 获取教学计划ID
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int GetTeachplanID(Hashtable ht)
        {
            // Finds the teaching plan that matches the exact level, speciality and recruitment
            // batch supplied by the caller.
            strSQL = "Select TeachPlanID From jw_Teachplan_Info";
            strSQL += " Where LevelID=:LevelID And SpecialityID=:SpecialityID";
            strSQL += " And RecruitBatchID=:RecruitBatchID";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("LevelID", OracleType.VarChar).Value = ht["LevelID"];
            ParmCollection.Add("SpecialityID", OracleType.VarChar).Value = ht["SpecialityID"];
            ParmCollection.Add("RecruitBatchID", OracleType.VarChar).Value = ht["RecruitBatchID"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text,strSQL, ParmCollection);
            int iTeachPlanID=0;

            // Only the first row is used. When nothing matches, or the table is null, iTeachPlanID
            // stays 0, so callers read 0 as "no plan found".
            if (dt != null && dt.Rows.Count > 0)
            {
                iTeachPlanID = Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            OHelp.CloseDb();

            return iTeachPlanID;
        }

        /// <summary>
        /// 获取院校返学费比例
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetBackScaleModulus(Hashtable ht)
        {
            // Returns the university's back-fee columns backfee1 to backfee4 and backfee_oth
            // exactly as stored; no calculation is done here.
            strSQL = "select universitycode,backfee1,backfee2,backfee3,backfee4,backfee_oth from uni_course_backfee";
            strSQL += " Where UniversityCode=:UniversityCode";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("UniversityCode", OracleType.VarChar).Value = ht["UniversityCode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 根据学生学号获准备退课学生信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudent_UpBuildCoursesByStudentCode(Hashtable ht)
        {
            // coursefee uses the student's special per-course tuition when one exists, otherwise
            // the student's facttuition, and multiplies either by credithour. Example: no special
            // fee, facttuition 100 and credithour 3 give coursefee 300; a special tuition of 80
            // would give 240.
            strSQL = "select stucou.upbuildcourseid,stucou.courseid,stucou.stucourseid,stucou.chooseno,cou.coursename,decode(stuspecoufee.tuition,null,stutuition.facttuition*cou.credithour,stuspecoufee.tuition*cou.credithour) coursefee";
            // CourseEndDate is simply today's date. exammode '0' shows as a normal exam with
            // isreleaseexam 'true'; '1' shows as exemption awaiting review and any other value as
            // exempt, both with isreleaseexam 'false'.
            strSQL += ",to_char(stucou.beginstudytime,'YYYY-MM-DD') courseopendate,to_char(SysDate,'YYYY-MM-DD') CourseEndDate,decode(stucou.exammode,'0','正常考试','1','免考待审核','免考') exammode,decode(stucou.exammode,'0','true','false') isreleaseexam,cou.credithour,dcoustat.name coursestat";
            strSQL += " from jw_student_course stucou,tplan_courseinfo_v cou,zs_student_tuition stutuition,zs_student_specialcoufee stuspecoufee,dic_cousestatus dcoustat";
            // The (+) marks Oracle outer joins, so courses without a row in
            // zs_student_specialcoufee still appear, with a null special tuition that falls back
            // to facttuition.
            strSQL += " where stucou.courseid = cou.courseid and stucou.teachplanid = cou.teachplanid and stucou.studentcode = stutuition.studentcode and stucou.studentcode = stuspecoufee.studentcode(+)";
            // Only courses with coursestat '01', needcharge 'Y' and BookingExamNo 0 are returned.
            strSQL += " and stucou.coursestat = dcoustat.coursestatus and stucou.coursestat='01' and stucou.courseid = stuspecoufee.courseid(+) and stucou.needcharge = 'Y' and stucou.BookingExamNo = 0";
            strSQL += " And stucou.StudentCode=:StudentCode";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 判断该学生是否待毕业生
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int StudentGraduateState(Hashtable ht)
        {
            int iCount=0;
            strSQL = "select * from jw_graduate_student where STUDENTCODE=:StudentCode";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            // The method returns the number of jw_graduate_student rows for the student, so any
            // value above 0 means the student is listed there. A null table or no rows gives 0.
            if(dt!=null && dt.Rows.Count>0)
            {
                iCount = dt.Rows.Count;
            }
            OHelp.CloseDb();

            return iCount;
        }

        /// <summary>
        /// 获取学生当前教学计划和变更后的教学计划的学费信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudent_PresentPlanTuition(Hashtable ht)
        {
            // ht must contain ChangeType, because ToString is called on it. The type decides which
            // of the student's current attributes ChangeDest replaces: '08' replaces the learning
            // centre, '09' the speciality and '15' the level. The other two attributes and the
            // recruit batch come from Studentinfo_v.
            string strChangeType = ht["ChangeType"].ToString();
            if (strChangeType == "08")
            {
                strSQL = "select recruitplanid,standardtuition,zs.studymode from zs_recruitplan zs,Studentinfo_v s where zs.lcentercode=:ChangeDest "; 
                strSQL +=" and zs.levelid=s.levelid and zs.specialityid=s.CURRENTSPECIALITYID and zs.recruitbatchid=s.recruitbatchid and STUDENTCODE=:StudentCode";
            }
            else if (strChangeType == "09")
            {
                strSQL = "select recruitplanid,standardtuition,zs.studymode from zs_recruitplan zs,Studentinfo_v s where zs.specialityid=:ChangeDest ";
                strSQL+=" and zs.levelid=s.levelid and zs.lcentercode=s.lcentercode and zs.recruitbatchid=s.recruitbatchid and STUDENTCODE=:StudentCode";
            }
            else if (strChangeType == "15")
            {
                strSQL = "select recruitplanid,standardtuition,zs.studymode from zs_recruitplan zs,Studentinfo_v s where zs.levelid=:ChangeDest ";
                strSQL+=" and zs.lcentercode=s.lcentercode and zs.specialityid=s.CURRENTSPECIALITYID and zs.recruitbatchid=s.recruitbatchid and STUDENTCODE=:StudentCode";
            }
            // Both placeholders appear in each of the three queries, so both are bound here
            // whichever branch ran.
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            ParmCollection.Add("ChangeDest", OracleType.VarChar).Value = ht["ChangeDest"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL,ParmCollection);
            OHelp.CloseDb();

            // An empty result is returned as null rather than as an empty table, so callers must
            // test for null before reading rows.
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 判断能否操作学籍异动(如果有项目当前已上交未确认,就不让申请专业/层面/学习中心等异动申请了)
        /// </summary>
        /// <returns></returns>
        public bool JudgeStudentIsCollectConfirm(string sStudentCode)
        {
            bool bIsTrue = false;
            // Counts this student's hand-in detail rows that either have no CollectID yet or
            // belong to a collection whose AuditFlag is '0'.
            strSQL = "Select Count(*) from fy_Handin_Detail Where StudentCode=:StudentCode";
            strSQL += " And (CollectID Is Null Or CollectID In (Select CollectID From fy_handinrec_Collect Where AuditFlag='0'))";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            // Count(*) always returns exactly one row, so Rows[0] exists. Any count above zero
            // makes the method return true, meaning such pending hand-ins exist.
            if (dt != null && Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
            {
                bIsTrue = true;
            }
            OHelp.CloseDb();

            return bIsTrue;
        }

        /// <summary>
        /// 判断该学生是否符合某个学籍异动类型
        /// 学习中心异动(注销(08)，停学(02)，保留入学资格(01)，复学(04)，延期(05/07/10)，撤消取消入学资格(09))
        /// 专业异动(注销(08)，停学(02)，保留入学资格(01)，复学(04)，延期(05/07/10)，撤消取消入学资格(09))
        /// 层次异动(注销(08)，停学(02)，保留入学资格(01)，复学(04)，延期(05/07/10)，撤消取消入学资格(09))(不能这个)
        /// 其他异动 居家休学/延期
        /// 其他异动 学员死亡
        /// 其他异动 取消入学资格
        /// 其他异动 复学
        /// 其他异动 借读生
        /// </summary>
        public bool JudgeStuStatusType(string sStudentCode, string strTurnType)
        {
            bool bIstrue = false;
            // The turn type chooses which studenttype codes qualify. The four types
            // TurnLearnCenter, TurnSpcialty, TurnLevel and TurnOther share one list, while
            // TurnOther1, TurnOther2 and BackSchoolPlan each have a narrower list.
            if (strTurnType == "TurnLearnCenter" || strTurnType == "TurnSpcialty" || strTurnType == "TurnLevel" || strTurnType == "TurnOther")
            {
                strSQL = "Select StudentCode from student Where StudentCode=:StudentCode and studenttype in('01','02','03','04','05','06','07','09','10')";
            }
            else if (strTurnType == "TurnOther1")
            {
                strSQL = "Select StudentCode from student Where StudentCode=:StudentCode and studenttype in('02','03','10')";
            }
            else if (strTurnType == "TurnOther2")
            {
                strSQL = "Select StudentCode from student Where StudentCode=:StudentCode and studenttype in('01','05','07')";
            }
            else if (strTurnType == "BackSchoolPlan")
            {
                strSQL = "Select StudentCode from student Where StudentCode=:StudentCode and studenttype in('08')";
            }
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            // The method returns true as soon as any row matches, meaning the student's current
            // studenttype is in the chosen list.
            if (dt != null && dt.Rows.Count > 0)
            {
                bIstrue = true;
            }
            OHelp.CloseDb();

            return bIstrue;
        }

        /// <summary>
        /// 检查学生是否有扣费记录。
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public bool JudgeIsDeductFeeRecord(string sStudentCode)
        {
            bool bIsTrue = false;
            // Only deduction records with subjectid '1' are counted; a single such row is enough
            // to return true.
            strSQL = "Select * from fy_subtract_rec Where subjectid='1' and StudentCode=:StudentCode";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            if (dt != null && dt.Rows.Count > 0)
            {
                bIsTrue = true;
            }
            OHelp.CloseDb();

            return bIsTrue;
        }

        /// <summary>
        /// 判断是否本学期缴费
        /// </summary>
        /// <returns></returns>
        public bool JudgeTermTuition(Hashtable htSearch)
        {
            bool bIsTrue = false;
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            // Values are read from htSearch under keys without the v_ prefix and bound to the
            // procedure's v_ parameters. On_Result is the only output.
            ParmCollection.Add("v_RecruitID", OracleType.Number).Value = htSearch["RecruitID"];
            ParmCollection.Add("v_LCenterCode", OracleType.VarChar).Value = htSearch["LCenterCode"];
            ParmCollection.Add("v_LevelID", OracleType.Number).Value = htSearch["LevelID"];
            ParmCollection.Add("v_SpecialityID", OracleType.Number).Value = htSearch["SpecialityID"];
            ParmCollection.Add("v_ChangeDest", OracleType.VarChar).Value = htSearch["ChangeDest"];
            ParmCollection.Add("v_ChangeType", OracleType.VarChar).Value = htSearch["ChangeType"];
            ParmCollection.Add("On_Result", OracleType.Char, 1).Direction = ParameterDirection.Output;

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            OHelp.ExecuteNonQuery(CommandType.StoredProcedure, "student_JudgeTermTuition", ParmCollection);
            string sResult = ParmCollection["On_Result"].Value.ToString();
            // Only an output of exactly "1" gives true. Any other value, including DBNull, which
            // becomes an empty string, gives false.
            if (sResult == "1")
            {
                bIsTrue = true;
            }
            OHelp.CloseDb();

            return bIsTrue;
        }

        /// <summary>
        /// 通过转学习中心名称取得不同学习形式的转入对象
        /// </summary>
        /// <returns></returns>
        public DataTable GetTrunLcenterByStudyMode(Hashtable ht)
        {
            string strAddString = "";
            // ht must contain StudyMode, because ToString is called on it. The study-mode filter
            // is added only for a non-empty value, and the StudyMode parameter is bound below in
            // either case.
            if(ht["StudyMode"].ToString()!="")
            {
                strAddString=" and b.STUDYMODE =:StudyMode ";
            }

            strSQL="select distinct a.lcentercode,a.name" ;
            strSQL +=" from jc_lcenter a,zs_recruitplan b,zs_recruit_batch c ";
            // Lists active centres (Status '1') that have a recruitment plan for the given batch,
            // level and speciality under a batch of the given study type. distinct keeps one row
            // per centre even when several plans match, and rows are ordered by name.
            strSQL+=" where  a.Status='1' And b.recruitbatchid=c.recruitbatchid and a.lcentercode=b.lcentercode ";
            strSQL+=" and b.recruitbatchid =:RecruitBatchID and b.LEVELID =:LevelID and b.SPECIALITYID=:SpecialityID ";
            strSQL+=" and c.studytype=:StudyType "+strAddString+" order by name";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudyType", OracleType.VarChar).Value = ht["StudyType"];
            ParmCollection.Add("RecruitBatchID", OracleType.VarChar).Value = ht["RecruitBatchID"];
            ParmCollection.Add("LevelID", OracleType.VarChar).Value = ht["LevelID"];
            ParmCollection.Add("SpecialityID", OracleType.VarChar).Value = ht["SpecialityID"];
            ParmCollection.Add("StudyMode", OracleType.VarChar).Value = ht["StudyMode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 通过层次名称取得不同学习形式的转入对象
        /// </summary>
        /// <returns></returns>
        public DataTable GetTrunLevelByStudyMode(Hashtable ht)
        {
            string strAddString = "";
            if(ht["StudyMode"].ToString()!="")
            {
                strAddString=" and b.STUDYMODE =:StudyMode ";
            }

            strSQL = "SELECT  distinct c.levelid,c.name FROM jw_SPECIALITY a,zs_RecruitPlan b,jw_level c ";
            strSQL += "WHERE a.SPECIALITYID=b.SPECIALITYID and b.levelid=c.levelid and a.studytype=c.studytype ";
            // The subquery returns only LCenterCode itself, and only if that centre is registered
            // for the given study type. Matching plans are therefore limited to that one centre;
            // otherwise the list is empty.
            strSQL += "and a.studytype=:StudyType and b.lcentercode in (select lcentercode from jc_lcenter_studytype where studytype=:StudyType and lcentercode=:LCenterCode)";
            // Levels come back sorted by name in descending order, each level once because of
            // distinct.
            strSQL += "and b.SPECIALITYID =:SpecialityID  and  recruitbatchid=:RecruitBatchID" + strAddString + " order by c.name DESC";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudyType", OracleType.VarChar).Value = ht["StudyType"];
            ParmCollection.Add("RecruitBatchID", OracleType.VarChar).Value = ht["RecruitBatchID"];
            ParmCollection.Add("LCenterCode", OracleType.VarChar).Value = ht["LCenterCode"];
            ParmCollection.Add("SpecialityID", OracleType.VarChar).Value = ht["SpecialityID"];
            ParmCollection.Add("StudyMode", OracleType.VarChar).Value = ht["StudyMode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }

        /// <summary>
        /// 通过专业名称取得不同学习形式的专业对象
        /// </summary>
        /// <returns></returns>
        public DataTable GetTrunSpecialityByStudyMode(Hashtable ht)
        {
            string strAddString = "";
            if(ht["StudyMode"].ToString()!="")
            {
                strAddString=" and b.STUDYMODE =:StudyMode ";
            }

            // Mirrors GetTrunLevelByStudyMode but fixes the level and lists the specialities
            // instead. The same subquery limits plans to LCenterCode, and specialities are sorted
            // by name in descending order.
            strSQL = "SELECT distinct a.SpecialityID,a.name FROM jw_SPECIALITY a,zs_RecruitPlan b,jw_level c ";
            strSQL += "WHERE a.SPECIALITYID=b.SPECIALITYID and b.levelid=c.levelid and a.studytype=c.studytype ";
            strSQL += " and a.studytype=:StudyType and b.lcentercode in (select lcentercode from jc_lcenter_studytype where studytype=:StudyType and lcentercode=:LCenterCode)";
            strSQL += " and b.levelid =:LevelID  and  recruitbatchid=:RecruitBatchID " + strAddString + " order by a.name DESC";
            OracleParameterCollection ParmCollection = new OracleParameterCollection();
            ParmCollection.Add("StudyType", OracleType.VarChar).Value = ht["StudyType"];
            ParmCollection.Add("RecruitBatchID", OracleType.VarChar).Value = ht["RecruitBatchID"];
            ParmCollection.Add("LevelID", OracleType.VarChar).Value = ht["LevelID"];
            ParmCollection.Add("LCenterCode", OracleType.VarChar).Value = ht["LCenterCode"];
            ParmCollection.Add("StudyMode", OracleType.VarChar).Value = ht["StudyMode"];

            OracleHelper OHelp = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = OHelp.ExecuteDataTable(CommandType.Text, strSQL, ParmCollection);
            OHelp.CloseDb();

            return dt;
        }
    }
}
