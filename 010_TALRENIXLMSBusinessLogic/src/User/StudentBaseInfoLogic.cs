using System;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.User.Logging;

namespace TALRENIX.LMS.BusinessLogic.User
{
    /// <summary>
    /// 学生基本信息业务逻辑类
    /// </summary>
    public class StudentBaseInfoLogic
    {
        private static readonly TALRENIX.LMS.DataAccess.SQLServer.User.StudentBaseInfoDataAccess studentBaseInfoDal = new TALRENIX.LMS.DataAccess.SQLServer.User.StudentBaseInfoDataAccess();

        /// <summary>
        /// 根据学生编号读出学生基本信息，没有时返回null
        /// </summary>
        public StudentBaseInfo GetById(int studentID)
        {
            return studentBaseInfoDal.GetById(studentID);
        }

        /// <summary>
        /// 按学生的StudentID从库里读出最新的学生基本信息，填入传入的对象
        /// </summary>
        public StudentBaseInfo GetById(StudentBaseInfo studentBaseInfo)
        {
            return studentBaseInfoDal.GetById(studentBaseInfo);
        }

        /// <summary>
        /// 到学生学籍数据库中验证学生用户合法性，合法时把学生加入本平台的用户表
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="student">学籍库中的学生，不存在时为null</param>
        /// <returns>0：学籍库中无此帐户；1：验证通过，已加入本平台；2：加入本平台失败</returns>
        public int CheckUserInfo(string loginName, out StudentBaseInfo student)
        {
            TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess oracleUserInfoDal = new TALRENIX.LMS.DataAccess.Oracle.User.UserInfoDataAccess();
            student = oracleUserInfoDal.GetStudentBaseInfoByLoginName(loginName);
            if (student == null)
            {
                return 0;
            }
            try
            {
                studentBaseInfoDal.AddUser(student);
            }
            catch (Exception)
            {
                return 2;
            }
            StudentBaseInfoLog.WriteLog(student, BaseOperationEnum.Add);
            return 1;
        }
    }
}
