/*
 * Reads and writes the data behind a student's application to be excused from unified exams, all
 * against the Oracle database named by ConnectionString.OracleConn. Each query method puts its SQL
 * into the shared strSQL field, binds named parameters, runs the SQL through a new OracleHelper,
 * closes it and returns the DataTable. SaveUnitexamvoidStudentData works differently: it opens its
 * own OracleConnection and calls a packaged stored procedure whose ref cursor output becomes the
 * returned table. strSQL is instance state that each query method overwrites and then reads at
 * once, so calls on one instance share that field.
 */
using System;
using System.Linq;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
using System.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.UnitExamExemption
{
	public class UnitExamExemption
    {
        /// <summary>
        /// Each query method reassigns this before running it. SelectDJZS_Province declares a local
        /// of the same name, so that method leaves the field unchanged.
        /// </summary>
        protected string strSQL = "";
       
        /// <summary>
        /// 获取学院了可提交的统考免考当前批次信息
        /// 正学籍 在提交统考申请时间段内
        /// </summary>
        /// <param name="studentcode">学生学号</param>
        /// <param name="universitycode">学校code</param>
        /// <param name="state">学生状态（正学籍）</param>
        /// <returns></returns>
        public DataTable GetIsApplyData(string studentcode, string universitycode, string state)
        {

            // The inner query makes one row per jc_universitystate row that matches the university
            // and state, so no match gives an empty table. The batchid subquery finds the batch
            // whose apply window contains sysdate, and nvl turns "none open" into 0. If two
            // windows for the university cover sysdate, the scalar subquery raises an Oracle
            // error. recruitbatch_count counts links between that batch and the student's recruit
            // batch, so 0 means the student's intake is not in the batch. The left join keeps
            // batchid 0 rows, whose date columns come back null.
            strSQL = @"
select t.ststates, t.batchid, t.recruitbatch_count
, (select batchcode from jw_unitexamvoidbatch where batchid = t.batchid) batchcode
, to_char(u.applybegintime, 'yyyy-mm-dd') applybegintime, to_char(u.applyendtime, 'yyyy-mm-dd') applyendtime
from (
    select ststates, nvl(batchid, 0) batchid
    , ( select count(1) from jw_unitexamvoidbatch_rec r inner join student s on r.recruitbatchid = s.recruitbatchid where batchid = a.batchid and studentcode = :studentcode ) recruitbatch_count
    from (
    select ststates
    , (select batchid from jw_unitexamvoidbatch_uni where universitycode = :universitycode and sysdate between applybegintime and applyendtime) batchid
    from jc_universitystate where universitycode = :universitycode and states = :state ) a 
) t
left join jw_unitexamvoidbatch_uni u on t.batchid = u.batchid and u.universitycode = :universitycode
";

            // :universitycode appears three times in the SQL text but is added once. OracleClient
            // binds by name, so that one parameter fills every occurrence.
            OracleParameterCollection oraclepars = new OracleParameterCollection();
            oraclepars.Add("studentcode", OracleType.VarChar).Value = studentcode;
            oraclepars.Add("universitycode", OracleType.VarChar).Value = universitycode;
            oraclepars.Add("state", OracleType.VarChar).Value = state;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }

        /// <summary>
        /// 根据学生学号得到学生基本信息
        /// </summary>
        /// <param name="studentcode"></param>
        /// <returns></returns>
        public DataTable SelectStudentBaseInfoData(string studentcode)
        {
            // The inner joins mean the student needs matching rows in studentbaseinfo, level,
            // lcenter, recruit batch and speciality, or the table comes back empty. Sex, nation
            // and status batch are left joined, so their columns can be null. The university name
            // is found through the level row, not through the student row.
            strSQL = @" 
select c.realname, d.name sex, e.name nation, to_char(c.birthdate, 'yyyy-mm-dd') birthdate, c.certificateno, b.universitystuno, g.name universityname, h.name lcentername
, i.batchcode recruitbatchcode, j.batchcode statusbatchcode, f.name levelname, k.name specialityname, c.officephone, c.mobilephone, b.studentcode
from student b
inner join studentbaseinfo c on b.openstuno = c.openstuno
left join dic_sex d on c.sex = d.sexcode
left join dic_nation e on c.nation = e.nationcode
inner join jw_level f on b.levelid = f.levelid
inner join jc_university g on f.universitycode = g.universitycode
inner join jc_lcenter h on b.lcentercode = h.lcentercode
inner join zs_recruit_batch i on b.recruitbatchid = i.recruitbatchid
left join zs_stustatus_batch j on b.statusbatchid = j.statusbatchid
inner join jw_speciality k on b.specialityid = k.specialityid
where b.studentcode = :StudentCode ";

            OracleParameterCollection oraclepars = new OracleParameterCollection();
            oraclepars.Add("StudentCode", OracleType.VarChar).Value = studentcode;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }

        /// <summary>
        /// 根据学生学号和文件类型取得文件名
        /// </summary>
        /// <param name="s_studentcode"></param>
        /// <returns></returns>
        public DataTable SelectStudentPicFileData(string s_studentcode)
        {
            // Only the upload side is lowered before the match, so a stored type of "PHOTO"
            // matches a dictionary value of "photo" but not the other way round. The table has one
            // row for each uploaded file of the student.
            strSQL = @" select a.filename, b.name filetypename, b.filetype, universitycode, studentcode from jw_fileupload a inner join dic_fileupload b on lower(a.filetype) = b.filetype where studentcode = :studentcode ";

            OracleParameterCollection oraclepars = new OracleParameterCollection();
            oraclepars.Add("studentcode", OracleType.VarChar).Value = s_studentcode;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }
        /// <summary>
        /// 取得统考免考课程与原因的关联数据
        /// </summary>
        /// <param name="s_courseid"></param>
        /// <returns></returns>
        public DataTable SelectUnitExamReasonCourseData(string s_courseid)
        {
            // select * returns the columns of both tables, one row for each reason linked to the
            // course. The columns depend on the table definitions, not on this code.
            strSQL = @"
select * from jw_UnitExamVoidReason_Course a inner join jw_UnitExamVoidReason b on a.unitexamvoidreasonid = b.unitexamvoidreasonid
where a.courseid = :courseid ";

            OracleParameterCollection oraclepars = new OracleParameterCollection();
            oraclepars.Add("courseid", OracleType.VarChar).Value = s_courseid;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }
        /// <summary>
        /// 取得可申请的课程信息
        /// </summary>
        /// <param name="s_universitycode">学校code</param>
        /// <param name="s_batchid">当前批次id</param>
        /// <param name="s_studentcode">学生学号</param>
        /// <returns></returns>
        public DataTable SelectApplyCourseData(string s_universitycode, string s_batchid, string s_studentcode)
        {
            // A course is offered when it is marked for the unified exam and belongs to the
            // university. It must also have no application by this student in the current batch
            // for that course and subject. Otherwise it is offered if an application in another
            // batch was rejected ('2') at any audit stage. The subject must also have at least one
            // exemption reason configured. The course must appear in the teaching plan that
            // matches the student's recruit batch, level and speciality. Example: rejected at
            // paper audit in batch 5, current batch 6, no batch 6 row: the course is listed.
            strSQL = @"
SELECT a.courseid, a.NAME coursename,B.UNIONEXAMSUBJECTID,B.UNIONEXAMSUBJECTNAME
 FROM jw_course a 
 inner join jw_UnionExam_Subject b on a.UnionExamSubjectId=b.UnionExamSubjectID
 WHERE a.isunitexam = '1' 
 and a.universitycode = :universitycode
 and ( not exists (select 1 from jw_unitexamvoid_student 
                   where UnionExamSubjectId=a.UnionExamSubjectID 
                    and courseid = a.courseid
                    and batchid = :batchid 
                    and studentcode = :studentcode )
       or exists  (select 1 from jw_unitexamvoid_student where batchid != :batchid and studentcode = :studentcode 
                  and (eauditstatus = '2' or paperauditstatus = '2' or finalauditstatus = '2' or uniauditstatus = '2')
                  and UnionExamSubjectId=a.UnionExamSubjectID  and courseid = a.courseid
                  and not exists (select 1 from jw_unitexamvoid_student 
                                  where UnionExamSubjectId=a.UnionExamSubjectID 
                                   and courseid = a.courseid
                                   and batchid = :batchid 
                                   and studentcode = :studentcode )))
 AND EXISTS (SELECT 1 FROM Jw_UnoinExamSubject_Reason  WHERE a.UnionExamSubjectId=UnionExamSubjectID)
 and exists(select 1 from student stu 
                inner join  JW_TEACHPLAN_INFO tp on stu.recruitbatchid=tp.recruitbatchid  
                                and stu.LEVELID=tp.levelid 
                                and stu.specialityid=tp.specialityid
                inner join  JW_TPLAN_COURSEINFO  tpc on tp.TEACHPLANID=tpc.TEACHPLANID
                    where tpc.courseid= a.courseid and studentcode= :studentcode)
";

            // The batch id is bound as VarChar, and Oracle converts it when it compares it with
            // the batchid column. :batchid and :studentcode each appear several times in the text
            // but are bound once by name.
            OracleParameterCollection oraclepars = new OracleParameterCollection();
            oraclepars.Add("universitycode", OracleType.VarChar).Value = s_universitycode;
            oraclepars.Add("batchid", OracleType.VarChar).Value = s_batchid;
            oraclepars.Add("studentcode", OracleType.VarChar).Value = s_studentcode;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }
        /// <summary>
        /// 取得已经申请的课程信息
        /// </summary>
        /// <param name="studentcode">学生学号</param>
        /// <returns></returns>
        public DataTable SelectAlreadyApplyCourseData(string studentcode)
        {
            // Lists the student's applications from every batch, not only the current one. Each
            // DECODE turns '1' into the approved label and '2' into the rejected label, and any
            // other value, null included, into the pending label. uniauditstatusValue keeps the
            // raw code for the caller. The inner join on the reason table drops rows without a
            // matching reason, while the subject is left joined and its name may be null.
            strSQL = @"SELECT a.id, b.batchcode,b.BATCHNAME,e.UNIONEXAMSUBJECTNAME,
       c.NAME coursename, d.unitexamvoidreasonname, a.applydate,a.uniauditstatus uniauditstatusValue,
       DECODE (a.uniauditstatus,   '1', '审核通过',  '2', '审核不通过', '待审核'  ) uniauditstatus,
 DECODE (a.EAUDITSTATUS,   '1', '审核通过',  '2', '审核不通过', '待审核'  )   EAUDITSTATUS,
 DECODE (a.PAPERAUDITSTATUS,   '1', '审核通过',  '2', '审核不通过', '待审核'  )  PAPERAUDITSTATUS,
 DECODE (a.FINALAUDITSTATUS,   '1', '审核通过',  '2', '审核不通过', '待审核'  )  FINALAUDITSTATUS,
          PROVINCENAME    
  FROM jw_unitexamvoid_student a
  inner join   jw_unitexamvoidbatch b on a.batchid = b.batchid
  inner join jw_course c  on a.courseid = c.courseid
  inner join jw_unitexamvoidreason d on a.UNITEXAMVOIDREASONID=d.UNITEXAMVOIDREASONID 
  left  join JW_UnionExam_Subject e on a.UNIONEXAMSUBJECTID=e.UNIONEXAMSUBJECTID
 WHERE studentcode =:studentcode "; 

            OracleParameterCollection oraclepars = new OracleParameterCollection();
            oraclepars.Add("studentcode", OracleType.VarChar).Value = studentcode;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }
        /// <summary>
        /// 保存统考免考申请的数据，将学生院校信息，统考免考批次信息，考试原因信息，学生选择的课程信息，存入统考免考学生表中，保存过程中都校验
        /// </summary>
        /// <param name="i_batchid"></param>
        /// <param name="s_studentcodes"></param>
        /// <param name="s_courseid"></param>
        /// <param name="s_unitexamvoidreasonid"></param>
        /// <param name="s_remark"></param>
        /// <param name="s_operator"></param>
        /// <param name="s_role"></param>
        /// <returns></returns> 
        public DataTable SaveUnitexamvoidStudentData(int i_batchid,
                                                        string s_studentcodes,
                                                        string s_courseid,
                                                        string s_unitexamvoidreasonid,
                                                        string s_remark,
                                                        string s_operator,
                                                        string s_role,
                                                        string provinceCodes,
                                                        string certificateNo
            )
        {
            DataTable returndt = new DataTable();
            // The connection is managed by hand here instead of through OracleHelper; the finally
            // block below closes it.
            OracleConnection Conn = new OracleConnection(ConnectionString.OracleConn);
            OracleCommand MyCmd = new OracleCommand();
            OracleException MyException;
            try
            {
                //连接数据库
                Conn.Open();
            }
            catch (OracleException err)
            {
                // Callers get a plain System.Exception carrying only the Oracle message, not the
                // OracleException itself.
                MyException = err;
                throw new Exception(MyException.Message);

            }
            try
            {

                // 创建并声明一个存储过程对象，此过程带有参数。 
                OracleCommand MyCommmand = new OracleCommand("pkg_jw_UnitExamVoid_Student.UnitExamVoid_Student_apply", Conn);

                #region 设置参数
                // 声明对象MyCommand参数。
                MyCommmand.Parameters.Add("p_BatchID", OracleType.Number);
                // The sizes given here set the largest value each VarChar parameter will carry to
                // the procedure, for example 4000 characters for the student codes and 2000 for
                // the courses, reasons and provinces.
                MyCommmand.Parameters.Add("p_StudentCodes", OracleType.VarChar, 4000);
                MyCommmand.Parameters.Add("p_universitycode", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_lcentercode", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_lcentername", OracleType.VarChar, 50);
                MyCommmand.Parameters.Add("p_recruitbatchid", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_entrancetype", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_levelid", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_specialityid", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_realname", OracleType.VarChar, 50);
                MyCommmand.Parameters.Add("p_maxdegree", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_birthdate", OracleType.VarChar, 50);
                MyCommmand.Parameters.Add("p_certificateno", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_universitystuno", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_subjects", OracleType.VarChar, 2000);
                MyCommmand.Parameters.Add("p_unitexamvoidreasonids", OracleType.VarChar, 2000);
                MyCommmand.Parameters.Add("p_remark", OracleType.VarChar, 500);
                MyCommmand.Parameters.Add("p_operator", OracleType.VarChar, 20);
                MyCommmand.Parameters.Add("p_role", OracleType.VarChar, 4);
                MyCommmand.Parameters.Add("p_provinceCodes", OracleType.VarChar, 2000);
                // The procedure returns its result as a ref cursor through this parameter. It must
                // stay the last one added, because the code below addresses it as index 20.
                MyCommmand.Parameters.Add("p_Result", OracleType.Cursor);


                // Values are set by position, so they depend on the Add order above: 0 is the
                // batch, 12 is p_certificateno, 14 is p_subjects (fed with s_courseid), 15 the
                // reason ids, 19 the provinces. Inserting or reordering an Add without shifting
                // these indexes puts values into the wrong procedure arguments.
                MyCommmand.Parameters[0].Value = i_batchid;
                MyCommmand.Parameters[1].Value = s_studentcodes;
                // Index 2 through index 13 but 12 are passed as empty strings. The procedure is called
                // only with the batch, the student codes, the certificate number, the courses, the
                // reasons, the remark, the operator, the role and the provinces.
                MyCommmand.Parameters[2].Value = "";
                MyCommmand.Parameters[3].Value = "";
                MyCommmand.Parameters[4].Value = "";
                MyCommmand.Parameters[5].Value = "";
                MyCommmand.Parameters[6].Value = "";
                MyCommmand.Parameters[7].Value = "";
                MyCommmand.Parameters[8].Value = "";
                MyCommmand.Parameters[9].Value = "";
                MyCommmand.Parameters[10].Value = "";
                MyCommmand.Parameters[11].Value = "";
                MyCommmand.Parameters[12].Value = certificateNo;
                MyCommmand.Parameters[13].Value = "";
                MyCommmand.Parameters[14].Value = s_courseid;
                MyCommmand.Parameters[15].Value = s_unitexamvoidreasonid;
                MyCommmand.Parameters[16].Value = s_remark;
                MyCommmand.Parameters[17].Value = s_operator;
                MyCommmand.Parameters[18].Value = s_role;
                MyCommmand.Parameters[19].Value = provinceCodes;

                // 指明的对象MyCommand参数的返回值。
                MyCommmand.Parameters[20].Direction = ParameterDirection.Output;
                // 指定该OracleCommand将执行的类型，在本例中执行的是一个Procedure。
                MyCommmand.CommandType = CommandType.StoredProcedure;
                #endregion

                ////////////////调OracleDataAdapter填充结果集/////////////////
                DataSet DS_list = new DataSet();
                // Fill runs the procedure on the connection that is already open and loads the
                // cursor rows into a table named "mytable". Because the connection was opened
                // beforehand, Fill leaves it open for the finally block to close.
                OracleDataAdapter OracleDataAdapter1 = new OracleDataAdapter();
                OracleDataAdapter1.SelectCommand = MyCommmand;
                OracleDataAdapter1.Fill(DS_list, "mytable");
                if (DS_list != null)
                {
                    // The procedure's only cursor result is the first and only table in the
                    // DataSet.
                    returndt = DS_list.Tables[0];
                }
                else
                {
                    returndt = null;
                }
            }
            catch (System.Data.OracleClient.OracleException exp)
            {
                MyException = exp;
                // Oracle errors raised during the call reach the caller only as a generic message,
                // and their details are not passed on. Other exception types propagate unchanged,
                // and the finally block still runs.
                throw new Exception("发生未知错误，请联系管理员！");
            }
            finally
            {
                // Runs on success and on failure, so the connection opened above is always closed
                // here.
                MyCmd.Dispose();
                Conn.Close();
            }
            return returndt;

        }

        /// <summary>
        /// 获得省的信息
        /// </summary>
        /// <returns></returns>
        public DataTable SelectDJZS_Province()
        {
            // The local strSQL hides the field. There are no parameters, so null is passed, and
            // every province row comes back in no set order.
            string strSQL = "  select PROVINCECODE,PROVINCENAME from dic_djzs_province ";
            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, null);
            oh.CloseDb();
            return m_DataTable;
        }

        /// <summary>
        /// 根据课程免考原因所属统考科目判断课程免考原因是否设置省（仅列出被设置的原因）
        /// </summary>
        /// <param name="unionExamSubjectID"></param>
        /// <returns></returns>
        public DataTable SelectUnionExamSubjectReasonAndProvince(string unionExamSubjectID)
        {
            // Oracle treats an empty string as null, and "= null" matches no row, so an empty id
            // is sent as "0" instead. A null argument fails this comparison and is passed on as it
            // is.
            if (unionExamSubjectID == string.Empty)
                unionExamSubjectID = "0";
            // Returns only reasons with status '1' that are linked to the given subject, ordered
            // by reason code. The caller can read IsNeedProvince from each row to tell whether
            // that reason requires provinces.
            strSQL = "  select b.UnitExamVoidReasonID, b.UnitExamVoidReasonCode,b.UnitExamVoidReasonName, "
                + " b.remark,IsNeedProvince,a.unionexamsubjectid "
                + " from jw_UnitExamVoidReason b "
                + " inner join  Jw_UnoinExamSubject_Reason  a   on a.UnitExamVoidReasonID=b.UnitExamVoidReasonID "
                + "  where b.status='1' and UNIONEXAMSUBJECTID=:UNIONEXAMSUBJECTID order by b.UnitExamVoidReasonCode ";

            OracleParameterCollection oraclepars = new OracleParameterCollection();
            oraclepars.Add("UNIONEXAMSUBJECTID", OracleType.VarChar).Value = unionExamSubjectID;

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }

        /// <summary>
        /// 输入查询条件返回统考免考原因信息
        /// </summary>
        /// <param name="i_id"></param>
        /// <param name="s_code"></param>
        /// <param name="s_status"></param>
        /// <returns></returns>
        public DataTable SelectUnitExamReasonData(int i_id, string s_code, string s_status)
        {

            // Builds extra " and ..." filters for the fixed "where 1=1" below. A nonzero id
            // filters by id alone, and code and status are ignored; for example i_id = 7 adds "
            // and UnitExamVoidReasonID = 7". The id is an int, so the concatenated text holds only
            // digits and possibly a minus sign.
            string where = "";
            OracleParameterCollection oraclepars = new OracleParameterCollection();
            if (i_id != 0) where += " and UnitExamVoidReasonID = " + i_id;
            else
            {
                // A case-insensitive substring match: s_code "ab" is bound as "%ab%" and compared
                // after lower() on both sides. A null s_code passes this check and becomes "%%",
                // which matches every non-null code.
                if (s_code != "")
                {
                    where += " and lower(UnitExamVoidReasonCode) like lower(:code)";
                    oraclepars.Add("code", OracleType.VarChar).Value = "%" + s_code + "%";
                }
                if (s_status != "")
                {
                    where += " and Status = :status";
                    // A null s_status also passes the != "" check and is bound as DBNull. "Status
                    // = null" matches no row, so the result is empty.
                    oraclepars.Add("status", OracleType.VarChar).Value = (object)s_status ?? DBNull.Value;
                }
            }

            // string.Format drops the built filters into {0}. The SQL has no other braces, so
            // Format leaves it intact. UsedMsg checks course links first, so a reason used by both
            // courses and students reports the course message. StatusName shows the enabled label
            // only for status 1, and anything else shows disabled. The creator and operator names
            // come from scalar subqueries on jc_superadmin, which raise an error if a loginname
            // matches more than one row.
            strSQL = string.Format(@" 
select UnitExamVoidReasonID, UnitExamVoidReasonName, UnitExamVoidReasonCode, Status, Remark, CreateMan, Operator, to_char(CreateDate, 'yyyy-mm-dd') CreateDate, to_char(OperateDate, 'yyyy-mm-dd') OperateDate 
, decode(status, 1, '启用', '停用') StatusName,IsNeedProvince
, case when (select count(1) from jw_UnitExamVoidReason_Course where UnitExamVoidReasonID = a.UnitExamVoidReasonID) >= 1 then '已有课程设置到此统考免考原因了'
when (select count(1) from jw_UnitExamVoid_Student where UnitExamVoidReasonID = a.UnitExamVoidReasonID) >= 1 then '已有学生申请使用此统考免考原因了' else '' end UsedMsg
, (select name from jc_superadmin where loginname = a.CreateMan) CreateManName
, (select name from jc_superadmin where loginname = a.Operator) OperatorName

from jw_unitexamVoidreason a
where 1=1 {0} 
order by a.UnitExamVoidReasonCode 
", where);

            OracleHelper oh = new OracleHelper(ConnectionString.OracleConn);
            DataTable m_DataTable = oh.ExecuteDataTable(CommandType.Text, strSQL, oraclepars);
            oh.CloseDb();
            return m_DataTable;
        }
	}
}
