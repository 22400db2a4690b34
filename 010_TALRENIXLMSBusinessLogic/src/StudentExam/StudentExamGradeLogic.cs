/*
 * Forwards exam grade-review queries and inserts to the Oracle-side StudentExamGradeDataAccess,
 * adding no logic of its own. Each method creates a fresh data-access object, passes the caller's
 * Hashtable through unchanged and returns the DataTable or Hashtable that object produces. The
 * keys each query needs are defined by the data-access layer.
 */
using TALRENIX.LMS.DataAccess.Oracle.StudentExam;
using System.Data;
using System.Collections;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.BusinessLogic.StudentExam
{
    /// <summary>
    /// 描述：学员考试成绩逻辑类
    /// </summary>
    /// <FileName>StudentExamGradeLogic.cs</FileName>
    /// <CreateDate>2008-5-22</CreateDate>
    public class StudentExamGradeLogic
    {

        /// <summary>
        /// 获取未成绩复核的学员考试基本信息
        /// </summary>
        /// <param name="htSearch">查询参数哈希表</param>
        /// <returns>未成绩复核的学员考试基本信息的数据表</returns>
        public DataTable GetExamUnGradeCheck(Hashtable htSearch)
        {
            // A new data-access instance per call keeps this class free of state, so no instance
            // fields need to be shared or locked.
            StudentExamGradeDataAccess studentExamGradeDataAccess = new StudentExamGradeDataAccess();
            return studentExamGradeDataAccess.GetExamUnGradeCheck(htSearch);
        }


        /// <summary>
        /// 获取已成绩复核的学员考试基本信息
        /// </summary>
        /// <param name="htSearch">查询参数哈希表</param>
        /// <returns>已成绩复核的学员考试基本信息的数据表</returns>
        public DataTable GetExamGradeCheck(Hashtable htSearch)
        {
            StudentExamGradeDataAccess studentExamGradeDataAccess = new StudentExamGradeDataAccess();
            // Same pattern as the unreviewed query; only the data-access method differs.
            return studentExamGradeDataAccess.GetExamGradeCheck(htSearch);
        }

        /// <summary>
        /// 获取已成绩复核的学员考试基本信息详细记录
        /// </summary>
        /// <param name="hsTable">查询参数哈希表</param>
        /// <returns>已成绩复核的学员考试基本信息详细记录的数据表</returns>
        public DataTable GetExamGradeCheckDetail(Hashtable hsTable)
        {
            StudentExamGradeDataAccess studentExamGradeDataAccess = new StudentExamGradeDataAccess();
            // The detail query receives the Hashtable exactly as given, so its keys must match
            // what the data-access method reads.
            return studentExamGradeDataAccess.GetExamGradeCheckDetail(hsTable);
        }

        /// <summary>
        /// 往成绩复核表中插入记录
        /// </summary>
        /// <param name="htSearch">查询参数哈希表</param>
        /// <returns>插入结果哈希表</returns>
        public Hashtable InsertExamGradeCheck(Hashtable htSearch)
        {
            StudentExamGradeDataAccess studentExamGradeDataAccess = new StudentExamGradeDataAccess();
            // The returned Hashtable is the data-access layer's own result; this method neither
            // inspects nor changes it.
            return studentExamGradeDataAccess.InsertExamGradeCheck(htSearch);
        }


    }
}
