/*
 * Reads and writes degree-application data in an Oracle database: degree batches, a student's
 * applications, and the degree conditions of a student's teaching plan set beside the student's
 * own marks. Each public method builds an OracleParameterCollection of named bind values and runs
 * one SQL text or stored procedure through a helper opened on ConnectionString.OracleConn inside a
 * using block. It then returns a DataTable, a bool or an output message. The upper-case methods
 * work on jw_* tables and the jwDegree_Operate procedure, while the lower-case ones use dem_*
 * tables and the pkg_dem_apply procedures. Query text passes through the shared strSQL field,
 * which each method that uses it reassigns before use.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.OracleClient;
namespace TALRENIX.LMS.DataAccess.Oracle.StudentGraduate
{
    public class StudentDegreeDataAccess
    {
        /// <summary>
        /// Holds the SQL text being built and is shared by all query methods on the instance. Each
        /// method starts it with a plain assignment rather than +=, so no clause from an earlier
        /// call carries into the next query.
        /// </summary>
        private string strSQL = "";

        /// <summary>
        /// 获取学位批次明细
        /// </summary>
        /// <param name="l_sUniversityCode">学校代码</param>
        /// <param name="l_sStatus">批次状态</param>
        /// <param name="l_bOnlyActive">是否只获取近期</param>
        /// <returns></returns>
        public DataTable GetDegreeBatchs(string l_sUniversityCode, string l_sStatus, bool l_bOnlyActive,bool l_bOnlyApplyDate)
        {
            // Stays null only if the helper hands back no table; the helper's result goes to the
            // caller unchanged, with no row checks here.
            DataTable _dt = null;

            //构造参数集            
            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            // University code is the one filter that is always bound. Each optional filter below
            // adds its parameter and its clause together, which keeps the collection and the text
            // in step. For example, status "1", l_bOnlyActive true and l_bOnlyApplyDate false give
            // "...universitycode=:UniversityCode and gb.status=:Status and
            // to_char(gb.enddate,...)>=:OnlyActive..." with three parameters: UniversityCode,
            // Status and OnlyActive.
            _parameterCollection.Add("UniversityCode", OracleType.VarChar).Value = l_sUniversityCode;
            strSQL = "select gb.degreebatchid,gb.universitycode,gb.batchcode,gb.batchname,gb.remark,gb.status,gb.startdate,gb.enddate,";
            // decode turns status '1' into the first label and any other status, null included,
            // into the second, returned as column statusname.
            strSQL+=" decode(gb.status,'1','开启','关闭') statusname,";
            strSQL += " gb.applystartdate,gb.applyenddate";
            strSQL += " from jw_degree_batch gb where  gb.universitycode=:UniversityCode ";
            // Only the empty string skips the status filter; any other value is compared with
            // gb.status as a Char parameter.
            if ("" != l_sStatus)
            {
                _parameterCollection.Add("Status", OracleType.Char).Value = l_sStatus ;
                strSQL += " and gb.status=:Status";
            }
            if (l_bOnlyActive)
            {
                // Today is bound as yyyy-MM-dd text and the table dates are formatted the same
                // way, so string comparison follows date order. The one :OnlyActive value is used
                // on both sides, which keeps batches whose start-to-end range contains today with
                // both ends inclusive, so a batch ending today still matches.
                _parameterCollection.Add("OnlyActive", OracleType.VarChar).Value = System.DateTime.Now.ToString("yyyy-MM-dd");
                strSQL += " and to_char(gb.enddate,'yyyy-mm-dd')>=:OnlyActive and to_char(gb.startdate,'yyyy-mm-dd')<=:OnlyActive";
            }
            if (l_bOnlyApplyDate)
            {
                // Same pattern as the active filter, but on the application window: applystartdate
                // <= today <= applyenddate. The two flags are independent, so when both are set a
                // batch must satisfy both ranges.
                _parameterCollection.Add("OnlyApplyDate", OracleType.VarChar).Value = System.DateTime.Now.ToString("yyyy-MM-dd"); 
                strSQL += " and to_char(gb.applyenddate,'yyyy-mm-dd')>=:OnlyApplyDate  and to_char(gb.applystartdate,'yyyy-mm-dd')<=:OnlyApplyDate ";
            }
            // Sorted by batch id, highest first.
            strSQL += " order by gb.degreebatchid desc ";
            

            // The helper is created for each call and disposed when the using block ends; CloseDb
            // runs just before that.
            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper =  new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                _dt = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                oracleHelper.CloseDb();
            }

            return _dt;
        }

        /// <summary>
        /// 学生学位申请情况
        /// </summary>
        /// <param name="l_sStudentCode"></param>
        /// <returns></returns>
        public DataTable GetDegreeStudentInfo(string l_sStudentCode)
        {
            DataTable _dt = null;

            //构造参数集
            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            // Gives one row per application of the student, each joined to its batch for the batch
            // code and name; a student with no application gets no rows.
            _parameterCollection.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;                        
            // applystatus '1' and '2' get their own labels and any other value, null included,
            // gets the third, as applystatusname. degreestatus '1' gets one label and any other
            // value the other, as degreestatusname. a.* keeps every application column, so the
            // result's shape follows the table.
            strSQL = "select  a.*,b.batchcode,b.batchname,decode(a.applystatus,'1','审核通过','2','审核未通过','申请') applystatusname,decode(degreestatus,'1','获得学位','待审核') degreestatusname ";
            strSQL += " from jw_degree_apply a,jw_degree_batch b where a.studentcode=:StudentCode and a.degreebatchid=b.degreebatchid";

            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                _dt = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                oracleHelper.CloseDb();
            }

            return _dt;
        }

        /// <summary>
        /// 学位学历申请条件
        /// </summary>
        /// <param name="l_sStudentCode">学生代码</param>
        /// <param name="l_iGraduateType">是否发修改成绩</param>
        /// <returns></returns>
        public DataTable GetStudentDegreeConditionInfo(string l_sStudentCode, int l_iGraduateType)
        {
            // Runs five queries on one helper. In order they read the student's current teaching
            // plan, the course rules of the student's university, the plan's graduation limits and
            // the student's credit summary. The last lists the plan's degree conditions, whose
            // studentmark column is filled from that summary. A missing table or an empty result
            // in any of the first four steps returns null at once; returning inside the using
            // block still disposes the helper, though CloseDb is then skipped.
            string _sTeachPlanID = "";
            DataTable _dt = null;
            //构造参数集            
            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            _parameterCollection.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;

            // The plan is the one for the student's recruit batch whose level and speciality match
            // the student's current study record (ISCURRENTSTUDY 'y' in either case). If several
            // rows match, only the first teachplanid is kept.
            strSQL = " select teachplanid from JW_TEACHPLAN_INFO a,student b,zs_studyspeciality c "
                   + " where a.recruitbatchid=b.recruitbatchid and  b.studentcode=:StudentCode "
                   + " and a.levelid=c.levelid and a.specialityid=c.specialityid " 
                   + " and b.studentcode=c.studentcode and lower(c.ISCURRENTSTUDY)='y'";
            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                _dt = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                if (null != _dt)
                {
                    if (_dt.Rows.Count > 0)
                    {
                        _sTeachPlanID = _dt.Rows[0]["teachplanid"].ToString();                        
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //毕业审核按课程类型审核，修改成按是否通过毕业审核方式
                int _ICreditAudit = 0;
                int _IGraduateAudit = 0;
                // Selects the course rule rows of the university that the student's recruit batch
                // belongs to. The collection from the first query is reused as it is, because this
                // text also binds only :StudentCode.
                strSQL = "Select * from uni_courserule_nlearn where universitycode " +
                    " in (select universitycode from zs_recruit_batch a,student b where b.recruitbatchid=a.recruitbatchid and b.studentcode=:StudentCode )";
                _dt = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                if (null != _dt)
                {
                    if (_dt.Rows.Count > 0)
                    {
                        // Only the first rule row is read. int.Parse throws a FormatException when
                        // GraduateAudit or CreditAudit is null or not a whole number, because its
                        // text then does not parse.
                        _IGraduateAudit = int.Parse(_dt.Rows[0]["GraduateAudit"].ToString());
                        _ICreditAudit = int.Parse(_dt.Rows[0]["CreditAudit"].ToString());
                        
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                // A fresh collection is built because this query binds :TeachPlanID instead of
                // :StudentCode; the id found earlier goes as text into a Number-typed parameter.
                _parameterCollection = new OracleParameterCollection();       
                _parameterCollection.Add("TeachPlanID", OracleType.Number).Value = _sTeachPlanID;
                strSQL = "Select GraduateHighLim,GraduateLowLim from JW_TEACHPLAN_INFO where teachplanid=:TeachPlanID";
                _dt = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                string _sHigh = "";
                string _sLow = "";
                if (null != _dt)
                {
                    if (_dt.Rows.Count > 0)
                    {
                        _sHigh = _dt.Rows[0]["GraduateHighLim"].ToString();
                        _sLow = _dt.Rows[0]["GraduateLowLim"].ToString();
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }

                //学生学分中包含英语等单独学分
                string _sStudentCredit = "Select a.*,"
                    + "h.BXGETCH,"
                    + " h.XXGETCH,"
                    + "h.MXGETCH,"
                    + "h.DXCH,"
                    + "h.SUMGETCH,"
                    + "h.SUMCHOOSECH,"
                    + "h.CURSTUDYCH,"
                    + "h.CURSTUDYCOURSENO,"
                    + "h.SUMJHWCH,"
                    + "h.SUMJHWGETCH,"
                    + "h.AVGBXGETFINALGRADE,"
                    + "h.AVGXXGETFINALGRADE, "
                    + "h.AVGGETFINALGRADE,"
                    + "h.AVGUNITFINALGRADE,"
                    + "h.ENGLISHGRADE,"
                    + "h.THESISGRADE,"
                    + "h.REPEATSTUDYGETCH,"
    + "nvl((SELECT min(nvl(stucou.finalgrade,0)) FROM JW_STUDENT_COURSE stucou,JW_TPLAN_COURSEINFO cou "
    + "WHERE stucou.studentcode=a.studentcode AND cou.courseid =stucou.courseid  AND cou.teachplanid =stucou.teachplanid AND stucou.coursestat = '02' AND cou.cousortcode = '01' "
    + " AND stucou.studycoumode in ('06','07','01')),0) minbxfinalgrade,"
    + "nvl((SELECT min(nvl(stucou.finalgrade,0)) avgxxfg FROM JW_STUDENT_COURSE stucou,JW_TPLAN_COURSEINFO cou "
    + "WHERE stucou.studentcode=a.studentcode AND cou.courseid =stucou.courseid AND  "
    + "cou.teachplanid =stucou.teachplanid AND stucou.coursestat = '02' AND cou.cousortcode ='02' AND stucou.studycoumode in ('06','07','01')),0) minxxfinalgrade"
    + " from studentinfo_v a,sum_studentcredithour h "
                    + " where  a.studentcode=h.studentcode and a.studentcode=:StudentCode ";

                
                // The credit query above joins the student view with the credit-hour summary and
                // adds two computed columns, minbxfinalgrade and minxxfinalgrade. These hold the
                // lowest final grade among the student's courses with coursestat '02' and study
                // mode '06', '07' or '01', for course sort '01' and '02' respectively. A null
                // grade counts as 0, and no matching course also gives 0. The query binds
                // :StudentCode again, hence this new collection.
                _parameterCollection = new OracleParameterCollection();
                _parameterCollection.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
                DataTable _dtStudentCredit = oracleHelper.ExecuteDataTable(CommandType.Text, _sStudentCredit, _parameterCollection);
                if (null == _dtStudentCredit)
                {
                    return null;                    
                }
                // Only row 0 of this table is used below, so the student needs a row in both
                // joined sources for the method to go on.
                if (_dtStudentCredit.Rows.Count == 0)
                {
                    return null;
                }


                // Selects conditions of type '3' linked to the plan, ordered by code. Column 0 is
                // conditioncode, mark is the plan's value, and studentmark is a placeholder column
                // written in the loop below.
                _parameterCollection = new OracleParameterCollection();
                _parameterCollection.Add("TeachPlanID", OracleType.Number).Value = _sTeachPlanID;
                strSQL = " select a.conditioncode,b.name,a.mark mark, '' studentmark, b.attribute from "
                        + " jw_tplan_degreeinfo a,dic_degreecondition b "
                        + " where "
                        + " a.conditioncode=b.conditioncode and b.conditiontype='3' and a.teachplanid =:TeachPlanID "
                        + " order by a.conditioncode";
                _dt = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);

                // Each listed condition code copies one column of the student's summary row into
                // studentmark as text. For example, a row with code 18 receives bxgetch and a row
                // with code 26 receives thesisgrade. Codes without a case keep whatever the query
                // put in studentmark.
                foreach (DataRow dr in _dt.Rows)
                {
                    switch (dr[0].ToString())
                    {
                        case "17":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["sumchoosech"].ToString(); break;
                        case "18":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["bxgetch"].ToString(); break;
                        case "19":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["minbxfinalgrade"].ToString(); break;////"19", "毕修课程最低成绩"
                        case "20":
                           dr["studentmark"] = _dtStudentCredit.Rows[0]["avgbxgetfinalgrade"].ToString(); break;////"20", "毕修课程平均成绩"
                        case "21":
                            dr["studentmark"] =_dtStudentCredit.Rows[0]["xxgetch"].ToString(); break;////"21", "限选课程学分"
                        case "22":
                           dr["studentmark"] = _dtStudentCredit.Rows[0]["minxxfinalgrade"].ToString(); break;////"22", "限选课程最低成绩"
                        case "23":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["avgxxgetfinalgrade"].ToString(); break;////"23", "限选课程平均成绩"
                        case "24":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["ENGLISHGRADE"].ToString(); break;////"24", "外语课程成绩"
                        case "25":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["avgunitfinalgrade"].ToString(); break;////"25", "平均课程成绩"
                        case "26":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["thesisgrade"].ToString(); break;////"26", "毕业论文（设计）成绩"
                        case "29":
                            dr["studentmark"] = _dtStudentCredit.Rows[0]["repeatstudygetch"].ToString(); break;////"29", "创新课程学分"

                    }
                }

                // Reached only when all five queries return rows; the early returns above skip it.
                oracleHelper.CloseDb();
            }

            return _dt;
        }

        /// <summary>
        /// 操作学生学位申请
        /// </summary>
        /// <param name="l_hSelfCommand"></param>
        /// <param name="l_sOperateInfo"></param>
        /// <returns></returns>
        public bool OpereteStudentApplyDegree(Hashtable l_hSelfCommand, out string l_sOperateInfo)
        {
            // The default success text is overwritten by v_operatereturn once the procedure
            // returns, so callers see the procedure's own text.
            l_sOperateInfo = "成功完成操作";
            bool _bState = false;

            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            // Each value is read from the hashtable by a fixed key; a missing key gives null.
            _parameterCollection.Add("v_studentcode", OracleType.VarChar).Value = l_hSelfCommand["studentcode"];
            _parameterCollection.Add("v_applystatus", OracleType.Char).Value = l_hSelfCommand["applystatus"];
            _parameterCollection.Add("v_degreestatus", OracleType.Char).Value = l_hSelfCommand["degreestatus"];
            _parameterCollection.Add("v_datumpath", OracleType.VarChar).Value = l_hSelfCommand["datumpath"];
            _parameterCollection.Add("v_auditinfo", OracleType.VarChar).Value = l_hSelfCommand["auditinfo"];
             _parameterCollection.Add("v_degreebatchid", OracleType.Number).Value = l_hSelfCommand["degreebatchid"];
            // Output for the procedure's result text, sized to 100 characters.
            _parameterCollection.Add("v_operatereturn", OracleType.VarChar, 100).Direction = System.Data.ParameterDirection.Output;

            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                oracleHelper.ExecuteNonQuery(CommandType.StoredProcedure, "jwDegree_Operate", _parameterCollection);
                l_sOperateInfo = _parameterCollection["v_operatereturn"].Value.ToString(); ;
                oracleHelper.CloseDb();

                // Only the exact text "1" counts as success and any other text gives false; either
                // way the text itself is returned through l_sOperateInfo.
                if (l_sOperateInfo == "1") _bState = true;
            }

            return _bState;
        }

        /// <summary>
        /// 获取学生学位学历得分，根据学士申请条件
        /// </summary>
        /// <param name="l_sStudentCode"></param>
        /// <returns></returns>
        public DataTable getStudentDegreeConditionData(string l_sStudentCode)
        {
            DataTable _dtRst = null;

            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            _parameterCollection.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            // Finds the degree condition through the teaching plan that matches the student's
            // recruit batch, level and speciality, and the condition's status batch must also
            // equal the student's. A student with no matching plan or condition gets no rows, and
            // several matches give several rows.
            strSQL = string.Format(@"
select a.DegreeCourseMinMark, a.DegreeCourseAvgMark, a.DegreeEnglishMark, a.ThesisMark, a.DissertationMark, a.MarkupExamCredit, a.Other 
from dem_DegreeCondition a inner join jw_teachplan_info b on a.teachplanid = b.teachplanid 
inner join student c on b.recruitbatchid = c.recruitbatchid and b.levelid = c.levelid and b.specialityid= c.specialityid 
    and a.statusBatchID = c.statusbatchid
where c.studentcode = :StudentCode ");

            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                _dtRst = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                oracleHelper.CloseDb();
            }

            return _dtRst;
        }

        /// <summary>
        /// 获取学位申请批次（参数可以按是否是有效批次进行过滤，是否允许报名过滤）
        /// </summary>
        /// <param name="l_sUniversityCode"></param>
        /// <param name="l_sStatus"></param>
        /// <param name="l_sAllowApply"></param>
        /// <returns></returns>
        public DataTable getDegreeBatchData(string l_sUniversityCode, string l_sStatus, string l_sAllowApply)
        {
            DataTable _dtRst = null;

            // A null or empty status or allow-apply value skips that filter. When allow-apply is
            // exactly "1", a clause requiring sysdate between ApplyBDate and ApplyEDate is added
            // as well, and between includes both ends. For example, status "" and allow-apply "1"
            // give " and AllowApply = :AllowApply  and sysdate between ApplyBDate and ApplyEDate
            // ", with only UniversityCode and AllowApply bound.
            string _sqlWhere = "";
            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            _parameterCollection.Add("UniversityCode", OracleType.VarChar).Value = l_sUniversityCode;
            if (!string.IsNullOrEmpty(l_sStatus))
            {
                _parameterCollection.Add("Status", OracleType.VarChar).Value = l_sStatus;
                _sqlWhere += " and Status = :Status ";
            }
            if (!string.IsNullOrEmpty(l_sAllowApply))
            {
                _parameterCollection.Add("AllowApply", OracleType.VarChar).Value = l_sAllowApply;
                _sqlWhere += " and AllowApply = :AllowApply ";
                if (l_sAllowApply == "1")
                {
                    _sqlWhere += " and sysdate between ApplyBDate and ApplyEDate ";                        
                }                
            }
            
            // {0} receives only the fixed clause text built above, while all values stay in bind
            // parameters. The two apply dates come back as yyyy-MM-dd text, and the newest
            // CreateDate comes first.
            strSQL = string.Format(@"
select BatchID, BatchCode, BatchName, to_char(ApplyBDate, 'yyyy-MM-dd') ApplyBDate, to_char(ApplyEDate, 'yyyy-MM-dd') ApplyEDate 
from dem_Batch where UniversityCode = :UniversityCode {0} order by CreateDate desc ", _sqlWhere);

            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                _dtRst = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                oracleHelper.CloseDb();
            }
            return _dtRst;
        }

        /// <summary>
        /// 获取学生的学位申请信息
        /// </summary>
        /// <param name="l_sStudentCode"></param>
        /// <returns></returns>
        public DataTable getStudentDegreeApplyInfoData(string l_sStudentCode)
        {
            DataTable _dtRst = null;
            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            _parameterCollection.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;

            // Gives one row per application of the student, joined to its batch, oldest
            // application first; the batch's AllowApply flag and apply dates are included in each
            // row.
            strSQL = string.Format(@"
select a.BatchID, a.FinalAuditStatus, b.BatchCode, a.CreateDate ApplyDate, b.AllowApply, b.ApplyBDate, b.ApplyEDate 
from dem_apply a inner join dem_batch b on a.batchid = b.batchid 
where a.studentcode = :StudentCode 
order by a.CreateDate ");

            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                _dtRst = oracleHelper.ExecuteDataTable(CommandType.Text, strSQL, _parameterCollection);
                oracleHelper.CloseDb();
            }
            return _dtRst;

        }

        /// <summary>
        /// 增加学生的学位申请信息
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="_Message"></param>
        /// <returns></returns>
        public DataTable setStudentApplyData(Hashtable ht, out string _Message)
        {
            // The loop below copies the fourteen recognised keys out of the hashtable into local
            // strings. Unknown keys are ignored, absent keys keep their initial value, and a key
            // that is present with a null value throws a NullReferenceException at ToString.
            _Message = "";
            DataTable _dtRst = null;

            string procname = @"pkg_dem_apply.pr_dem_apply_add";
            string _p_batchid = "";
            string _p_studentcodes = "";
            string _p_universitycode = "";
            string _p_lcentername = "";
            string _p_lcentercode = "";
            string _p_recruitbatchid = "";
            string _p_statusbatchid = "";
            string _p_levelid = "";
            string _p_specialityid = "";
            string _p_studentstyle = "";
            string _p_studentname = "";
            string _p_universitystuno = "";
            string _p_applytypecode = "";
            string _p_operateman = "";

            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            foreach (DictionaryEntry o in ht)
            {
                if (o.Key.ToString() == "p_batchid") _p_batchid = o.Value.ToString();
                if (o.Key.ToString() == "p_studentcodes") _p_studentcodes = o.Value.ToString();
                if (o.Key.ToString() == "p_universitycode") _p_universitycode = o.Value.ToString();
                if (o.Key.ToString() == "p_lcentername") _p_lcentername = o.Value.ToString();
                if (o.Key.ToString() == "p_lcentercode") _p_lcentercode = o.Value.ToString();
                if (o.Key.ToString() == "p_recruitbatchid") _p_recruitbatchid = o.Value.ToString();
                if (o.Key.ToString() == "p_statusbatchid") _p_statusbatchid = o.Value.ToString();
                if (o.Key.ToString() == "p_levelid") _p_levelid = o.Value.ToString();
                if (o.Key.ToString() == "p_specialityid") _p_specialityid = o.Value.ToString();
                if (o.Key.ToString() == "p_studentstyle") _p_studentstyle = o.Value.ToString();
                if (o.Key.ToString() == "p_studentname") _p_studentname = o.Value.ToString();
                if (o.Key.ToString() == "p_universitystuno") _p_universitystuno = o.Value.ToString();
                if (o.Key.ToString() == "p_applytypecode") _p_applytypecode = o.Value.ToString();
                if (o.Key.ToString() == "p_operateman") _p_operateman = o.Value.ToString();
            }            

            // The order of these Add calls matters: o_Message ends up at index 14 and is read back
            // by that index below. The four id parameters are typed Number but receive the string
            // values.
            _parameterCollection.Add("p_batchid", OracleType.VarChar).Value = _p_batchid;
            _parameterCollection.Add("p_studentcodes", OracleType.VarChar).Value = _p_studentcodes;
            _parameterCollection.Add("p_universitycode", OracleType.VarChar).Value = _p_universitycode;
            _parameterCollection.Add("p_lcentername", OracleType.VarChar).Value = _p_lcentername;
            _parameterCollection.Add("p_lcentercode", OracleType.VarChar).Value = _p_lcentercode;
            _parameterCollection.Add("p_recruitbatchid", OracleType.Number).Value = _p_recruitbatchid;
            _parameterCollection.Add("p_statusbatchid", OracleType.Number).Value = _p_statusbatchid;
            _parameterCollection.Add("p_levelid", OracleType.Number).Value = _p_levelid;
            _parameterCollection.Add("p_specialityid", OracleType.Number).Value = _p_specialityid;
            _parameterCollection.Add("p_studentstyle", OracleType.VarChar).Value = _p_studentstyle;
            _parameterCollection.Add("p_studentname", OracleType.VarChar).Value = _p_studentname;
            _parameterCollection.Add("p_universitystuno", OracleType.VarChar).Value = _p_universitystuno;
            _parameterCollection.Add("p_applytypecode", OracleType.VarChar).Value = _p_applytypecode;
            _parameterCollection.Add("p_operateman", OracleType.VarChar).Value = _p_operateman;
            _parameterCollection.Add("o_Message", OracleType.VarChar, 500).Direction = System.Data.ParameterDirection.Output;
            // There are two outputs: a message of up to 500 characters and a cursor; the DataSet's
            // first table is taken as the result.
            _parameterCollection.Add("o_Result", OracleType.Cursor).Direction = System.Data.ParameterDirection.Output;

            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                DataSet _dsRst = oracleHelper.ExecuteDataSet(CommandType.StoredProcedure, procname, _parameterCollection);
                // An empty first table still counts as a result, since any row count passes the
                // check; null is returned only when there is no DataSet or it holds no table.
                if (_dsRst != null && _dsRst.Tables.Count > 0 && _dsRst.Tables[0].Rows.Count >= 0)
                    _dtRst = _dsRst.Tables[0];
                else
                    _dtRst = null;
                // Index 14 is o_Message; a null Value leaves _Message as set at the start.
                if (_parameterCollection[14].Value != null) _Message = _parameterCollection[14].Value.ToString();
            }
            return _dtRst;
        }

        /// <summary>
        /// 删除学生的学位申请信息
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="_Message"></param>
        /// <returns></returns>
        public DataTable deleteApplyData(Hashtable ht, out string _Message)
        {
            // Same flow as setStudentApplyData, but it calls the delete procedure and takes
            // p_finalAuditstatus in place of p_applytypecode. Absent keys keep their initial
            // value, and a key present with a null value throws at ToString.
            _Message = "";
            DataTable _dtRst = null;

            string procname = @"pkg_dem_apply.pr_dem_apply_d";
            string _p_batchid = "";
            string _p_studentcodes = "";
            string _p_universitycode = "";
            string _p_lcentername = "";
            string _p_lcentercode = "";
            string _p_recruitbatchid = "";
            string _p_statusbatchid = "";
            string _p_levelid = "";
            string _p_specialityid = "";
            string _p_finalAuditstatus = "";
            string _p_studentstyle = "";
            string _p_studentname = "";
            string _p_universitystuno = "";
            string _p_operateman = "";

            OracleParameterCollection _parameterCollection = new OracleParameterCollection();
            foreach (DictionaryEntry o in ht)
            {
                if (o.Key.ToString() == "p_batchid") _p_batchid = o.Value.ToString();
                if (o.Key.ToString() == "p_studentcodes") _p_studentcodes = o.Value.ToString();
                if (o.Key.ToString() == "p_universitycode") _p_universitycode = o.Value.ToString();
                if (o.Key.ToString() == "p_lcentername") _p_lcentername = o.Value.ToString();
                if (o.Key.ToString() == "p_lcentercode") _p_lcentercode = o.Value.ToString();
                if (o.Key.ToString() == "p_recruitbatchid") _p_recruitbatchid = o.Value.ToString();
                if (o.Key.ToString() == "p_statusbatchid") _p_statusbatchid = o.Value.ToString();
                if (o.Key.ToString() == "p_levelid") _p_levelid = o.Value.ToString();
                if (o.Key.ToString() == "p_specialityid") _p_specialityid = o.Value.ToString();
                if (o.Key.ToString() == "p_finalAuditstatus") _p_finalAuditstatus = o.Value.ToString();
                if (o.Key.ToString() == "p_studentstyle") _p_studentstyle = o.Value.ToString();
                if (o.Key.ToString() == "p_studentname") _p_studentname = o.Value.ToString();
                if (o.Key.ToString() == "p_universitystuno") _p_universitystuno = o.Value.ToString();
                if (o.Key.ToString() == "p_operateman") _p_operateman = o.Value.ToString();
            }

            // This ordering again puts o_Message at index 14; p_finalAuditstatus sits at index 9,
            // where the add method has p_studentstyle.
            _parameterCollection.Add("p_batchid", OracleType.VarChar).Value = _p_batchid;
            _parameterCollection.Add("p_studentcodes", OracleType.VarChar).Value = _p_studentcodes;
            _parameterCollection.Add("p_universitycode", OracleType.VarChar).Value = _p_universitycode;
            _parameterCollection.Add("p_lcentername", OracleType.VarChar).Value = _p_lcentername;
            _parameterCollection.Add("p_lcentercode", OracleType.VarChar).Value = _p_lcentercode;
            _parameterCollection.Add("p_recruitbatchid", OracleType.Number).Value = _p_recruitbatchid;
            _parameterCollection.Add("p_statusbatchid", OracleType.Number).Value = _p_statusbatchid;
            _parameterCollection.Add("p_levelid", OracleType.Number).Value = _p_levelid;
            _parameterCollection.Add("p_specialityid", OracleType.Number).Value = _p_specialityid;
            _parameterCollection.Add("p_finalAuditstatus", OracleType.VarChar).Value = _p_finalAuditstatus;
            _parameterCollection.Add("p_studentstyle", OracleType.VarChar).Value = _p_studentstyle;
            _parameterCollection.Add("p_studentname", OracleType.VarChar).Value = _p_studentname;
            _parameterCollection.Add("p_universitystuno", OracleType.VarChar).Value = _p_universitystuno;
            _parameterCollection.Add("p_operateman", OracleType.VarChar).Value = _p_operateman;
            _parameterCollection.Add("o_Message", OracleType.VarChar, 500).Direction = System.Data.ParameterDirection.Output;
            _parameterCollection.Add("o_Result", OracleType.Cursor).Direction = System.Data.ParameterDirection.Output;

            using (TALRENIX.Oracle.Data.OracleHelper oracleHelper = new TALRENIX.Oracle.Data.OracleHelper(ConnectionString.OracleConn))
            {
                DataSet _dsRst = oracleHelper.ExecuteDataSet(CommandType.StoredProcedure, procname, _parameterCollection);
                // As in setStudentApplyData, an empty first table is returned as it is, and null
                // only means no DataSet or no table.
                if (_dsRst != null && _dsRst.Tables.Count > 0 && _dsRst.Tables[0].Rows.Count >= 0)
                    _dtRst = _dsRst.Tables[0];
                else
                    _dtRst = null;
                if (_parameterCollection[14].Value != null) _Message = _parameterCollection[14].Value.ToString();
            }

            return _dtRst;
        }


    }
}
