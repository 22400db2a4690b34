/*
 * Adds one user terminal log record by passing every argument unchanged to the Oracle data access
 * layer and returning its success flag.
 */
using System;

using TALRENIX.LMS.DataAccess.Oracle.Log;

namespace TALRENIX.LMS.BusinessLogic.Log
{
    public class UserTermiallogLogic
    {
        /// <summary>
        /// Created per logic instance, not shared across instances.
        /// </summary>
        private readonly UserTermiallogDataAccess UserTermialLogDal = new UserTermiallogDataAccess();

        public bool AddUserTermiallog(string TermialTypeCode, int UserID, string LoginName, string LogTypeCode, Decimal Money, string StudyCardNO,int OrderID)
        {


            return   UserTermialLogDal.AddUserTermiallog(TermialTypeCode, UserID, LoginName, LogTypeCode,Money,StudyCardNO,OrderID);
        }

    }
}
