/*
 * Serves a thesis-writing workflow from Oracle: a student's application record and eligibility
 * figures, writing batches and their application conditions, credit and fee totals, theme choice,
 * the writing stages and teacher remarks, teacher–student dialogue, and a catalogue of excellent
 * theses. Each call that reaches the database builds its own OracleParameterCollection, opens a
 * new OracleHelper on ConnectionString.OracleConn, then runs either the SQL just stored in strSQL
 * or a named stored procedure. It calls CloseDb and returns a DataTable, a DataRow, a scalar
 * object or a bool. Most inputs come from Hashtables whose keys must match the exact spelling each
 * method reads. No state is kept between calls except the last SQL text.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.Thesis
{
    public class StudentThesisDataAccess
    {
        /// <summary>
        /// Holds the SQL text of the latest text query. Every method that runs CommandType.Text
        /// assigns it just before executing, so its value before a call never matters;
        /// stored-procedure methods leave it untouched.
        /// </summary>
        protected string strSQL = "";

        #region 新开发 到达指定学生的毕业论文申请界面时

        #region 根据学生学号获取该学生申请信息数据

        /// <summary>
        /// Returns the student's identity, recruit batch, current level, speciality, learning
        /// centre and thesis-batch enrolment in one result, with no XML summary of its own.
        /// </summary>
        public DataTable GetStudentApplyInformation(string sStudentCode)
        {
            // Inner-joins the student (limited to studenttype '01', '05' or '07') to the recruit
            // batch, the current study speciality (iscurrentstudy='Y'), level, speciality and
            // current learning centre (iscurrentcenter='Y'). A student missing any of these gets
            // no row at all. Subquery h lists the batch enrolments whose batch is not marked 'y'
            // in ismarkissue. Because nvl turns a null flag into 0, unmarked batches count too. h
            // is outer-joined, so a student in no such batch still gets one row with
            // oldwritebatchid 0. A student in two such batches gets two rows.
            strSQL = "select a.realname,a.studentcode,a.studymode,b.recruitbatchid, "
            + "b.batchcode,d.name lname,d.levelid,e.name sname,e.specialityid,"
            + "b.universitycode,g.lcentercode,g.name lcentername, "
            + "(select coursestat from (select * from jw_student_course where studentcode=:StudentCode "
            + "order by stucourseid DESC) a,jw_tplan_courseinfo b where  b.couattricode ='10' and a.teachplanid=b.teachplanid and a.courseid=b.courseid and  rownum<2) as coursestat,"
            + "nvl(h.writebatchid,0) as oldwritebatchid,h.batchname as oldbatchname, "
            + "h.stuapplyetime from (select a.studentcode,a.RECRUITBATCHID,a.studymode,aa.realname from student a,studentbaseinfo aa where a.openstuno=aa.openstuno and studenttype in ('01','05','07')) a, "
            + "zs_recruit_batch b,zs_studyspeciality c,jw_level d,jw_speciality e,student_lcenter f,jc_lcenter g, "
            + "(select a.writebatchid,batchname,studentcode,stuapplyetime from  lw_batch_student a,jw_thesis_writebatch b "
            + "where a.writebatchid=b.writebatchid and nvl(b.ismarkissue,0) <>'y') h "
            + "where  a.studentcode=h.studentcode(+) "
            + "and a.studentcode=:StudentCode and a.RECRUITBATCHID=b.recruitbatchid and "
            + "a.studentcode=c.studentcode and c.iscurrentstudy='Y' and c.levelid=d.levelid and c.specialityid=e.specialityid"
            + " and a.studentcode=f.studentcode and f.LCENTERCODE=g.lcentercode and f.iscurrentcenter='Y'";

            // System.Data.OracleClient binds by parameter name, so this one StudentCode value
            // fills both :StudentCode placeholders, the one inside the coursestat subquery and the
            // one in the outer WHERE.
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;

            // Each query opens a fresh helper and closes it straight after, so no connection is
            // carried over between this class's calls.
            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 根据学生申请的毕业论文批次，以及该批次对应的学生层次专业，查询该批次对应的成绩页条件

        /// <summary>
        /// Reads the application conditions one batch sets for one recruit batch, level and
        /// speciality; all four keys must be present in the Hashtable.
        /// </summary>
        public DataTable GetThesisApplyConfition(Hashtable ht)
        {

            // Every filter is an equality, so the result is the set of condition rows defined for
            // exactly that combination. A combination with no configured conditions returns an
            // empty table, not an error.
            strSQL = "select applyconditionid,referencevalue from lw_batch_applycondition " +
                "where writebatchid=:WriteBatchid and recruitbatchid=:RecruitBatchid and levelid=:Levelid and specialityid=:Specialityid ";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // The keys read here are all lower case; a Hashtable lookup of a missing or
            // differently cased key yields null, so that filter is bound without a value rather
            // than failing at this point.
            oOracleParameterCollection.Add("WriteBatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("RecruitBatchid", OracleType.VarChar).Value = ht["recruitbatchid"];
            oOracleParameterCollection.Add("Levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("Specialityid", OracleType.VarChar).Value = ht["specialityid"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;

        }

        #endregion

        #region 根据学生所在的函授站 查询该函授站的批次信息 

        /// <summary>
        /// 查询条件的批次信息
        /// </summary>
        /// <param name="sUniversityCode">函授站编码</param>
        /// <param name="sWriteBatch">批次编码 为"0"查询所有</param>
        /// <returns></returns>
        public DataTable GetWritebatch(string sUniversityCode, string sWriteBatch)
        {
            // UniversityCode is bound in both branches, because both SQL texts below filter on it.
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();
            oOracleParameterCollection.Add("UniversityCode", OracleType.VarChar).Value = sUniversityCode;

            // "0" acts as a sentinel for every batch of the learning site; any other value,
            // including an empty string, is treated as one batch id. Either way rows come newest
            // first by stuapplybtime, through the ordered inline view.
            if (sWriteBatch == "0")
            {
                strSQL = "select a.writebatchid,a.batchcode,a.batchname,a.stuselectedmax,a.stuapplyetime from " +
                    "(select * from jw_thesis_writebatch where universitycode=:UniversityCode " +
                    "order by stuapplybtime desc) a";

            }
            else
            {
                // The WriteBatch parameter is added only in this branch, because only this SQL
                // text contains :WriteBatch.
                oOracleParameterCollection.Add("WriteBatch", OracleType.VarChar).Value = sWriteBatch;

                strSQL = "select a.writebatchid,a.batchcode,a.batchname,a.stuselectedmax,a.stuapplyetime from " +
                    "(select * from jw_thesis_writebatch where writebatchid=:WriteBatch and universitycode=:UniversityCode " +
                    "order by stuapplybtime desc) a";
            }

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }


        #endregion

        #region 获取所有未公布的写作批次

        /// <summary>
        /// 获取未公布的批次
        /// </summary>
        /// <param name="sUniversityCode">函授站编码</param>
        /// <returns></returns>
        public DataTable GetNoIssueWritebatch(string sUniversityCode)
        {
            // Only batches whose ISMARKISSUE is null qualify. Any non-null value, not just 'y',
            // excludes a batch here, which is stricter than the nvl(...) <> 'y' test in
            // GetStudentApplyInformation.
            strSQL = "select writebatchid,batchcode from jw_thesis_writebatch where universitycode=:UniversityCode and ISMARKISSUE is null order by writebatchid desc";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("UniversityCode", OracleType.VarChar).Value = sUniversityCode;

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 根据学生获取其所在函授站 层次 专业可选的未公布的批次
        /// </summary>
        /// <param name="sUniversityCode"></param>
        /// <param name="sStudentcode"></param>
        /// <returns></returns>
        public DataTable GetNoIssueWritebatch(string sUniversityCode, string sStudentcode)
        {
            // A batch is listed only when lw_batch_applycondition has at least one row for it
            // matching the student's speciality, level and recruit batch. DISTINCT collapses the
            // duplicates this join would create: a batch with three condition rows for that
            // combination still appears once.
            strSQL = "select distinct a.writebatchid,a.batchcode from jw_thesis_writebatch a,"
            + "LW_BATCH_APPLYCONDITION b,student c where a.universitycode=:UniversityCode and a.ISMARKISSUE is null and a.writebatchid=b.writebatchid "
            + "and b.SPECIALITYID=c.SPECIALITYID and b.LEVELID=c.LEVELID and b.RECRUITBATCHID=c.RECRUITBATCHID "
            + "and c.studentcode=:StudentCode order by a.writebatchid desc";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("UniversityCode", OracleType.VarChar).Value = sUniversityCode;
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentcode;

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }
        #endregion


        #region 获取学生已打印申请表的 未公布的批次

        /// <summary>
        ///  获取学生已打印申请表的 未公布的批次
        /// </summary>
        /// <param name="sUniversitycode"></param>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public DataTable GetApplyBatch(string sUniversitycode, string sStudentCode)
        {
            // Lists the student's lw_batch_student rows, with batch name, code and application end
            // time, whose batch belongs to the given learning site and still has a null
            // ISMARKISSUE. The IN subquery applies the site filter; the join supplies the batch
            // columns.
            strSQL = "select a.WRITEBATCHID,a.studentcode,a.applystate,b.batchname,b.batchcode,b.stuapplyetime from " +
                "lw_batch_student a, jw_thesis_writebatch b where a.studentcode=:StudentCode and a.WRITEBATCHID=b.WRITEBATCHID " +
                "and a.WRITEBATCHID in(select writebatchid from jw_thesis_writebatch where universitycode=:Universitycode and " +
                "ISMARKISSUE is null) ";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;
            oOracleParameterCollection.Add("Universitycode", OracleType.VarChar).Value = sUniversitycode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        ///  根据批次编号和学号判断学生是否已经打印申请表1已打印 0未打印
        /// </summary>
        /// <param name="sWritebatchid"></param>
        /// <param name="sStudentCode"></param>
        public object GetApplyState(string sWritebatchid, string sStudentCode)
        {
            // nvl maps a null applystate to 0, so an enrolment row always gives a value. When the
            // student has no row in that batch, the query returns no row at all, which the caller
            // has to tell apart from 0.
            strSQL = "select nvl(applystate,0) applystate  from lw_batch_student where writebatchid=:Writebatchid and studentcode=:StudentCode";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // The batch id arrives as a string but is declared Int32; the provider has to convert
            // it when binding.
            oOracleParameterCollection.Add("Writebatchid", OracleType.Int32).Value = sWritebatchid;
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            // ExecuteScalar returns only the first column of the first row, which is the single
            // applystate value this query selects.
            object returnStr = dbh.ExecuteScalar(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return returnStr;
        }

        #endregion

        #region 申请写作

        #region //学生申请保存毕业论文主题
        /// <summary>
        /// 学生申请保存毕业论文主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool AddApplyTopics(Hashtable ht)
        {
            // Starts false, so the method reports false unless the helper's ExecuteNonQuery sets
            // it otherwise.
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // Keys are upper case except CustomThesisTheme; the same five keys and parameter names
            // are used by AddStudentTheme, and only the procedure differs.
            oOracleParameterCollection.Add("v_studentcode", OracleType.VarChar).Value = ht["STUDENTCODE"];
            oOracleParameterCollection.Add("v_themeid", OracleType.VarChar).Value = ht["THEMEID"];
            oOracleParameterCollection.Add("v_writebatchid", OracleType.VarChar).Value = ht["WRITEBATCHID"];
            oOracleParameterCollection.Add("v_sequenceid", OracleType.VarChar).Value = ht["SEQUENCEID"];
            oOracleParameterCollection.Add("v_customthesistheme", OracleType.VarChar).Value = ht["CustomThesisTheme"];

            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                // Runs the stored procedure lw_Student_ApplyTopics with the five v_ parameters;
                // the bool it gets back is passed straight to the caller.
                bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_ApplyTopics", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return bSuccess;
        }

        #endregion

        #region 提交数据
        /// <summary>
        /// 提交数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool AddBatchStudent(Hashtable ht)
        {
            // Passes thirteen enrolment values through to a stored procedure; the caller must fill
            // the Hashtable with keys spelt exactly like the procedure's v_ parameter names.
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();


            // Every value is declared VarChar, whatever the column type, so any numeric conversion
            // happens on the database side.
            oOracleParameterCollection.Add("v_studentcode", OracleType.VarChar).Value = ht["v_studentcode"];
            oOracleParameterCollection.Add("v_courseid", OracleType.VarChar).Value = ht["v_courseid"];
            oOracleParameterCollection.Add("v_upbuildcourseid", OracleType.VarChar).Value = ht["v_upbuildcourseid"];
            oOracleParameterCollection.Add("v_teachplanid", OracleType.VarChar).Value = ht["v_teachplanid"];
            oOracleParameterCollection.Add("v_needcharge", OracleType.VarChar).Value = ht["v_needcharge"];
            oOracleParameterCollection.Add("v_chooseman", OracleType.VarChar).Value = ht["v_chooseman"];
            oOracleParameterCollection.Add("v_choosemantype", OracleType.VarChar).Value = ht["v_choosemantype"];
            oOracleParameterCollection.Add("v_universitycode", OracleType.VarChar).Value = ht["v_universitycode"];
            oOracleParameterCollection.Add("v_studycoumode", OracleType.VarChar).Value = ht["v_studycoumode"];
            oOracleParameterCollection.Add("v_recruitbatchid", OracleType.VarChar).Value = ht["v_recruitbatchid"];
            oOracleParameterCollection.Add("v_levelid", OracleType.VarChar).Value = ht["v_levelid"];
            oOracleParameterCollection.Add("v_specialityid", OracleType.VarChar).Value = ht["v_specialityid"];
            oOracleParameterCollection.Add("v_writebatchid", OracleType.VarChar).Value = ht["v_writebatchid"];


            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                // Jw_Stucourse_Thesis_I receives all the course, charging, chooser and batch data
                // in one call. Whatever it writes happens inside that procedure and is not visible
                // here.
                bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "Jw_Stucourse_Thesis_I", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return bSuccess;
        }
        #endregion

        #region 删除

        /// <summary>
        /// 删除提交申请数据(当结果页不满足条件时，取消提交申请数据；在申请写作取消按钮中删除提交申请数据)
        /// </summary>
        /// <param name="l_drRow"></param>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public bool DeleteBatchStudent(DataRow l_drRow, string sStudentCode)
        {
            // Cancels a student's submitted application for one batch. The batch comes from a
            // DataRow the caller already holds, not from a Hashtable.
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();
            OracleParameter dbp = null;
            // The initial true is always overwritten by the procedure call below, unless that call
            // throws.
            bool l_bRet = true;

            // v_studentcode is declared with a size of 23; the other parameters here carry no
            // size.
            dbp = new OracleParameter("v_studentcode", OracleType.VarChar, 23);
            dbp.Value = sStudentCode;
            oOracleParameterCollection.Add(dbp);

            dbp = new OracleParameter("v_writebatchid", OracleType.VarChar);
            // ToString on the row's writebatchid gives an empty string when the column holds
            // DBNull, and an exception when the row has no such column.
            dbp.Value = l_drRow["writebatchid"].ToString();
            oOracleParameterCollection.Add(dbp);

            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                // The cancellation itself is done by the procedure lw_Student_CancalThemeChoose,
                // keyed by student and batch only.
                l_bRet = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_CancalThemeChoose", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return l_bRet;

        }

        #endregion

        #region  批次学生结果



        /// <summary>
        /// 读取课程学分
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable Search1(Hashtable ht)
        {
            // Looks up CreditHour in TPlan_CourseInfo_v for one course in one teaching plan. The
            // result is a table, so an unknown pair gives zero rows rather than null.
            strSQL = "select CreditHour from TPlan_CourseInfo_v where CourseId=:courseid and TeachPlanId=:TeachPlanId";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("CourseId", OracleType.VarChar).Value = ht["courseid"];
            oOracleParameterCollection.Add("TeachPlanId", OracleType.VarChar).Value = ht["TeachPlanId"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }


        /// <summary>
        /// 读取学生交费情况、学分信息等
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable Search2(Hashtable ht)
        {
            // Returns every FactTuition row for the student, with no aggregation; a student with
            // several tuition records yields several rows, and the caller must combine them.
            strSQL = "select FactTuition from ZS_STUDENT_TUITION where StudentCode=:StudentCode";



            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 申请毕业论文且已交论文费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable Search3(Hashtable ht, string fee)
        {
            // Reads the configured conditions with their names from lw_applycondition, but drops
            // ids 4 and 6 and UNIONs in one synthesized row with id 4, a fixed label, and the fee
            // parameter as referencevalue. The outer ORDER BY slots it back at id 4. For example,
            // stored ids 1,2,3,4,5,6 come out as 1,2,3, then the fee row as 4, then 5. UNION also
            // removes identical rows.
            strSQL = "select * from (select b.conditionname,b.conditioncode,a.referencevalue,a.applyconditionid  " +
                        "from (select applyconditionid,referencevalue from lw_batch_applycondition  " +
                        "where writebatchid=:writebatchid and recruitbatchid=:recruitbatchid and  " +
                        "levelid=:levelid and specialityid=:specialityid " +
                        ")  " +
                        "a,lw_applycondition b " +
                        "where a.applyconditionid=b.applyconditionid and a.applyconditionid not in (4,6) union select '毕业论文写作费用','大于等于',to_number(:fee),4 from dual) order by applyconditionid";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("recruitbatchid", OracleType.VarChar).Value = ht["recruitbatchid"];
            oOracleParameterCollection.Add("levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("specialityid", OracleType.VarChar).Value = ht["specialityid"];
            // A null fee is sent as DBNull, so to_number yields NULL and the synthesized row
            // carries no reference value. A non-numeric string makes to_number raise an Oracle
            // error and the query fails.
            oOracleParameterCollection.Add("fee", OracleType.VarChar).Value = (object)fee ?? DBNull.Value;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        public DataTable Search4(Hashtable ht)
        {
            // Fetches only the referencevalue stored for condition id 4 of the given batch and
            // combination; empty when that condition is not configured.
            strSQL = "select referencevalue from lw_batch_applycondition " +
                    "where writebatchid=:writebatchid and recruitbatchid=:recruitbatchid and  " +
                    "levelid=:levelid and specialityid=:specialityid  and applyconditionid=4 ";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("recruitbatchid", OracleType.VarChar).Value = ht["recruitbatchid"];
            oOracleParameterCollection.Add("levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("specialityid", OracleType.VarChar).Value = ht["specialityid"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 申请毕业论文重修且已交费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable Search5(Hashtable ht)
        {
            // Same SQL as Search2, so both return every FactTuition row for ht["StudentCode"].
            strSQL = "select FactTuition from ZS_STUDENT_TUITION where StudentCode=:StudentCode";



            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }
        /// <summary>
        /// 申请毕业论文且已交费
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="fee"></param>
        /// <returns></returns>
        public DataTable Search6(Hashtable ht, string fee)
        {
            // Same shape as Search3: conditions 4 and 6 are replaced by one synthesized id-4 row
            // carrying the fee. Only the fixed label text in the unioned row differs.
            strSQL = "select * from (select b.conditionname,b.conditioncode,a.referencevalue,a.applyconditionid  " +
                        "from (select applyconditionid,referencevalue from lw_batch_applycondition  " +
                        "where writebatchid=:writebatchid and recruitbatchid=:recruitbatchid and  " +
                        "levelid=:levelid and specialityid=:specialityid" +
                        ")  " +
                        "a,lw_applycondition b " +
                        "where a.applyconditionid=b.applyconditionid and a.applyconditionid  not in (4,6) union select '毕业论文重修费用','大于等于',to_number(:fee),4 from dual) order by applyconditionid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("recruitbatchid", OracleType.VarChar).Value = ht["recruitbatchid"];
            oOracleParameterCollection.Add("levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("specialityid", OracleType.VarChar).Value = ht["specialityid"];
            // As in Search3, null becomes DBNull and leaves the synthesized reference value empty.
            oOracleParameterCollection.Add("fee", OracleType.VarChar).Value = (object)fee ?? DBNull.Value;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 申请毕业论文且未交论文费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable Search7(Hashtable ht)
        {
            // Unlike Search3, Search6, Search8 and Search9, no condition id is excluded here and
            // no fee row is synthesized: every configured condition comes back with its name,
            // ordered by id.
            strSQL = "select b.conditionname,b.conditioncode,a.referencevalue,a.applyconditionid " +
                            "from (select applyconditionid,referencevalue from lw_batch_applycondition  " +
                            "where writebatchid=:writebatchid and recruitbatchid=:recruitbatchid and levelid=:levelid and specialityid=:specialityid )a,lw_applycondition b  " +
                            "where a.applyconditionid=b.applyconditionid order by b.applyconditionid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("recruitbatchid", OracleType.VarChar).Value = ht["recruitbatchid"];
            oOracleParameterCollection.Add("levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("specialityid", OracleType.VarChar).Value = ht["specialityid"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 申请毕业论文重修且未交费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable Search8(Hashtable ht)
        {
            // Excludes condition ids 4 and 6 and adds no substitute row, so the caller sees only
            // the remaining configured conditions.
            strSQL = "select b.conditionname,b.conditioncode,a.referencevalue,a.applyconditionid  " +
                            "from (select applyconditionid,referencevalue from lw_batch_applycondition  " +
                            "where writebatchid=:writebatchid and recruitbatchid=:recruitbatchid and levelid=:levelid and specialityid=:specialityid)a,lw_applycondition b  " +
                            "where a.applyconditionid=b.applyconditionid and a.applyconditionid not in (4,6) order by b.applyconditionid";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("recruitbatchid", OracleType.VarChar).Value = ht["recruitbatchid"];
            oOracleParameterCollection.Add("levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("specialityid", OracleType.VarChar).Value = ht["specialityid"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }


        /// <summary>
        /// 申请毕业论文转其他专业且未交论文费
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable Search9(Hashtable ht)
        {
            // Excludes only condition id 4, so a configured id 6 still appears, which sets this
            // variant apart from Search8.
            strSQL = "select b.conditionname,b.conditioncode,a.referencevalue,a.applyconditionid  " +
                            "from (select applyconditionid,referencevalue from lw_batch_applycondition  " +
                            "where writebatchid=:writebatchid and recruitbatchid=:recruitbatchid and levelid=:levelid and specialityid=:specialityid)a,lw_applycondition b  " +
                            "where a.applyconditionid=b.applyconditionid  and a.applyconditionid not in (4) order by b.applyconditionid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("recruitbatchid", OracleType.VarChar).Value = ht["recruitbatchid"];
            oOracleParameterCollection.Add("levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("specialityid", OracleType.VarChar).Value = ht["specialityid"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取学生本人条数
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public DataRow GetStuCourse(string sStudentCode)
        {
            // Inline view b finds the student's teaching plan by matching the plan's recruit
            // batch, level and speciality to the student's current study record. The outer query
            // keeps the plan's courses with couattricode '10' that also appear in
            // JW_COURSE_UPBUILDCOU, and returns all of that table's columns plus plan, site and
            // student.
            strSQL = "select c.*,a.teachplanid,b.universitycode,b.studentcode from jw_tplan_courseinfo a,"
                + "(select a.teachplanid,b.studentcode,d.recruitbatchid,d.UNIVERSITYCODE from jw_teachplan_info a,(select * from student where studentcode=:StudentCode) b, zs_studyspeciality c,zs_recruit_batch d "
                + "where a.recruitbatchid=b.recruitbatchid and b.studentcode=c.studentcode and a.levelid=c.levelid and a.specialityid=c.specialityid and b.STUDENTCODE=:StudentCode "
                + "and c.iscurrentstudy='Y' and b.recruitbatchid=d.recruitbatchid) b,JW_COURSE_UPBUILDCOU c "
                + "where a.TEACHPLANID=b.teachplanid and a.couattricode='10' and a.courseid=c.courseid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            // Only the first row is returned. The query has no ORDER BY, so when several rows
            // match, which one comes first is up to the database; no match gives null rather than
            // an empty row.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return dt.Rows[0];
            }
        }

        /// <summary>
        /// 该生重修总学分
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public object ZdCredithour(string sStudentCode)
        {
            // Sums credit hours of the student's course rows with coursestat '01' or '02',
            // excluding couattricode '10'. Joining student and jw_teachplan_info keeps only
            // courses from the teaching plan matching the student's own recruit batch, level and
            // speciality. Courses from any other plan are left out. With no matching rows, SUM
            // still yields one row whose value is NULL.
            strSQL = "select sum(b.credithour) credithour from (select * from jw_student_course where studentcode=:StudentCode ) a,"
                   + "jw_tplan_courseinfo b ,student stu,jw_teachplan_info tpinfo "
                   + "where a.coursestat in('01','02') and b.couattricode<>'10' and a.studentcode=:StudentCode "
                   + "and a.teachplanid=b.teachplanid and a.courseid=b.courseid and a.studentcode=stu.studentcode "
                   + "and stu.recruitbatchid=tpinfo.recruitbatchid and stu.levelid=tpinfo.levelid and stu.specialityid=tpinfo.specialityid and tpinfo.teachplanid=a.teachplanid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            object returnStr = dbh.ExecuteScalar(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return returnStr;
        }

        /// <summary>
        /// 该生已修总学分
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public object YhCredithour(string sStudentCode)
        {
            // Like ZdCredithour, but counts only coursestat '02' and does not restrict the
            // teaching plan to the student's own. A course row with status '02' therefore counts
            // here even when it belongs to another plan.
            strSQL = "select sum(b.credithour) credithour from (select * from jw_student_course where studentcode=:StudentCode ) a,"
                    + "jw_tplan_courseinfo b where a.coursestat ='02' and b.couattricode<>'10'  and a.studentcode=:StudentCode "
                    + "and a.teachplanid=b.teachplanid and a.courseid=b.courseid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            object returnStr = dbh.ExecuteScalar(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return returnStr;
        }

        /// <summary>
        /// 该生学习中课程总学分
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public object ZxCourse(string sStudentCode)
        {
            // Counts matching rows instead of summing credit hours. The result is the number of
            // course rows with coursestat '01' (couattricode not '10'), and it is 0, not NULL,
            // when none match.
            strSQL = "select count(*) from (select * from jw_student_course where studentcode=:StudentCode )  a,"
                    + "jw_tplan_courseinfo b where a.coursestat ='01' and b.couattricode<>'10'  and a.studentcode=:StudentCode "
                    + "and a.teachplanid=b.teachplanid and a.courseid=b.courseid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            object returnStr = dbh.ExecuteScalar(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return returnStr;
        }


        /// <summary>
        /// 学费
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public object XzTuition(string sStudentCode)
        {
            // A = net account balance per student from fy_stuaccount_tuition: pay + withdraw −
            // subtract − refundment, each null treated as 0. B = unsubtracted course fees
            // (subtractfeeflag 0, needcharge 'y' in any case). For example pay 3000, subtract 500,
            // refund 200 gives 2300; pending fees of 400 leave 1900. The outer join plus nvl make
            // a student with no pending fees get the full balance. A student with no account rows
            // yields no row at all.
            strSQL = "Select (nvl(A.summoney,0)-nvl(B.waitsubtractmoney,0)) money "
                     + "From(Select StudentCode,SUM(NVL(PAY,0))+SUM(NVL(WITHDRAW,0))-SUM(NVL(SUBTRACT,0))-SUM(NVL(REFUNDMENT,0)) summoney "
                     + "From fy_stuaccount_tuition group by StudentCode )A,(Select StudentCode,sum(choosecoursefee) waitsubtractmoney "
                     + "from jw_Student_Course Where subtractfeeflag=0  And lower(needcharge)='y' group by StudentCode )B  "
                     + "Where A.StudentCode=B.StudentCode(+) And a.studentcode=:StudentCode";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            object returnStr = dbh.ExecuteScalar(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return returnStr;
        }

        /// <summary>
        /// 论文费
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public object XzLwTuition(string sStudentCode)
        {
            // Sums the student's fy_stuaccount_other entries for subjects whose fy_subject code is
            // 14, using the same pay + withdraw − subtract − refundment formula. An aggregate
            // without GROUP BY always returns one row, and the outer NVL turns the empty case into
            // 0. For example pay 800 and refund 100 gives 700.
            strSQL = "select NVL(SUM(NVL(PAY,0))+SUM(NVL(WITHDRAW,0))-SUM(NVL(SUBTRACT,0))-SUM(NVL(REFUNDMENT,0)),0) money "
                     + "from fy_stuaccount_other where studentcode=:StudentCode and subjectid in "
                     + "(select subjectid from fy_subject where code=14)";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            object returnStr = dbh.ExecuteScalar(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return returnStr;
        }

        /// <summary>
        ///修课总学分
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public object XkCredithour(string sStudentCode)
        {
            // DISTINCT on student, plan and course means a course recorded several times counts
            // once. For example a 3-credit course with two rows adds 3, not 6. Courses with
            // couattricode '10' are excluded, and an empty result sums to NULL.
            strSQL = "select sum(a.credithour) credithour from jw_tplan_courseinfo a,(select distinct studentcode,teachplanid,courseid from jw_student_course where studentcode=:StudentCode) b where a.couattricode<>'10' and a.teachplanid=b.teachplanid and a.courseid=b.courseid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            object returnStr = dbh.ExecuteScalar(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return returnStr;
        }

        #endregion

        #endregion

        #endregion



        #region 学生选题

        #region 获取毕业论文批次信息

        /// <summary>
        /// 获取毕业论文批次信息
        /// </summary>
        /// <param name="iWriteBatchId"></param>
        /// <returns></returns>
        public DataTable GetThesisBatch(int iWriteBatchId)
        {
            // Returns the whole batch row; the id is bound as Int32, unlike most batch-id
            // parameters in this class, which are VarChar.
            strSQL = "select * from jw_thesis_writebatch where writebatchid=:Writebatchid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("Writebatchid", OracleType.Int32).Value = iWriteBatchId;

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 获取学生所选的主题

        /// <summary>
        /// 获取学生所选的主题
        /// </summary>
        /// <param name="sWriteBatchid"></param>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public DataTable GetStudentTheme(string sWriteBatchid, string sStudentCode)
        {
            // Returns the student's chosen themes in sequenceid order, each with its catalogue
            // title. The custom-theme record is outer-joined on batch and student, so it repeats
            // on every theme row and its columns are null when none exists. decode maps a null
            // APPLYSTATE to '' and the string codes '0', '1' and '2' to the review-status labels;
            // any other code yields null.
            strSQL = "select a.*,b.title,c.TITLE customtitle,decode(c.APPLYSTATE,null,'','0','等待审核','1','审核通过','2','审核不通过') APPLYSTATE,c.APPLYTIME,c.AUDITINGREMARK,c.auditingtime,c.auditingman "
                     + "from lw_student_theme a,lw_theme b ,lw_student_customtheme c  where a.themeid=b.themeid and a.writebatchid=c.writebatchid(+) "
                     + "and a.studentcode=c.studentcode(+) and a.writebatchid=:Writebatchid and a.studentcode=:StudentCode order by a.sequenceid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("Writebatchid", OracleType.VarChar).Value = sWriteBatchid;
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 获取学生可以选择的主题

        /// <summary>
        /// 获取学生可以选择的主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable CanSelectTheme(Hashtable ht)
        {
            // Two halves joined by UNION. The first lists the batch's themes open to the level and
            // speciality that are not restricted to any learning centre in LW_BATCH_THEME_LCENTER.
            // The second lists the restricted themes that include this lcentercode. Each row
            // carries yxselectedmax, the number of choices of that theme in the batch, and
            // yxlcenterselectedmax, the number made by students currently at this centre. Both
            // counts are outer-joined, so they are NULL rather than 0 when nobody chose the theme.
            strSQL = "select a.*,b.yxselectedmax,c.yxlcenterselectedmax from (select a.themeid,a.title,b.selectedmax,b.lcenterselectedmax from "
                        + "lw_theme a,lw_batch_theme b,lw_batch_theme_sandl c where a.themeid=b.themeid and b.themeid=c.themeid and b.writebatchid=c.writebatchid and "
                        + "c.writebatchid=:WriteBatchid  and c.levelid=:Levelid and c.specialityid=:Specialityid ) a, (select themeid,count(themeid) yxselectedmax from "
                        + "lw_student_theme where writebatchid=:WriteBatchid group by themeid) b, (select a.themeid,count(b.studentcode) yxlcenterselectedmax from "
                        + "lw_student_theme a, (select studentcode from student_lcenter where lcentercode=:Lcentercode and iscurrentcenter='Y') b where "
                        + "a.studentcode=b.studentcode and a.writebatchid=:WriteBatchid group by a.themeid) c where a.themeid=b.themeid(+) and a.themeid=c.themeid(+) "
                        + "and a.themeid not in (select distinct themeid from LW_BATCH_THEME_LCENTER   where writebatchid=:WriteBatchid  and themeid in(select themeid from lw_batch_theme where writebatchid=:WriteBatchid)) "
                        + "union  "
                        + "select a.*,b.yxselectedmax,c.yxlcenterselectedmax from (select a.themeid,a.title,b.selectedmax,b.lcenterselectedmax from "
                        + "lw_theme a,lw_batch_theme b,lw_batch_theme_sandl c where a.themeid=b.themeid and b.themeid=c.themeid and b.writebatchid=c.writebatchid and "
                        + "c.writebatchid=:WriteBatchid  and c.levelid=:Levelid and c.specialityid=:Specialityid ) a, (select themeid,count(themeid) yxselectedmax from "
                        + "lw_student_theme where writebatchid=:WriteBatchid group by themeid) b, (select a.themeid,count(b.studentcode) yxlcenterselectedmax from "
                        + "lw_student_theme a, (select studentcode from student_lcenter where lcentercode=:Lcentercode and iscurrentcenter='Y') b where "
                        + "a.studentcode=b.studentcode and a.writebatchid=:WriteBatchid group by a.themeid) c where a.themeid=b.themeid(+) and a.themeid=c.themeid(+) "
                        + "and a.themeid in (select distinct themeid from LW_BATCH_THEME_LCENTER   where writebatchid=:WriteBatchid and lcentercode =:Lcentercode  and themeid in(select themeid from lw_batch_theme where writebatchid=:WriteBatchid))";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // Each distinct placeholder is bound once; every repeated :WriteBatchid and
            // :Lcentercode in both halves of the UNION takes the same value.
            oOracleParameterCollection.Add("Writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("Levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("Specialityid", OracleType.VarChar).Value = ht["specialityid"];
            oOracleParameterCollection.Add("Lcentercode", OracleType.VarChar).Value = ht["lcentercode"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 查询某个主题(自定义主题)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable CanSelectThemeOne(Hashtable ht)
        {
            // Same counts as the first half of CanSelectTheme, narrowed to one themeid and without
            // the learning-centre restriction test, so a centre-restricted theme is returned here
            // even for a centre it is not listed for.
            strSQL = "select a.*,b.yxselectedmax,c.yxlcenterselectedmax from (select a.themeid,a.title,b.selectedmax,b.lcenterselectedmax from "
                    + "lw_theme a,lw_batch_theme b,lw_batch_theme_sandl c where a.themeid=b.themeid and b.themeid=c.themeid and b.writebatchid=c.writebatchid and "
                    + "c.writebatchid=:WriteBatchid and c.levelid=:Levelid and c.specialityid=:Specialityid) a, (select themeid,count(themeid) yxselectedmax from "
                    + "lw_student_theme where writebatchid=:WriteBatchid group by themeid) b, (select a.themeid,count(b.studentcode) yxlcenterselectedmax from "
                    + "lw_student_theme a, (select studentcode from student_lcenter where lcentercode=:Lcentercode and iscurrentcenter='Y') b where "
                    + "a.studentcode=b.studentcode and a.writebatchid=:Writebatchid group by a.themeid) c where a.themeid=b.themeid(+) and a.themeid=c.themeid(+) and a.themeid=:Themeid";




            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("Writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("Levelid", OracleType.VarChar).Value = ht["levelid"];
            oOracleParameterCollection.Add("Specialityid", OracleType.VarChar).Value = ht["specialityid"];
            oOracleParameterCollection.Add("Lcentercode", OracleType.VarChar).Value = ht["lcentercode"];
            oOracleParameterCollection.Add("Themeid", OracleType.VarChar).Value = ht["themeid"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }


        #endregion

        #region 查询学生是否申请毕业论文写作

        /// <summary>
        /// 查询学生是否申请毕业论文写作
        /// </summary>
        /// <param name="sWriteBatchid"></param>
        /// <param name="sStudentCode"></param>
        /// <returns></returns>
        public DataTable GetStudentStatus(string sWriteBatchid, string sStudentCode)
        {
            // Returns the student's enrolment row for the batch; an empty table means no
            // application exists for that batch.
            strSQL = "select * from lw_batch_student where writebatchid=:WriteBatchid and studentcode=:StudentCode ";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("Writebatchid", OracleType.VarChar).Value = sWriteBatchid;
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 新增学生选择的主题

        /// <summary>
        /// 新增学生选择的主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool AddStudentTheme(Hashtable ht)
        {
            // Same keys as AddApplyTopics, but the values go to lw_Student_Theme_I instead.
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("v_studentcode", OracleType.VarChar).Value = ht["STUDENTCODE"];
            oOracleParameterCollection.Add("v_themeid", OracleType.VarChar).Value = ht["THEMEID"];
            oOracleParameterCollection.Add("v_writebatchid", OracleType.VarChar).Value = ht["WRITEBATCHID"];
            oOracleParameterCollection.Add("v_sequenceid", OracleType.VarChar).Value = ht["SEQUENCEID"];
            oOracleParameterCollection.Add("v_customthesistheme", OracleType.VarChar).Value = ht["CustomThesisTheme"];

            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                // The procedure decides how the theme row is stored; this method only reports the
                // helper's bool.
                bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_Theme_I", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return bSuccess;
        }

        #endregion

        #region 修改学生选择的主题

        /// <summary>
        /// 修改学生选择的主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool ModifyStudentTheme(Hashtable ht)
        {
            // Carries both the current and the replacement theme id and sequence id, so
            // lw_Student_Theme_U receives old and new values in one call; all six keys must be
            // set.
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("v_studentcode", OracleType.VarChar).Value = ht["STUDENTCODE"];
            oOracleParameterCollection.Add("v_CURTHEMEID", OracleType.VarChar).Value = ht["CURTHEMEID"];
            oOracleParameterCollection.Add("v_CHGTHEMEID", OracleType.VarChar).Value = ht["CHGTHEMEID"];
            oOracleParameterCollection.Add("v_writebatchid", OracleType.VarChar).Value = ht["WRITEBATCHID"];
            oOracleParameterCollection.Add("v_CURSEQUENCEID", OracleType.VarChar).Value = ht["CURSEQUENCEID"];
            oOracleParameterCollection.Add("v_CHGSEQUENCEID", OracleType.VarChar).Value = ht["CHGSEQUENCEID"];


            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                // Runs lw_Student_Theme_U in a single call, so whatever swap it performs is left
                // to the procedure.
                bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_Theme_U", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return bSuccess;
        }

        #endregion

        #region 删除学生选择的主题

        /// <summary>
        /// 删除学生选择的主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool DeleteStudentTheme(Hashtable ht)
        {
            // Removes one selected theme through lw_Student_SelectTheme_D, identified by student,
            // theme, batch and sequence.
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("v_studentcode", OracleType.VarChar).Value = ht["STUDENTCODE"];
            oOracleParameterCollection.Add("v_THEMEID", OracleType.VarChar).Value = ht["THEMEID"];
            oOracleParameterCollection.Add("v_writebatchid", OracleType.VarChar).Value = ht["WRITEBATCHID"];
            oOracleParameterCollection.Add("v_sequenceid", OracleType.VarChar).Value = ht["SEQUENCEID"];


            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_SelectTheme_D", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return bSuccess;
        }

        /// <summary>
        /// 删除学生申请的主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool DeleteStudentApplyTheme(Hashtable ht)
        {
            // Takes the same four keys as DeleteStudentTheme but calls lw_Student_Theme_D, so the
            // two deletes differ only in the procedure they run.
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("v_studentcode", OracleType.VarChar).Value = ht["STUDENTCODE"];
            oOracleParameterCollection.Add("v_THEMEID", OracleType.VarChar).Value = ht["THEMEID"];
            oOracleParameterCollection.Add("v_writebatchid", OracleType.VarChar).Value = ht["WRITEBATCHID"];
            oOracleParameterCollection.Add("v_sequenceid", OracleType.VarChar).Value = ht["SEQUENCEID"];


            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_Theme_D", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return bSuccess;
        }

        #endregion

        #region 检查学生选择的主题是否已公布结果


        /// <summary>
        /// 检查学生学习选择的主题是否已公布结果
        /// </summary>
        /// <returns></returns>
        public bool checkStudentTheme(Hashtable ht)
        {
            // Looks for the batch only when ISSELECTEDRESULTISSUE equals the string '1'; null or
            // any other value gives no row.
            strSQL = "select * from JW_THESIS_WRITEBATCH where writebatchid=:WRITEBATCHID and ISSELECTEDRESULTISSUE='1'";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WRITEBATCHID", OracleType.VarChar).Value = ht["WRITEBATCHID"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            // True when at least one row matched, that is, the batch exists with the flag set to
            // '1'.
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            else return false;
        }

        #endregion

        #region 检查是否已初始化毕业论文

        /// <summary>
        /// 检查是否已初始化毕业论文
        /// </summary>
        /// <returns></returns>
        public bool IsThesisCompose(Hashtable ht)
        {
            // Keys here are mixed case (WriteBatchID, StudentCode), unlike the upper-case keys of
            // the theme procedures above.
            strSQL = "select * from lw_student_theme where writebatchid=:WriteBatchID and studentcode=:StudentCode";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            // True as soon as the student has any lw_student_theme row in the batch, however many.
            if (dt != null && dt.Rows.Count > 0)
            {
                return true;
            }
            else return false;
        }

        #endregion

        #region 判断批次是否已公布主题结果，并获取论文写作要流经的环节

        /// <summary>
        /// 判断批次是否已公布主题结果
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable IsSelectedResultIssue(Hashtable ht)
        {
            // Returns the full batch row regardless of any flag; the caller reads the issue flags
            // and other columns itself.
            strSQL = "select * from jw_thesis_writebatch where writebatchid=:WriteBatchID";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }


        /// <summary>
        /// 获取毕业论文写作要流经的环节(全部)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetAllWriteTache(Hashtable ht)
        {
            // All stages of the batch in tacheindex order, with no date filter.
            strSQL = "select * from lw_batch_writetache where writebatchid=:WriteBatchID order by tacheindex";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取毕业论文写作要流经的环节(当前时间)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetWriteTache(Hashtable ht)
        {
            // Adds the batch's graderectype to every stage row and includes READWRITENUM. No time
            // filter is applied, so every stage of the batch comes back, ordered by tacheindex.
            strSQL = "select a.writebatchid,a.writetacheid,a.tachename,a.tacheindex,a.stusubmitbtime,a.stusubmitetime,a.ismust,b.graderectype,a.READWRITENUM " +
                "from lw_batch_writetache a,jw_thesis_writebatch b where a.writebatchid=b.writebatchid and a.writebatchid=:WriteBatchID " +
                "order by tacheindex";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取毕业论文写作要流经的环节(当前时间)
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetWriteSingleTache(Hashtable ht)
        {
            // Narrows GetWriteTache to one stage id; READWRITENUM is not among the selected
            // columns here.
            strSQL = "select a.writebatchid,a.writetacheid,a.tachename,a.tacheindex,a.stusubmitbtime,a.stusubmitetime,a.ismust,b.graderectype from lw_batch_writetache a," +
                "jw_thesis_writebatch b where a.writebatchid=b.writebatchid and a.writebatchid=:WriteBatchID and a.WRITETACHEID =:WriteTacheID " +
                "order by tacheindex";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            oOracleParameterCollection.Add("WriteTacheID", OracleType.VarChar).Value = ht["WriteTacheID"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 获取学生定稿前主题/写作信息等

        /// <summary>
        /// 获取学生定稿前主题/写作信息等
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentThemeWrite(Hashtable ht)
        {
            // b keeps, for each studentthemewriteid, the tacheremark row(s) with the highest
            // readwritenum. Because b is inner-joined, a submission with no remark rows is left
            // out. readwritenum is the stage's configured value; alreadyreadwritenum counts
            // remarks with isteacherread 'Y' in either case. For example 3 remarks with 2 read
            // gives 2. The custom theme is outer-joined.
            strSQL = " select a.* ,c.TITLE CUSTOMTHESISTHEME,decode(c.APPLYSTATE,0,'等待审核',1,'审核通过',2,'审核不通过') APPLYSTATE,"
                    + "b.submitnum submitnumnew,b.teacherremark teacherremarknew,b.teacherremarktime teacherremarktimenew " +
                        ",(select readwritenum from lw_batch_writetache where writebatchid=a.writebatchid and writetacheid=a.writetacheid) readwritenum " +
                        ",(select count(*) from lw_student_tacheremark where studentthemewriteid=a.studentthemewriteid and upper(isteacherread)='Y') alreadyreadwritenum " +
                        "from lw_student_themewrite a, " +
                        "(select a1.* from  lw_student_tacheremark a1,(select max(readwritenum) readwritenum,studentthemewriteid from lw_student_tacheremark " +
                        "group by studentthemewriteid) b1 " +
                        "where a1.studentthemewriteid=b1.studentthemewriteid and a1.readwritenum=b1.readwritenum) b," +
                        "lw_student_customtheme c " +
                        "where a.studentthemewriteid=b.studentthemewriteid and a.writebatchid=c.writebatchid(+) and a.studentcode=c.studentcode(+) " +
                        "and a.writebatchid=:WriteBatchID and a.studentcode=:StudentCode";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();


            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 获取学生每个环节的教师的批语和打开路径

        /// <summary>
        /// 获取学生每个环节的教师的批语和打开路径
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentThemeWriteEachComment(Hashtable ht)
        {
            // One row per remark, newest readwritenum first. maxNum is 'Y' on the remark whose
            // READWRITENUM equals the number of teacher-read remarks. For example with 2 read, the
            // remark numbered 2 gets 'Y'. The outer join keeps a submission with no remarks as one
            // row; its null READWRITENUM never equals a count, so it gets 'N'.
            strSQL = " select a.teacherreadsavepath,b.*,decode(READWRITENUM,(select count(*) from lw_student_tacheremark where studentthemewriteid =a.studentthemewriteid and upper(isteacherread)='Y'),'Y','N') maxNum from lw_student_themewrite a," +
            "lw_student_tacheremark b where a.studentthemewriteid=b.studentthemewriteid(+) and a.writebatchid=:WriteBatchID and a.studentcode=:StudentCode and a.WRITETACHEID=:WriteTacheID order by READWRITENUM desc";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();


            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            oOracleParameterCollection.Add("WriteTacheID", OracleType.VarChar).Value = ht["WriteTacheID"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 定稿前查看学生选择的主题信息

        /// <summary>
        /// 定稿前查看学生选择的主题信息
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentCompose(Hashtable ht)
        {
            // The finalized theme is inner-joined to student, base info, theme and batch; teacher
            // and custom theme are outer-joined. A theme with no teacher assigned still returns,
            // with null truename and teacherid. decode maps numeric APPLYSTATE 0, 1 and 2 to the
            // review labels. The decodes on auditingremark, applytime and auditingtime carry no
            // default, so those three columns come back NULL.
            strSQL = "select a.studentcode,a.themeid,a.writebatchid,f.batchcode,f.batchname writebatchname,f.StuSelectedMax,f.applyBTime,f.applyETime,dd.realname,a.assigntype,b.title, c.truename,c.teacherid,e.TITLE customthesistheme,decode(e.APPLYSTATE,0,'等待审核',1,'审核通过',2,'审核不通过') APPLYSTATE,decode(e.auditingremark,null,'') auditingremark,decode(e.applytime,null,'') applytime,decode(e.auditingtime,null,'') auditingtime " +
                            " from lw_student_theme_finally a,lw_theme b,jc_teacherinfo c,student d,studentbaseinfo dd,lw_student_customtheme e,jw_thesis_writebatch f where a.studentcode=:StudentCode and a.writebatchid=:WriteBatchID and a.studentcode=d.studentcode and d.openstuno=dd.openstuno and a.themeid=b.themeid and a.writebatchid=f.writebatchid " +
                "and a.teacherid=c.teacherid(+) and a.writebatchid=e.writebatchid(+) " +
                "and a.studentcode=e.studentcode(+)";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();


            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 学生终稿查看主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetStudentFinalCompose(Hashtable ht)
        {
            // Covers every batch of the student, not one batch, and adds FINALAUDITMARK columns
            // from lw_batch_student plus the batch's ismarkissue. lw_batch_student is
            // inner-joined, so a finalized theme without an enrolment row is left out. Rows come
            // back in descending writebatchid order.
            strSQL = "select a.studentcode,a.themeid,a.writebatchid,f.batchcode,f.batchname writebatchname,f.StuSelectedMax,f.applyBTime,f.applyETime,dd.realname,a.assigntype,b.title, c.truename,c.teacherid,e.TITLE customthesistheme,decode(e.APPLYSTATE,0,'等待审核',1,'审核通过',2,'审核不通过') APPLYSTATE,decode(e.auditingremark,null,'') auditingremark,decode(e.applytime,null,'') applytime,decode(e.auditingtime,null,'') auditingtime,g.FINALAUDITMARK,g.FINALAUDITMARKMEMO,g.FINALAUDITMARKTIME,f.ismarkissue " +
                        "from lw_student_theme_finally a,lw_theme b,jc_teacherinfo c,student d,studentbaseinfo dd,lw_student_customtheme e,jw_thesis_writebatch f,lw_batch_student g " +
                        "where a.studentcode=:StudentCode and a.studentcode=d.studentcode and a.studentcode=g.studentcode and a.writebatchid=g.writebatchid and d.openstuno=dd.openstuno and a.themeid=b.themeid and a.writebatchid=f.writebatchid " +
                        "and a.teacherid=c.teacherid(+) and a.writebatchid=e.writebatchid(+) " +
                        "and a.studentcode=e.studentcode(+) order by writebatchid desc";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();


            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        #endregion

        #region 获取总体环节类型的获评结果集
        /// <summary>
        /// 获取总体环节类型的获评结果集
        /// </summary>
        /// <param name="sGraderecType"></param>
        /// <returns></returns>
        public DataTable GetGraderecordType(string sGraderecType)
        {
            // Lists the conversion entries (name and percentmark) of one grade record type,
            // highest percentmark first; an unknown type gives an empty table.
            strSQL = "select b.name,b.percentmark from dic_graderecordtype a,dic_graderecordtype_conversion b where a.graderectype=:GraderecType and a.graderectype=b.graderectype order by b.percentmark desc";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("graderectype", OracleType.VarChar).Value = sGraderecType;

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }
        #endregion

        #region 与指导教师对话

        /// <summary>
        /// 获取学生与教师对话
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetTopic(Hashtable ht)
        {
            // Every dialogue row for the student in the batch, highest topicid first.
            strSQL = "select * from lw_themewrite_topic where writebatchid=:WriteBatchID and studentcode=:StudentCode order by topicid desc";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];
            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取批次是否已发布成绩
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable isGradeIssue(Hashtable ht)
        {
            // Matches only the exact lower-case value 'y'; an empty result means the batch has no
            // published marks by this test.
            strSQL = "select * from JW_THESIS_WRITEBATCH where WRITEBATCHID=:WriteBatchID and ISMARKISSUE='y'";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WriteBatchID", OracleType.VarChar).Value = ht["WriteBatchID"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }


        /// <summary>
        /// 删除某条对话
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool DeleteTopic(Hashtable ht)
        {
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // The topic id is declared Int32, so the Hashtable value must convert to an integer
            // when bound.
            oOracleParameterCollection.Add("v_topicid", OracleType.Int32).Value = ht["topicid"];


            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {

                bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_Topic_D", oOracleParameterCollection);
                dbh.CloseDb();
            }

            return bSuccess;
        }


        /// <summary>
        /// 新增指导老师与学生对话
        /// </summary>
        /// <param name="l_htKey"></param>
        /// <param name="l_sRen"></param>
        /// <param name="l_sText"></param>
        /// <returns></returns>
        public bool SetTeacherTopic(Hashtable l_htKey, string l_sRen, string l_sText)
        {
            bool l_bRet = false;
            // Changes the caller's Hashtable: "submit" and, below, "studentcode" are removed, so
            // the same table no longer holds them after this call.
            l_htKey.Remove("submit");
            //StudentCode 为 "allstudent"时表示老师添加给所有学生  
            string l_sStudentCode = "";
            // A missing key leaves l_sStudentCode empty; a present key is trimmed before use.
            if (l_htKey.Contains("studentcode"))
            {
                l_sStudentCode = l_htKey["studentcode"].ToString().Trim();
                l_htKey.Remove("studentcode");
            }

            // An empty or missing student code returns false without touching the database.
            if (l_sStudentCode != "")
            {
                // The literal "allstudent" sends the text to every student via
                // lw_Student_TeacherTopic_I, which takes no role and no student list. Exceptions
                // from this branch are not caught here and reach the caller.
                if (l_sStudentCode == "allstudent")
                {
                    OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();
                    oOracleParameterCollection.Add("v_WriteBatchid", OracleType.Number).Value = l_htKey["writebatchid"];            // writebatchid 
                    oOracleParameterCollection.Add("v_Teacherid", OracleType.Number).Value = l_htKey["teacherid"];                    // teacherid 
                    oOracleParameterCollection.Add("v_Themeid", OracleType.Number).Value = l_htKey["themeid"];                        // themeid 
                    oOracleParameterCollection.Add("v_Text", OracleType.VarChar).Value = l_sText; // topic

                    OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
                    l_bRet = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_TeacherTopic_I", oOracleParameterCollection);
                    dbh.CloseDb();

                }
                else
                {
                    // Any other code is passed as v_StudentCodes together with the role from
                    // l_sRen; any exception in this branch is swallowed and reported as false.
                    try
                    {
                        OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();
                        oOracleParameterCollection.Add("v_ThemeId", OracleType.Number).Value = l_htKey["themeid"];            // themeid
                        oOracleParameterCollection.Add("v_TeacherId", OracleType.Number).Value = l_htKey["teacherid"];                    // teacherid
                        oOracleParameterCollection.Add("v_WritebatchId", OracleType.Number).Value = l_htKey["writebatchid"];                        // writebatchid
                        oOracleParameterCollection.Add("v_TopicType", OracleType.VarChar).Value = l_sRen; // Topictype
                        oOracleParameterCollection.Add("v_Topic", OracleType.VarChar).Value = l_sText;   //Topic
                        oOracleParameterCollection.Add("v_StudentCodes", OracleType.VarChar).Value = l_sStudentCode; // StudentCodes

                        using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
                        {
                            l_bRet = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_TeacherTopic_Ins", oOracleParameterCollection);
                            dbh.CloseDb();
                        }
                    }
                    catch
                    {
                        l_bRet = false;
                    }
                }
            }
            return l_bRet;
        }


        /// <summary>
        /// 与指导老师对话回复
        /// </summary>
        /// <param name="sTopicId"></param>
        /// <param name="sRen"></param>
        /// <param name="sText"></param>
        /// <param name="sState"></param>
        /// <returns></returns>
        public bool SetTeacherTopic(string sTopicId, string sRen, string sText, string sState)
        {
            bool l_bRet = false;
            // "reply" sets the text, its timestamp and TEACHERREPLYSTATE '1' on whichever side
            // sRen names. Any value other than "teacher" is taken as the student side.
            if (sState == "reply")
            {
                if (sRen == "teacher")
                {
                    strSQL = "update lw_themewrite_topic set teachertopic=:TopicText,teachertime=sysdate,TEACHERREPLYSTATE='1' where topicid=:TopicId";
                }
                else
                {
                    strSQL = "update lw_themewrite_topic set studenttopic=:TopicText,studenttime=sysdate,TEACHERREPLYSTATE='1' where topicid=:TopicId";
                }
            }
            else
            {
                // Outside reply mode only the teacher may rewrite their text, and the reply state
                // is left as it is.
                if (sRen == "teacher")
                {
                    strSQL = "update lw_themewrite_topic set teachertopic=:TopicText,teachertime=sysdate where topicid=:TopicId";
                }
                else
                {
                    // A non-reply call for any role other than "teacher" returns false before any
                    // SQL runs.
                    return l_bRet;
                }
            }

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();
            // Null text or id is sent as DBNull instead of being left unset; a null TopicId
            // matches no row.
            oOracleParameterCollection.Add("TopicText", OracleType.VarChar).Value = (object)sText ?? DBNull.Value;
            oOracleParameterCollection.Add("TopicId", OracleType.VarChar).Value = (object)sTopicId ?? DBNull.Value;


            using (OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn))
            {
                l_bRet = dbh.ExecuteNonQuery(CommandType.Text, strSQL, oOracleParameterCollection);
                dbh.CloseDb();
            }

            return l_bRet;
        }
        #endregion



        #endregion

        #region 毕业论文写作环节

        /// <summary>
        ///获取毕业论文环节
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetOneWriteTache(Hashtable ht)
        {
            // Ordering by tacheindex has no effect when batch and stage id identify one row; the
            // result is still returned as a table.
            strSQL = "select * from lw_batch_writetache where writebatchid=:writebatchid and writetacheid=:writetacheid order by tacheindex";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("writebatchid", OracleType.VarChar).Value = ht["writebatchid"];
            oOracleParameterCollection.Add("writetacheid", OracleType.VarChar).Value = ht["writetacheid"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;
        }

        /// <summary>
        /// 新增论文阶段
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool AddStudentThemeWrite(Hashtable ht)
        {
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // Batch and stage ids are declared Number while the rest are VarChar, so the Hashtable
            // values for those two must be numeric.
            oOracleParameterCollection.Add("v_StudentSubmitSavePath", OracleType.VarChar).Value = ht["StudentSubmitSavePath"];
            oOracleParameterCollection.Add("v_WriteTacheid", OracleType.Number).Value = ht["WriteTacheid"];
            oOracleParameterCollection.Add("v_WriteBatchid", OracleType.Number).Value = ht["WriteBatchid"];
            oOracleParameterCollection.Add("v_StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            oOracleParameterCollection.Add("v_GraderecType", OracleType.VarChar).Value = ht["GraderecType"];
            oOracleParameterCollection.Add("v_OperateRole", OracleType.VarChar).Value = ht["OperateRole"];
            oOracleParameterCollection.Add("v_OperateMan", OracleType.VarChar).Value = ht["OperateMan"];
            oOracleParameterCollection.Add("v_StuThesisTheme", OracleType.VarChar).Value = ht["StuThesisTheme"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            // lw_Student_ThemeWrite_I creates the stage submission; unlike the methods above, no
            // using block wraps this helper, and only CloseDb is called.
            bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_ThemeWrite_I", oOracleParameterCollection);
            dbh.CloseDb();

            return bSuccess;
        }

        /// <summary>
        /// 12更新论文阶段
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool UpdateStudentThemeWrite(Hashtable ht)
        {
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // Targets an existing submission by StudentThemeWriteID and passes the new SubmitNum,
            // so the caller supplies the count instead of the procedure reading it.
            oOracleParameterCollection.Add("v_StudentThemeWriteID", OracleType.Number).Value = ht["StudentThemeWriteID"];
            oOracleParameterCollection.Add("v_SubmitNum", OracleType.Number).Value = ht["SubmitNum"];
            oOracleParameterCollection.Add("v_StudentSubmitSavePath", OracleType.VarChar).Value = ht["StudentSubmitSavePath"];
            oOracleParameterCollection.Add("v_OperateRole", OracleType.VarChar).Value = ht["OperateRole"];
            oOracleParameterCollection.Add("v_OperateMan", OracleType.VarChar).Value = ht["OperateMan"];
            oOracleParameterCollection.Add("v_StuThesisTheme", OracleType.VarChar).Value = ht["StuThesisTheme"];

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_ThemeWrite_U", oOracleParameterCollection);
            dbh.CloseDb();

            return bSuccess;
        }


        #region 自定义主题申请 处理

        /// <summary>
        ///  该批次是否没有开启自定义主题
        /// </summary>
        /// <param name="sWriteBatch"></param>
        /// <returns></returns>
        public bool isNotCustomThesisTheme(string sWriteBatch)
        {
            // Same query as noAuditIsAllowWrite; only the inspected column differs.
            strSQL = "select writebatchid,isopencustomtitle,noauditisallowwrite from JW_THESIS_WRITEBATCH where writebatchid=:WRITEBATCHID";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WRITEBATCHID", OracleType.VarChar).Value = sWriteBatch;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            // True only when exactly one batch row exists and isopencustomtitle reads "0". A NULL
            // column becomes "" through ToString and so gives false, and so does a missing batch.
            if (dt.Rows.Count == 1)
            {
                if (dt.Rows[0]["isopencustomtitle"].ToString() == "0")
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 该批次已审核的论文是否不能退审
        /// </summary>
        /// <param name="sWriteBatch"></param>
        /// <returns></returns>
        public bool noAuditIsAllowWrite(string sWriteBatch)
        {
            // Reads the same three columns as isNotCustomThesisTheme but decides on
            // noauditisallowwrite.
            strSQL = "select writebatchid,isopencustomtitle,noauditisallowwrite from JW_THESIS_WRITEBATCH where writebatchid=:WRITEBATCHID";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("WRITEBATCHID", OracleType.VarChar).Value = sWriteBatch;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            // True only for exactly one row whose noauditisallowwrite reads "0"; NULL, any other
            // value or no row yields false.
            if (dt.Rows.Count == 1)
            {
                if (dt.Rows[0]["noauditisallowwrite"].ToString() == "0")
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 修改自定义论文申请主题
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public bool ModifyCustomTitle(Hashtable ht)
        {
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // The batch id goes as Number and the title as VarChar to lw_Student_CustomTitle_U.
            oOracleParameterCollection.Add("v_WriteBatchid", OracleType.Number).Value = ht["WriteBatchid"];
            oOracleParameterCollection.Add("v_StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            oOracleParameterCollection.Add("v_CustomTitle", OracleType.VarChar).Value = ht["CustomTitle"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "lw_Student_CustomTitle_U", oOracleParameterCollection);
            dbh.CloseDb();

            return bSuccess;
        }

        #endregion

        #region 查询学生的历史批次

        /// <summary>
        /// 查询学生的历史批次
        /// </summary>
        /// <returns></returns>
        public DataTable GetStudentHistoryBatch(Hashtable ht)
        {
            // Lists every batch the student has an enrolment row in, newest writebatchid first;
            // the unqualified studentcode resolves to lw_batch_student.
            strSQL = "select b.WRITEBATCHID,b.BATCHCODE from lw_batch_student a,JW_THESIS_WRITEBATCH b " +
                " where studentcode=:StudentCode " +
                " and a.writebatchid=b.writebatchid order by b.WRITEBATCHID desc";


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            return dt;

        }

        #endregion

        #region 查询学生是否已打印过申请毕业论文表
        /// <summary>
        /// 查询学生是否已打印 网上申请毕业论文表
        /// </summary>
        /// <param name="sStudentCode"></param>
        /// <param name="sWriteBatch"></param>
        /// <returns></returns>
        public bool isNotExistUnderLineWriteList(string sStudentCode, string sWriteBatch)
        {
            // Checks lw_UnderLineWriteList for a row matching both student and batch.
            strSQL = "select * from lw_UnderLineWriteList where studentcode=:StudentCode and writebatchid=:WRITEBATCHID";




            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("StudentCode", OracleType.VarChar).Value = sStudentCode;
            oOracleParameterCollection.Add("WRITEBATCHID", OracleType.VarChar).Value = sWriteBatch;


            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();
            // Returns true when such a row exists and false when none does.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else return false;

        }
        #endregion



        #region 优秀毕业论文选择

        /// <summary>
        /// 根据所在函授站 查询该函授站对应的优秀论文的涉及的专业列表
        /// </summary>
        /// <param name="sUniversitycode"></param>
        /// <returns></returns>
        public DataTable GetSpecialityByUniversity(string sUniversitycode)
        {
            // DISTINCT lists each speciality once among enrolment rows at the given site whose
            // student appears anywhere in lw_excellentthesis. For example, five such students in
            // one speciality give one row.
            strSQL = "select distinct b.specialityid,b.name as sname from lw_batch_student a,jw_speciality b "
               + "where a.studentcode in(select studentcode from lw_excellentthesis) and UNIVERSITYCODE=:Universitycode "
               + "and a.specialityid=b.specialityid";

            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            oOracleParameterCollection.Add("Universitycode", OracleType.VarChar).Value = sUniversitycode;

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();

            return dt;

        }

        /// <summary>
        /// 根据所在函授站和专业查询该函授站对应该专业的优秀论文详细信息
        /// </summary>
        /// <param name="sUniversitycode"></param>
        /// <param name="sSpecialityID"></param>
        /// <param name="sTheme">主题</param>
        /// <param name="sStuThesisTheme">学生论文主题</param>
        /// <param name="sStudentName"></param>
        /// <returns></returns>
        public DataTable GetExcellentThesis(string sUniversitycode, string sSpecialityID, string sTheme, string sStuThesisTheme, string sStudentName)
        {
            // Each optional filter adds a SQL fragment here and, under the same condition below,
            // its bind parameter; the two checks must stay in step or a placeholder goes unbound.
            string sWhere = "";
            // "*" means any speciality, so no speciality condition is added.
            if (sSpecialityID != "*")
            {
                sWhere = " and b.specialityid=:SpecialityID";
            }
            // An empty string skips a text filter. The LIKE '%'||:x||'%' form matches the value
            // anywhere in the column, so "data" also finds "big data analysis".
            if (sTheme != "")
            {
                sWhere += " and d.title like '%'||:ThemeName||'%'";
            }
            if (sStuThesisTheme != "")
            {
                sWhere += " and a.STUTHESISTHEME like '%'||:StuThesisTheme||'%'";
            }
            if (sStudentName != "")
            {
                sWhere += " and c.REALNAME like '%'||:StudentName||'%'";
            }

            // Restricts to theses whose student's recruit batch belongs to the given site, then
            // appends the optional filters. The speciality name comes from a scalar subquery per
            // row, and no ORDER BY is applied.
            strSQL = "select a.excellentthesisid,a.STUDENTCODE,b.specialityid,(select name from jw_speciality where SPECIALITYID=b.SPECIALITYID) specialityname,c.REALNAME,d.TITLE ThemeName,STUTHESISTHEME,DOWNLOADNUM,SAVEPATH from lw_excellentthesis a,student b,studentbaseinfo c,lw_theme d "
                + "where a.STUDENTCODE=b.STUDENTCODE and b.OPENSTUNO=c.OPENSTUNO and a.THEMEID=d.THEMEID and RECRUITBATCHID "
                + "in(select RECRUITBATCHID from zs_recruit_batch where UNIVERSITYCODE=:Universitycode)" + sWhere;


            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();

            // Since parameters bind by name, the order they are added in does not have to match
            // the order the fragments were appended.
            oOracleParameterCollection.Add("Universitycode", OracleType.VarChar).Value = sUniversitycode;
            if (sSpecialityID != "*")
            {
                oOracleParameterCollection.Add("SpecialityID", OracleType.VarChar).Value = sSpecialityID;
            }
            if (sTheme != "")
            {
                oOracleParameterCollection.Add("ThemeName", OracleType.VarChar).Value = sTheme;
            }
            if (sStuThesisTheme != "")
            {
                oOracleParameterCollection.Add("StuThesisTheme", OracleType.VarChar).Value = sStuThesisTheme;
            }
            if (sStudentName != "")
            {
                oOracleParameterCollection.Add("StudentName", OracleType.VarChar).Value = sStudentName;
            }

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = dbh.ExecuteDataTable(CommandType.Text, strSQL, oOracleParameterCollection);
            dbh.CloseDb();

            return dt;
        }


        /// <summary>
        /// 点击后编辑下载次数
        /// </summary>
        /// <param name="excellentthesisid"></param>
        /// <returns></returns>
        public bool UpdateDownloadNum(string excellentthesisid)
        {
            bool bSuccess = false;
            OracleParameterCollection oOracleParameterCollection = new OracleParameterCollection();
            // The thesis id goes as VarChar; how the count changes is decided inside
            // LW_ExcellentThesis_U.
            oOracleParameterCollection.Add("v_ExcellentThesisID", OracleType.VarChar).Value = excellentthesisid;

            OracleHelper dbh = new OracleHelper(ConnectionString.OracleConn);
            bSuccess = dbh.ExecuteNonQuery(CommandType.StoredProcedure, "LW_ExcellentThesis_U", oOracleParameterCollection);
            dbh.CloseDb();

            return bSuccess;
        }


        #endregion

        #endregion
    }

}
