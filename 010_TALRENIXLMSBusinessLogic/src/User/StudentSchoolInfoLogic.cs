/*
 * Looks up student-to-school records through one shared data-access object. Only the lookup by
 * student code turns a missing record into a StudentSchoolInfoNotFoundException. The other two
 * lookups return the data-access result unchanged.
 */
using System.Collections.Generic;

using TALRENIX.LMS.DataAccess.SQLServer.User;
using TALRENIX.LMS.BusinessEntities.User;

using TALRENIX.LMS.BusinessLogic.User.Exceptions;

namespace TALRENIX.LMS.BusinessLogic.User
{
    public class StudentSchoolInfoLogic
    {
        /// <summary>
        /// One static instance serves every StudentSchoolInfoLogic object, so all callers share it.
        /// </summary>
        static readonly StudentSchoolInfoDataAccess studentSchoolInfoDal = new StudentSchoolInfoDataAccess();


        public StudentSchoolInfo GetByStudentCode(string studentCode)
        {
            StudentSchoolInfo studentSchoolInfo = studentSchoolInfoDal.GetById(studentCode);

            // A missing record becomes StudentSchoolInfoNotFoundException carrying the requested
            // code, so callers never receive null from this method.
            if (studentSchoolInfo == null)
            {
                throw new StudentSchoolInfoNotFoundException(studentCode);
            }

            return studentSchoolInfo;
        }

        /// <summary>
        /// 根据学员ID查找单位信息列表集合
        /// </summary>
        /// <param name="studentId">学员ID</param>
        /// <returns></returns>
        public List<StudentSchoolInfo> GetByStudentId(int studentId)
        {
            // Passed through without a null or empty check; the data-access layer decides what an
            // unknown studentId yields.
            return studentSchoolInfoDal.GetByStudentId(studentId);
        }

        /// <summary>
        /// 根据学员ID和单位Code查找单位信息列表集合
        /// </summary>
        /// <param name="studentID">学员ID</param>
        /// <param name="universityCode">单位Code</param>
        /// <returns></returns>
        public StudentSchoolInfo GetByStudentIDAndUniversityCode(int studentID, string universityCode)
        {
            return studentSchoolInfoDal.GetByStudentIDAndUniversityCode(studentID, universityCode);
        }
    }
}
