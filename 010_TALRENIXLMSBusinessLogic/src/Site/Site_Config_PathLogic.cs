using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Site;
using TALRENIX.LMS.BusinessLogic.Site.Exceptions;
using TALRENIX.LMS.DataAccess.SQLServer.Site;

using System.Transactions;
namespace TALRENIX.LMS.BusinessLogic.Site
{
	/// <summary>
	/// Business logic class for entity Site_Config_Path
	/// </summary> 
	public class Site_Config_PathLogic
    {
	    /// <summary>
	    /// One static data access instance is shared by every Site_Config_PathLogic instance; none
	    /// of these operations write a business log.
	    /// </summary>
	    private static readonly Site_Config_PathDataAccess site_Config_PathDal = new Site_Config_PathDataAccess();

        ///<summary>

        /// Add Site_Config_PathLogic

        /// </summary>

        public void Add(Site_Config_Path site_Config_Path)
        {
            site_Config_PathDal.Add(site_Config_Path);
        }



        ///<summary>
        ///Remove Site_Config_Path By Path ID 
        ///</summary>

        public void Remove(int pathId)
        {
            site_Config_PathDal.Remove(pathId);
        }

        ///<summary>
        ///Remove Site_Config_Path By Path ID 
        ///</summary>

        public void Remove(Site_Config_Path site_Config_Path)
        {
            Remove(site_Config_Path.PathId);
		  
        }

        ///<summary>
        ///Remove Site_Config_Path By Path ID List
        ///</summary>

        public void Remove(List<Site_Config_Path> site_Config_Paths)
        {
            // All removals run in one transaction. Any exception before Complete rolls every
            // removal back, and an empty list changes nothing.
            using (TransactionScope scope = new TransactionScope())
            {
                foreach (Site_Config_Path entity in site_Config_Paths)
                {
                    this.Remove(entity);
                }
                // Only after every entity has been removed is the transaction marked complete;
                // disposing without it rolls back.
                scope.Complete();
            }
        }


        ///<summary>
        ///Save Site_Config_Path
        ///</summary> 
        public void Save(Site_Config_Path site_Config_Path)
        {
            site_Config_PathDal.Save(site_Config_Path);
        }


        /// <summary>
        /// Get Site_Config_Path By Id
        /// </summary>
        ///<returns>Response Site_Config_Path</returns>		
        public Site_Config_Path GetById(int pathId)
        {
               Site_Config_Path site_Config_Path = site_Config_PathDal.GetById(pathId);
		       // A missing row is reported as Site_Config_PathNotFoundException, so callers never
		       // get null.
		       if (site_Config_Path == null)
			   {
				  throw new Site_Config_PathNotFoundException(pathId);
			   }
			   
			   return site_Config_Path;
        }

		/// <summary>
        /// GetAll Site_Config_Path
        /// </summary>
		public List<Site_Config_Path> GetAll()
        {

            return site_Config_PathDal.GetAll();
        }

		/// <summary>
        /// Get Paging Site_Config_Path
        /// </summary>
		
		public List<Site_Config_Path> GetPagedList(int startRowIndex,int maximumRows,string sortExpression,string criteria,out int totalRecords)
		{
		    // The total is returned through the out parameter, so this class keeps no paging state
		    // between calls.
		    return site_Config_PathDal.GetPagedList(startRowIndex,maximumRows,sortExpression,criteria,out totalRecords);
		}


    }
}
