/*
 * Business layer for exercise questions, in two groups. Courseware quiz calls (type counts, random
 * question sets, a user's answers, whether a test can start) go through the static qd instance.
 * Add, remove, save and lookup go through rs_e_QuestionDal, and each change writes a business log
 * entry afterwards. Paging stores the total in an instance field so GetRowCount can return it
 * later, which ties those two calls to the same object and to that order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;


using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using TALRENIX.LMS.BusinessLogic.CourseWare.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    public class Rs_e_QuestionLogic
    {
        /// <summary>
        /// Filled by GetPagedList and read by GetRowCount. It is per instance, so a fresh instance
        /// reports 0.
        /// </summary>
        private int totalRecords;
        private static readonly Rs_e_QuestionDataAccess qd = new Rs_e_QuestionDataAccess();
        private static readonly Rs_e_QuestionDataAccess rs_e_QuestionDal = new Rs_e_QuestionDataAccess();
        /// <summary>
        /// 根据课件ID和习题类型ID获取出该课件中的该类型习题的数量
        /// 返回值以"|"和"，"分割
        /// </summary>
        public string GetCourseWareTypeNum(string courseWareID, string questionType)
        {
            return qd.GetCourseWareTypeNum(courseWareID, questionType);
        }


        /// <summary>
        /// 获得课件的随机习题
        /// </summary>
        public DataSet GetCourseWareQuestionList(string coursewareID, string QuestionTypeNum)
        {
            string types_S;
            string types_M;
            try
            {
                // Expects at least two '|'-separated groups, each with at least two ','-separated
                // items, and keeps only the second item of each. For example, "a,3|b,2" gives
                // types_S "3" and types_M "2". Extra groups or items are ignored.
                string[] types = QuestionTypeNum.Split('|');

                string[] sArrayS = types[0].Split(',');
                types_S = sArrayS[1].ToString();

                string[] sArrayM = types[1].Split(',');
                types_M = sArrayM[1].ToString();
            }
            catch
            {
                throw new Exception("数据格式不正确");
            }
            return qd.GetCourseWareQuestionList(coursewareID, types_S, types_M);
        }


        /// <summary>
        /// 获得课件的所有习题
        /// </summary>
        public DataSet GetUserCourseWareQuestion(string userID, string courseWareID)
        {
            return qd.GetUserCourseWareQuestion(userID, courseWareID);
        }

        /// <summary>
        /// 添加用户习题答案
        /// </summary>
        /// <param name="questionID">习题</param>
        /// <param name="userAnswer">用户答案</param>
        public bool SetUserCourseWareAnswer(string userID, string courseWareID, string questionID, string userAnswer, string score)
        {
            return qd.SetUserCourseWareAnswer(userID, courseWareID, questionID, userAnswer, score);
        }

        /// <summary>
        /// 是否能够答题
        /// 如果题库中的数据比课件习题设置的数目大则可以答题
        /// </summary>
        public bool IsCanTest(int CourseWareID, int QuestionNum_STotal, int QuestionNum_MTotal)
        {
            return qd.IsCanTest(CourseWareID, QuestionNum_STotal, QuestionNum_MTotal);
        }




        /// <summary>
        /// 习题的添加，修改，删除，查询
        /// </summary>
        public void Add(Rs_e_Question rs_e_Question)
        {
            rs_e_QuestionDal.Add(rs_e_Question);
            // Logging runs after the data call, so a failed insert throws and writes no log entry.
            Rs_e_QuestionLog.WriteLog(rs_e_Question, BaseOperationEnum.Add);            
        }
        public void Remove(int questionID)
        {
            rs_e_QuestionDal.Remove(questionID);
            Rs_e_QuestionLog.WriteLog(questionID, BaseOperationEnum.Remove);            
        }

        public void Remove(Rs_e_Question rs_e_Question)
        {
            Remove(rs_e_Question.QuestionID);
        }

        /// <summary>
        /// Each question is removed and logged on its own, and no TransactionScope is opened here,
        /// so nothing in this method undoes items already processed if a later one throws.
        /// </summary>
        public void Remove(List<Rs_e_Question> rs_e_Questions)
        {
            foreach (Rs_e_Question rs_e_Question in rs_e_Questions)
            {
                Remove(rs_e_Question);
            }
        }



        public void Save(Rs_e_Question rs_e_Question)
        {
            rs_e_QuestionDal.Save(rs_e_Question);
            Rs_e_QuestionLog.WriteLog(rs_e_Question, BaseOperationEnum.Save);            
        }


        public Rs_e_Question GetById(int questionID)
        {
            Rs_e_Question rs_e_Question = rs_e_QuestionDal.GetById(questionID);
            if (rs_e_Question == null)
            {
                // A missing question becomes Rs_e_QuestionNotFoundException carrying the requested
                // ID instead of a null return.
                throw new Rs_e_QuestionNotFoundException(questionID);
            }
            return rs_e_Question;
        }

        public List<Rs_e_Question> GetAll()
        {
            return rs_e_QuestionDal.GetAll();
        }


        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            DataTable datatable = rs_e_QuestionDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
            // Copied to the field so a later GetRowCount on this same instance can return it.
            this.totalRecords = totalRecords;
            return datatable;
        }

        /// <summary>
        /// 获取课件下所有习题
        /// </summary>
        public DataTable GetPagedListByCoursewareID(int startRowIndex, int maximumRows, string sortExpression, int CoursewareID, out int totalRecords)
        {
            // The ID is appended to a criteria fragment that starts with " and"; for example, 12
            // gives " and CoursewareID =12".
            string criteria = string.Format(" and CoursewareID ={0}", CoursewareID.ToString());

            return GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// Ignores all its parameters and returns the total saved by the last GetPagedList call on
        /// this instance, so it must follow that call.
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            return totalRecords;
        }
    }
}
