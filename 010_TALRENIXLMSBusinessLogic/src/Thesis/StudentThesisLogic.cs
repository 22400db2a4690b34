/*
 * Implements the student side of thesis work: applying to a writing batch, checking the
 * application conditions, choosing topics, submitting drafts per stage, talking with the
 * supervisor, and viewing history and excellent theses. Each instance owns its own
 * StudentThesisDataAccess. Most methods forward to it, and write methods turn its success flag
 * into a prompt returned through an out parameter. The heavier methods merge several query results
 * into one DataTable and compare dates against the database clock. StudentApplyInformation, or
 * GetStudent, produces the row that GetApplyCondition, GetApplyState, AddBatchStudent and
 * CanSelectTheme later read, so it has to be called first.
 */
using System;
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.Thesis;
namespace TALRENIX.LMS.BusinessLogic.Thesis
{
    /// <summary>
    /// 学生论文端业务类
    /// </summary>
    /// <FileName>StudentThesisLogic.cs</FileName>
    public class StudentThesisLogic
    {
        /// <summary>
        /// TALRENIX.LMS.DataAccess.Oracle.Thesis.StudentThesisDataAccess实例
        /// </summary>
        private StudentThesisDataAccess m_StudentDataAccess = new StudentThesisDataAccess();

        /// <summary>
        /// 获取批次是否已发布成绩
        /// </summary>
        /// <param name="ht">WriteBatchID</param>
        /// <returns></returns>
        public bool isGradeIssue(Hashtable ht)
        {
            // Any returned row counts as published; the row's contents are not inspected.
            return m_StudentDataAccess.isGradeIssue(ht).Rows.Count > 0;
        }

        /// <summary>
        /// 获取学生每个环节的教师的批语和打开路径
        /// </summary>
        /// <param name="ht">WriteBatchID、StudentCode、WriteTacheID</param>
        /// <returns></returns>
        public DataTable GetWriteTacheEachComment(Hashtable ht)
        {
            // 带上该环节的名称、顺序和成绩类型(批语页按环节显示成绩)
            DataTable dt = m_StudentDataAccess.GetStudentThemeWriteEachComment(ht);
            // dtTache holds the single stage, and its first row supplies the values copied below.
            DataTable dtTache = m_StudentDataAccess.GetWriteSingleTache(ht);
            foreach (DataColumn dc in dtTache.Columns)
            {
                if (!dt.Columns.Contains(dc.ColumnName))
                {
                    // Each column that dt lacks is added with the stage table's type and filled in
                    // every comment row from the stage's first row. When the stage query returns
                    // no rows the new columns stay DBNull. Columns that dt already has keep their
                    // own values.
                    dt.Columns.Add(dc.ColumnName, dc.DataType);
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dtTache.Rows.Count > 0)
                        {
                            dr[dc.ColumnName] = dtTache.Rows[0][dc];
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取成绩记录方式的等级
        /// </summary>
        /// <param name="sGraderecType"></param>
        /// <returns></returns>
        public DataTable GetGraderecordType(string sGraderecType)
        {
            return m_StudentDataAccess.GetGraderecordType(sGraderecType);
        }

        /// <summary>
        /// 新增指导老师与学生对话，对话人取哈希表的ren
        /// </summary>
        /// <param name="ht">查询字符串各项</param>
        /// <param name="sText"></param>
        /// <param name="sAlert"></param>
        /// <returns></returns>
        public bool SetTeacherTopic(Hashtable ht, string sText, out string sAlert)
        {
            // The speaker comes from the hashtable's "ren" entry; Convert.ToString turns a missing
            // entry into an empty string instead of throwing.
            bool bResult = m_StudentDataAccess.SetTeacherTopic(ht, Convert.ToString(ht["ren"]), sText);

            // sAlert is set on both outcomes, so callers can show it without checking bResult.
            sAlert = bResult == true ? "保存对话完成" : "保存对话出错!";

            return bResult;
        }

        /// <summary>
        /// 与指导老师对话回复
        /// </summary>
        /// <param name="sTopicId"></param>
        /// <param name="sRen"></param>
        /// <param name="sText"></param>
        /// <param name="sState"></param>
        /// <param name="sAlert"></param>
        /// <returns></returns>
        public bool SetTeacherTopic(string sTopicId, string sRen, string sText, string sState, out string sAlert)
        {
            // In this reply overload the topic, speaker and state arrive as arguments rather than
            // in a hashtable.
            bool bResult = m_StudentDataAccess.SetTeacherTopic(sTopicId, sRen, sText, sState);

            sAlert = bResult == true ? "保存对话完成" : "保存对话出错!";

            return bResult;
        }

        // The members below join several StudentThesisDataAccess queries into the one table a
        // page reads: the student's application row with its batch and application state
        // (StudentApplyInformation, GetStudent), the batch's stages with the student's submissions
        // (GetWriteTache), the chosen topic with the current stage (GetStudentCompose), and the
        // application conditions with the student's own values (GetApplyCondition). Times are read
        // from the database clock, as the pages do.

        /// <summary>
        /// 数据库系统时间
        /// </summary>
        private DateTime GetSystemTime()
        {
            // Reads the database's current time through a TeacherThesisDataAccess and parses the
            // first row's "time" value with DateTime.Parse under the current culture. An empty
            // result or unparsable text throws.
            return DateTime.Parse(new TeacherThesisDataAccess().GetSystemTime().Rows[0]["time"].ToString());
        }

        #region 论文申请

        /// <summary>
        /// 获取学生已申请的未公布的批次
        /// </summary>
        public DataTable GetApplyBatch(string sUniversityCode, string sStudentCode)
        {
            return m_StudentDataAccess.GetApplyBatch(sUniversityCode, sStudentCode);
        }

        /// <summary>
        /// 获取未公布的批次
        /// </summary>
        public DataTable GetNoIssueWritebatch(string sUniversityCode)
        {
            return m_StudentDataAccess.GetNoIssueWritebatch(sUniversityCode);
        }

        /// <summary>
        /// 获取学生所在层次专业可选的未公布的批次
        /// </summary>
        public DataTable GetNoIssueWritebatch(string sUniversityCode, string sStudentCode)
        {
            return m_StudentDataAccess.GetNoIssueWritebatch(sUniversityCode, sStudentCode);
        }

        /// <summary>
        /// 获取学生在指定批次的申请信息：学生、层次、专业、学习中心、论文课程状态，
        /// 加上批次(writebatchid、writebatchname、stuselectedmax、stuapplyetime)、
        /// 申请状态(applystate)和批次申请状态(writebatchstate，-1 表示申请时间已过)
        /// </summary>
        /// <param name="sStudentCode">学号</param>
        /// <param name="sWriteBatch">批次编号</param>
        /// <returns>没有学生或批次时为空表</returns>
        public DataTable StudentApplyInformation(string sStudentCode, string sWriteBatch)
        {
            DataTable dt = m_StudentDataAccess.GetStudentApplyInformation(sStudentCode);
            // The five columns are added before the emptiness check, so even an empty result has
            // the shape pages bind to.
            dt.Columns.Add("writebatchid");
            dt.Columns.Add("writebatchname");
            dt.Columns.Add("stuselectedmax");
            dt.Columns.Add("applystate");
            dt.Columns.Add("writebatchstate");
            if (dt.Rows.Count == 0)
            {
                return dt;
            }

            // "0" or nothing means no batch: GetWritebatch would list every batch of the university.
            DataTable dtBatch = null;
            // The batch is looked up within the student's own university, which comes from the
            // first row's universitycode.
            if (!string.IsNullOrEmpty(sWriteBatch) && sWriteBatch != "0")
            {
                dtBatch = m_StudentDataAccess.GetWritebatch(dt.Rows[0]["universitycode"].ToString(), sWriteBatch);
            }
            if (dtBatch == null || dtBatch.Rows.Count == 0)
            {
                // An unknown or missing batch empties the table, so callers get the same result as
                // for an unknown student.
                dt.Rows.Clear();
                return dt;
            }

            DataRow drBatch = dtBatch.Rows[0];
            // The apply state and the clock are read once, outside the loop, so every row gets the
            // same values.
            object oApplyState = m_StudentDataAccess.GetApplyState(sWriteBatch, sStudentCode);
            DateTime dtNow = GetSystemTime();
            foreach (DataRow dr in dt.Rows)
            {
                dr["writebatchid"] = drBatch["writebatchid"].ToString();
                dr["writebatchname"] = drBatch["batchname"].ToString();
                dr["stuselectedmax"] = drBatch["stuselectedmax"].ToString();
                dr["stuapplyetime"] = drBatch["stuapplyetime"];
                dr["applystate"] = GetApplyStateName(oApplyState);
                // Trace: a deadline earlier than the database time gives "-1", meaning the
                // application is closed. A later deadline, or no deadline at all, gives "0", so a
                // batch without a deadline stays open.
                dr["writebatchstate"] = (drBatch["stuapplyetime"] != DBNull.Value && Convert.ToDateTime(drBatch["stuapplyetime"]) < dtNow) ? "-1" : "0";
            }
            return dt;
        }

        /// <summary>
        /// 申请状态名称：没有申请记录为"尚未申请"，0 等待审核，1 审核通过，2 审核不通过
        /// </summary>
        private static string GetApplyStateName(object oApplyState)
        {
            // Both null and DBNull mean that the data layer found no application record.
            if (oApplyState == null || oApplyState == DBNull.Value)
            {
                return "尚未申请";
            }
            // Trace: "1" gives approved and "2" gives rejected; "0" and any other value fall to
            // the default and read as awaiting review.
            switch (oApplyState.ToString())
            {
                case "1":
                    return "审核通过";
                case "2":
                    return "审核不通过";
                default:
                    return "等待审核";
            }
        }

        /// <summary>
        /// 获取学生选题用的申请信息(同 StudentApplyInformation，含可选志愿数 StuSelectedMax)
        /// </summary>
        public DataTable GetStudent(string sStudentCode, string sWriteBatch)
        {
            // Returns the same table as StudentApplyInformation, including stuselectedmax, so the
            // topic pages and the application pages read identical rows.
            return StudentApplyInformation(sStudentCode, sWriteBatch);
        }

        /// <summary>
        /// 学生是否还可以申请该批次(还没有申请记录)
        /// </summary>
        /// <param name="drStudent">StudentApplyInformation 的行</param>
        /// <param name="sStudentCode">学号</param>
        public bool GetApplyState(DataRow drStudent, string sStudentCode)
        {
            object oApplyState = m_StudentDataAccess.GetApplyState(drStudent["writebatchid"].ToString(), sStudentCode);
            // True means the student may still apply. Only the absence of any record counts, so a
            // rejected application with state 2 still blocks a new one here.
            return oApplyState == null || oApplyState == DBNull.Value;
        }

        /// <summary>
        /// 获取批次对应学生层次专业的申请条件
        /// </summary>
        public DataTable GetThesisApplyCondition(Hashtable ht)
        {
            return m_StudentDataAccess.GetThesisApplyConfition(ht);
        }

        /// <summary>
        /// 获取学生的申请条件结果页：条件名称(conditionname)、比较方式(conditioncode)、
        /// 参考值(referencevalue)、学生的值(studentvalue)和是否满足(result：√ 或 ×)
        /// </summary>
        /// <param name="dtStudent">StudentApplyInformation 的结果</param>
        /// <param name="sStudentCode">学号</param>
        /// <returns>批次没有设置条件时为 null</returns>
        public DataTable GetApplyCondition(DataTable dtStudent, string sStudentCode)
        {
            // A null or empty student table, which StudentApplyInformation gives for an unknown
            // student or batch, yields null just as a batch without conditions does.
            if (dtStudent == null || dtStudent.Rows.Count == 0)
            {
                return null;
            }
            DataRow drStudent = dtStudent.Rows[0];
            Hashtable ht = new Hashtable();
            // Only the first student row is used; its batch, recruit batch, level and speciality
            // key the condition queries.
            ht.Add("writebatchid", drStudent["writebatchid"].ToString());
            ht.Add("recruitbatchid", drStudent["recruitbatchid"].ToString());
            ht.Add("levelid", drStudent["levelid"].ToString());
            ht.Add("specialityid", drStudent["specialityid"].ToString());
            ht.Add("StudentCode", sStudentCode);

            // 论文课程 03 为重修；已交论文费时费用条件换成一条按应交费用计算的条件
            bool bRetake = drStudent["coursestat"].ToString() == "03";
            // XzLwTuition is the thesis fee already paid. Missing or non-numeric values become 0
            // through ToDecimal, and 0 selects the no-fee branch.
            decimal dThesisFee = ToDecimal(m_StudentDataAccess.XzLwTuition(sStudentCode));
            DataTable dt;
            if (dThesisFee > 0)
            {
                DataTable dtFee = m_StudentDataAccess.Search4(ht);
                // The fee reference value from Search4 goes into Search6 or Search3 as text, and
                // falls back to "0" when there is no row.
                string sFee = dtFee.Rows.Count > 0 ? dtFee.Rows[0]["referencevalue"].ToString() : "0";
                dt = bRetake ? m_StudentDataAccess.Search6(ht, sFee) : m_StudentDataAccess.Search3(ht, sFee);
            }
            else
            {
                // Two flags select one of four queries: whether the fee is paid and whether the
                // course is a retake. For example, a retake student who has paid no fee gets
                // Search8.
                dt = bRetake ? m_StudentDataAccess.Search8(ht) : m_StudentDataAccess.Search7(ht);
            }
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }

            // The two display columns are added only after the empty check, so the null return
            // never carries them.
            dt.Columns.Add("studentvalue");
            dt.Columns.Add("result");
            foreach (DataRow dr in dt.Rows)
            {
                decimal dReference = ToDecimal(dr["referencevalue"]);
                decimal dValue;
                // The student's value is chosen by the condition's name text. A condition with any
                // other name falls to the default branch and is compared against the paid thesis
                // fee.
                switch (dr["conditionname"].ToString())
                {
                    case "应修最低学分":
                        dValue = ToDecimal(m_StudentDataAccess.ZdCredithour(sStudentCode));
                        break;
                    case "已获得学分数":
                        dValue = ToDecimal(m_StudentDataAccess.YhCredithour(sStudentCode));
                        break;
                    case "在读课程门数":
                        dValue = ToDecimal(m_StudentDataAccess.ZxCourse(sStudentCode));
                        break;
                    case "已选课学分":
                        dValue = ToDecimal(m_StudentDataAccess.XkCredithour(sStudentCode));
                        break;
                    case "重修论文学分":
                        // 学费余额要够重修论文学分的学费：参考值(学分)按每学分学费折成金额
                        DataTable dtTuition = m_StudentDataAccess.Search2(ht);
                        decimal dPerCredit = dtTuition.Rows.Count > 0 ? ToDecimal(dtTuition.Rows[0]["FactTuition"]) : 0;
                        dValue = ToDecimal(m_StudentDataAccess.XzTuition(sStudentCode));
                        // Trace: a reference of 5 credits at a FactTuition of 100 per credit
                        // becomes 500, which is compared with the tuition balance. The
                        // referencevalue column itself still shows 5. With no tuition row, the
                        // reference becomes 0.
                        dReference = dReference * dPerCredit;
                        break;
                    default:
                        // 论文写作费用、论文重修费用：已交的论文费
                        dValue = dThesisFee;
                        break;
                }
                // The value is formatted with "0.##": 12 shows as "12", 12.5 as "12.5" and 12.346
                // as "12.35".
                dr["studentvalue"] = dValue.ToString("0.##");
                // A failed condition only marks the row with ×; the loop goes on, so every
                // condition row is evaluated and shown.
                dr["result"] = Compare(dValue, dr["conditioncode"].ToString(), dReference) ? "√" : "×";
            }
            return dt;
        }

        /// <summary>
        /// 按比较方式比较学生的值与参考值
        /// </summary>
        private static bool Compare(decimal dValue, string sConditionCode, decimal dReference)
        {
            // The code is trimmed before matching, so padded codes still match. Any code other
            // than the four listed, "大于等于" included, falls to >=. For example, a value of 10
            // against a reference of 10 passes under the default but fails under "大于".
            switch (sConditionCode.Trim())
            {
                case "大于":
                    return dValue > dReference;
                case "等于":
                    return dValue == dReference;
                case "小于":
                    return dValue < dReference;
                case "小于等于":
                    return dValue <= dReference;
                default:
                    return dValue >= dReference;
            }
        }

        /// <summary>
        /// Converts through ToString and TryParse, so null, DBNull (which gives empty text) and
        /// non-numeric text all become 0 rather than throwing.
        /// </summary>
        private static decimal ToDecimal(object oValue)
        {
            decimal dValue;
            return (oValue != null && decimal.TryParse(oValue.ToString(), out dValue)) ? dValue : 0;
        }

        /// <summary>
        /// 提交论文申请：把论文课程加入学生选课并记录批次学生
        /// </summary>
        /// <param name="drStudent">StudentApplyInformation 的行</param>
        /// <param name="sStudentCode">学号</param>
        /// <param name="sAlert">提示信息</param>
        public bool AddBatchStudent(DataRow drStudent, string sStudentCode, out string sAlert)
        {
            DataRow drCourse = m_StudentDataAccess.GetStuCourse(sStudentCode);
            // Without a thesis course in the teaching plan, nothing is written and the application
            // is refused.
            if (drCourse == null)
            {
                sAlert = "注意：你的教学计划中没有毕业论文课程，不能申请！";
                return false;
            }
            Hashtable ht = new Hashtable();
            // The keys carry the v_ prefix passed to the data layer. The course values come from
            // GetStuCourse, and the recruit batch, level, speciality and batch come from the
            // StudentApplyInformation row. The student is recorded as the one who chose, and
            // v_needcharge, v_choosemantype and v_studycoumode are constants passed as they are.
            ht.Add("v_studentcode", sStudentCode);
            ht.Add("v_courseid", drCourse["courseid"].ToString());
            ht.Add("v_upbuildcourseid", drCourse["upbuildcourseid"].ToString());
            ht.Add("v_teachplanid", drCourse["teachplanid"].ToString());
            ht.Add("v_needcharge", "Y");
            ht.Add("v_chooseman", sStudentCode);
            ht.Add("v_choosemantype", "0");
            ht.Add("v_universitycode", drCourse["universitycode"].ToString());
            ht.Add("v_studycoumode", "06");
            ht.Add("v_recruitbatchid", drStudent["recruitbatchid"].ToString());
            ht.Add("v_levelid", drStudent["levelid"].ToString());
            ht.Add("v_specialityid", drStudent["specialityid"].ToString());
            ht.Add("v_writebatchid", drStudent["writebatchid"].ToString());
            bool bResult = m_StudentDataAccess.AddBatchStudent(ht);
            sAlert = bResult ? "注意：论文申请成功！" : "注意：论文申请失败！";
            return bResult;
        }

        /// <summary>
        /// 取消论文申请
        /// </summary>
        public bool DeleteBatchStudent(DataRow drStudent, string sStudentCode, out string sAlert)
        {
            // The whole StudentApplyInformation row is passed on, rather than a hashtable of keys.
            bool bResult = m_StudentDataAccess.DeleteBatchStudent(drStudent, sStudentCode);
            sAlert = bResult ? "取消申请成功！" : "取消申请失败！";
            return bResult;
        }

        /// <summary>
        /// 学生申请并保存论文主题
        /// </summary>
        public bool AddApplyTopics(Hashtable ht, out string sAlert)
        {
            // This uses the same prompt texts as AddStudentTheme, so the message alone does not
            // show which method ran.
            bool bResult = m_StudentDataAccess.AddApplyTopics(ht);
            sAlert = bResult ? "选题成功！" : "注意：选题失败！";
            return bResult;
        }

        #endregion

        #region 学生选题

        /// <summary>
        /// 获取毕业论文批次信息
        /// </summary>
        public DataTable GetThesisBatch(int iWriteBatchId)
        {
            return m_StudentDataAccess.GetThesisBatch(iWriteBatchId);
        }

        /// <summary>
        /// 该批次是否开启了自拟题目(isopencustomtitle 为 0)
        /// </summary>
        public bool isNotCustomThesisTheme(string sWriteBatch)
        {
            return m_StudentDataAccess.isNotCustomThesisTheme(sWriteBatch);
        }

        /// <summary>
        /// 自拟题目未审核通过时是否不允许写作
        /// </summary>
        public bool noAuditIsAllowWrite(string sWriteBatch)
        {
            return m_StudentDataAccess.noAuditIsAllowWrite(sWriteBatch);
        }

        /// <summary>
        /// 获取学生所选的主题
        /// </summary>
        public DataTable GetStudentTheme(string sWriteBatchid, string sStudentCode)
        {
            return m_StudentDataAccess.GetStudentTheme(sWriteBatchid, sStudentCode);
        }

        /// <summary>
        /// 获取学生可以选择的主题，含还可选人数 CanNum
        /// </summary>
        /// <param name="drStudent">GetStudent 的行</param>
        public DataTable CanSelectTheme(DataRow drStudent)
        {
            // The key fields come from the GetStudent row, and the raw topic list then gets the
            // CanNum column.
            return AddCanNum(m_StudentDataAccess.CanSelectTheme(GetThemeKey(drStudent)));
        }

        /// <summary>
        /// 获取学生可以选择的某个主题，含还可选人数 CanNum
        /// </summary>
        public DataTable CanSelectTheme(DataRow drStudent, string sThemeId)
        {
            Hashtable ht = GetThemeKey(drStudent);
            ht.Add("themeid", sThemeId);
            // The single-topic query receives the same four keys plus themeid.
            return AddCanNum(m_StudentDataAccess.CanSelectThemeOne(ht));
        }

        /// <summary>
        /// Builds the four-key filter shared by both CanSelectTheme overloads. Each call gets a new
        /// Hashtable, so adding themeid does not leak into other calls.
        /// </summary>
        private static Hashtable GetThemeKey(DataRow drStudent)
        {
            Hashtable ht = new Hashtable();
            ht.Add("writebatchid", drStudent["writebatchid"].ToString());
            ht.Add("levelid", drStudent["levelid"].ToString());
            ht.Add("specialityid", drStudent["specialityid"].ToString());
            ht.Add("lcentercode", drStudent["lcentercode"].ToString());
            return ht;
        }

        /// <summary>
        /// 没人选过的主题已选人数为 0；CanNum = 可选人数 - 已选人数
        /// </summary>
        private static DataTable AddCanNum(DataTable dt)
        {
            // Trace: a selectedmax of 5 with a DBNull yxselectedmax gives CanNum 5, and with 3
            // already chosen it gives 2. The per-centre count is set to 0 when missing but does
            // not enter CanNum.
            dt.Columns.Add("CanNum", typeof(decimal));
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["yxselectedmax"] == DBNull.Value) dr["yxselectedmax"] = 0;
                if (dr["yxlcenterselectedmax"] == DBNull.Value) dr["yxlcenterselectedmax"] = 0;
                dr["CanNum"] = ToDecimal(dr["selectedmax"]) - ToDecimal(dr["yxselectedmax"]);
            }
            return dt;
        }

        /// <summary>
        /// 查询学生是否申请了毕业论文写作
        /// </summary>
        public DataTable GetStudentStatus(string sWriteBatchid, string sStudentCode)
        {
            return m_StudentDataAccess.GetStudentStatus(sWriteBatchid, sStudentCode);
        }

        /// <summary>
        /// 新增学生选择的主题
        /// </summary>
        public bool AddStudentTheme(Hashtable ht, out string sAlert)
        {
            bool bResult = m_StudentDataAccess.AddStudentTheme(ht);
            sAlert = bResult ? "选题成功！" : "注意：选题失败！";
            return bResult;
        }

        /// <summary>
        /// 修改学生选择的主题(调整志愿顺序)
        /// </summary>
        public bool ModifyStudentTheme(Hashtable ht, out string sAlert)
        {
            bool bResult = m_StudentDataAccess.ModifyStudentTheme(ht);
            sAlert = bResult ? "调整选题顺序成功！" : "注意：调整选题顺序失败！";
            return bResult;
        }

        /// <summary>
        /// 删除学生选择的主题
        /// </summary>
        public bool DeleteStudentTheme(Hashtable ht, out string sAlert)
        {
            bool bResult = m_StudentDataAccess.DeleteStudentTheme(ht);
            sAlert = bResult ? "取消选题成功！" : "注意：取消选题失败！";
            return bResult;
        }

        /// <summary>
        /// 删除学生申请的主题
        /// </summary>
        public bool DeleteStudentApplyTheme(Hashtable ht, out string sAlert)
        {
            bool bResult = m_StudentDataAccess.DeleteStudentApplyTheme(ht);
            sAlert = bResult ? "取消选题成功！" : "注意：取消选题失败！";
            return bResult;
        }

        /// <summary>
        /// 选题结果是否已经公布
        /// </summary>
        public bool checkStudentTheme(Hashtable ht)
        {
            return m_StudentDataAccess.checkStudentTheme(ht);
        }

        /// <summary>
        /// 修改自拟题目
        /// </summary>
        public bool ModifyCustomTitle(Hashtable ht)
        {
            // The hashtable goes through as given; the return is the data layer's flag, with no
            // prompt.
            return m_StudentDataAccess.ModifyCustomTitle(ht);
        }

        /// <summary>
        /// 是否在线下写作名单中(在名单中的学生不能在网上写作)
        /// </summary>
        public bool isNotExistUnderLineWriteList(string sStudentCode, string sWriteBatch)
        {
            return m_StudentDataAccess.isNotExistUnderLineWriteList(sStudentCode, sWriteBatch);
        }

        #endregion

        #region 论文写作

        /// <summary>
        /// 是否已初始化毕业论文(学生在批次中有选题)
        /// </summary>
        public bool IsThesisCompose(Hashtable ht)
        {
            return m_StudentDataAccess.IsThesisCompose(ht);
        }

        /// <summary>
        /// 批次是否已公布选题结果(ISSELECTEDRESULTISSUE 为 1)
        /// </summary>
        public bool IsSelectedResultIssue(Hashtable ht)
        {
            DataTable dt = m_StudentDataAccess.IsSelectedResultIssue(ht);
            // No row, or any value other than "1", counts as not published.
            return dt.Rows.Count > 0 && dt.Rows[0]["isselectedresultissue"].ToString() == "1";
        }

        /// <summary>
        /// 获取批次的全部写作环节(按环节顺序)
        /// </summary>
        public DataTable GetComposeCourse(Hashtable ht)
        {
            return m_StudentDataAccess.GetAllWriteTache(ht);
        }

        /// <summary>
        /// 获取一个写作环节(writebatchid、writetacheid)
        /// </summary>
        public DataTable GetComposeCourseTache(Hashtable ht)
        {
            return m_StudentDataAccess.GetOneWriteTache(ht);
        }

        /// <summary>
        /// 获取批次的写作环节，每个环节带上学生在该环节的稿件、提交次数、成绩和评阅次数
        /// </summary>
        /// <param name="ht">WriteBatchID，StudentCode</param>
        public DataTable GetWriteTache(Hashtable ht)
        {
            // Starts from the batch's stage list, so stages without submissions still appear with
            // empty student columns.
            DataTable dt = m_StudentDataAccess.GetWriteTache(ht);
            DataTable dtWrite = m_StudentDataAccess.GetStudentThemeWrite(ht);
            foreach (DataColumn dc in dtWrite.Columns)
            {
                if (!dt.Columns.Contains(dc.ColumnName))
                {
                    // Submission columns are added only where the stage table lacks them, and
                    // shared names such as writetacheid keep the stage table's values.
                    dt.Columns.Add(dc.ColumnName, dc.DataType);
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                // Each stage row takes the submission rows that match it, but only DBNull cells
                // are filled. When several submissions match, the first fills the blanks and later
                // ones fill only cells that are still empty.
                foreach (DataRow drWrite in dtWrite.Select("writetacheid=" + dr["writetacheid"]))
                {
                    foreach (DataColumn dc in dtWrite.Columns)
                    {
                        if (dr[dc.ColumnName] == DBNull.Value)
                        {
                            dr[dc.ColumnName] = drWrite[dc];
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// 定稿前查看学生选择的主题，带上当前写作环节(tachename、stusubmitetime、tacheindex、ismust)
        /// 和学生在该环节填写的论文题目(stuthesistheme)；不在任何环节的提交时间内时这些列为空
        /// </summary>
        /// <param name="ht">WriteBatchID，StudentCode</param>
        public DataTable GetStudentCompose(Hashtable ht)
        {
            DataTable dt = m_StudentDataAccess.GetStudentCompose(ht);
            // These are the current-stage columns. They are added when missing, so the table keeps
            // one shape whether or not a stage is current.
            string[] sColumns = new string[] { "writetacheid", "tachename", "stusubmitbtime", "stusubmitetime", "tacheindex", "ismust", "stuthesistheme" };
            foreach (string sColumn in sColumns)
            {
                if (!dt.Columns.Contains(sColumn))
                {
                    dt.Columns.Add(sColumn);
                }
            }
            if (dt.Rows.Count == 0)
            {
                return dt;
            }

            // Reuses GetWriteTache, so both the stage times and the merged submission columns are
            // available for copying.
            DataTable dtTache = GetWriteTache(ht);
            DateTime dtNow = GetSystemTime();
            foreach (DataRow drTache in dtTache.Rows)
            {
                // A stage is current when both its times are set and the database time lies within
                // them, inclusive at both ends; stages missing either time are skipped.
                if (drTache["stusubmitbtime"] == DBNull.Value || drTache["stusubmitetime"] == DBNull.Value
                    || Convert.ToDateTime(drTache["stusubmitbtime"]) > dtNow || Convert.ToDateTime(drTache["stusubmitetime"]) < dtNow)
                {
                    continue;
                }
                foreach (DataRow dr in dt.Rows)
                {
                    foreach (string sColumn in sColumns)
                    {
                        if (dtTache.Columns.Contains(sColumn))
                        {
                            // Only columns present in the stage table are copied, as text. The
                            // first current stage in table order is copied into every row, and the
                            // loop then stops.
                            dr[sColumn] = drTache[sColumn].ToString();
                        }
                    }
                }
                break;
            }
            return dt;
        }

        /// <summary>
        /// 学生终稿查看主题
        /// </summary>
        public DataTable GetStudentFinalCompose(Hashtable ht)
        {
            return m_StudentDataAccess.GetStudentFinalCompose(ht);
        }

        /// <summary>
        /// 新增学生环节稿件
        /// </summary>
        public bool AddStudentThemeWrite(Hashtable ht, out string sAlert)
        {
            bool bResult = m_StudentDataAccess.AddStudentThemeWrite(ht);
            // Insert and update give the same prompt text, so the message does not tell which path
            // ran.
            sAlert = bResult ? "提交稿件成功！" : "提交稿件失败！";
            return bResult;
        }

        /// <summary>
        /// 更新学生环节稿件
        /// </summary>
        public bool UpdateStudentThemeWrite(Hashtable ht, out string sAlert)
        {
            bool bResult = m_StudentDataAccess.UpdateStudentThemeWrite(ht);
            sAlert = bResult ? "提交稿件成功！" : "提交稿件失败！";
            return bResult;
        }

        #endregion

        #region 与指导教师对话

        /// <summary>
        /// 获取学生与教师对话
        /// </summary>
        public DataTable GetTopic(Hashtable ht)
        {
            return m_StudentDataAccess.GetTopic(ht);
        }

        /// <summary>
        /// 删除某条对话
        /// </summary>
        public bool DeleteTopic(Hashtable ht, out string sAlert)
        {
            bool bResult = m_StudentDataAccess.DeleteTopic(ht);
            sAlert = bResult ? "删除对话成功！" : "删除对话失败！";
            return bResult;
        }

        #endregion

        #region 历史成绩、优秀论文

        /// <summary>
        /// 查询学生的历史批次，没有写过论文时为 null
        /// </summary>
        public DataTable GetStudentHistoryBatch(Hashtable ht)
        {
            DataTable dt = m_StudentDataAccess.GetStudentHistoryBatch(ht);
            // An empty history becomes null instead of an empty table, so callers must check for
            // null before reading rows.
            return dt.Rows.Count == 0 ? null : dt;
        }

        /// <summary>
        /// 函授站优秀论文涉及的专业
        /// </summary>
        public DataTable GetSpecialityByUniversity(string sUniversityCode)
        {
            return m_StudentDataAccess.GetSpecialityByUniversity(sUniversityCode);
        }

        /// <summary>
        /// 函授站的优秀论文
        /// </summary>
        public DataTable GetExcellentThesis(string sUniversityCode, string sSpecialityID, string sTheme, string sStuThesisTheme, string sStudentName)
        {
            return m_StudentDataAccess.GetExcellentThesis(sUniversityCode, sSpecialityID, sTheme, sStuThesisTheme, sStudentName);
        }

        /// <summary>
        /// 优秀论文下载次数加一
        /// </summary>
        public bool UpdateDownloadNum(string sExcellentThesisId)
        {
            // Returns the data layer's success flag; the increment itself happens there.
            return m_StudentDataAccess.UpdateDownloadNum(sExcellentThesisId);
        }

        #endregion
    }
}
