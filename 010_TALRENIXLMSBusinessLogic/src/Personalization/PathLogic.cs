/*
 * Returns the list of paths for a status filter from PathDataAccess, after rejecting filter values
 * outside a fixed range.
 */
using System;
using System.Collections.Generic;

using TALRENIX.LMS.DataAccess.SQLServer.Personalization;
using TALRENIX.LMS.BusinessEntities.Personalization;

namespace TALRENIX.LMS.BusinessLogic.Personalization
{
    public class PathLogic
    {
        /// <summary>
	    /// 得到路径List
	    /// </summary>
        /// <returns></returns>
        private readonly PathDataAccess DAL_ACCESS = new PathDataAccess();
        public List<PathInfo> GetPathList(int statusfilter)
        {
            // Values from -1 to 2 inclusive pass. For example, -2 or 3 throws ArgumentException
            // before any query runs.
            if (statusfilter > 2 || statusfilter < -1) throw new ArgumentException("statusfilter 是 (-1:全部;0:停用;1:启用）中的一个");
            List<PathInfo> results = null;
            PathDataAccess da = new PathDataAccess();
            results = da.GetPathList(statusfilter);
            return results;
        }
    }
}
