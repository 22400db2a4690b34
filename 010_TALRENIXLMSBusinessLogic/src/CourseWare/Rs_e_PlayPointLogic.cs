/*
 * Play points are keyed by a string code, and their CRUD calls are forwarded to a static
 * data-access object without logging. Removing a list runs all the deletes in one ambient
 * TransactionScope, so the batch commits only if every removal succeeds. GetById throws a
 * not-found exception instead of returning null, and the paged query reports the total match count
 * through an out parameter.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    /// Rs_e_PlayPointLogic 的摘要说明
    /// </summary>
    public class Rs_e_PlayPointLogic
    {
        /// <summary>
        /// One static instance serves every Rs_e_PlayPointLogic object.
        /// </summary>
        private static readonly Rs_e_PlayPointDataAccess rs_e_PlayPointDal = new Rs_e_PlayPointDataAccess();

        public void Add(Rs_e_PlayPoint rs_e_PlayPoint)
        {
            rs_e_PlayPointDal.Add(rs_e_PlayPoint);
        }

        public void Remove(string playpointCode)
        {
            rs_e_PlayPointDal.Remove(playpointCode);
        }

        public void Remove(Rs_e_PlayPoint rs_e_PlayPoint)
        {
            // Removal goes by PlaypointCode alone; the rest of the entity is ignored.
            Remove(rs_e_PlayPoint.PlaypointCode);
        }

        public void Remove(List<Rs_e_PlayPoint> rs_e_PlayPoints)
        {
            // An exception in any removal leaves the scope without Complete. Disposal then rolls
            // back the deletes that joined the ambient transaction.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Rs_e_PlayPoint rs_e_PlayPoint in rs_e_PlayPoints)
                {
                    Remove(rs_e_PlayPoint);
                }
                // Complete is reached only after the whole list is processed, which makes the
                // batch all-or-nothing.
                scope.Complete();
            }
        }

        public void Save(Rs_e_PlayPoint rs_e_PlayPoint)
        {
            rs_e_PlayPointDal.Save(rs_e_PlayPoint);
        }

        public Rs_e_PlayPoint GetById(string playpointCode)
        {
            Rs_e_PlayPoint rs_e_PlayPoint = rs_e_PlayPointDal.GetById(playpointCode);
            if (rs_e_PlayPoint == null)
            {
                // The string code that was not found is passed into the exception, so callers
                // never receive null here.
                throw new Rs_e_PlayPointNotFoundException(playpointCode);
            }
            return rs_e_PlayPoint;
        }

        public List<Rs_e_PlayPoint> GetAll()
        {
            return rs_e_PlayPointDal.GetAll();
        }

        public List<Rs_e_PlayPoint> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            return rs_e_PlayPointDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
