/*
 * Passes exam-batch, exam-site and exam-scene searches to StudentExamBaseDataAccess, handing on
 * the search Hashtable unchanged and returning the DataTable it produces.
 */
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentExam;

namespace TALRENIX.LMS.BusinessLogic.StudentExam
{
    /// <summary>
    /// 学生考试基础业务逻辑类。
    /// </summary>
    public class StudentExamBaseLogic
    {
        public DataTable GetExamBatch(Hashtable htSearch)
        {
            // A new data-access object is created on every call; none is shared between calls.
            StudentExamBaseDataAccess dal = new StudentExamBaseDataAccess();
            return dal.GetExamBatch(htSearch);
        }
        public DataTable GetExamSite(Hashtable htSearch)
        {
            StudentExamBaseDataAccess dal = new StudentExamBaseDataAccess();
            return dal.GetExamSite(htSearch);
        }
        public DataTable GetExamScene(Hashtable htSearch)
        {
            StudentExamBaseDataAccess dal = new StudentExamBaseDataAccess();
            return dal.GetExamScene(htSearch);
        }
    }
}
