/*
 * Catalog-type operations are forwarded to one data-access object shared by every instance of this
 * class. Only two methods add behaviour. Removing a list runs every removal inside one ambient
 * TransactionScope. GetById turns a missing row into a not-found exception instead of returning
 * null.
 */
using System.Collections.Generic;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessEntities.CMS;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.CMS.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.CMS;

namespace TALRENIX.LMS.BusinessLogic.CMS
{
    /// <summary>
    /// CMS_CatalogTypeLogic 的摘要说明
    /// </summary>
    public class CMS_CatalogTypeLogic
    {
        /// <summary>
        /// Static and readonly, so every CMS_CatalogTypeLogic instance in the process calls through
        /// this same data-access object.
        /// </summary>
        private static readonly CMS_CatalogTypeDataAccess cMS_CatalogTypeDal = new CMS_CatalogTypeDataAccess();

        public void Add(CMS_CatalogType cMS_CatalogType)
        {
            cMS_CatalogTypeDal.Add(cMS_CatalogType);
        }

        public void Remove(int typeID)
        {
            cMS_CatalogTypeDal.Remove(typeID);
        }

        public void Remove(CMS_CatalogType cMS_CatalogType)
        {
            // Only TypeID is read from the entity, so the other fields of the passed object play
            // no part in which row is removed.
            Remove(cMS_CatalogType.TypeID);
        }

        public void Remove(List<CMS_CatalogType> cMS_CatalogTypes)
        {
            // If any removal throws, Complete is skipped, and disposing the scope rolls back the
            // removals that joined the ambient transaction. An empty list commits nothing.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (CMS_CatalogType cMS_CatalogType in cMS_CatalogTypes)
                {
                    Remove(cMS_CatalogType);
                }
                // Complete must stay after the loop so the batch commits only when every single
                // removal has returned normally.
                scope.Complete();
            }
        }

        public void Save(CMS_CatalogType cMS_CatalogType)
        {
            cMS_CatalogTypeDal.Save(cMS_CatalogType);
        }

        public CMS_CatalogType GetById(int typeID)
        {
            CMS_CatalogType cMS_CatalogType = cMS_CatalogTypeDal.GetById(typeID);
            // Callers can rely on a non-null result; a missing ID always surfaces as
            // CMS_CatalogTypeNotFoundException carrying that ID.
            if (cMS_CatalogType == null)
            {
                throw new CMS_CatalogTypeNotFoundException(typeID);
            }
            return cMS_CatalogType;
        }

        public List<CMS_CatalogType> GetAll()
        {
            return cMS_CatalogTypeDal.GetAll();
        }

        /// <summary>
        /// totalRecords is filled by the data layer and is meant to be the full match count, not
        /// the size of the returned page.
        /// </summary>
        public List<CMS_CatalogType> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria, out int totalRecords)
        {
            return cMS_CatalogTypeDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }
    }
}
