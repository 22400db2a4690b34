/*
 * Reads and writes student graduation records in an Oracle database. Each read method puts its SQL
 * text in the shared strSQL field and binds its values by name in an OracleParameterCollection. It
 * then opens an OracleHelper on ConnectionString.OracleConn in a using block, fills a DataTable
 * with ExecuteDataTable and calls CloseDb before returning the table. The three Set methods call
 * stored procedures instead. Each reads an output parameter, passes its text back through an out
 * string, and returns true only when that text equals the success value it expects.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
namespace TALRENIX.LMS.DataAccess.Oracle.StudentGraduate
{
    /// <summary>
    /// Student毕业数据访问类.
    /// </summary>
    public class StudentGraduateDataAccess
    {
        /// <summary>
        /// Holds the SQL text of the most recent query. Every method that uses it starts with a
        /// plain assignment before any +=, so no text carries over from an earlier call on the same
        /// instance.
        /// </summary>
        private string strSQL;

        public DataTable GetGraduateBatchData()
        {
            return null;
        }

        /// <summary>
        /// 获得毕业批次信息
        /// </summary>
        /// <param name="l_universityId">院校ID</param>
        /// <param name="l_status">状态（“”为全部）</param>
        /// <param name="l_bOnlyActive">是否仅统计当前的活动毕业批次</param>
        /// <returns>院校的该种类毕业批次信息</returns>
        public DataTable GetGraduateBatchsInfo(string l_universityId, string l_status, bool l_bOnlyActive)
        {
            string l_sUniversityID = l_universityId;//院校
            DataTable l_dtGraduateManage = null;
            // Parameters are bound by name, so each :Name placeholder in strSQL needs a parameter
            // added under the same name.
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            //-------------得到毕业批次信息的SQL语句
            strSQL = "select gb.graduatebatchid,gb.universitycode,gb.batchcode,gb.batchname,gb.remark,gb.status,gb.startdate,gb.enddate,";
            // decode gives the open label only when status is '1' and the closed label for any
            // other value, null included. istoissuestu defaults the other way: only '0' gives
            // "no", so a null flag reads as "yes".
            strSQL += " decode(gb.status,'1','开启','关闭') statusname,gb.istoissuestu,decode(gb.istoissuestu,'0','否','是') istoissuestuname,";
            // Here only '1' gives "yes", so a null istoissuelc reads as "no", the reverse of the
            // istoissuestu column above.
            strSQL += " gb.istoissuelc,decode(gb.istoissuelc,'1','是','否') istoissuelcname,gb.applystartdate,gb.applyenddate";

            strSQL += " from jw_graduate_batch gb where  gb.universitycode=:UniversityCode";//院校编号
            // A null university ID is sent as DBNull. The comparison with NULL is never true, so
            // that call returns an empty table rather than every university.
            l_colPara.Add("UniversityCode", OracleType.VarChar).Value = (object)l_sUniversityID ?? DBNull.Value;

            // Only the empty string skips the status filter. A null l_status is not equal to "",
            // so the clause is still added, bound as DBNull, and matches no rows.
            if ("" != l_status)//状态
            {
                strSQL += " and gb.status=:Status";   //状态（1开启，0关闭）
                l_colPara.Add("Status", OracleType.VarChar).Value = (object)l_status ?? DBNull.Value;
            }

            if (l_bOnlyActive)
            {
                // The batch window is compared as 'yyyy-mm-dd' text, which sorts the same way as
                // the dates. A batch whose start or end day is today therefore counts as active.
                // Today comes from the application server's clock, not the database's, and is
                // formatted the same way on both sides.
                strSQL += " and to_char(gb.enddate,'yyyy-mm-dd')>='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "' and to_char(gb.startdate,'yyyy-mm-dd')<='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "'";
            }
            // Sorting by batch ID in descending order puts the highest ID first in the returned
            // table.
            strSQL += " order by gb.graduatebatchid desc ";
            // The using block disposes the helper even when the query throws. CloseDb runs only on
            // the normal path, before the table is returned.
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateManage;
        }

        /// <summary>
        /// 获得学生的基本信息
        /// </summary>
        /// <param name="l_sStudentCode">学生编号</param>
        /// <returns>学生的基本信息</returns>
        public DataTable GetGraduateStudentDataInfo(string l_sStudentCode)
        {
            DataTable l_dtGraduateManage = null;
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            // This value is bound as given, with no DBNull conversion, unlike the university code
            // in GetGraduateBatchsInfo.
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            // The (+) marks make jw_graduate_student (b) and the status batch (f) optional next to
            // the student view. However, b's center, level, speciality and batch IDs are then
            // joined to c, d, e and i without (+). So a row comes back only when the student has a
            // graduation record whose center, level, speciality and batch all exist. The b.*
            // columns follow the listed student fields.
            strSQL = "select a.realname,a.CertificateNo,a.studenttype,a.recruitbatchid,a.universitystuno,"
                    + "b.*, c.name lcentername,d.name levelname, e.name specialityname,f.batchcode stustatusbatchcode, "
                    + "i.batchcode graduatebatchcode,i.batchname graduatebatchname,i.universitycode  "
                    + "from studentinfo_v a,jw_graduate_student b,jc_lcenter c,jw_level d,jw_speciality e,ZS_STUSTATUS_BATCH f,jw_graduate_batch i "
                    + "where a.studentcode=:StudentCode and "
                    + "a.studentcode=b.studentcode(+) and a.STATUSBATCHID=f.STATUSBATCHID(+) and b.lcentercode=c.lcentercode and b.levelid=d.levelid "
                    + "and b.specialityid=e.specialityid and b.graduatebatchid=i.graduatebatchid";
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateManage;
        }

        /// <summary>
        /// 根据学生编号取自鉴定
        /// </summary>
        /// <param name="l_sStudentCode">学生编号</param>
        public DataTable GetStudentCommentDataInfo(string l_sStudentCode)
        {
            DataTable l_dtGraduateManage = null;
            // Returns every column of each self-evaluation row stored for the student code. If the
            // code has no rows, the table is empty.
            strSQL = " select * from student_graduatecomment where studentcode=:StudentCode";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateManage;
        }

        /// <summary>
        /// 根据学号获得本人信息,添加相片
        /// </summary>
        public DataTable GetStudentAllInfoByCode(string l_sStudentCode)
        {
            DataTable l_dtStudentManage = null;
            // The inner query joins the student's view row to its study-special teachplanid with
            // (+), so a missing plan leaves a null teachplanid. The outer left join then adds
            // uploaded files whose type, upper-cased, is 'BYSZP', with the file name shown as
            // zp_photo. Both :StudentCode placeholders use the one named parameter. Several plans
            // or several such files give one row per combination.
            strSQL = "select a.*,b.filename as zp_photo from ("
                + "Select a.*,b.teachplanid from  "
                + "(select * from StudentInfo_v where StudentCode = :StudentCode)  a, "
                + "(select teachplanid,StudentCode from Student_StudySpecial_v where StudentCode = :StudentCode ) b "
                + "where a.StudentCode = b.StudentCode(+))a left join (select * from jw_fileupload where upper(filetype) = 'BYSZP') b on a.studentcode = b.studentcode ";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtStudentManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtStudentManage;
        }

        /// <summary>
        /// 根据学号获得奖罚信息
        /// </summary>
        public DataTable GetRewardsPunishmentsByStuCode(string l_sStudentCode)
        {
            DataTable l_dtRewardsPunishmentsManage = null;
            // decode maps Status 0 to the punishment label and any other value to the reward
            // label, so the StatusName column has only two values.
            strSQL = "Select RewardId,StudentCode,Status,decode(Status,0,'惩罚','奖励') as StatusName,Content from JW_Student_Rewards where StudentCode = :StudentCode ";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtRewardsPunishmentsManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtRewardsPunishmentsManage;
        }
        /// <summary>
        /// 根据学号获得选课信息
        /// </summary>
        public DataTable GetSelectCourseByStuCode(string l_sStudentCode)
        {
            DataTable l_dtSelectCourseManage = null;
            // Each chosen course row is joined to its status name, its upbuild course, its course,
            // the teaching plan's course info and the course sort. The teaching plan info is
            // matched on both courseid and teachplanid, so a course missing from that plan drops
            // out. The studycoumode column comes from a scalar subquery: it rereads the same row
            // by stucourseid and turns its study mode into a name through dic_studycoursetype. The
            // isclose<>'Y' test also drops rows where isclose is null, because a comparison with
            // NULL is not true.
            strSQL = " Select stucou.stucourseid,stucou.chooseno,stucou.coursestat coursestatid,dcoustat.name coursestat, "
                    + " to_char(stucou.choosedate,'YYYY-MM-DD') choosedate,stucou.chooseno,stucou.BookingExamNo, stucou.choosecoursefee,stucou.exammode,"
                    + " upcou.code upbuildcoucode,upcou.name upbuildcouname, "
                    + " cou.name coursename,a.credithour,stucou.upbuildcourseid,stucou.courseid,stucou.teachplanid, "
                    + " stucou.finalgrade,stucou.showfinalgrade,b.COUSORTCODE,b.name coursesort,"
                    + " (select (select name from dic_studycoursetype where studycoutype = studycoumode) "
                    + " from jw_student_course where stucourseid = stucou.stucourseid) studycoumode "
                    + "  from jw_student_course stucou,dic_cousestatus dcoustat,jw_upbuildcourse upcou, "
                    + " jw_course cou,jw_tplan_courseinfo a,DIC_COURSESORT b where stucou.coursestat = dcoustat.coursestatus "
                    + " and stucou.courseid =cou.courseid  and stucou.upbuildcourseid = upcou.upbuildcourseid  "
                    + " and stucou.courseid = a.courseid and stucou.teachplanid = a.teachplanid  and a.COUSORTCODE = b.COUSORTCODE "
                    + " and studentcode =:StudentCode and stucou.isclose<>'Y'";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            // One named parameter fills :StudentCode; an unknown code gives an empty table.
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtSelectCourseManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtSelectCourseManage;
        }

        /// <summary>
        /// 根据学号获得毕业信息
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        /// <returns>毕业信息</returns>
        public DataTable GetStudentGraduateInfoData(string l_sStudentCode)
        {
            DataTable l_dtGraduateInfoManage = null;
            // Each of the audit types '01', '02' and '03' has its own left join to
            // jw_graduate_auditinfo on batch, student and type. decode turns the codes '0', '1'
            // and '2' into pending, passed and failed labels. When there is no audit row or the
            // code is unknown, nvl falls back to a count in JW_GRADUATE_AUDITDIC for that type and
            // batch. A count of exactly 1 gives pending; 0 or 2 and more gives "no audit needed".
            // The report status shows reported only for '1'. The inner join needs the batch row to
            // exist. Rows are ordered newest createdate first, so row 0 is the latest graduation
            // record.
            strSQL = "select gstu.*,gbat.batchcode graduatebatchcode,gbat.batchname graduatebatchname,"
                + "gbat.CardIssueDate  ,gbat.CardDistributionDate,gbat.IsToIssueStu,gbat.StuAuditStartDate,gbat.StuAuditEndDate "
                + ",gbat.StuApplyStatus batchStuApplyStatus,gbat.StuApplyStartDate,gbat.StuApplyEndDate,gbat.Istoissuelc,"
                + "gbat.LCAuditStartDate,gbat.LCAuditEndDate ,nvl(decode(aa.AUDITSTATUS,'0','待审核','1','审核通过','2','审核未通过',null),"
                + "case when (select count(*) from JW_GRADUATE_AUDITDIC where AUDITTYPECODE='01'  and GRADUATEBATCHID=gstu.graduatebatchid)=1 then '待审核' else '无需审核' end)  audittype01,"
                + "aa.remark audittyperemark01 ,nvl(decode(bb.AUDITSTATUS,'0','待审核','1','审核通过','2','审核未通过',null),"
                + "case when (select count(*) from JW_GRADUATE_AUDITDIC where AUDITTYPECODE='02'  and GRADUATEBATCHID=gstu.graduatebatchid)=1 then '待审核' else '无需审核' end)  audittype02,"
                + "bb.remark audittyperemark02 ,nvl(decode(cc.AUDITSTATUS,'0','待审核','1','审核通过','2','审核未通过',null),"
                + "case when (select count(*) from JW_GRADUATE_AUDITDIC where AUDITTYPECODE='03'  and GRADUATEBATCHID=gstu.graduatebatchid)=1 then '待审核' else '无需审核' end)  audittype03,"
                + "cc.remark audittyperemark03,decode(gup.unireportstatus,'1','已上报','未上报') unireportstatusname "
                + "From jw_graduate_student gstu inner join jw_graduate_batch gbat on gstu.graduatebatchid=gbat.graduatebatchid "
                + " left join jw_graduate_auditinfo aa on gstu.graduatebatchid=aa.graduatebatchid and gstu.studentcode=aa.studentcode and aa.Audittypecode='01'"
                + " left join jw_graduate_auditinfo bb on gstu.graduatebatchid=bb.graduatebatchid and gstu.studentcode=bb.studentcode and bb.Audittypecode='02'"
                + " left join jw_graduate_auditinfo cc on gstu.graduatebatchid=cc.graduatebatchid and gstu.studentcode=cc.studentcode and cc.Audittypecode='03'"
                + " left join jw_graduate_unireport gup on gstu.studentcode=gup.studentcode "
                + " where gstu.studentcode=:StudentCode order by gstu.createdate desc ";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            // A student with several graduation records returns one row for each of them.
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateInfoManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateInfoManage;
        }

        /// <summary>
        /// 根据学号获得毕业条件信息
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        /// <returns>毕业条件信息</returns>
        public DataTable GetStudentGraduateConditionData(string l_sStudentCode)
        {
            DataTable l_dtGraduateConditionManage = null;
            // The student's teaching plan is found by matching its recruit batch, level and
            // speciality. The right join keeps every DIC_DEGREECONDITION row, but the WHERE clause
            // tests a student column. Dictionary rows with no matching plan entry have a null
            // studentcode and drop out, so only conditions linked to the plan remain. They are
            // ordered by condition type and then by serial number.
            strSQL = " select dction.*,tpinfo.sumcredithour,tdinfo.mark from student stu "
                + "  inner join jw_teachplan_info tpinfo on stu.recruitbatchid=tpinfo.recruitbatchid and stu.levelid=tpinfo.levelid and stu.specialityid=tpinfo.specialityid "
                + "  left join jw_tplan_degreeinfo tdinfo on tpinfo.teachplanid=tdinfo.teachplanid "
                + "  right join DIC_DEGREECONDITION dction on dction.conditioncode=tdinfo.conditioncode "
                + "  where stu.studentcode=:StudentCode order by dction.conditiontype,dction.SortSerialNumber";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateConditionManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateConditionManage;
        }

        /// <summary>
        /// 根据学号获得毕业条件信息
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        /// <param name="l_ConditionTypeCode">条件类型编码</param>
        /// <returns>毕业条件信息</returns>
        public DataTable GetStudentGraduateConditionData(string l_sStudentCode, string l_ConditionTypeCode)
        {
            DataTable l_dtGraduateConditionManage = null;
            // The condition type is tested in the ON clause of the right join, so only dictionary
            // rows of that type can match a plan entry. The rest get a null studentcode and are
            // removed by the WHERE clause, leaving only that type's conditions for the student's
            // plan.
            strSQL = " select dction.*,tpinfo.sumcredithour,tdinfo.mark from student stu "
                + "  inner join jw_teachplan_info tpinfo on stu.recruitbatchid=tpinfo.recruitbatchid and stu.levelid=tpinfo.levelid and stu.specialityid=tpinfo.specialityid "
                + "  left join jw_tplan_degreeinfo tdinfo on tpinfo.teachplanid=tdinfo.teachplanid "
                + "  right join DIC_DEGREECONDITION dction on dction.conditioncode=tdinfo.conditioncode and dction.conditiontype=:ConditionType "
                + "  where stu.studentcode=:StudentCode order by dction.conditiontype,dction.SortSerialNumber ";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            // The order of these two adds does not matter, because each value is bound to its
            // :Name placeholder by name.
            l_colPara.Add("ConditionType", OracleType.VarChar).Value = l_ConditionTypeCode;
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateConditionManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateConditionManage;
        }

        /// <summary>
        /// 根据学号获得毕业附带信息
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        /// <returns>毕业附带信息</returns>
        public DataTable GetStudentGraduateStuPaperStuffData(string l_sStudentCode)
        {
            DataTable l_dtGraduateStuPaperStuffManage = null;
            // For each item code ('01' photo, '02' register paper, '04' other, '03' digital
            // photo), Fun_getGBItemOpenStatus decides whether the batch requires it. A result of 1
            // means the item counts as submitted when its status is '1' or '3', and as not
            // submitted for any other value. Any other result gives "no submission needed". The
            // digital photo counts as submitted when a 'BYSZP' upload has a file name, with nvl
            // turning a null name into '0'. Because the query starts from student with left joins,
            // a student with no graduation record still gets one row; there the function receives
            // a null batch ID.
            strSQL = " select stu.studentcode, "
                        + " case when Fun_getGBItemOpenStatus(gstu.graduatebatchid,'01')=1 then case when PHOTOSTATUS='1' then '已提交' when PHOTOSTATUS='3' then '已提交' else '未提交' end else '无需提交' end  PHOTOSTATUS, "
                        + " case when Fun_getGBItemOpenStatus(gstu.graduatebatchid,'02')=1 then case when REGISTERPAPERSTATUS='1' then '已提交' when REGISTERPAPERSTATUS='3' then '已提交' else '未提交' end else '无需提交' end REGISTERPAPERSTATUS, "
                        + " case when Fun_getGBItemOpenStatus(gstu.graduatebatchid,'04')=1 then case when THERESTSTATUS='1' then '已提交' when THERESTSTATUS='3' then '已提交' else '未提交' end else '无需提交' end THERESTSTATUS, "
                        + " case when Fun_getGBItemOpenStatus(gstu.graduatebatchid,'03')=1 then case when (nvl(r.filename,'0'))='0' then '未提交' else '已提交' end else '无需提交' end DigitalPhotoStatus "
                        + " from student stu "
                        + " left join jw_graduate_student gstu on stu.studentcode=gstu.studentcode "
                        + " left join jw_GraduateStuPaperStuff k on stu.studentcode = k.studentcode "
                        + " left join jw_fileupload r on stu.studentcode=r.studentcode and upper(r.filetype)='BYSZP' "
                        + " where stu.studentcode=:StudentCode order by gstu.createdate desc ";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            // Several graduation records, paper rows or photo uploads multiply the rows. Ordering
            // by createdate descending puts the latest graduation record's rows first.
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateStuPaperStuffManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateStuPaperStuffManage;
        }

        /// <summary>
        /// 根据学号获得成教毕业预期信息
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        /// <returns>成教毕业预期信息</returns>
        public DataTable GetStudentGraduateEstimatedinfoData(string l_sStudentCode)
        {
            DataTable l_dtGraduateEstimatedinfoManage = null;
            // The estimate must match the student on status batch, level, speciality and study
            // mode. Because of the left join, a student with no matching estimate still returns
            // one row, with null estimate columns. An unknown student code returns an empty table.
            strSQL = " select stu.studentcode,es.Estimateid,es.estimateBatchCode,es.EstimateAuditDate,es.estimateCardIssueDate,es.estimateCardDistributionDate,es.Createdate,es.Operateman,es.Operatedate "
                + " from  student stu  "
                + " left join jw_graduate_estimatedinfo es  "
                + " on stu.statusbatchid=es.statusbatchid and stu.levelid=es.levelid and stu.specialityid=es.specialityid "
                + " and stu.studymode=es.studymode "
                + " where stu.studentcode=:StudentCode";
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            l_colPara.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper l_dbHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtGraduateEstimatedinfoManage = l_dbHelper.ExecuteDataTable(CommandType.Text, strSQL, l_colPara);
                l_dbHelper.CloseDb();
            }
            return l_dtGraduateEstimatedinfoManage;
        }

        /// <summary>
        /// 学生学历信息(台账数据)
        /// </summary>
        public bool SetStudentGraduteInfo(System.Collections.Hashtable l_hSelfCommand, out string l_sOperateInfo)
        {
            // The starting message is replaced by the procedure's output once the call returns.
            // Any value other than "1" is returned as that message, together with false.
            l_sOperateInfo = "成功完成操作";
            bool l_b = false;
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            // A key missing from the Hashtable reads as null, so the parameter is given null
            // rather than raising an error here.
            l_colPara.Add("v_studentcode", OracleType.VarChar).Value = l_hSelfCommand["studentcode"];
            // The batch ID is sent as an Oracle number, so the Hashtable value must be convertible
            // to a number.
            l_colPara.Add("v_graduatebatchid", OracleType.Number).Value = l_hSelfCommand["graduatebatchid"];
            l_colPara.Add("v_auditstatus", OracleType.Char).Value = l_hSelfCommand["auditstatus"];
            l_colPara.Add("v_waitcorrectinfo", OracleType.VarChar).Value = l_hSelfCommand["waitcorrectinfo"];
            l_colPara.Add("v_politics", OracleType.VarChar).Value = l_hSelfCommand["politics"];
            l_colPara.Add("v_company", OracleType.VarChar).Value = l_hSelfCommand["company"];
            l_colPara.Add("v_officephone", OracleType.VarChar).Value = l_hSelfCommand["officephone"];
            l_colPara.Add("v_postcode", OracleType.VarChar).Value = l_hSelfCommand["postcode"];
            l_colPara.Add("v_postaddress", OracleType.VarChar).Value = l_hSelfCommand["postaddress"];
            // This output parameter is a number, so it needs no size, unlike the VarChar output in
            // SetStudentGraduateApplyStatus.
            l_colPara.Add("v_operatereturn", OracleType.Number).Direction = ParameterDirection.Output;
            using (OracleHelper l_oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "jwGraduate_StuSetGraduteInfo", l_colPara);
                // The output is read only after ExecuteNonQuery has returned. If it comes back
                // null, DBNull.Value.ToString() gives "", which makes the method return false with
                // an empty message.
                l_sOperateInfo = l_colPara["v_operatereturn"].Value.ToString();
                l_oraHelper.CloseDb();
                if (l_sOperateInfo == "1")
                    l_b = true;
            }
            return l_b;
        }

        /// <summary>
        /// 学生毕业申请状态
        /// </summary>
        public bool SetStudentGraduateApplyStatus(string l_sStudentCode, string l_sStuApplyStatus, out string l_sOperateInfo)
        {
            l_sOperateInfo = "成功完成操作";
            bool l_b = false;
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            l_colPara.Add("v_studentcode", OracleType.VarChar).Value = l_sStudentCode;
            l_colPara.Add("v_stuapplystatus", OracleType.VarChar).Value = l_sStuApplyStatus;
            // A VarChar output parameter needs a size for the text it receives. Here it allows up
            // to 500 characters for the procedure's message.
            l_colPara.Add("v_operatereturn", OracleType.VarChar, 500).Direction = ParameterDirection.Output;
            using (OracleHelper l_oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "proc_student_graduate_Apply", l_colPara);
                l_sOperateInfo = l_colPara["v_operatereturn"].Value.ToString();
                l_oraHelper.CloseDb();
                // Success is an exact match on the procedure's success message. Any other text,
                // such as a refusal reason, returns false and is passed back to the caller
                // unchanged.
                if (l_sOperateInfo == "申请成功")
                    l_b = true;
            }
            return l_b;
        }

        /// <summary>
        /// 保存本人填写的自鉴定
        /// </summary>
        /// <param name="l_hSelfCommand">学号及自鉴定内容</param>
        public bool SetStudentSelfCommand(System.Collections.Hashtable l_hSelfCommand, out string l_sOperateInfo)
        {
            l_sOperateInfo = "成功完成操作";
            bool l_b = false;
            OracleParameterCollection l_colPara = new OracleParameterCollection();
            // The Hashtable must hold the keys "studentcode" and "selfcomment"; a missing key
            // sends null to the procedure.
            l_colPara.Add("v_studentcode", OracleType.VarChar).Value = l_hSelfCommand["studentcode"];
            l_colPara.Add("v_selfcomment", OracleType.VarChar).Value = l_hSelfCommand["selfcomment"];
            // As in SetStudentGraduteInfo, a numeric output of 1 signals success. Its text form,
            // "1", is what the method compares below.
            l_colPara.Add("v_operatereturn", OracleType.Number).Direction = ParameterDirection.Output;
            using (OracleHelper l_oraHelper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_oraHelper.ExecuteNonQuery(CommandType.StoredProcedure, "jwGraduate_StuSetSelfCommand", l_colPara);
                l_sOperateInfo = l_colPara["v_operatereturn"].Value.ToString();
                l_oraHelper.CloseDb();
                // Any other output, including an empty string from a null return, gives false and
                // passes that value back as the message.
                if (l_sOperateInfo == "1")
                    l_b = true;
            }
            return l_b;
        }
    }
}
