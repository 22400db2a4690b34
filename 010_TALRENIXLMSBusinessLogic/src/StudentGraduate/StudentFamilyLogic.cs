/*
 * Lists, reads, writes and deletes a student's family member records by passing each request to a
 * new StudentFamilyDataAccess; results come back unchanged.
 */
using System;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Teaching;
using TALRENIX.LMS.DataAccess.Oracle.StudentGraduate;

namespace TALRENIX.LMS.BusinessLogic.StudentGraduate
{
    /// <summary>
    /// 学生家庭成员信息类
    /// </summary>
    public class StudentFamilyLogic
    {   
        /// <summary>
        /// 查询学生的家庭成员列表
        /// </summary>
        /// <param name="l_sStudentCode"></param>
        /// <returns></returns>
        public DataTable GetStudentFamilyData(string l_sStudentCode)
        { 
            StudentFamilyDataAccess DAL = new StudentFamilyDataAccess();
            // Returns the family member table for the given student code as the data layer builds
            // it.
            return DAL.GetStudentFamilyData(l_sStudentCode);
        }
        /// <summary>
        /// 查询一个学生单个家庭成员的详细信息
        /// </summary>
        /// <param name="l_iFamilyNumberID">成员编号</param>
        /// <returns></returns>
        public DataTable GetStudentFamilyDetailData(int l_iFamilyNumberID)
        {
            StudentFamilyDataAccess DAL = new StudentFamilyDataAccess();
            // Looks up a member by member ID alone, without a student code.
            return DAL.GetStudentFamilyDetailData(l_iFamilyNumberID);
        }
        /// <summary>
        /// 更新家庭成员信息
        /// </summary>
        /// <param name="data">成员信息</param>
        /// <returns></returns>
        public Boolean OperateStudentFamilyData(StudentFamily data)
        { 
            StudentFamilyDataAccess DAL = new StudentFamilyDataAccess();
            // Passes the whole StudentFamily object and returns the data layer's Boolean result as
            // is.
            return DAL.OperateStudentFamily(data);
        }
        /// <summary>
        /// 删除家庭成员信息
        /// </summary>
        /// <param name="data">成员信息</param>
        /// <returns></returns>
        public Boolean DeleteStudentFamilyData(StudentFamily data)
        {
            StudentFamilyDataAccess DAL = new StudentFamilyDataAccess();
            // Only StudentCode and FamilyNumberId are taken from data, and a null object throws
            // before the delete.
            return DAL.DeleteStudentFamily(data.StudentCode, data.FamilyNumberId);

        }
    }
}
