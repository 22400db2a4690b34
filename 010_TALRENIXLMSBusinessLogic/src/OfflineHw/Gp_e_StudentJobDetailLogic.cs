/*
 * Forwards add, remove, save and single-record lookup for student job details to one shared static
 * data-access object. It adds no validation, logging or transaction of its own.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.DataAccess.SQLServer.Inquiry;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;


using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;


namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
    public class Gp_e_StudentJobDetailLogic
    {
        /// <summary>
        /// Static readonly, so one data-access object serves all instances of this class.
        /// </summary>
        private static readonly Gp_e_StudentJobDetailDataAccess gp_e_StudentJobDetailDal = new Gp_e_StudentJobDetailDataAccess();
         public void Add(Gp_e_StudentJobDetail gp_e_StudentJobDetail)
        {
            
                    gp_e_StudentJobDetailDal.Add(gp_e_StudentJobDetail);
          
        }
         public void Remove(int studentJobID)
        {
            
                    gp_e_StudentJobDetailDal.Remove(studentJobID);
            
        }

         public void Save(Gp_e_StudentJobDetail gp_e_StudentJobDetail)
        {
            
                    gp_e_StudentJobDetailDal.Save(gp_e_StudentJobDetail);
            
        }

        /// <summary>
        /// Unlike the lookups that throw a not-found exception, this returns whatever the data
        /// layer gives, including null, so callers must check the result.
        /// </summary>
        public Gp_e_StudentJobDetail GetById(int studentJobID )
        {
            return gp_e_StudentJobDetailDal.GetById(studentJobID);
        }


    }
}
