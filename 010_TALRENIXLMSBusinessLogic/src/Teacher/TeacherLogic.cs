/*
 * Teacher-related queries that each build a TeacherDataAccess and forward to it. They cover fellow
 * lesson-preparation teachers, chat booking lists, account-change info, chat teacher search, a
 * teacher's school stylesheet and a teacher's real name. Two of the methods unwrap the first table
 * of a returned DataSet. GetTeacherInfo reduces a table to one name string.
 */
using System.Data.OracleClient;
using TALRENIX.LMS.BusinessEntities.Course;
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.Teacher;
using TALRENIX.LMS.DataAccess.Oracle.TeacherInfo;

namespace TALRENIX.LMS.BusinessLogic.Teacher
{
    /// <summary>
    /// 老师业务处理类
    /// </summary>
    public class TeacherLogic
    {
        /// <summary>
        /// 根据传入的TeacherID 获取该老师的所有同行备课老师集合
        /// </summary>
        public DataTable getMyConfrereListByTeacherID(int iTeacherID,int iCourseID)
        {
            TeacherDataAccess TeacherDA = new TeacherDataAccess();
            // Only the first table of the returned DataSet is used; a DataSet with no tables makes
            // Tables[0] throw.
            return TeacherDA.getMyConfrereListByTeacherID(iTeacherID, iCourseID).Tables[0];
      
        }

        public DataTable ChatBookingTeacherSubAllList(int iTeacherID, int iCourseID, int iChatPlanID)
        {
            TeacherDataAccess TeacherDA = new TeacherDataAccess();
            // Same first-table unwrapping, with the chat plan ID passed along with the teacher and
            // course IDs.
            return TeacherDA.ChatBookingTeacherSubAllList(iTeacherID, iCourseID,iChatPlanID).Tables[0];

        }
        /// <summary>
        /// 根据传用户名查询老师信息
        /// </summary>
        public string getAccountChangeInfo(string userIdentification, string userType)
        {
            TeacherDataAccess TeacherDA = new TeacherDataAccess();
            // The string result is returned exactly as the data layer produces it.
            return TeacherDA.getAccountChangeInfo(userIdentification, userType);
        }

        /// <summary>
        /// 获取聊天时老师列表
        /// </summary>
        /// <param name="matchLoginName">匹配教师工号</param>
        /// <param name="filterLoginNames">匹配教师工作</param>
        /// <param name="matchRealName">匹配教师姓名</param>
        public DataTable GetChatTeacherList(string matchLoginName, string filterLoginNames, string matchRealName)
        {
            TeacherDataAccess TeacherDA = new TeacherDataAccess();
            // All three match and filter strings are forwarded unchanged; their meaning is decided
            // by the data layer.
            return TeacherDA.GetChatTeacherList(matchLoginName, filterLoginNames, matchRealName);
        }

        /// <summary>
        /// 获得老师的学校CSS
        /// </summary>
        public string getUniversityCssByTeacherID(int teacherid)
        {
            TeacherDataAccess TeacherDA = new TeacherDataAccess();
            // The stylesheet string for the teacher's school comes straight from the data layer.
            return TeacherDA.getUniversityCssByTeacherID(teacherid);
        }

        #region 老师管理相关

        #region 需要废弃的老师管理界面得到的方法

        /// <summary>
        /// 获取老师的真实姓名
        /// </summary>
        public string GetTeacherInfo(string StudentCode, string UserRoleCode)
        {
            TeacherDataAccess smsAcc = new TeacherDataAccess();

            DataTable smsDataTable = smsAcc.GetTeacherInfo(StudentCode, UserRoleCode);

            // The empty string is the result when no row matches.
            string Name = "";

            // Only the first row's RealName is read. For rows [{RealName:"Li"}, {RealName:"Wang"}]
            // the result is "Li"; for zero rows it is "".
            if (smsDataTable.Rows.Count > 0)
            {
                Name = smsDataTable.Rows[0]["RealName"].ToString(); 
            }

            return Name;
        }
       
        #endregion
        #endregion

    }
}
