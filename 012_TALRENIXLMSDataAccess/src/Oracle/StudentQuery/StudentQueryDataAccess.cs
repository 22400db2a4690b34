/*
 * Runs the Oracle reads and writes behind a student's self-service pages: profile, enrolment,
 * exams, grades, course selection, textbooks, fee accounts and prepaid study cards. Almost every
 * query method follows the same path. It writes its SQL into the shared strSQL field, binds named
 * OracleParameters, opens a new OracleHelper on ConnectionString.OracleConn, runs
 * ExecuteDataTable, closes the helper and returns the DataTable. The charge and insert methods
 * instead call stored procedures in the Pkg_fy_StudentAccount and Pkg_fy_StudentAccountPX packages
 * through ExecuteNonQuery. No method depends on another having run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.ElectronicCommerce;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentQuery
{
    /// <summary>
    /// Each method opens and closes its own OracleHelper, so no connection outlives a call. The
    /// only instance state is strSQL, so one instance can serve any sequence of calls.
    /// </summary>
    public class StudentQueryDataAccess
    {
        /// <summary>
        /// Every text-query method overwrites this field before executing, so no SQL from an
        /// earlier call is reused. The stored-procedure methods do not touch it. After a call it
        /// holds the last statement built, which helps when inspecting a failing query.
        /// </summary>
        protected string strSQL = "";
                 
        /// <summary>
        /// 学生基本信息
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentBasicInfo(string strStudentCode)
        {
            // The columns are aliased to Chinese display headings, so the returned DataTable's
            // column names are those headings and any caller that binds by column name depends on
            // them. birthdate comes back as yyyy-mm-dd text, not as a date. An unknown student
            // code yields an empty table, not an error.
            strSQL = @"select realname 姓名,to_char(birthdate,'yyyy-mm-dd') 出生日期,certificatetype 证件类型,certificateno 证件号码,lcentername 学习中心,studentcode 报名编号,openstuno 奥鹏卡号,recruitbatchcode 入学批次,stustatusbatchcode 学籍批次,levelname 层次,currentspecialityname 专业,loginname 用户名,universitystuno 院校学号,facttuition 学费标准,entrancetype 入学方式, studenttype 学籍状态,studentstyle 学生类型,avoidexamreason 免试原因 from studentinfo_v where studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 学生入学信息
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentPreInfo(string strStudentCode)
        {
            // Several columns are turned into yes/no text inside SQL. 是否在读 is 是 whenever
            // studyschool is not null. For the two 'Y' flags, only 'Y' gives 是, and any other
            // value, null included, gives 否. graduatedate is returned as yyyy-mm-dd text.
            strSQL = @"select case when studyschool is null then '否' else '是' end  是否在读,graduateschool 毕业院校,studentsource 学生来源,maxdegree 最高学历,case isaccordrecruit when 'Y' then '是' else '否' end 是否通过招生验证,studyschool 在读院校,graduatespeciality 毕业专业,studyspeciality 在读专业,pregraduatecardno 原毕业证编号,To_Char(graduatedate,'yyyy-mm-dd') 毕业时间,case isadmitdegree when 'Y' then '是' else '否' end 最高学历是否国家承认 from studentinfo_v where studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 学生电子照片信息以及照片信息
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentPhotoInfo(string strStudentCode)
        {
            // Selecting from dual with three scalar subqueries always yields exactly one row,
            // holding one column per upload type ('zp', 'xl', 'qt'). A type with no upload gives
            // null in its column. If a student has two uploads of the same type, Oracle raises a
            // single-row-subquery error instead of choosing one.
            strSQL = @"select (select filename  from jw_fileupload where filetype = 'zp' and studentcode =:StudentCode ) 电子照片,(select filename  from jw_fileupload where filetype = 'xl' and studentcode =:StudentCode ) 学历证书, (select filename  from jw_fileupload where filetype = 'qt' and studentcode =:StudentCode ) 其它 from dual";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            // All three :StudentCode placeholders share this one parameter, because OracleClient
            // binds parameters by name and not by position.
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 查询学生自有信息
        /// </summary>
        /// <param name="strOpenStuNo">学生卡号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentSelfInfo(string strOpenStuNo)
        {
            // This query is keyed by Openstuno, not by student code, unlike most methods here.
            // Callers must pass the card number.
            strSQL = @"select sex,nativeplace,nation,marriage,politics,company,technicaltype,postcode,officephone,";
            strSQL += @"homephone,mobilephone,pager,email,postaddress,hukou,homeaddress,realname,Openstuno ";
            // The three fragments depend on their boundary characters: the first ends with a comma
            // and the second with a space. Dropping either would run two column names together or
            // join the last column to "from".
            strSQL += @" from studentbaseinfo a where Openstuno=:Openstuno";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("Openstuno", OracleType.VarChar).Value = strOpenStuNo;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获取民族对应表
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetNation()
        {
            // A lookup with no inputs, so null is passed for the parameter collection. NationName
            // is an alias of the table's name column.
            strSQL = @"select NationCode, name  as NationName from DIC_NATION";
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, null);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获取政治面貌对应表
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetPolitics()
        {
            // As with GetNation, there is no parameter set. The name column is exposed under the
            // alias PoliticesName, and callers must use that exact spelling.
            strSQL = @"select PoliticsCode,name as PoliticesName from dic_politics";
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, null);
            oraHelper.CloseDb();
            return dtReturn;
        }
          /// <summary>
        /// 获取学员详细报考课程
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentExam(string strStudentCode,int iLevelID,int iSpecialityID)
        {
            // Joins the student's matriculation rows to the batch, the scene (matched on subject
            // plus identical begin and end times), the subject and its speciality mapping.
            // status='1' restricts the result to rows in that state. The begin and end times come
            // back as 'YYYY-MM-DD HH24:MI' text.
            strSQL = @"select distinct t1.subjectid,t1.subjectname,t1.siteaddress,t1.roomcode,t3.sceneid,t1.seatno,t4.examtype,TO_CHAR(t1.exambegintime,'YYYY-MM-DD HH24:MI') exambegintime,TO_CHAR(t1.examendtime,'YYYY-MM-DD HH24:MI') examendtime,";
            // The order by uses the name exambegintime, which is also the alias of the formatted
            // text. Because that format runs from year down to minute, sorting the text gives the
            // same order as sorting the times. DISTINCT removes duplicate rows that the five-way
            // join can produce.
            strSQL += @" t2.batchname batchname,t2.batchcode from student_matriculation_v t1,kw_matriculation_batch t2,KW_MATRICULATIONSUBJECT_SCENE t3,kw_matriculation_subject t4,kw_matriculation_speciality t5  where t1.studentcode=:studentcode and t1.status='1' and t1.matricbatchid=t2.matricbatchid and t1.subjectid=t3.subjectid  and t1.exambegintime=t3.exambegintime and t1.examendtime=t3.examendtime and t1.subjectid=t4.subjectid and t1.subjectid=t5.subjectid and t5.levelID=:LevelID and t5.specialityid=:SpecialityID order by exambegintime";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            // LevelID and SpecialityID filter t5 so that only subjects configured for the
            // student's level and speciality are listed. A subject not set up for that pair drops
            // out even if the student has a matriculation row for it.
            oraParameters.Add("LevelID", OracleType.Int32).Value = iLevelID;
            oraParameters.Add("SpecialityID", OracleType.Int32).Value = iSpecialityID;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 查询学生考试类型
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <param name="examtype">考试类型</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentExamCounts(string strStudentCode,int examtype)
        {
            // count(1) without a group by always returns one row, with examtypenum 0 when nothing
            // matches. Callers can therefore read Rows[0] without checking the row count.
            strSQL = @"select count(1) examtypenum ";
            strSQL += @"  from student_matriculation_v t1,kw_matriculation_batch t2,KW_MATRICULATIONSUBJECT_SCENE t3,kw_matriculation_subject t4  where t1.studentcode=:studentcode and t1.status='1' and t1.matricbatchid=t2.matricbatchid and t1.subjectid=t3.subjectid  and t1.exambegintime=t3.exambegintime and t1.examendtime=t3.examendtime and t1.subjectid=t4.subjectid and examtype=:examtype";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            // Unlike the other integer parameters in this class, the exam type is bound as Int16.
            // The unqualified examtype column in the SQL must stay unique across the joined tables
            // for the statement to parse.
            oraParameters.Add("ExamType", OracleType.Int16).Value = examtype;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获取省下应统考科目数
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentExamResultCount(string strStudentCode)
        {
            // Counts the subjects whose recruitbatchid equals the student's. count(subjectid)
            // skips null ids, and the aggregate returns one row with 0 when the student or batch
            // has none.
            strSQL = @"select count(subjectid) count1 from kw_matriculation_subject A,student B where A.recruitbatchid=B.recruitbatchid and B.studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 查询学生入学考试成绩
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns></returns>
        public DataTable GetStudentStartLearnExam(string strStudentCode, int iLevelID, int iSpecialityID)
        {
            // examgrade and studentcode are read from the ZS_MATRICULATION_STUDENTLIST row that
            // matches the grade row on both student and matriculation batch. unitgrade and the
            // batch and subject names are unqualified and resolve to whichever joined table holds
            // them.
            strSQL = @"select d.examgrade examgrade,batchcode,batchname,subjectname,d.studentcode as studentcode,unitgrade ";
            strSQL += @"from jw_student_matriculationgrade A,kw_matriculation_subject B, KW_MATRICULATION_BATCH C, ";
            strSQL += @"ZS_MATRICULATION_STUDENTLIST D,kw_matriculation_speciality E where A.subjectid=B.subjectid and A.MATRICBATCHID=C.MATRICBATCHID ";
            // As in GetStudentExam, the speciality table E limits the subjects to the student's
            // level and speciality, so the caller must pass the same level and speciality ids the
            // student is enrolled under.
            strSQL += @"and A.STUDENTCODE=d.STUDENTCODE and a.MATRICBATCHID = d.MATRICBATCHID and B.subjectid=E.subjectid and E.levelID=:LevelID and E.specialityid=:SpecialityID and  A.studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            oraParameters.Add("LevelID", OracleType.Int32).Value = iLevelID;
            oraParameters.Add("SpecialityID", OracleType.Int32).Value = iSpecialityID;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 学生已确认信息
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>returns</returns>
        public DataTable GetStudentStartLearnList(string strStudentCode)
        {
            // The (+) on c.studentcode makes zs_matriculate_student an outer join. A student
            // without a row there still comes back, with matriculatedate null. The column named
            // recruitbatchcode actually carries StuStatusBatchCode, so a caller reading
            // recruitbatchcode gets the status-batch code.
            strSQL = @" select t1.entrancetype,t1.recruitbatchid,t1.realname,t1.statusbatchid,t1.StuStatusBatchCode As recruitbatchcode,t1.universityname,t2.uniauditdate,t1.studentstyle
, c.auditdate matriculatedate 
from studentinfo_v t1,student t2, zs_matriculate_student c
where t1.studentcode=:studentcode and t1.studentcode=t2.studentcode and t2.studentcode = c.studentcode(+) ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 根据所有层次是否成绩发布检测
        /// </summary>
        /// <param name="strRecruitbatchid"></param>
        /// <returns>验证专业课程成绩状态</returns>
         public DataTable GetStudentStartLearnIsDispaly(string strRecruitbatchid)
         {
             // Counts the batch's students with status '1'. The aggregate has no group by, so one
             // row comes back with count 0 when none exist. Callers compare that number instead of
             // testing for an empty table.
             strSQL = @"select count(studentcode) count from zs_matriculate_advstudent where recruitbatchid=:recruitbatchid and status='1'";
             OracleParameterCollection oraParameters = new OracleParameterCollection();
             oraParameters.Add("RecruitBatchid", OracleType.VarChar).Value = strRecruitbatchid;
             OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
             DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
             oraHelper.CloseDb();
             return dtReturn;
         }
        /// <summary>
        /// 根据登录学生判断该成绩是否成绩发布
        /// </summary>
        /// <param name="strRecruitbatchid"></param>
        /// <returns>验证专业课程成绩状态</returns>
        public DataTable GetStudentStartLearnListIsEnroll(string strRecruitbatchid, string strStudentCode)
        {
            // Same count as GetStudentStartLearnIsDispaly with an extra studentcode filter. The
            // result column is named count1 here and count there, so readers of the two results
            // must use different names.
            strSQL = @"select count(studentcode) count1 from zs_matriculate_advstudent where recruitbatchid=:recruitbatchid and status='1' and studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("RecruitBatchid", OracleType.VarChar).Value = strRecruitbatchid;
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
           /// <summary>
        /// 学生已注册信息
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>returns</returns>
        public DataTable GetStudentStartLearnDetailed(string strStudentCode)
        {
            // Reads the registered-student summary from student_matriculate_v. Several rows come
            // back if the view holds several matriculations for the student.
            strSQL = @"select studentrealname,universityname,specialityname,levelname,batchcode,batchname,lcentername,matricdate from student_matriculate_v where studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 学生通知书
        /// </summary>
        /// <param name="studentCode">学生号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentOfferTable(string studentCode)
        {
            // f (kw_matriculation_batch) is joined only through RECRUITBATCHID and contributes no
            // column. Without DISTINCT, each matriculation batch of the recruit batch would repeat
            // the same row. The SignDate column holds the status batch's BATCHCODE, not a date
            // value.
            strSQL = @" select distinct d.SchoolSystem, a.OpenStuNo, a.StudentCode, b.REALNAME StudentName,c.BATCHCODE RecruitBatchCode,d.NAME as LevelName,g.NAME University,g.UniversityCode,h.NAME SpecialityName,i.Name LcenterName,j.BATCHCODE SignDate";
            strSQL += @" from student a,studentbaseinfo b, zs_recruit_batch c,jw_level d,kw_matriculation_batch f,jc_university g,JW_SPECIALITY h,jc_lcenter i,zs_stustatus_batch j";
            strSQL += @" where a.OPENSTUNO=b.OPENSTUNO and a.RECRUITBATCHID=c.RECRUITBATCHID and a.LEVELID=d.LEVELID and f.RECRUITBATCHID=c.RECRUITBATCHID and g.UNIVERSITYCODE = c.UNIVERSITYCODE and a.SPECIALITYID=h.SPECIALITYID";
            // Student, level, university, speciality, learning centre and status batch are all
            // inner joins. A student missing any of them returns no row at all, not a row with
            // gaps.
            strSQL += @" and a.STUDENTCODE=:studentcode and a.LcenterCode=i.LcenterCode and a.STATUSBATCHID=j.STATUSBATCHID";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = studentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 得到文件名称
        /// </summary>
        /// <param name="functionID"></param>
        /// <returns></returns>
        public string GetXSLTFileName(string functionID, string universityCode)
        {
            // Example: for function F and university U, if jw_Function_XSLT holds exactly one (F,
            // U) row, its XSLTID is returned. With zero or two or more such rows, the code falls
            // back to the XSLTID of the (F, '00000') row. Two or more fallback rows make the
            // scalar subquery raise an error.
            strSQL = @" select (case when (select count(*) from  jw_Function_XSLT where FunctionID =:functionID and UniversityCode =:universityCode)=1 
                then (select XSLTID from  jw_Function_XSLT where FunctionID =:functionID and UniversityCode =:universityCode) 
                else (select XSLTID from  jw_Function_XSLT where FunctionID =:functionID and UniversityCode = '00000' ) 
                end ) XSLTID from dual";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("functionID", OracleType.VarChar).Value = functionID;
            oraParameters.Add("universityCode", OracleType.VarChar).Value = universityCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            // Selecting from dual guarantees one row, so Rows[0] exists. The first column is
            // converted to text even when the chosen subquery found nothing.
            return dtReturn.Rows[0][0].ToString();
        }

      
        /// <summary>
        /// 已注册学生基本信息
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns>returns</returns>
        public DataTable GetStudentPlaninfo(string strStudentCode)
        {
            // decode picks the current term by study mode. For studymode '2' it takes currentterm
            // from studentinfo_v. For any other value it takes the teaching-plan term whose begin
            // and end window contains sysdate, giving null if none does and an error if the
            // windows overlap. The plan is matched on speciality, level and recruit batch
            // together.
            strSQL = @"select teachplanid,name,currentspecialityname,levelname,universityname ,stustatusbatchcode,recruitbatchcode,decode(B.studymode,'2',currentterm,(select term From JW_TEACHPLAN_TERM where sysdate between termbegintime and termendtime and teachplanid=a.teachplanid))  currentterm ,A.remark tplanremark from jw_teachplan_info A, studentinfo_v B where A.specialityid=B.currentspecialityid and A.levelid=B.levelid and A.recruitbatchid=B.recruitbatchid and studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 得到学生计划所对应的住区设置
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudentPlanOwnerShipInfo()
        {

            // Returns the ownership settings whose start/end window contains the database's
            // current time. select * makes the column set follow the table's definition.
            strSQL = @"select *From jw_Tplan_OwnerShip where sysdate between starttime and endtime";
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, null);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 得到当前计划支持的课程信息
        /// </summary>
        /// <param name="planid"></param>
        /// <returns></returns>
        public DataTable GetCourseListBySId(string planid)
        {
            // rownum is in the select list and is unique per row, so each row is numbered in the
            // order fetched. Ordering by rownum keeps that order. beginstudytime is returned as
            // YYYY-MM-DD text.
            strSQL = @" select distinct rownum, a.courseid,a.coursename,a.coursesort,a.courseattribute,TO_CHAR(a.beginstudytime,'YYYY-MM-DD') as beginstudytime,a.credithour 
                     from  tplan_courseinfo_v a   where a.teachplanid=:teachplanid  order by rownum";

            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("TeachPlanid", OracleType.VarChar).Value = planid;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }


        /// <summary>
        /// 得到学生课程选修情况表
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudentCourseinfo(string strStudentCode)
        {
            // Joins the student's course selections to the plan's course view on both course id
            // and teaching plan. A course selected under a different plan than the one in the view
            // is therefore not shown.
            strSQL = @"select distinct A.coursesort,A.courseattribute,A.coursename,A.credithour,B.coursestat,B.studycoumode,A.exammodecode 
                     from tplan_courseinfo_v A,jw_student_course B  where A.courseid=B.courseid and  B.teachplanid=A.teachplanid  and B.studentcode=:studentcode" ;

            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 得到学生课程平时成绩
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudentCourseResultinfo(string strStudentCode)
        {
            // The displayed everyday grade comes from FUN_ShowGradeByRec, which receives the
            // course's RecPeaceTime, the stored grade with null replaced by 0, and the course's
            // university code. A course with no grade is still passed through as 0.
            strSQL = @"select distinct A.upbuildcourseid,b.name,FUN_ShowGradeByRec(b.RecPeaceTime,Nvl(a.peacetimegrade,0),c.universitycode) as peacetimegrade from jw_student_course A,jw_upbuildcourse B,jw_course c where A.upbuildcourseid=B.upbuildcourseid and a.courseid=c.courseid and A.studentcode=:studentcode";

            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
          /// <summary>
        /// 得到学生课程某次或者全部随堂成绩
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudentCourseExaminfo(string strStudentCode)
        {
            // Only batches with gradeissueflag=1 are listed, newest batch id first because of the
            // descending order.
            strSQL = @"select distinct courseexambatchid,courseexambatchname,upbuildcoursename,examgrade,showtotalgrade from student_coursegrade_v where studentcode=:studentcode and gradeissueflag=1 order by courseexambatchid desc";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 得到学生课程终考成绩
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudentTotalCourseExaminfo(string strStudentCode)
        {
            // The first branch of the union takes the courses that have an exam grade record
            // (examgradeid greater than 0).
            strSQL = @"select distinct A.stucourseid,finalgrade,showfinalgrade,name from jw_student_course A,jw_upbuildcourse C 
                       where a.examgradeid>0 and C.upbuildcourseid=A.upbuildcourseid and studentcode=:studentcode  ";
            // UNION, not UNION ALL, so a course that qualifies for both branches appears once.
            strSQL += " union ";
            strSQL += " select distinct A.stucourseid,finalgrade,showfinalgrade,name";
            //选了未学的课也有成绩
            strSQL += "	 from jw_student_course A,jw_upbuildcourse C where a.coursestat in ('02','03') and C.upbuildcourseid=A.upbuildcourseid and studentcode=:studentcode ";
            // The second branch is limited to courses whose plan attribute code is '10' or '11' in
            // JW_TPLAN_COURSEINFO and whose coursestat is '02' or '03'. Both branches share the
            // same :studentcode parameter.
            strSQL += "  and courseid in( select distinct courseid from JW_TPLAN_COURSEINFO where couattricode in ('10','11'))  ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获取学生一卡通信息
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public DataTable GetStudentCanOpy(string strStudentCode) 
        {
            // Returns a subset of the studentinfo_v columns under their plain column names, unlike
            // GetStudentBasicInfo, which renames them to display headings.
            strSQL = @"select recruitbatchcode,realname,loginname,certificateno,levelname,currentspecialityname,lcentername,entrancetype,studenttype,facttuition from studentinfo_v where studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 获取学生缴费信息
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <param name="ExpensesType">费用类型：1-学费，2-考试费，3-教材费，4-入学考试费，5-杂费</param>
        /// <returns></returns>
        public DataTable GetStudentExpenses(string strStudentCode, int ExpensesType)
        {
            // Both values are chosen only from the literals in the switch below. Only fixed table
            // names and subject ids are spliced into the SQL text, while the student code stays a
            // bound parameter.
            string accountTable = "";
            string Subject_Condition = "";
            // Example: ExpensesType 3 selects fy_stuaccount_book with subject id "2", and 2
            // selects fy_stuaccount_cexam with "3". The subject id does not follow the type
            // number.
            switch (ExpensesType)
            {
                case 1:
                    accountTable = "fy_stuaccount_tuition";
                    Subject_Condition = "1";
                    break;
                case 2:
                    accountTable = "fy_stuaccount_cexam";
                    Subject_Condition = "3";
                    break;
                case 3:
                    accountTable = "fy_stuaccount_book";
                    Subject_Condition = "2";
                    break;
                case 4:
                    accountTable = "fy_stuaccount_matriculation";
                    Subject_Condition = "4";
                    break;
                case 5:
                    accountTable = "fy_stuaccount_other";
                    Subject_Condition = "5";
                    break;
                // Any value outside 1 to 5 is treated exactly like 1, tuition, including the
                // isshow filter added further down.
                default:
                    accountTable = "fy_stuaccount_tuition";
                    Subject_Condition = "1";
                    break;
            }
            strSQL = "Select a.AccountID,TO_CHAR(a.OperateDate,'YYYY-MM-DD') OperateDate,a.pay,a.withdraw,a.subtract,a.refundment,a.beginbalance,a.endbalance,a.remark";
            // SubjectName follows the first rule that holds. A row with pay or refundment shows
            // its own remark. Otherwise it shows the project name from the subtract-detail
            // subquery x, and failing that the one from the withdraw-detail subquery y.
            strSQL += ",Case When a.Pay Is Not Null Or a.RefundMent Is Not Null Then a.remark When x.ProjectName Is Not Null Then x.ProjectName When y.ProjectName Is Not Null Then y.ProjectName End As SubjectName";
            // The same account table feeds the outer query and both subqueries. x lists the
            // deduction details and y the withdrawal details per account id.
            strSQL += " From " + accountTable + " a, FY_SUBJECT b, (SELECT a.accountid,b.projectid,b.projectname";
            strSQL += "  FROM " + accountTable + " a, FY_SUBTRACT_DETAIL b WHERE a.recordid=b.recordid and a.subtract IS NOT NULL";
            // For type 5 the subquery takes every subject id from 5 upward, with >=. Every other
            // type matches its one subject id exactly.
            if (Subject_Condition == "5")
            {
                strSQL += "   and a.subjectid>=" + Subject_Condition;
            }
            else
            {
                strSQL += "   and a.subjectid=" + Subject_Condition;
            }
            strSQL += "  and a.STUDENTCODE=:StudentCode) x, (SELECT a.accountid,b.projectid,b.projectname";
            strSQL += "  FROM " + accountTable + " a, FY_WITHDRAW_DETAIL b WHERE a.recordid=b.recordid and a.withdraw IS NOT NULL";
            if (Subject_Condition == "5")
            {
                strSQL += "   and a.subjectid>=" + Subject_Condition;
            }
            else
            {
                strSQL += "   and a.subjectid=" + Subject_Condition;
            }
            strSQL += "  and a.STUDENTCODE=:StudentCode) y";
            // x and y are outer-joined with (+), so account rows without detail lines are kept.
            // Rows carrying a beginning or ending balance are excluded, which leaves only movement
            // rows.
            strSQL += " Where a.SUBJECTID=b.SUBJECTID and a.ACCOUNTID=x.ACCOUNTID(+) and a.ACCOUNTID=y.ACCOUNTID(+) and a.beginbalance is Null And a.endbalance is Null";
            // The isshow='1' restriction applies to tuition (including the default case) and to
            // miscellaneous fees only.
            if (Subject_Condition == "1" || Subject_Condition == "5")
            {
                strSQL += " and  a.isshow='1' ";
            }
            strSQL += " and a.STUDENTCODE=:StudentCode";
            strSQL += " order by a.ACCOUNTID";

            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 获取学生余额
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <param name="ExpensesType">费用类型：1-学费，2-考试费，3-教材费，4-入学考试费，5-杂费</param>
        /// <returns></returns>
        public DataTable GetStudentBalance(string strStudentCode, int ExpensesType)
        {
            // Same type-to-table mapping as GetStudentExpenses, with the same fallback to tuition
            // for unknown types. No subject filter is applied here, so every row of the table for
            // the student is summed.
            string accountsTable = "";
            switch (ExpensesType)
            {
                case 1:
                    accountsTable = "fy_stuaccount_tuition";
                    break;
                case 2:
                    accountsTable = "fy_stuaccount_cexam";
                    break;
                case 3:
                    accountsTable = "fy_stuaccount_book";
                    break;
                case 4:
                    accountsTable = "fy_stuaccount_matriculation";
                    break;
                case 5:
                    accountsTable = "fy_stuaccount_other";
                    break;
                default:
                    accountsTable = "fy_stuaccount_tuition";
                    break;
            }
            // Example: pay 1000, withdraw 200, subtract 500 and refundment 100 give endbalance
            // 1000 + 200 - 500 - 100 = 600. NVL turns each null amount into 0 before summing. With
            // no rows at all, the single returned row holds nulls, not zeros.
            strSQL = @"select sum(NVL(pay,0))+sum(NVL(withdraw,0))-sum(NVL(subtract,0))-sum(NVL(refundment,0)) endbalance,
sum(NVL(pay,0)) totalpay,sum(NVL(withdraw,0)) totalwithdraw,sum(NVL(subtract,0)) totalsubtract,sum(NVL(refundment,0)) totalrefundment
from " + accountsTable + @" where studentcode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

         /// <summary>
        /// 门户网站学生查看公共信息功能
        /// </summary>
        /// <param name="strSchoolCode">院校号</param>
        /// <returns></returns>
        public DataTable GetstudentPulicInfo(string strSchoolCode)
        {
            // rownum is assigned as rows are fetched, before the order by on ftpdate is applied.
            // The numbers therefore need not run in date order.
            strSQL = @"select rownum, resourcename,TO_CHAR(ftpdate,'YYYY-MM-DD') Ftpdate,affix,content from jw_ftpresource where
                        universitycode=:universitycode order by ftpdate desc";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("UniversityCode", OracleType.VarChar).Value = strSchoolCode;

            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 获取学生准考考试批次
        /// </summary>
        /// <param name="strStudentCode">学生号</param>
        /// <returns></returns>
        public DataTable GetstudentExamSpace(string strStudentCode) 
        {
            // Lists the course-exam batches in which the student has subjects booked with status
            // '1', newest batch id first. The batch dates come back as YYYY-MM-DD text.
            strSQL = @"select distinct A.batchid cexambatchid,A.batchcode cexambatchcode,A.batchname cexambatchname,TO_CHAR(A.exambegintime,'YYYY-MM-DD') batchbegintime,TO_CHAR(A.EXAMENDTIME,'YYYY-MM-DD')  batchendtime 
                   from kw_stu_bookingexam B,kw_courseexam_batch A,kw_courseexam_subject C where B.studentcode=:studentcode And B.subjectid=C.subjectid and B.status='1'  and C.batchid=A.batchid order by A.batchid desc";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 随堂成绩
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public DataTable GetExamPiciInfo(string strStudentCode)
        {
            // Builds the same columns, joins, filter and order as GetstudentExamSpace, only split
            // over several appends. A change to one query does not reach the other.
            strSQL = @" select distinct A.batchid cexambatchid,A.batchcode cexambatchcode,A.batchname    cexambatchname,";
            strSQL+=" TO_CHAR(A.exambegintime,'YYYY-MM-DD') batchbegintime,TO_CHAR(A.EXAMENDTIME,'YYYY-MM-DD')  batchendtime "; 
            strSQL+=" from  kw_stu_bookingexam B,";
            strSQL+="kw_courseexam_batch A,kw_courseexam_subject C where B.studentcode=:studentcode ";
            strSQL+=" And B.subjectid=C.subjectid and B.status='1'  and C.batchid=A.batchid order by  A.batchid desc ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 课程成绩
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public DataTable GetCourseExamResultInfo(string strStudentCode)
        {
            // For study modes '02' and '03', the status name and credit hours are replaced by
            // empty strings. The everyday grade prefers the exam-grade record's value and falls
            // back to the course row's own. PeacetimeScale and ExamScale are shown as percentages,
            // for example 0.3 becomes '30%', and stay empty when null. The left join keeps courses
            // that have no grade record.
            strSQL = @" 
Select rownum, g.Name As UpbuildCourseName, i.Name As CouSortName, j.Name As CouAttriName, e.Name As StudyCouType, Case When StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName
, Case When StudyCouMode In ('02','03') Then '' Else To_Char(d.CreditHour) End As CreditHour, a.StuCourseID, a.UpbuildCourseID as CourseID, To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate, a.BookingExamNO
, Nvl(k.PeaceTimeGrade,a.PeaceTimeGrade) As ShowPeaceTimeGrade, k.ShowExamGrade, a.showFinalGrade
, decode(k.PeacetimeScale, '', '', k.PeacetimeScale * 100 || '%') PeacetimeScaleName, decode(k.ExamScale, '', '', k.ExamScale * 100 || '%') ExamScaleName 
From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID 
Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID 
Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode 
Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode Left Join jw_Student_AllExamGrade k On a.ExamGradeID=k.ID  Where a.StudentCode=:studentcode  Order by rownum,i.Name,j.Name ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 根据课程查看成绩
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public DataTable GetCourseExamResultInfoList(string strStudentCode, string Courseid)
        {
            // Same shape as GetCourseExamResultInfo, narrowed to a single stucourseid. This
            // version omits the CourseID column and the two scale percentages.
            strSQL = @"  Select rownum,g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType,Case When StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName ";
            strSQL += @" ,Case When StudyCouMode In ('02','03') Then '' Else To_Char(d.CreditHour) End As CreditHour,a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate,a.BookingExamNO ";
            strSQL += @",Nvl(k.PeaceTimeGrade,a.PeaceTimeGrade) As ShowPeaceTimeGrade,k.ShowExamGrade,a.showFinalGrade From jw_Student_Course a Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID ";
            strSQL += @" Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID ";
            strSQL += @" Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode ";
            strSQL += @" Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode Left Join jw_Student_AllExamGrade k On a.ExamGradeID=k.ID  Where a.StudentCode=:studentcode  and a.stucourseid=:stucourseid Order by rownum,i.Name,j.Name ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            // Despite the argument name Courseid, the value is compared with a.stucourseid, so
            // callers must pass the student-course id.
            oraParameters.Add("StuCourseId", OracleType.VarChar).Value = Courseid;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 课程成绩
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public DataTable GetVocationCourseExamResultInfo(string strStudentCode)
        {
            // Extends the course-grade query with the course type code and name and the plan's
            // period. The inner join to dic_CourseType drops any course whose COURSETYPECODE has
            // no entry there.
            strSQL = @"  Select rownum,g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += @" ,Case When StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName ";
            strSQL += @" ,Case When StudyCouMode In ('02','03') Then '' Else To_Char(d.CreditHour) End As CreditHour";
            strSQL += @" ,a.StuCourseID,a.UpbuildCourseID as CourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate,a.BookingExamNO ";
            strSQL += @" ,Nvl(k.PeaceTimeGrade,a.PeaceTimeGrade) As ShowPeaceTimeGrade,k.ShowExamGrade,a.showFinalGrade";
            strSQL += @" ,dct.CourseTypeCode,dct.Name as CourseTypeName,d.period ";
            strSQL += @" From jw_Student_Course a";
            strSQL += @" Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID ";
            strSQL += @" inner join dic_CourseType dct on dct.COURSETYPECODE = d.COURSETYPECODE";
            strSQL += @" Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType";
            strSQL += @" Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus";
            strSQL += @" Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID ";
            strSQL += @" Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID";
            strSQL += @" Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode ";
            strSQL += @" Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode";
            strSQL += @" Left Join jw_Student_AllExamGrade k On a.ExamGradeID=k.ID";
            strSQL += @" Where a.StudentCode=:studentcode  Order by rownum,i.Name,j.Name ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 根据课程查看成绩
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public DataTable GetVocationCourseExamResultInfoList(string strStudentCode, string Courseid)
        {
            // The single-course form of GetVocationCourseExamResultInfo, filtered by stucourseid
            // and omitting CourseID, mirroring GetCourseExamResultInfoList.
            strSQL = @"  Select rownum,g.Name As UpbuildCourseName,i.Name As CouSortName,j.Name As CouAttriName,e.Name As StudyCouType";
            strSQL += @" ,Case When StudyCouMode In ('02','03') Then '' Else To_Char(f.Name) End As CourseStatusName ";
            strSQL += @" ,Case When StudyCouMode In ('02','03') Then '' Else To_Char(d.CreditHour) End As CreditHour";
            strSQL += @" ,a.StuCourseID,To_Char(a.ChooseDate,'yyyy-mm-dd') As ChooseDate,a.BookingExamNO ";
            strSQL += @" ,Nvl(k.PeaceTimeGrade,a.PeaceTimeGrade) As ShowPeaceTimeGrade,k.ShowExamGrade,a.showFinalGrade ";
            strSQL += @" ,dct.CourseTypeCode ,dct.Name as CourseTypeName ,d.period ";
            strSQL += @" From jw_Student_Course a ";
            strSQL += @" Inner Join jw_Tplan_CourseInfo d On a.TeachplanID=d.TeachplanID And a.CourseID=d.CourseID ";
            strSQL += @" inner join dic_CourseType dct on dct.COURSETYPECODE = d.COURSETYPECODE";
            strSQL += @" Inner Join dic_StudyCourseType e On a.StudyCouMode=e.StudyCouType ";
            strSQL += @" Inner Join dic_CouseStatus f On a.CourseStat=f.CourseStatus Inner Join JW_UPBUILDCOURSE g On a.UpbuildCourseID=g.UpbuildCourseID ";
            strSQL += @" Inner Join JW_COURSE_UPBUILDCOU h On d.CourseID=H.CourseID And g.UpbuildCourseID=h.UpbuildCourseID ";
            strSQL += @" Inner Join DIC_COURSESORT i On d.CouSortCode=i.CouSortCode ";
            strSQL += @" Inner Join dic_CourseAttribute j On d.CouAttriCode=j.CouAttriCode ";
            strSQL += @" Left Join jw_Student_AllExamGrade k On a.ExamGradeID=k.ID  ";
            strSQL += @" Where a.StudentCode=:studentcode  and a.stucourseid=:stucourseid Order by rownum,i.Name,j.Name ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            oraParameters.Add("StuCourseId", OracleType.VarChar).Value = Courseid;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
 
        /// <summary>
        /// 查询学生课程成绩
        /// </summary>
        /// <param name="strCourseId"></param>
        /// <returns></returns>
        public DataTable GetCourseResultInfoList(string strCourseId)
        {
            // IsExamCheckTime is 1 while the current time lies between ExamCheckBeginTime and
            // ExamCheckEndTime plus one day, which extends the window by 24 hours past the stored
            // end. The check dates are formatted as yy-mm-dd. Only subjects with gradeissueflag=1
            // appear. jw_Student_course is joined twice, and the second copy i supplies
            // beginstudytime as TERMBEGINTIME.
            strSQL = @" 
Select h.Name As CourseExamName, f.BatchCode, f.BatchName, c.Name As UpbuildCourseName, to_char(e.ExamCheckBeginTime,'yy-mm-dd') ExamCheckBeginTime
, to_char(e.ExamCheckEndTime,'yy-mm-dd') ExamCheckEndTime, a.ShowExamGrade, a.ShowPeaceTimeGrade, a.ShowTotalGrade, g.Name As ExamRoomRemarkName 
, (Case When SysDate Between e.ExamCheckBeginTime And e.ExamCheckEndTime+1 Then 1 Else 0 End) As IsExamCheckTime, a.subjectid
, decode(a.PeacetimeScale, '', '', a.PeacetimeScale * 100 || '%') PeacetimeScaleName, decode(a.ExamScale, '', '', a.ExamScale * 100 || '%') ExamScaleName,i.beginstudytime TERMBEGINTIME, f.ExamENDTIME TERMENDTIME
From jw_Student_AllExamGrade a Inner Join jw_Student_Course b On a.StuCourseID=b.StuCourseID Inner Join jw_UpbuildCourse c On c.UpbuildCourseID=b.UpbuildCourseID 
Inner Join kw_CourseExam_Subject e On e.SubjectID=a.SubjectID Inner Join kw_CourseExam_Batch f On f.BatchID=e.BatchID Inner Join dic_ExamRoomRemark g On a.ExamRoomRemark=g.Code 
Inner Join jw_Student_course i on a.StuCourseID=i.StuCourseID Left Join kw_CourseExam_ExamName h On h.CourseExamNameID=f.CourseExamNameID Where a.StuCourseID=:courseid and e.gradeissueflag=1 ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("CourseId", OracleType.VarChar).Value = strCourseId;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获取可参考考试成绩批次
        /// </summary>
        /// <param name="batchid"></param>
        /// <returns></returns>
        public DataTable GetResultInfosList(string strStudentCode, string batchid)
        {
            // When the student has no scheduled scene, the exam date, time range and scene date
            // fall back to the literal 待安排 through Nvl. The time column joins begin and end as
            // hh24:mi with 至 between them.
            strSQL = @"Select rownum,c.Name As SubjectName,To_Char(a.BookingDate,'yyyy-mm-dd') As BookingDate,d.Name As ExamTypeName,h.SiteName,Nvl(To_Char(f.ExamBTime,'yyyy-mm-dd'),'待安排') As ExamDate,Nvl(To_Char(f.ExamBTime,'hh24:mi')||'至'||To_Char(f.ExamETime,'hh24:mi'),'待安排') As ExamTime ";
            strSQL += @",Nvl(g.SceneDate,'待安排') As SceneDate,b.SubjectID,a.StuCourseID,a.BookingExamID,b.UpbuildCourseID,f.PaperType ,(Case a.BookingManType When '0' Then '学生' When '1' Then '学习中心' When '2' Then '院校' End )As BookingManType ";
            // BookingMode defaults to '2' when the learning centre has no booking-mode row.
            // BookingModeName, however, tests the raw j.BookingMode, so it is null in that case
            // and for any code other than '0' or '1'.
            strSQL += @" ,Nvl(j.BookingMode,'2') As BookingMode,(Case j.BookingMode When '0' Then '个人预约' When '1' Then '集体预约' End ) As BookingModeName,k.SeatNo,l.RoomCode,h.siteid From kw_Stu_BookingExam a Inner Join kw_CourseExam_Subject b On a.SubjectID=b.SubjectID ";
            strSQL += @" Inner Join jw_UpbuildCourse c On b.UpbuildCourseID=c.UpbuildCourseID left Join DIC_EXAM_TYPE d On b.ExamType=d.ExamType Left Join kw_CourseExamSubject_Scene f On a.SceneID=f.SceneID And a.SubjectID=f.SubjectID ";
            strSQL += @" Left Join kw_CourseExam_Scene g On a.SceneID=g.SceneID Inner Join kw_CourseExam_Site h On a.SiteID=h.SiteID Inner Join Student i On a.StudentCode=i.StudentCode Left Join kw_Lcenter_BookingMode j On j.LcenterCode=i.LcenterCode And j.SubjectID=b.SubjectID ";
            strSQL += @" Left Join kw_CourseExam_RoomPlan_d k On a.BookingExamID=k.BookingExamID Left Join kw_CourseExam_Room l On k.ExamRoomID=l.ExamRoomID And a.SiteID=l.SiteID And a.SceneID=l.SceneID ";
            // The parameters are added student first and batch second, in the reverse of the SQL's
            // placeholder order. This works because binding is by name.
            strSQL += @" Where b.BatchID=:batchid And a.StudentCode=:studentcode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            oraParameters.Add("BatchID", OracleType.VarChar).Value = batchid;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        ///查看随堂考试考场信息
        /// </summary>
        /// <param name="strsiteid"></param>
        /// <returns></returns>
        public DataTable GetExamstuInfo(string strsiteid)
        {
            // Returns the site's name, principal and contact phone for one site id, for example
            // the siteid column returned by GetResultInfosList.
            strSQL = @"select sitename,principal,contactphone from kw_courseexam_site where siteid=:siteid";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("SiteId", OracleType.VarChar).Value = strsiteid;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        ///查看随堂考试考场注意事项
        /// </summary>
        /// <param name="strBatchID"></param>
        /// <returns></returns>
        public DataTable GetExamstuNoticInfo(string strBatchID)
        {
            // Returns the notice text stored for a course-exam batch. There can be zero or several
            // rows, depending on how many notices the batch has.
            strSQL = @"select ExamNotice from kw_Examination_Notice where BatchID=:batchid";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("BatchID", OracleType.VarChar).Value = strBatchID;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 教材信息
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public DataTable GetStudentTextBookinfo(string strStudentCode)
        {
            // IsClose='0' drops teaching materials marked closed. Each course is expanded into one
            // row per book linked to its material.
            strSQL = @" Select rownum,b.CourseCode,c.Name As UpbuildCourseName,g.Name As MaterialName,h.Name As PublishHouseName,g.Author,g.ISBN,g.UnitPrice From jw_Student_Course a Inner Join JW_Course b On a.CourseID=b.CourseID ";
            strSQL += @" Inner Join JW_UPBUILDCOURSE c On a.UpbuildCourseID=c.UpbuildCourseID Inner Join JW_Course_Material d On a.UpbuildCourseID=d.UpbuildCourseID ";
            strSQL += @" Inner Join bk_TeachMaterial e On d.MaterialID=e.MaterialID And e.IsClose='0' Inner Join bk_Material_Book f On d.MaterialID=f.MaterialID ";
            // The correlated Max(ChooseDate) keeps only the student's most recent selection of
            // each course and upbuilt-course pair. Older repeated selections do not produce
            // duplicate textbook rows.
            strSQL += @" Inner Join bk_BookInfo g On f.BookID=g.BookID Inner Join bk_PublishHouse h On g.PublishHouseID=h.PublishHouseID Where a.ChooseDate=(Select Max(ChooseDate) From ";
            strSQL += @" jw_Student_Course Where StudentCode=a.StudentCode And CourseID=a.CourseID And UpbuildCourseID=a.UpbuildCourseID) And a.StudentCode=:studentcode Order by rownum,c.Name";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
       public DataTable GetTextBookinfoByStudent(string strStudentCode)
        {
           // rownum||'' turns the row number into text in column rw. The joins tie the student's
           // plan and material term on recruit batch, level and speciality, and take the plan
           // courses of that term. The upbuilt course, product history and product are left joins,
           // so a course without a product still appears with null product fields. EXISTS keeps
           // only courses the student has selected.
           strSQL = @"select rownum||'' rw,i.NAME  coursename,  
                      (select name from dic_CourseSort where d.CouSortCode = CouSortCode)  sortname,  
                      n.ProductCode ,n.ProductName,   n.Author , k.MATERIALPLANREMARK  
                      from student a  
                      inner join jw_teachplan_info b on b.RECRUITBATCHID=a.recruitbatchid and b.LEVELID=a.LEVELID and b.SPECIALITYID=a.SPECIALITYID  
                      inner join scm_MaterialTerm c on  c.RECRUITBATCHID=a.recruitbatchid and c.LEVELID=a.LEVELID and c.SPECIALITYID=a.SPECIALITYID  
                     inner join jw_tplan_courseinfo d on b.TeachPlanID = d.TeachPlanID and c.Term = d.Term 
                     inner join jw_Course i on i.CourseID = d.CourseID  
                     left join JW_Course_UPBUILDCOU j on j.CourseID = i.CourseID  
                     left join jw_upbuildcourse k on k.UPBUILDCOURSEID = j.UPBUILDCOURSEID and k.Status in ('1','2')  
                     left join jw_Course_Product_History l on l.UPBUILDCOURSEID = k.UPBUILDCOURSEID and c.MaterialOwnerShipID = l.MaterialOwnerShipID 
                     left join scm_Product n on n.ProductID = l.ProductID  
                      where  a.StudentCode=:StudentCode and exists(select 1 from jw_Student_Course where a.StudentCode =StudentCode and i.CourseID = CourseID)";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 学费账户信息
        /// </summary>
        /// <param name="l_sStudentCode"></param>
        /// <param name="l_sCurrentTerm"></param>
        /// <returns></returns>
        public DataTable GetStudentTuition(string l_sStudentCode, int l_sCurrentTerm)
        {
            // The term filter is built as SQL text and is empty unless a real term is given.
            string l_sTerm = "";
            // -1 and 0 both mean no term filter. Example: term 3 appends " and term=3", and the
            // subquery then sums only that term's tuition. Because the value is an int, only
            // digits can reach the SQL.
            if (l_sCurrentTerm != -1 && l_sCurrentTerm != 0)
            {
                l_sTerm = l_sTerm + " and term=" + l_sCurrentTerm;
            }
            // decode by study mode: 2 is labelled 学分制 and reads the total from zs_Student_Tuition,
            // 1 is labelled 学年制 and reads the per-term sum. Any other mode gives 未知 in both
            // columns. Both amounts are converted to text so that all decode branches return the
            // same type.
            strSQL = @"select a.studentcode,a.studymode,decode(a.STUDYMODE,2,'学分制',1,'学年制','未知') studymodename";
            strSQL += @",decode(a.STUDYMODE,2,to_char(g.FactTuition),1,to_char(t.facttuition),'未知') facttuition ";
            strSQL += @" from student a ";
            strSQL += @" Left Join zs_Student_Tuition g On a.StudentCode=g.StudentCode";
            // Both :StudentCode placeholders, in the subquery and in the outer where, use the one
            // parameter added below. Both tuition sources are left joins, so a student without
            // tuition rows still returns a row with a null amount.
            strSQL += @" Left Join (select sum(facttuition) facttuition,StudentCode from ZS_STUDENT_termtuition where StudentCode=:StudentCode " + l_sTerm + " group by StudentCode) t On a.StudentCode=t.StudentCode";
            strSQL += @" where a.studentcode=:StudentCode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 查询学生缴费余额明细
        /// </summary>
        /// <param name="OpenStuNo"></param>
        /// <returns></returns>
        public DataTable GetStudentPaymentBalance(string OpenStuNo)
        {
            // Wraps the database function Fun_GetStudentAccountMoney in a select from dual, so
            // exactly one row with one column comes back. The column has no alias, unlike
            // GetSumMoneyInfo, which calls the same function and names the column Money.
            strSQL = " select Fun_GetStudentAccountMoney(:v_OpenStuNo) from dual";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("v_OpenStuNo", OracleType.VarChar).Value = OpenStuNo;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获得易学点卡信息
        /// </summary>
        /// <param name="StudyCardNo">点卡号</param>
        /// <returns></returns>
        public DataTable GetStudyCardInfo(string StudyCardNo, string StudyCardPsw,string STUDYCARDTYPECODE)
        {
            // A card row is returned only when number, password and card type code all match. No
            // row means a wrong number, a wrong password or a wrong type. STATUS and SaleSTATUS
            // are each returned alongside a Chinese label from decode, and codes outside the
            // listed ones get the 无效状态 label.
            strSQL = @"select STUDYCARDID,MONEY,STATUS, decode(STATUS,'0','已生成待分配','1','已分配待启用','2','已启用待激活','3','已激活','4','已过期','5','已作废','无效状态') as STATUSName, SaleSTATUS,decode(SaleSTATUS,'0','待销售','1','已销售','2','已退回','无效状态') as SaleSTATUSName ,RECHARGEENDDATE from ec_StudyCard  where StudyCardNo = :p_StudyCardNo and StudyCardPsw = :p_StudyCardPsw and STUDYCARDTYPECODE = :p_STUDYCARDTYPECODE";

            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_StudyCardNo", OracleType.VarChar).Value = StudyCardNo;
            oraParameters.Add("p_StudyCardPsw", OracleType.VarChar).Value = StudyCardPsw;
            oraParameters.Add("p_STUDYCARDTYPECODE", OracleType.VarChar).Value = STUDYCARDTYPECODE;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }


        /// <summary>
        /// 易学点卡充值
        /// </summary>
        /// <param name="htSearch"></param>
        public void ChargeStudyCard(Hashtable htSearch)
        {
            // Every procedure argument is read from the Hashtable by key. A missing key makes that
            // parameter's value null rather than raising an error here. The parameter names must
            // match the argument names of Pkg_fy_StudentAccount.Pr_ec_StudyCard_I_Stu.
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_OpenstuNo", OracleType.VarChar).Value = htSearch["OpenstuNo"];
            oraParameters.Add("p_StudyCardNo", OracleType.VarChar).Value = htSearch["StudyCardNo"];
            oraParameters.Add("p_StudyCardPsw", OracleType.VarChar).Value = htSearch["StudyCardPsw"];
            oraParameters.Add("p_INITIALIP", OracleType.VarChar).Value = htSearch["INITIALIP"];
            oraParameters.Add("p_REMARK", OracleType.VarChar).Value = htSearch["REMARK"];
            oraParameters.Add("p_OPERATOR", OracleType.VarChar).Value = htSearch["OPERATOR"];
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            // This overload defines no output parameters, so anything the procedure reports back
            // is not seen by the caller. Failures surface only as exceptions from ExecuteNonQuery.
            oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Pkg_fy_StudentAccount.Pr_ec_StudyCard_I_Stu", oraParameters);
            oraHelper.CloseDb();
        }

    
        /// <summary>
        /// 课程卡充值
        /// </summary>
        /// <param name="htSearch"></param>
        public void ChargeCourseCard(Hashtable htSearch)
        {
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_OpenstuNo", OracleType.VarChar).Value = htSearch["OpenstuNo"];
            oraParameters.Add("p_StudyCardNo", OracleType.VarChar).Value = htSearch["StudyCardNo"];
            oraParameters.Add("p_StudyCardPsw", OracleType.VarChar).Value = htSearch["StudyCardPsw"];
            oraParameters.Add("p_INITIALIP", OracleType.VarChar).Value = htSearch["INITIALIP"];
            oraParameters.Add("p_REMARK", OracleType.VarChar).Value = htSearch["REMARK"];
            oraParameters.Add("p_OPERATOR", OracleType.VarChar).Value = htSearch["OPERATOR"];
            // p_Operateinfo and p_operateMessage are added in seventh and eighth place because the
            // two Direction lines below refer to them by index 6 and 7. The 1000 size gives the
            // output string room to be filled. This overload never reads them back.
            oraParameters.Add("p_Operateinfo", OracleType.Number).Value = 0;
            oraParameters.Add("p_operateMessage", OracleType.VarChar,1000).Value = "";
            // The output direction is set by position, so inserting another input parameter before
            // these two would turn that input into an output instead.
            oraParameters[6].Direction = ParameterDirection.Output;
            oraParameters[7].Direction = ParameterDirection.Output;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Pkg_fy_StudentAccount.Pr_ec_StudyCard_Study_I_Stu", oraParameters);
            oraHelper.CloseDb();
        }

        /// <summary>
        /// 课程卡充值，返回操作结果
        /// </summary>
        /// <param name="htSearch"></param>
        public void ChargeCourseCard(Hashtable htSearch, out string OperateMessage, out string Operateinfo)
        {
            // Identical setup to the overload without out parameters. The difference is that the
            // procedure's two outputs are copied back to the caller after execution.
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_OpenstuNo", OracleType.VarChar).Value = htSearch["OpenstuNo"];
            oraParameters.Add("p_StudyCardNo", OracleType.VarChar).Value = htSearch["StudyCardNo"];
            oraParameters.Add("p_StudyCardPsw", OracleType.VarChar).Value = htSearch["StudyCardPsw"];
            oraParameters.Add("p_INITIALIP", OracleType.VarChar).Value = htSearch["INITIALIP"];
            oraParameters.Add("p_REMARK", OracleType.VarChar).Value = htSearch["REMARK"];
            oraParameters.Add("p_OPERATOR", OracleType.VarChar).Value = htSearch["OPERATOR"];
            oraParameters.Add("p_Operateinfo", OracleType.Number).Value = 0;
            oraParameters.Add("p_operateMessage", OracleType.VarChar, 1000).Value = "";
            oraParameters[6].Direction = ParameterDirection.Output;
            oraParameters[7].Direction = ParameterDirection.Output;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Pkg_fy_StudentAccount.Pr_ec_StudyCard_Study_I_Stu", oraParameters);
            // The outputs are read after ExecuteNonQuery has filled them and before CloseDb. Both
            // are returned as strings, so the numeric p_Operateinfo reaches the caller as text.
            OperateMessage = oraParameters["p_operateMessage"].Value.ToString();
            Operateinfo = oraParameters["p_Operateinfo"].Value.ToString();
            oraHelper.CloseDb();
        }
        /// <summary>
        /// 卡信息查询
        /// </summary>
        /// <param name="StudyCardNo"></param>
        /// <returns></returns>
        public DataTable GetStudyCardInfo(string StudyCardNo) 
        {

            // The student join must match on open student number and also on the plan's level,
            // recruit batch and speciality. A card whose plan differs from the student's current
            // enrolment returns no row. CourseNum is a correlated count of the card's linked
            // courses and is 0 when there are none.
            strSQL = @"select b.studycardno,d.name
                ,FUN_GetStudentFacttuition(stu.studentcode,stu.studymode) as studyMoney,b.money, b.validperiod
                ,a.createdate,(select count(*) from EC_STUDYCARD_COURSE where a.studycardid=studycardid) as CourseNum

                From ec_StudyCard_Student a inner join EC_STUDYCARD b on a.studycardid=b.studycardid
                 inner join EC_STUDYCARD_TEACHPLAN c on b.studycardid=c.studycardid
                 
                 inner join jw_teachplan_info d on c.teachplanid=d.teachplanid  
                 inner join student stu on a.studentid=stu.openstuno and d.levelid=stu.levelid and d.recruitbatchid=stu.recruitbatchid and d.specialityid=stu.specialityid
               
                 where b.studycardno=:p_StudyCardNo ";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_StudyCardNo", OracleType.VarChar).Value = StudyCardNo;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        public DataTable GetStudyCardInfoByStudentID(string OpenStudentCardNo)
        {
            // Same columns and joins as GetStudyCardInfo, keyed by the student's open number and
            // newest card first. The lines starting with -- are SQL comments that end at each line
            // break of the verbatim string. Merging these lines would comment out the joins and
            // conditions that follow.
            strSQL = @"select b.studycardno,d.name
,FUN_GetStudentFacttuition(stu.studentcode,stu.studymode) as studyMoney,b.money, b.validperiod
,a.createdate,(select count(*) from EC_STUDYCARD_COURSE where a.studycardid=studycardid) as CourseNum

From ec_StudyCard_Student a inner join EC_STUDYCARD b on a.studycardid=b.studycardid
 inner join EC_STUDYCARD_TEACHPLAN c on b.studycardid=c.studycardid
 --inner join studentbaseinfo stubase on a.studentid=stubase.openstuno
 inner join jw_teachplan_info d on c.teachplanid=d.teachplanid  
 inner join student stu on a.studentid=stu.openstuno and d.levelid=stu.levelid and d.recruitbatchid=stu.recruitbatchid and d.specialityid=stu.specialityid
 --inner join jc_lcenter lc on stu.lcentercode=lc.lcentercode
 where a.studentid=:p_OpenStudentCardNo order by a.createdate desc";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_OpenStudentCardNo", OracleType.VarChar).Value = OpenStudentCardNo;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获得学生账户累计充值金额
        /// </summary>
        /// <param name="Openstuno">学生卡号</param>
        /// <returns></returns>
        public DataTable GetSumPayInfo(string Openstuno) 
        {

            // Net paid amount, pay minus refundment with nulls counted as 0. Example: pay 500 and
            // refundment 50 give 450. The group by makes a student with no account rows return an
            // empty table, not a row with null.
            strSQL = "select sum(nvl(Pay,0)-nvl(Refundment,0)) Pay from fy_StudentAccount where Openstuno=:p_Openstuno group by Openstuno";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_Openstuno", OracleType.VarChar).Value = Openstuno;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }

        /// <summary>
        /// 获得学生账户累计消费和金额
        /// </summary>
        /// <param name="Openstuno">学生卡号</param>
        /// <returns></returns>
        public DataTable GetSumSubtractInfo(string Openstuno)
        {
            // Net spending, subtract minus withdraw with nulls as 0. As in GetSumPayInfo, the
            // group by yields no row at all for a student without account entries.
            strSQL = "select sum(nvl(Subtract,0)-nvl(withdraw,0)) Subtract from fy_StudentAccount where Openstuno=:p_Openstuno group by Openstuno";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_Openstuno", OracleType.VarChar).Value = Openstuno;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 获得账户余额
        /// </summary>
        /// <param name="Openstuno">学生卡号</param>
        /// <returns></returns>
        public DataTable GetSumMoneyInfo(string Openstuno) 
        {
            // Single-row read of Fun_GetStudentAccountMoney, aliased Money so callers can read the
            // value by column name.
            strSQL = "select Fun_GetStudentAccountMoney(:p_Openstuno) Money from dual";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_Openstuno", OracleType.VarChar).Value = Openstuno;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 获取学币
        /// </summary>
        /// <param name="Openstuno">学生卡号</param>
        /// <returns></returns>
        public DataTable GetPointInfo(string Openstuno)
        {
            // Calls Fun_GetStudentOpAccountPoint but aliases the result Money, the same column
            // name GetSumMoneyInfo uses. Callers read the points from a column called Money.
            strSQL = "select Fun_GetStudentOpAccountPoint(:p_Openstuno) Money from dual";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_Openstuno", OracleType.VarChar).Value = Openstuno;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }
        /// <summary>
        /// 获取帐户交易记录
        /// </summary>
        /// <param name="Openstuno">学生卡号</param>
        /// <returns></returns>
        public DataTable GetChargeInfoList(string Openstuno)
        {
            // Sorting happens in the inner query, so the outer RowNum numbers rows from the newest
            // ACCOUNTID down. Pay shows the payment, or the refund as a negative when there is no
            // payment. Subtract likewise shows the deduction, or the withdrawal negated. A row
            // with none of the four values gets nulls in both columns.
            strSQL = @"select RowNum,CreateDate,Pay,Subtract,Remark from (
select to_char(CreateDate,'yyyy-mm-dd hh24:mi:ss') CreateDate,
(case when Pay is not null then Pay else case when Refundment is not null then -Refundment end end) Pay,
(case when Subtract is not null then Subtract else case when withdraw is not null then -withdraw end end) Subtract,Remark
from fy_StudentAccount where Openstuno = :p_Openstuno  order by ACCOUNTID desc
)
";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_Openstuno", OracleType.VarChar).Value = Openstuno;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            return dtReturn;
        }


        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="tp"></param>
        public void ChargeTenpay(Tenpay tp)
        {
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_OPENSTUNO", OracleType.VarChar).Value = tp.OpenstuNo;
            oraParameters.Add("p_PAY", OracleType.Number).Value = tp.Amount;
            oraParameters.Add("p_SOURCE", OracleType.Char).Value = tp.Source;
            // The order id is converted to Int32 for the numeric record id before any connection
            // is opened. A value that does not convert throws here and the procedure is never
            // called.
            oraParameters.Add("p_RECORDID", OracleType.Number).Value = Convert.ToInt32(tp.OrderID);
            // A null or empty IP is sent as DBNull. The cast to object gives both branches of the
            // conditional a common type.
            oraParameters.Add("p_INITIALIP", OracleType.VarChar).Value = string.IsNullOrEmpty(tp.Initialip) ? DBNull.Value : (object)(tp.Initialip);
            oraParameters.Add("p_REMARK", OracleType.VarChar).Value = tp.Remark;
            oraParameters.Add("p_OPERATOR", OracleType.VarChar).Value = tp.Operator;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Pkg_fy_StudentAccountPX.Pr_fy_StudentAccount_Pay", oraParameters);
            oraHelper.CloseDb();
        }
        /// <summary>
        /// 插入财付通记录
        /// </summary>
        /// <param name="tp"></param>
        public void InsertTenpayRecord(Tenpay tp)
        {
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_OpenstuNo", OracleType.VarChar).Value = tp.OpenstuNo;
            oraParameters.Add("p_OrderID", OracleType.VarChar).Value = tp.OrderID;
            oraParameters.Add("p_TransactionID", OracleType.VarChar).Value = tp.TransactionID;
            oraParameters.Add("p_Amount", OracleType.Number).Value = tp.Amount;
            // The creation time is the web server's clock at the moment of the call, not the
            // database's sysdate. Unlike ChargeTenpay, the order id is passed here as text.
            oraParameters.Add("p_CreateDate", OracleType.DateTime).Value = DateTime.Now;
            oraParameters.Add("p_Status", OracleType.Char).Value = tp.Status;
            oraParameters.Add("p_Initialip", OracleType.VarChar).Value = string.IsNullOrEmpty(tp.Initialip) ? DBNull.Value : (object)(tp.Initialip);
            oraParameters.Add("p_Remark", OracleType.VarChar).Value = tp.Remark;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "Pkg_fy_StudentAccountPX.Pr_fy_TenPayRecord_I_Stu", oraParameters);
            oraHelper.CloseDb();
        }


        /// <summary>
        /// 打印 
        /// </summary>
        /// <param name="studentCode"></param>
        /// <returns></returns>
        public bool IsValidPrintOffer(string studentCode)
        {
            // Returns a row when the student's recruit batch belongs to a university whose state
            // row has states='15' and ststates='1'. The unqualified states and ststates columns
            // resolve to jc_universitystate, the only table holding them.
            strSQL = @"select 1 from
student a,zs_recruit_batch b, 
jc_universitystate c
 where a.RECRUITBATCHID=b.RECRUITBATCHID
 and b.UNIVERSITYCODE=c.UNIVERSITYCODE 
 and states='15' and ststates='1' and a.STUDENTCODE=:p_StudentCode";
            OracleParameterCollection oraParameters = new OracleParameterCollection();
            oraParameters.Add("p_StudentCode", OracleType.VarChar).Value = studentCode;
            OracleHelper oraHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtReturn = oraHelper.ExecuteDataTable(CommandType.Text, strSQL, oraParameters);
            oraHelper.CloseDb();
            // Printing is allowed when at least one row matched. A null table is treated the same
            // as an empty one and yields false.
            if (dtReturn == null || dtReturn.Rows.Count == 0)
                return false;
            else
                return true;
        }
    }
}
