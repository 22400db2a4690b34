/*
 * Runs read-only Oracle lookups for student status, university state switches, levels,
 * specialities, learning centres and course types. Each method writes its SQL into the shared
 * strSQL field, binds named parameters and runs the query through an OracleHelper on
 * ConnectionString.OracleConn. It then closes the connection before returning the DataTable or
 * flag. The Hashtable-based methods read their values by key, so callers must supply every key the
 * query binds. Levels, specialities and centres each filter through the recruit plan, so a value
 * chosen in one list narrows what the other two return.
 */
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using log4net;
using TALRENIX.Oracle.Data;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.DataAccess.Oracle
{
    /// <summary>
    /// 学生基础信息缓存DataAccess类
    /// </summary>
    public class BaseDataAccess
    {
        /// <summary>
        /// Holds the text of the last query run on this instance; every method overwrites it
        /// completely before executing, so nothing carries over from one call to the next.
        /// </summary>
        protected string strSQL = "";

        #region 方法

        /// <summary>
        /// 获取学生是否存在
        /// </summary>
        /// <param name="strStudentCode"></param>
        /// <returns></returns>
        public bool IsStudy(string strStudentCode)
        {
            bool bReturn = false;
            strSQL = "Select StudentCode From Student Where StudentStyle In ('01','02','03')";//学习状态，01：在籍；02：保留学籍；03：休学
            // The student code is bound as a parameter rather than concatenated into the text, and
            // the placeholder occurs once, so a single parameter entry covers it.
            strSQL += " And StudentCode=:StudentCode";
            OracleParameterCollection arPara = new OracleParameterCollection();
            arPara.Add("StudentCode", OracleType.VarChar).Value = strStudentCode;
            OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtBase = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
            // Existence is judged only by whether any row came back; the selected StudentCode
            // value itself is never read.
            if (dtBase.Rows.Count > 0)
                bReturn = true;
            else
                bReturn = false;
            //再关闭连接
            dbHelper.CloseDb();
            return bReturn;
        }
        /// <summary>
        /// 获取学生是否开放
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetIsStudentOpen(Hashtable ht)
        {
            // Builds a single row from Dual in which each column is a scalar subquery picking the
            // StStates value for one States code of the university. For example,
            // AvoidStudyStStates comes from the row with States='1', and ExamGradeCheckStStates
            // from States='13'. A missing state row gives NULL in its column instead of dropping
            // the row. A States code with two rows for the same university makes Oracle raise an
            // error.
            strSQL = "Select (Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='1') As AvoidStudyStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='2') As SubstituteStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='3') As AvoidExamStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='4') As ChangeSpecialityStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='5') As ChangeLevelStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='6') As ChangeLCenterStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='7') As SuspendSchooStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='8') As ChangeFormalStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='9') As QuitSchoolStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='10') As CancelSchoolStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='11') As PreferenceCreditStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='12') As PreferenceTuitionStStates";
            strSQL += ",(Select StStates From Jc_UniversityState Where UniversityCode=:UniversityCode And States='13') As ExamGradeCheckStStates";
            strSQL += " From Dual";
            OracleParameterCollection arPara = new OracleParameterCollection();
            // One parameter named UniversityCode serves every :UniversityCode placeholder in the
            // thirteen subqueries.
            arPara.Add("UniversityCode", OracleType.VarChar).Value = ht["UniversityCode"];
            OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtIsStudentOpen = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
            //再关闭连接
            dbHelper.CloseDb();
            return dtIsStudentOpen;
        }
        /// <summary>
        /// 获取层次
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetLevel(Hashtable ht)
        {
            // Keeps only those levels of the university that appear both in the recruit plan for
            // the given batch, speciality and learning centre and in a teaching plan for that
            // batch and speciality. A level found in only one of the two plans is excluded, and
            // the result is sorted by name.
            strSQL = "Select LevelID,Name,CreateDate,UniversityCode,CODE,SCHOOLSYSTEM from JW_Level Where UniversityCode=:UniversityCode";
            strSQL += " And LevelID In (Select LevelID From zs_RecruitPlan Where RecruitBatchID=:RecruitBatchID And SpecialityID=:SpecialityID And LCenterCode=:LCenterCode)";
            strSQL += " And LevelID In (Select LevelID From jw_TeachPlan_Info Where RecruitBatchID=:RecruitBatchID And SpecialityID=:SpecialityID)";//教学计划
            strSQL += " Order by Name";
            OracleParameterCollection arPara = new OracleParameterCollection();
            // RecruitBatchID and SpecialityID are each used by both subqueries but bound once by
            // name, so ht must hold all four keys read here.
            arPara.Add("UniversityCode", OracleType.VarChar).Value = ht["UniversityCode"];
            arPara.Add("RecruitBatchID", OracleType.VarChar).Value = ht["RecruitBatchID"];
            arPara.Add("SpecialityID", OracleType.VarChar).Value = ht["SpecialityID"];
            arPara.Add("LCenterCode", OracleType.VarChar).Value = ht["LCenterCode"];
            OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtLevel = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
            //再关闭连接
            dbHelper.CloseDb();
            return dtLevel;
        }
        /// <summary>
        /// 获取专业
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetSpeciality(Hashtable ht)
        {
            // Mirrors GetLevel with the roles swapped. A speciality is kept only when the recruit
            // plan for the batch, level and centre and the teaching plan for the batch and level
            // both list it.
            strSQL = "Select SpecialityID,Name,ShortName,EnglishName,CreateDate,UniversityCode,CODE From JW_Speciality Where UniversityCode=:UniversityCode";
            strSQL += " And SpecialityID In (Select SpecialityID From zs_RecruitPlan Where RecruitBatchID=:RecruitBatchID And LevelID=:LevelID And LCenterCode=:LCenterCode)";
            strSQL += " And SpecialityID In (Select SpecialityID From jw_TeachPlan_Info Where RecruitBatchID=:RecruitBatchID And LevelID=:LevelID)";//教学计划
            strSQL += " Order by Name";
            OracleParameterCollection arPara = new OracleParameterCollection();
            // The four keys read from ht differ from GetLevel's: LevelID takes the place of
            // SpecialityID.
            arPara.Add("UniversityCode", OracleType.VarChar).Value = ht["UniversityCode"];
            arPara.Add("RecruitBatchID", OracleType.VarChar).Value = ht["RecruitBatchID"];
            arPara.Add("LevelID", OracleType.VarChar).Value = ht["LevelID"];
            arPara.Add("LCenterCode", OracleType.VarChar).Value = ht["LCenterCode"];
            OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtSpeciality = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
            //再关闭连接
            dbHelper.CloseDb();
            return dtSpeciality;
        }
        /// <summary>
        /// 获取学习中心
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetLCenter(Hashtable ht)
        {
            // Joins centres to the university link table, so only active centres (Status '1') tied
            // to the university are returned. These are further limited to centres whose recruit
            // plan covers the batch, level and speciality. Unlike the level and speciality lists,
            // no teaching-plan check is applied here.
            strSQL = "Select a.LCenterCode,a.Name From jc_LCenter a,jc_University_LCenter b";
            strSQL += " Where a.LCenterCode=b.LCenterCode And a.Status='1' And b.UniversityCode=:UniversityCode";
            strSQL += " And a.LCenterCode In (Select LCenterCode From zs_RecruitPlan Where RecruitBatchID=:RecruitBatchID And LevelID=:LevelID And SpecialityID=:SpecialityID)";
            strSQL += " Order by a.Name";
            OracleParameterCollection arPara = new OracleParameterCollection();
            arPara.Add("UniversityCode", OracleType.VarChar).Value = ht["UniversityCode"];
            arPara.Add("RecruitBatchID", OracleType.VarChar).Value = ht["RecruitBatchID"];
            arPara.Add("LevelID", OracleType.VarChar).Value = ht["LevelID"];
            arPara.Add("SpecialityID", OracleType.VarChar).Value = ht["SpecialityID"];
            OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtLCenter = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
            //再关闭连接
            dbHelper.CloseDb();
            return dtLCenter;
        }
        /// <summary>
        /// 获取课程类型列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetCourseTypeList()
        {
            // Takes no filters, so the parameter collection stays empty and every course type row
            // is returned; with no ORDER BY the row order is not fixed.
            strSQL = "select CourseTypeCode,Name as CourseTypeName from dic_CourseType";
            OracleParameterCollection arPara = new OracleParameterCollection();
            OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtInfo = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
            //再关闭连接
            dbHelper.CloseDb();
            return dtInfo;
        }


        /// <summary>
        /// 根据教学计划获取课程类型名称
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable GetCourseTypeListByTeachPlan(Hashtable ht)
        {
            // Walks from the student's level, speciality and recruit batch to the matching
            // teaching plans, then to the course types those plans list. DISTINCT collapses a
            // course type shared by several plans into one row, and an unknown student code yields
            // an empty table.
            strSQL = @"Select distinct dct.CourseTypeCode,dct.Name as CourseTypeName From dic_CourseType dct";
            strSQL += @" inner join jw_TeachPlan_CourseType  tc on dct.CourseTypeCode = tc.CourseTypeCode";
            strSQL += @" inner join jw_Teachplan_Info tp on tp.TeachPlanID = tc.TeachPlanID";
            strSQL += @" inner join student s on tp.LevelID = s.LevelID and tp.SpecialityID =s.SpecialityID and tp.RecruitBatchID = s.RecruitBatchID";
            strSQL += @" where s.studentCode = :StudentCode";

            OracleParameterCollection arPara = new OracleParameterCollection();
            // Only the StudentCode key of ht is read.
            arPara.Add("StudentCode", OracleType.VarChar).Value = ht["StudentCode"];
            OracleHelper dbHelper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dtInfo = dbHelper.ExecuteDataTable(CommandType.Text, strSQL, arPara);
            //再关闭连接
            dbHelper.CloseDb();
            return dtInfo;
        }

        #endregion
    }
}
