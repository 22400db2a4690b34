using System.Collections;
using TALRENIX.LMS.DataAccess.Oracle.StudentInfo;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.StudentInfo
{
    /// <summary>
    /// Every method here builds a new StudentStudyStatusDataAccess and returns its result
    /// unchanged. No validation, caching or logging is added, so null or empty arguments reach the
    /// data access layer as given.
    /// </summary>
    public class StudentStudyStatusLogic
    {
        /// <summary>
        /// The keys expected in htSearch, and the keys of the returned Hashtable, are defined by
        /// the data access call. This layer does not check them.
        /// </summary>
        public Hashtable InsertStudyStatusChange(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.InsertStudyStatusChange(htSearch);
        }
        public DataTable GetStudentStatusChange(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetStudentStatusChange(htSearch);
        }
        public int GetTeachplanID(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetTeachplanID(htSearch);
        }
        public DataTable GetBackScaleModulus(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetBackScaleModulus(htSearch);
        }
        public DataTable GetStudent_UpBuildCoursesByStudentCode(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetStudent_UpBuildCoursesByStudentCode(htSearch);
        }
        public int StudentGraduateState(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.StudentGraduateState(htSearch);
        }
        public DataTable GetStudent_PresentPlanTuition(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetStudent_PresentPlanTuition(htSearch);
        }
        /// <summary>
        /// Both Judge methods that take a student code pass it through without trimming or a null
        /// check.
        /// </summary>
        public bool JudgeStudentIsCollectConfirm(string sStudentCode)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.JudgeStudentIsCollectConfirm(sStudentCode);
        }
        public bool JudgeStuStatusType(string sStudentCode, string strTurnType)
        {

            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.JudgeStuStatusType(sStudentCode, strTurnType);
        }
        /// <summary>
        /// 判断学员是否有已经扣率的记录
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        public bool JudgeIsDeductFeeRecord(string l_sStudentCode)
        {
            // A fresh data access object per call means no state is shared between the checks in
            // this class.
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.JudgeIsDeductFeeRecord(l_sStudentCode);
        }

        public bool JudgeTermTuition(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.JudgeTermTuition(htSearch);
        }

        public DataTable GetTrunLcenterByStudyMode(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetTrunLcenterByStudyMode(htSearch);
        }

        public DataTable GetTrunLevelByStudyMode(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetTrunLevelByStudyMode(htSearch);
        }

        public DataTable GetTrunSpecialityByStudyMode(Hashtable htSearch)
        {
            StudentStudyStatusDataAccess obj_da = new StudentStudyStatusDataAccess();
            return obj_da.GetTrunSpecialityByStudyMode(htSearch);
        }
    }
}
