/*
 * Reads and changes a student's course-selection data in Oracle: eligibility messages, fee and
 * credit totals, teaching-plan course lists, selected, finished and exempted courses, study
 * progress, and inserts or deletes made through stored procedures. Every method follows the same
 * path: it copies values out of the caller's Hashtable into named OracleParameters, opens a new
 * OracleHelper on ConnectionString.OracleConn, runs one command, calls CloseDb and returns a
 * DataTable, a Hashtable of output values or an int. Most query methods share the instance field
 * strSQL and assign it afresh before appending, so one call's text never carries into the next.
 * Hashtable keys must match the names each method reads, because a missing key yields a null
 * parameter value. No method needs another to run first; the credit and list queries simply filter
 * by whatever TeachPlanID the caller supplies with StudentCode.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentCourse
{
    /// <summary>
    /// Stateless apart from strSQL, so callers can create one instance and reuse it for sequential
    /// calls; every method opens and closes its own OracleHelper rather than keeping a connection
    /// between calls.
    /// </summary>
    public class StudentSelectCourseDataAccess
    {
        /// <summary>
        /// Holds the SQL text being built by the current query method; each method starts with a
        /// plain assignment and then appends, so whatever the previous call left here is always
        /// discarded. GetVocationCoursesList declares a local of the same name and does not touch
        /// this field, and the stored-procedure methods and the count method build no text here at
        /// all.
        /// </summary>
        protected string strSQL = "";

        /// <summary>
        /// 获取学生选课条件
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentSelectCourseCondition(Hashtable ht)
        {
            // Reason is assembled from four pieces joined with ||; in Oracle an empty string is
            // NULL and concatenating NULL adds nothing, so a student who passes every check gets a
            // NULL Reason. This first piece yields '' when the student's batch and learning center
            // have a selection-type row with type '0' or '2'; otherwise its message comes first.
            // The lookup must match at most one row, since a scalar subquery returning several
            // rows makes Oracle raise an error.
            strSQL = "Select Decode((Select 1 From jw_Student_SelectCouType Where RecruitBatchID=a.RecruitBatchID And LCenterCode=a.LCenterCode And SelCourseType In ('0','2')),1,'','您的个人选课方式尚未开通，请与学习中心或者星桥中心联系，由他们代为您选课。')";
            // Adding 1 to an Oracle DATE adds one day, so a window whose EndTime is midnight of
            // its last day stays open through the whole of that day. The message starts with the
            // token htmlbr, which keeps it separated from any message before it in the joined
            // text.
            strSQL += "|| Decode((Select 1 From jw_ChooseCourseTime Where RecruitBatchID=a.RecruitBatchID And SysDate Between BeginTime And EndTime+1),1,'','htmlbr当前非选课期，不能进行选课')";
            // Unlike the two Decode pieces, these two pieces contribute text only when a matching
            // row exists: a pending ('0') status change of type '09' or '15', or, in the next
            // piece, a pending preference application. RowNum<2 keeps each subquery to one row, so
            // several pending requests still add their message once.
            strSQL += "|| (Select 'htmlbr您所申请的学籍异动尚未批复，为了避免选课影响您的学籍异动批复，暂不能进行选课，如有疑问，请与星桥中心联系。htmlbr' From jw_StuStatus_Change Where StudentCode=a.StudentCode And Status='0' And RowNum<2 And ChangeType In ('09','15'))";
            strSQL += "|| (Select 'htmlbr您的学费优惠申请尚未批复，为了避免选课影响您的学费优惠申请批复，暂不能进行选课操作。如有疑问，请与星桥中心联系。htmlbr' From Jw_Student_PreferenceApply Where StudentCode=a.StudentCode And Status='0' And RowNum<2)";
            strSQL += " As Reason ";
            // One row per Student row with this StudentCode; an unknown code gives an empty table
            // rather than a NULL Reason, so callers must tell "no student" apart from "no blocking
            // reason".
            strSQL += " From Student a";
            strSQL += " Where a.StudentCode=:StudentCode";

            // The named placeholder :StudentCode is bound by name from this single parameter;
            // ht["StudentCode"] is passed through unchecked.
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            // A helper is created for this one query and closed straight after ExecuteDataTable,
            // so the returned DataTable stays usable after the connection is gone.
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取学生选课基本信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentSelectCourseBaseInfo(Hashtable ht)
        {
            // Returns the tuition, the per-selection course limit (OnceMostCou) and the selection
            // window dates formatted as yyyy-mm-dd strings, plus two computed columns below.
            strSQL = "Select b.FactTuition,c.OnceMostCou As MaxSelectedCourses,To_Char(d.BeginTime,'yyyy-mm-dd') as BeginTime,To_Char(d.EndTime,'yyyy-mm-dd') as EndTime";
            // RemainFee = account balance minus charges still waiting to be deducted. Example:
            // payments 1000, withdraw 0, subtract 200, refundment 100 give summoney 700; pending
            // fees of 300 give RemainFee 400.
            strSQL += ",(Select (nvl(m.summoney,0)-nvl(n.waitsubtractmoney,0)) From";
            // Each SUM wraps its column in NVL so a NULL in one ledger column does not turn the
            // whole balance NULL. If the student has no tuition-account rows at all, m is empty
            // and the scalar subquery, and so RemainFee, comes back NULL.
            strSQL += "  (Select StudentCode,SUM(NVL(PAY,0))+SUM(NVL(WITHDRAW,0))-SUM(NVL(SUBTRACT,0))-SUM(NVL(REFUNDMENT,0)) summoney From fy_stuaccount_tuition where StudentCode=:StudentCode group by StudentCode";
            strSQL += "  ) m,";
            // Pending charges are selection rows not yet deducted (subtractfeeflag=0) that need
            // charging; lower() lets both 'y' and 'Y' count.
            strSQL += "  (Select StudentCode,sum(choosecoursefee) waitsubtractmoney from jw_student_course where subtractfeeflag=0  And lower(needcharge)='y' And StudentCode=:StudentCode group by StudentCode";
            // The (+) outer join keeps the balance row when no charges are pending;
            // n.waitsubtractmoney is then NULL and the outer nvl turns it into 0.
            strSQL += "  ) n where m.StudentCode=n.StudentCode(+)";
            strSQL += ") As RemainFee";
            // Counts the student's open courses (IsClose 'N', status '01') in study modes '01',
            // '06' or '07' with no exam booking; presumably compared against MaxSelectedCourses
            // elsewhere, so the same filters must stay in step with the other in-progress lists in
            // this class.
            strSQL += ",(Select Count(*) From jw_Student_Course Where StudentCode=a.StudentCode And IsClose='N' And CourseStat = '01' And StudycouMode In ('01','06','07') And BOOKINGEXAMNO=0) As SelectStudyCourseNO";
            // All four tables are inner joined: a student lacking a tuition row, a matching
            // teaching plan or a selection-time row of choosetype 1 or 3 gets no row back, and
            // several matching time rows give several rows.
            strSQL += " From Student a,ZS_STUDENT_TUITION b,jw_Teachplan_Info c,jw_ChooseCourseTime d";
            strSQL += " Where a.StudentCode=b.StudentCode And a.LevelID=c.LevelID And a.SpecialityID=c.SpecialityID";
            strSQL += " And a.RecruitBatchID=c.RecruitBatchID And a.RecruitBatchID=d.RecruitBatchID" ;
            strSQL += " And d.choosetype in (1, 3) ";
            strSQL += " And a.StudentCode=:StudentCode";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取学生教学计划课程统一信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetTeachPlanCourseInfo(Hashtable ht)
        {
            // Lists every course in the teaching plan matched to the student by level, speciality
            // and recruit batch, with sort, attribute, exam-mode and term details, ordered by sort
            // name then attribute name.
            strSQL = "Select e.CourseCode,e.Name As CourseName,d.CouSortCode,i.Name As CouSortName,j.Name As CouAttriName,d.CreditHour";
            strSQL += ",d.PeacetimeScale,d.PayStartTimeRemark,d.PayEndTimeRemark,d.ExamBookingStartTimeRemark,d.ExamBookingEndTimeRemark,d.ExamStartTimeRemark,d.ExamEndTimeRemark";
            // choiceFirstName is filled only for sort code '02', mapping ChoiceFirst '1' to one
            // label and anything else to the other; for other sort codes it is '' (NULL in
            // Oracle).
            strSQL += ",d.ChoiceFirst,decode(d.CouSortCode,'02',decode(d.ChoiceFirst,'1','是','否'),'')  choiceFirstName,d.exammodecode,x.name exammodename,d.term,k.remark termremark";
            // CourseStatusName shows the status of the student's most recent selection of this
            // course, and is blank for study modes '02' and '03'. When the student never selected
            // the course, the subquery finds nothing and the column is NULL.
            strSQL += ",(Select Case When m.StudyCouMode In ('02','03') Then '' Else To_Char(n.Name) End From jw_Student_Course m,dic_CouseStatus n Where m.StudentCode=a.StudentCode And m.CourseID=e.CourseID And m.CourseStat=n.CourseStatus";
            // Rows tied on the latest ChooseDate would make the scalar subquery return several
            // rows; RowNum<2 keeps just one of them.
            strSQL += "  And m.ChooseDate=(Select Max(ChooseDate) From jw_Student_Course Where StudentCode=a.StudentCode And CourseID=e.CourseID) And RowNum<2) As CourseStatusName";
            strSQL += " From Student a Inner Join jw_Teachplan_Info c On a.LevelID=c.LevelID And a.SpecialityID=c.SpecialityID And a.RecruitBatchID=c.RecruitBatchID";
            strSQL += " Inner Join jw_Tplan_CourseInfo d On c.TeachplanID=d.TeachplanID";
            strSQL += " Inner Join jw_Course e On d.CourseID=e.CourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode";
            strSQL += " inner join dic_exam_type x on d.exammodecode=x.EXAMTYPE ";
            // Left join, so a course whose term has no JW_TEACHPLAN_TERM row is still listed, with
            // a NULL termremark; every other join is inner and drops courses missing a dictionary
            // entry.
            strSQL += " left join JW_TEACHPLAN_TERM k on  c.teachplanid=k.teachplanid and d.term=k.term ";
            strSQL += " Where a.StudentCode=:StudentCode" ;
            strSQL += " Order by i.Name,j.Name";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取学生毕业条件
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentGraduateCondition(Hashtable ht)
        {
            // Each column reads one degree condition of the student's plan by its ConditionCode
            // (9, 10, 13, 40 and 41). The inner Nvl covers a row whose Mark is NULL and the outer
            // Nvl covers no row at all, so both cases return -1; callers should read -1 as "no
            // requirement set" rather than as a real credit value.
            strSQL = "Select Nvl((Select Nvl(Mark,-1) From jw_Tplan_DegreeInfo Where TeachPlanID=c.TeachPlanID And ConditionCode=9),-1) As GraudateCredit";
            strSQL += ",Nvl((Select Nvl(Mark,-1) From jw_Tplan_DegreeInfo Where TeachPlanID=c.TeachPlanID And ConditionCode=10),-1) As GraudateMustCredit";
            strSQL += ",Nvl((Select Nvl(Mark,-1) From jw_Tplan_DegreeInfo Where TeachPlanID=c.TeachPlanID And ConditionCode=13),-1) As GraudateChooseCredit";
            strSQL += ",Nvl((Select Nvl(Mark,-1) From jw_Tplan_DegreeInfo Where TeachPlanID=c.TeachPlanID And ConditionCode=40),-1) As GraudateSpexxCredit";
            strSQL += ",Nvl((Select Nvl(Mark,-1) From jw_Tplan_DegreeInfo Where TeachPlanID=c.TeachPlanID And ConditionCode=41),-1) As GraudatePublicxxCredit";
            // Old-style comma join: a student with no matching teaching plan gets an empty table,
            // not a row of -1 values.
            strSQL += " from  Student a,jw_Teachplan_Info c";
            strSQL += " Where  a.LevelID=c.LevelID And a.SpecialityID=c.SpecialityID";
            strSQL += " And a.RecruitBatchID=c.RecruitBatchID " ;
            strSQL += " And a.StudentCode=:StudentCode";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取学生课程学分信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentCreditInfo(Hashtable ht)
        {
            // An aggregate without GROUP BY always returns exactly one row, and Nvl turns the
            // empty-input NULL into 0, so a student with no course rows in this plan gets all
            // zeros. Each column is a conditional sum over the same joined rows.
            strSQL = "Select Nvl(Sum(Case When a.StudyCouMode In ('04','06','07') Then b.CreditHour Else 0 End),0) As SelectCredit";
            strSQL += ",Nvl(Sum(Case When a.StudyCouMode In ('04','06','07') And b.CouSortCode='01' Then b.CreditHour Else 0 End),0) As SelectMustCredit";
            strSQL += ",Nvl(Sum(Case When a.StudyCouMode In ('04','06','07') And b.CouSortCode='02' Then b.CreditHour Else 0 End),0) As SelectChooseCredit";
            // Example: a mode '06' required course (sort '01') of 3 credits with status '02', plus
            // a mode '02' required course of 2 credits, give SelectCredit 3, SelectMustCredit 3,
            // SelectMustSubstituteCredit 2, FinishCredit 3 and FinishMustCredit 3. Mode '02'
            // counts only here and in no finished total.
            strSQL += ",Nvl(Sum(Case When a.StudyCouMode In ('02') And b.CouSortCode='01' Then b.CreditHour Else 0 End),0) As SelectMustSubstituteCredit";
            // Finished totals also admit mode '01', which the selected totals above leave out, so
            // FinishCredit can exceed SelectCredit.
            strSQL += ",Nvl(Sum(Case When a.StudyCouMode In ('01','04','06','07') And a.CourseStat='02' Then b.CreditHour Else 0 End),0) As FinishCredit";
            strSQL += ",Nvl(Sum(Case When a.StudyCouMode In ('01','04','06','07') And a.CourseStat='02' And b.CouSortCode='01' Then b.CreditHour Else 0 End),0) As FinishMustCredit";
            strSQL += ",Nvl(Sum(Case When a.StudyCouMode In ('01','04','06','07') And a.CourseStat='02' And b.CouSortCode='02' Then b.CreditHour Else 0 End),0) As FinishChooseCredit";
            // The four attribute totals ('06' and '07') ignore study mode entirely, so they
            // include modes that the selected and finished totals leave out.
            strSQL += ",Nvl(Sum(Case When b.COUATTRICODE In ('06') Then b.CreditHour Else 0 End),0) As SelectSpexxCredit";
            strSQL += ",Nvl(Sum(Case When b.COUATTRICODE In ('07') Then b.CreditHour Else 0 End),0) As SelectPublicxxCredit";
            strSQL += ",Nvl(Sum(Case When b.COUATTRICODE In ('06') And a.CourseStat='02' Then b.CreditHour Else 0 End),0) As FinishSpexxCredit";
            strSQL += ",Nvl(Sum(Case When b.COUATTRICODE In ('07') And a.CourseStat='02' Then b.CreditHour Else 0 End),0) As FinishPublicxxCredit";
            // The join needs both TeachplanID and CourseID to match, so a selection row whose
            // course is not in that plan's course list adds nothing.
            strSQL += " From jw_Student_Course a,jw_Tplan_CourseInfo b Where a.TeachplanID=b.TeachplanID And a.CourseID=b.CourseID";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取学生优惠学分可免费选课的提醒信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentCreditPreferenceInfo(Hashtable ht)
        {
            // Builds one message with the accumulated credits and the free credits still left
            // (PreferenceCredit minus credits already used free). Example: required 10, granted 6,
            // accumulated 12, already used 2 gives a row saying 12 accumulated and 4 still free.
            strSQL = "Select '您目前已累计选课' ||To_Char(n.SumCreditHour)|| '学分，可免费选课' ||To_Char(m.PreferenceCredit-o.SumFreeCredit)|| '学分。' As PreferenceMemo";
            strSQL += " From Jw_Student_PreferenceApply m,";
            // n sums credits in modes '04', '06' and '07' within the given plan; with no rows Nvl
            // gives 0, so the subquery always yields one row.
            strSQL += "(Select Nvl(Sum(b.CreditHour),0) SumCreditHour From jw_Student_Course a,jw_tplan_courseinfo b Where a.TeachplanID=b.TeachplanID And a.CourseID=b.CourseID And a.StudycouMode In ('04','06','07') And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID) n,";
            // o sums mode '07' credits without a TeachPlanID filter, so free credits used under
            // any plan reduce the remaining allowance.
            strSQL += "(Select Nvl(Sum(b.CreditHour),0) SumFreeCredit From jw_Student_Course a,jw_tplan_courseinfo b Where a.TeachplanID=b.TeachplanID And a.CourseID=b.CourseID And a.StudycouMode='07' And a.StudentCode=:StudentCode) o";
            strSQL += " Where m.PreferenceType='1' And m.Status='1'";
            // A row appears only for an approved ('1') credit-type ('1') application whose
            // threshold has been reached and whose allowance is not yet used up; otherwise the
            // table is empty, and each such application gives its own row.
            strSQL += " And m.PreferenceRequiredCredit<=n.SumCreditHour And m.PreferenceCredit>o.SumFreeCredit";
            strSQL += " And m.StudentCode=:StudentCode";

            OracleParameterCollection parameters = new OracleParameterCollection();
            // :StudentCode appears three times in the text but is bound once by name.
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取学生优惠申请信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentPreferenceInfo(Hashtable ht)
        {
            // Lists every preference application of the student. Unlisted PreferenceType or Status
            // codes fall through the CASE to NULL.
            strSQL = "Select ApplyDate,AuditDate,Case PreferenceType When '1' Then '学分优惠' When '2' Then '学费优惠' End As PreferenceType";
            strSQL += ",Case Status When '0' Then '待审核' When '1' Then '审核通过' When '2' Then '审核不通过' End Status";
            // The rule text depends on type: type '1' embeds the required and granted credits,
            // type '2' embeds the discounted tuition per credit; Oracle converts the numbers to
            // text implicitly during ||.
            strSQL += ",Case PreferenceType When '1' Then '累计选课' ||PreferenceRequiredCredit|| '学分，可免费选课' ||PreferenceCredit|| '学分' When '2' Then '优惠后的学费标准为' ||PreferenceTuition|| '元/学分' End As PreferenceRule  ";
            strSQL += " From Jw_Student_PreferenceApply";
            strSQL += " Where StudentCode=:StudentCode";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取学生申请免修免考要求的描述
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudentApplyAvoidDescription(Hashtable ht)
        {
            // Both keys are required: a missing or unmatched University code or States value
            // simply returns an empty table.
            strSQL = "Select Description From Jc_UniversityState Where UniversityCode=:UniversityCode And States=:States";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("UniversityCode", OracleType.VarChar).Value = ht["UniversityCode"];
            parameters.Add("States", OracleType.VarChar).Value = ht["States"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取未选课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetUnStudentSelectCourse(Hashtable ht)
        {
            // Lists the teaching-plan courses the student can still pick, one row per linked
            // upbuild course, so a plan course linked to two active upbuild courses appears twice.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,d.CouSortCode";
            strSQL += ",d.CourseID,g.UpbuildCourseID,d.FirstFreeExamNo,d.FirstExamNo,d.CreditHour,d.TeachPlanID";
            // The two FUN_ database functions each return one text value per row, one for teaching
            // materials and one for prerequisite courses; they run for every row returned.
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName,FUN_CourseAheadToOne(d.TeachplanID,d.CourseID) As AheadCourseName";
            strSQL += " From Student a Inner Join jw_Teachplan_Info c On a.LevelID=c.LevelID And a.SpecialityID=c.SpecialityID And a.RecruitBatchID=c.RecruitBatchID";
            strSQL += " Inner Join jw_Tplan_CourseInfo d On c.TeachplanID=d.TeachplanID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            // Excludes courses the student already has a record for unless every such record has
            // status '03'; for example, a course whose only record is status '03' shows up again,
            // while one with a status '01' record stays hidden.
            strSQL += " Where d.CourseID not in (Select CourseID From jw_student_course where StudentCode=a.StudentCode And CourseStat<>'03')";
            // Only upbuild courses with Status '1' and plan courses whose BeginStudyTime has
            // passed are offered.
            strSQL += " And g.Status='1' And d.BeginStudyTime<=Sysdate";
            strSQL += " And a.StudentCode=:StudentCode";
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;

        }
       
        /// <summary>
        /// 获取【汽修】未选课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetVocationSelectCourse(Hashtable ht)
        {
            // Same course list as GetUnStudentSelectCourse plus course type and period, with two
            // extra filters bound from the Hashtable.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,d.CouSortCode";
            strSQL += ",d.CourseID,g.UpbuildCourseID,d.FirstFreeExamNo,d.FirstExamNo,d.CreditHour,d.TeachPlanID";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName,FUN_CourseAheadToOne(d.TeachplanID,d.CourseID) As AheadCourseName";
            strSQL += ",dct.COURSETYPECODE,dct.NAME as CourseTypeName,d.period ";
            strSQL += " From Student a Inner Join jw_Teachplan_Info c On a.LevelID=c.LevelID And a.SpecialityID=c.SpecialityID And a.RecruitBatchID=c.RecruitBatchID";
            strSQL += " Inner Join jw_Tplan_CourseInfo d On c.TeachplanID=d.TeachplanID";
            // Left join, so courses without a course type are kept and show NULL CourseTypeName,
            // but only when no specific type is requested below.
            strSQL += " left join dic_CourseType dct on dct.COURSETYPECODE = d.COURSETYPECODE ";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            strSQL += " Where d.CourseID not in (Select CourseID From jw_student_course where StudentCode=a.StudentCode And CourseStat<>'03')";
            strSQL += " And g.Status='1' And d.BeginStudyTime<=Sysdate";
            strSQL += " And a.StudentCode=:StudentCode";
            // Passing '-1' as CourseTypeCode disables the type filter; any other value must equal
            // the course's type, so untyped courses drop out because comparing with NULL is never
            // true.
            strSQL += " And ( '-1'=:CourseTypeCode or dct.COURSETYPECODE = :CourseTypeCode)";
            // An empty UpbuildCourseName is NULL in Oracle, so the pattern collapses to '%%' and
            // every name matches; otherwise the name is matched as a substring. A name containing
            // % or _ is treated as a wildcard.
            strSQL += " And g.Name like '%'||:UpbuildCourseName||'%'";
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("CourseTypeCode", OracleType.VarChar).Value = ht["CourseTypeCode"];
            parameters.Add("UpbuildCourseName", OracleType.VarChar).Value = ht["UpbuildCourseName"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取已申请免修免考的课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentAvoidCourse(Hashtable ht)
        {
            // Lists the student's courses in this plan that are exempted or substituted (modes
            // '02', '03', '05') or have ExamMode '1'.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType,d.CreditHour";
            // While an exam exemption is pending (ExamMode '1') and the mode is not '05', a fixed
            // pending label replaces the study-type name.
            strSQL += ",Case When a.StudyCouMode<>'05' And a.ExamMode='1' Then '免考待审核' Else e.Name End As AvoidStudyCouType";
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName";
            strSQL += ",a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName";
            strSQL += " From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            // Inner joins through JW_COURSE_UPBUILDCOU on both CourseID and UpbuildCourseID drop
            // any selection row whose course-to-upbuild link no longer exists.
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            strSQL += " Where (a.StudyCouMode IN ('02','03','05') Or a.ExamMode In ('1'))";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取已选学习课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentStudyCourse(Hashtable ht)
        {
            // Lists the student's in-progress selections (status '01', modes '01', '06', '07') in
            // one plan, by upbuild course name.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += ",Case When StudyCouMode In ('02','03') Then '' Else To_Char(d.CreditHour) End As CreditHour";
            strSQL += ",a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate,f.Name As CourseStatus";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName,a.BookingExamNO";
            // IsChooseDate is 1 when the selection was made inside a selection window of the
            // student's recruit batch, counting the whole last day as in
            // GetStudentSelectCourseCondition, and 0 otherwise; callers can use it to tell
            // in-window selections from others.
            strSQL += ",Nvl((Select 1 From jw_ChooseCourseTime Where RecruitBatchID=k.RecruitBatchID And a.ChooseDate Between BeginTime And EndTime+1),0) As IsChooseDate";
            strSQL += " From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            // Student is joined only to reach RecruitBatchID for the IsChooseDate lookup.
            strSQL += " Inner Join Student k On a.StudentCode=k.StudentCode";
            strSQL += " Where a.CourseStat='01' And a.StudyCouMode IN ('01','06','07')";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }
        /// <summary>
        /// 获取已选学习课程[汽修]
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetVocationStudentStudyCourse(Hashtable ht)
        {
            // Same in-progress list as GetStudentStudyCourse plus course type and period, ordered
            // by selection date instead of name.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += ",Case When StudyCouMode In ('02','03') Then '' Else To_Char(d.CreditHour) End As CreditHour";
            strSQL += ",a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate,f.Name As CourseStatus";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName,a.BookingExamNO";
            strSQL += ",Nvl((Select 1 From jw_ChooseCourseTime Where RecruitBatchID=k.RecruitBatchID And a.ChooseDate Between BeginTime And EndTime+1),0) As IsChooseDate";
            strSQL += ",dct.CourseTypeCode ,dct.Name as CourseTypeName ,d.period";
            strSQL += " From jw_Student_Course a";
            strSQL += " Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            // Left join keeps courses without a course type; their CourseTypeCode and
            // CourseTypeName are NULL.
            strSQL += " left join dic_CourseType dct on dct.COURSETYPECODE = d.COURSETYPECODE ";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            strSQL += " Inner Join Student k On a.StudentCode=k.StudentCode";
            strSQL += " Where a.CourseStat='01' And a.StudyCouMode IN ('01','06','07')";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";
            strSQL += " Order by a.ChooseDate "; 

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取已完成课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentFinishCourse(Hashtable ht)
        {
            // Lists the student's finished courses (status '02') in one plan.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            // The CASE checks in order, so a mode '04' row gets the first label even if its
            // ExamMode is '2'; only rows that are neither fall through to the third label.
            strSQL += ",d.CreditHour,Case When a.StudyCouMode='04' Then '免修' When a.ExamMode='2' Then '免考' Else '正常考试' End As CreditHourWay";
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName";
            strSQL += ",a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName";
            strSQL += " From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            strSQL += " Where a.CourseStat='02'";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }
        /// <summary>
        /// 获取已完成课程[汽修]
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetVocationStudentFinishCourse(Hashtable ht)
        {
            // Same finished-course list as GetStudentFinishCourse plus course type and period,
            // ordered by selection date.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += ",d.CreditHour,Case When a.StudyCouMode='04' Then '免修' When a.ExamMode='2' Then '免考' Else '正常考试' End As CreditHourWay";
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName";
            strSQL += ",a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName";
            strSQL += ",dct.CourseTypeCode ,dct.Name as CourseTypeName ,d.period"; 
            strSQL += " From jw_Student_Course a";
            strSQL += " Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " left join dic_CourseType dct on dct.COURSETYPECODE = d.COURSETYPECODE ";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            strSQL += " Where a.CourseStat='02'";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";
            strSQL += " Order by a.ChooseDate ";
            
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取未完成课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentUnFinishCourse(Hashtable ht)
        {
            // Lists the student's courses with status '03' in one plan, the same status
            // GetUnStudentSelectCourse treats as selectable again.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName";
            strSQL += ",d.CreditHour,a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName";
            strSQL += " From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            strSQL += " Where a.CourseStat='03'";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }
        /// <summary>
        /// 获取未完成课程[汽修]
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetVocationStudentUnFinishCourse(Hashtable ht)
        {
            // Same status '03' list as GetStudentUnFinishCourse plus course type and period,
            // ordered by selection date.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName";
            strSQL += ",d.CreditHour,a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName";
            strSQL += ",dct.CourseTypeCode ,dct.Name as CourseTypeName ,d.period";
            strSQL += " From jw_Student_Course a ";
            strSQL += " Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " left join dic_CourseType dct on dct.COURSETYPECODE = d.COURSETYPECODE ";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            strSQL += " Where a.CourseStat='03'";
            strSQL += " And a.StudentCode=:StudentCode And a.TeachPlanID=:TeachPlanID";
            strSQL += " Order by a.ChooseDate ";
            
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取其它计划下已选的课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentNotTeachPlanCourse(Hashtable ht)
        {
            // Lists every selection of the student made under any plan other than the given one,
            // in any status and study mode.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName,d.CreditHour";
            strSQL += ",a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate";
            strSQL += ",FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName";
            strSQL += " From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode"; 
            // <> drops rows whose TeachPlanID is NULL as well as those equal to the given plan.
            strSQL += " Where a.StudentCode=:StudentCode And a.TeachPlanID<>:TeachPlanID";
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];
            
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 获取已选的课程
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentSelectCourse(Hashtable ht)
        {
            // Lists the student's latest selection of each course and upbuild course pair; the
            // extra credit columns and the plan filter depend on whether the Hashtable contains
            // NewTeachPlanID.
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType,a.BookingExamNO,a.ShowFinalGrade";
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(d.CreditHour) End As CreditHour";
            // With NewTeachPlanID the result compares credit hours as "old/new" text. Example: a
            // course with 3 credits in the current plan and 4 in the new plan gives "3/4"; a row
            // from another plan gives "/4"; a course missing from the new plan gives "3/0".
            if( ht.ContainsKey("NewTeachPlanID")){
                strSQL += ",Case When a.StudyCouMode In ('02','03') Or a.TeachPlanID<>:TeachPlanID Then '' Else To_Char(d.CreditHour) End ||'/'||";
                strSQL += "Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(Nvl((Select CreditHour From jw_Tplan_CourseInfo Where CourseID=a.CourseID And TeachPlanID=:NewTeachPlanID),0)) End As SelectCreditHour";
                // GetCreditHour counts only finished ('02') rows, so an unfinished course reads
                // "0/0" and a finished course from another plan reads "0/" plus its new-plan
                // credits.
                strSQL += ",Case When a.CourseStat<>'02' Or a.TeachPlanID<>:TeachPlanID Then '0' Else To_Char(d.CreditHour) End ||'/'||";
                strSQL += "Case When a.CourseStat<>'02' Then '0' Else To_Char(Nvl((Select CreditHour From jw_Tplan_CourseInfo Where CourseID=a.CourseID And TeachPlanID=:NewTeachPlanID),0)) End As GetCreditHour";
            }
            strSQL += ",Case When a.StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName";
            strSQL += ",a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate";
            strSQL += " From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID";
            strSQL += " Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += " Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += " Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID";
            strSQL += " Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += " Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode";
            strSQL += " Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode";
            // Keeps only the most recent ChooseDate per course and upbuild course; two rows tied
            // on that date both stay.
            strSQL += " Where a.ChooseDate=(Select Max(ChooseDate) From jw_Student_Course Where StudentCode=a.StudentCode And CourseID=a.CourseID And UpbuildCourseID=a.UpbuildCourseID)";
            strSQL += " And a.StudentCode=:StudentCode";
            // Without NewTeachPlanID the list is limited to the given plan; with it, rows from
            // every plan are returned so they can be compared against the new plan.
            if (!ht.ContainsKey("NewTeachPlanID"))
            {
                strSQL += " And a.TeachPlanID=:TeachPlanID";
            }
            strSQL += " Order by UpbuildCourseName";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            // TeachPlanID is bound in both branches because the query text references :TeachPlanID
            // either in the WHERE clause or in the credit columns.
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];
            if (ht.ContainsKey("NewTeachPlanID"))
            {
                parameters.Add("NewTeachPlanID", OracleType.VarChar).Value = ht["NewTeachPlanID"];
            }

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        }

        /// <summary>
        /// 添加选课记录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Hashtable InsertSelectCourse(Hashtable ht)
        {
            // Runs Jw_Stucourse_I and returns its message in a Hashtable under "OperateInfo"; the
            // procedure's own rules decide whether the selection is accepted, and this method does
            // not check the message.
            Hashtable output = new Hashtable();

            OracleParameterCollection parameters = new OracleParameterCollection();
            // Input keys carry a v_ prefix and must match the procedure's argument names; a
            // missing key sends a null value.
            parameters.Add("v_StudentCode", OracleType.VarChar).Value = ht["v_StudentCode"];
            parameters.Add("v_CourseID", OracleType.Number).Value = ht["v_CourseID"];
            parameters.Add("v_UpbuildCourseID", OracleType.Number).Value = ht["v_UpbuildCourseID"];
            parameters.Add("v_TeachPlanID", OracleType.Number).Value = ht["v_TeachPlanID"];
            parameters.Add("v_NeedCharge", OracleType.Char).Value = ht["v_NeedCharge"];
            parameters.Add("v_ChooseMan", OracleType.VarChar).Value = ht["v_ChooseMan"];
            parameters.Add("v_ChooseManType", OracleType.Char).Value = ht["v_ChooseManType"];
            parameters.Add("v_UniversityCode", OracleType.VarChar).Value = ht["v_UniversityCode"];
            parameters.Add("v_StudyCouMode", OracleType.VarChar).Value = ht["v_StudyCouMode"];
            parameters.Add("v_choosedate", OracleType.DateTime).Value = ht["v_choosedate"];

            // Output parameters must declare a size, so 1000 sets the largest message that can be
            // read back.
            parameters.Add("v_OperateInfo", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            oracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Jw_Stucourse_I", parameters);
            // The output value is read after execution and before CloseDb; a DBNull output turns
            // into an empty string through ToString.
            output.Add("OperateInfo", parameters["v_OperateInfo"].Value.ToString());
            oracleHelper.CloseDb();

            return output;
        }

        /// <summary>
        /// 删除选课记录
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Hashtable DeleteSelectCourse(Hashtable ht)
        {
            // Runs jw_Student_Course_D for one selection row by StuCourseID and hands back its
            // numeric ReturnValue as a string under "ReturnValue".
            Hashtable output = new Hashtable();

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_StuCourseID", OracleType.Number).Value = ht["v_StuCourseID"];
            parameters.Add("v_Operator", OracleType.VarChar).Value = ht["v_Operator"];
            parameters.Add("v_OperatorType", OracleType.VarChar).Value = ht["v_OperatorType"];
            parameters.Add("v_initialip", OracleType.VarChar).Value = ht["v_initialip"];
            // Size 1 is given for the numeric output; the meaning of each returned number is set
            // by the procedure, not here.
            parameters.Add("ReturnValue", OracleType.Number,1).Direction = ParameterDirection.Output;

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            oracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "jw_Student_Course_D", parameters);
            output.Add("ReturnValue", parameters["ReturnValue"].Value.ToString());
            oracleHelper.CloseDb();

            return output;
        }

        /// <summary>
        /// 添加免修免考
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Hashtable InsertAvoidCourseApply(Hashtable ht)
        {
            // Runs Jw_StuCourseAvoid_I with the apply type, reason and upload-file value,
            // returning the procedure's message under "OperateInfo" the same way
            // InsertSelectCourse does.
            Hashtable output = new Hashtable();

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_StudentCode", OracleType.VarChar).Value = ht["v_StudentCode"];
            parameters.Add("v_ApplyType", OracleType.Number).Value = ht["v_ApplyType"];
            parameters.Add("v_CourseID", OracleType.Number).Value = ht["v_CourseID"];
            parameters.Add("v_UpbuildCourseID", OracleType.Number).Value = ht["v_UpbuildCourseID"];
            parameters.Add("v_TeachPlanID", OracleType.Number).Value = ht["v_TeachPlanID"];
            parameters.Add("v_NeedCharge", OracleType.Char).Value = ht["v_NeedCharge"];
            parameters.Add("v_ChooseMan", OracleType.VarChar).Value = ht["v_ChooseMan"];
            parameters.Add("v_ChooseManType", OracleType.Char).Value = ht["v_ChooseManType"];
            parameters.Add("v_UniversityCode", OracleType.VarChar).Value = ht["v_UniversityCode"];
            parameters.Add("v_StudyCouMode", OracleType.VarChar).Value = ht["v_StudyCouMode"];
            parameters.Add("v_ApplyReason", OracleType.VarChar).Value = ht["v_ApplyReason"];
            parameters.Add("v_UploadFile", OracleType.VarChar).Value = ht["v_UploadFile"];

            parameters.Add("v_OperateInfo", OracleType.VarChar, 1000).Direction = ParameterDirection.Output;

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            oracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Jw_StuCourseAvoid_I", parameters);
            output.Add("OperateInfo", parameters["v_OperateInfo"].Value.ToString());
            oracleHelper.CloseDb();

            return output;
        }

        /// <summary>
        /// 得到学生学习进度，汽修
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentStudyProgress(Hashtable ht)
        {
            // Returns one row of progress figures: the plan's credit total, the two graduation
            // limits scaled by 365 into the same day unit as studydays, credits earned and whole
            // days since study began. Example: limits 2 and 5 become 730 and 1825, and 10.6
            // elapsed days floor to 10.
            strSQL = " select sumcredithour,graduatelowlim*365 as graduatelowlim,graduatehighlim*365 as graduatehighlim,nvl(TOTALCREDITHOUR,0) as TOTALCREDITHOUR,floor(sysdate-beginstudytime) as studydays ";
            // tp, credit and stu are cross joined; credit is an aggregate and always yields one
            // row, but if the plan or the student's batch lookup finds nothing, the whole result
            // is empty.
            strSQL += "from (select sumcredithour ,graduatelowlim,graduatehighlim from JW_TEACHPLAN_INFO where teachplanid=:TeachPlanID) tp,";
            strSQL += "(select sum(CREDITHOUR) as TOTALCREDITHOUR from (select COURSEID,TEACHPLANID,CREDITHOUR  ";
            strSQL += "from JW_TPLAN_COURSEINFO where teachplanid=:TeachPlanID) a, ";
            strSQL += " (select courseid ,teachplanid from jw_student_course ";
            // Earned credits count only finished ('02') rows of this plan, excluding modes '02'
            // and '03'; with none the SUM is NULL and nvl above reports 0.
            strSQL += "where studentcode=:StudentCode and coursestat='02' and  studycoumode Not In ('02','03') and teachplanid=:TeachPlanID) b ";
            strSQL += "where a.teachplanid=b.teachplanid and a.courseid=b.courseid ) credit, ";
            // The study start date comes from the status batch linked to the student's recruit
            // batch; several linked batches would multiply the result rows.
            strSQL += "(select sb.begintime as beginstudytime from student s ,ZS_RECRUIT_BATCH rb,ZS_STUSTATUS_BATCH sb  where rb.statusbatchid =sb.statusbatchid and s.RECRUITBATCHID=rb.RECRUITBATCHID and s.studentcode=:StudentCode) stu ";

            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            parameters.Add("TeachPlanID", OracleType.VarChar).Value = ht["TeachPlanID"];

            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();

            return listInfo;
        
        }
        /// <summary>
        /// 得到已学课程数
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetVocationCoursesList(Hashtable ht)
        { 
          // Local variable shadows the strSQL field, so this method leaves the shared field
          // unchanged.
          string strSQL=string.Empty;
            strSQL = "Select g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,";
            strSQL += " d.CouSortCode,d.CourseID,g.UpbuildCourseID,d.FirstFreeExamNo,d.FirstExamNo,d.CreditHour,";
            strSQL += " d.TeachPlanID,FUN_TeachMaterialRecordToOne(g.UpbuildCourseID) As MaterialName,";
            strSQL += " FUN_CourseAheadToOne(d.TeachplanID,d.CourseID) As AheadCourseName";
            strSQL+=" ,dct.COURSETYPECODE,dct.NAME as CourseTypeName"; 
            strSQL += " ,d.period,sc.CourseStat,f.Name as CourseStatus ";
            strSQL+=" From Student a ";
            strSQL+=" Inner Join jw_Teachplan_Info c On a.LevelID=c.LevelID And a.SpecialityID=c.SpecialityID ";
            strSQL+=" And a.RecruitBatchID=c.RecruitBatchID";
            strSQL+=" Inner Join jw_Tplan_CourseInfo d On c.TeachplanID=d.TeachplanID";
            strSQL+=" left join dic_CourseType dct on dct.COURSETYPECODE = d.COURSETYPECODE ";
            strSQL+=" Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode ";
            strSQL+=" Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode";
            // Inner join to the student's selection rows, so only courses the student has selected
            // appear, one row per selection; the join does not check TeachPlanID, so a selection
            // of the same course under another plan also matches.
            strSQL+=" inner join jw_student_course sc on sc.StudentCode=a.StudentCode and sc.CourseID = d.CourseID";
            strSQL+=" Inner Join dic_CouseStatus f On sc.CourseStat=f.CourseStatus";
            // The upbuild course comes from the selection row, not from the plan link table, so
            // rows show exactly what the student picked.
            strSQL+=" Inner Join JW_UPBUILDCOURSE g On g.UpbuildCourseID=sc.UpbuildCourseID ";
            strSQL += " Where g.Status='1' And d.BeginStudyTime<=Sysdate And a.StudentCode=:StudentCode";
            // Oldest selection first, so callers read the list in the order courses were taken.
            strSQL+=" Order by sc.ChooseDate ";
                     
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable listInfo = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, parameters);
            oracleHelper.CloseDb();


           return listInfo;
        }
        /// <summary>
        /// 得到学习的课程数
        /// </summary>
        /// <param name="OpenStuNo"></param>
        /// <returns></returns>
        public int GetStudentStydingScourseCount(string OpenStuNo)
        {
            // Counts products in the student's orders with status 2 whose product has status 1 and
            // whose linked study period contains the current time; returns 0 only when no such
            // rows exist.
            int studentCourseCount = 0;
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("p_OpenStuNO", OracleType.VarChar).Value = OpenStuNo;
            OracleHelper oracleHelper = new OracleHelper(ConnectionString.OracleConn);
            // Although g is left joined, the WHERE conditions on g's times reject the NULLs of a
            // missing match, so products without a study-course row are never counted; a product
            // with several current study-course rows counts once per row.
            string str = "select count(c.ProductName)  from EC_PURCHASEORDER a \r\njoin EC_PURCHASEORDERDETAIL b  on a.purchaseorderid=b.purchaseorderid and a.status=2\r\njoin ec_Product c on c.PRODUCTID=b.productid and c.status=1\r\njoin ec_Product_Course d on d.productid=c.productid\r\njoin jw_UpbuildCourse e on e.UPBUILDCOURSEID= d.UPBUILDCOURSEID\r\njoin dic_ValidPeriodType f on f.ValidPeriodTypeCode=e.ValidPeriodTypeCode\r\nleft join ec_product_Study_Course g on g.UPBUILDCOURSEID=d.UPBUILDCOURSEID\r\nwhere a.openstuno=:p_OpenStuNO and g.STARTSTUDYTIME < sysdate and sysdate<g.EndStudyTime";
            try
            {
                // COUNT always returns one row, so ExecuteScalar yields a number that is turned
                // into text and parsed back to int.
                studentCourseCount = Convert.ToInt32(oracleHelper.ExecuteScalar(CommandType.Text,str,parameters).ToString());
            }
            finally
            {
                // finally makes CloseDb run even if the query or the conversion throws.
                oracleHelper.CloseDb();
            }
            return studentCourseCount;
        }
    }
}
