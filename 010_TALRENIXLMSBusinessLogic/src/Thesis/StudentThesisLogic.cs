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
            return m_StudentDataAccess.isGradeIssue(ht).Rows.Count > 0;
        }

        /// <summary>
        /// 获取学生每个环节的教师的批语和打开路径
        /// </summary>
        /// <param name="ht">WriteBatchID、StudentCode、WriteTacheID</param>
        /// <returns></returns>
        public DataTable GetWriteTacheEachComment(Hashtable ht)
        {
            return m_StudentDataAccess.GetStudentThemeWriteEachComment(ht);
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
            bool bResult = m_StudentDataAccess.SetTeacherTopic(ht, Convert.ToString(ht["ren"]), sText);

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
            bool bResult = m_StudentDataAccess.SetTeacherTopic(sTopicId, sRen, sText, sState);

            sAlert = bResult == true ? "保存对话完成" : "保存对话出错!";

            return bResult;
        }
    }
}
