/*
 * Declares an empty student information data access class whose only member is a parameterless
 * constructor; it holds no state and runs nothing.
 */
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessEntities;

namespace TALRENIX.LMS.DataAccess.SQLServer.StudentInfomation
{
    /// <summary>
    /// 功能描述：学员基本信息类
    /// </summary>
    public class StudentDataAccess
    {
        #region Ctr

        public StudentDataAccess()
        { }

        #endregion

    }
}
