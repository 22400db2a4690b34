/*
 * Implements NodeLogic for the function-group tree on one static FunctionGroupDataAccess. Lookups
 * throw SecurityException with a resource message when nothing is found. Save chooses insert or
 * update from NodeID. Any data access failure during save or remove is rethrown as
 * SecurityException with the original as its inner exception. Child queries build a ParentID and
 * State filter from the requested states.
 */
using System;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Security.Resources;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 功能组服务类（功能组树）
    /// </summary>
    public class FunctionGroupLogic : NodeLogic
    {
        private static readonly FunctionGroupDataAccess DAL = new FunctionGroupDataAccess();

        public override Node GetNodeByID(int nodeID)
        {
            Node group = (Node)DAL.Query(nodeID);
            // Never returns null: an unknown ID becomes a SecurityException whose message includes
            // that ID.
            if (group == null) throw new Exceptions.SecurityException(string.Format(ExceptionResource.NotFoundFunctionGroupByIDException, nodeID));
            return group;
        }

        public override Node GetNodeByNodeCode(string nodeCode)
        {
            Node group = DAL.QueryByGroupCode(nodeCode);
            // The same rule applies by group code: an unknown code raises SecurityException
            // instead of returning null.
            if (group == null) throw new Exceptions.SecurityException(string.Format(ExceptionResource.NotFoundFunctionGroupByGroupCodeException, nodeCode));
            return group;
        }

        protected override void doSave(Node node)
        {
            // NodeID 0 marks a node that is not yet stored, so it is inserted; any other value
            // updates the existing row.
            if (node.NodeID == 0)
            {
                try { DAL.Add(node); }
                catch (Exception ex) { throw new Exceptions.SecurityException(ExceptionResource.AddFunctionGroupException, ex); }
            }
            else
            {
                try { DAL.Update(node); }
                catch (Exception ex) { throw new Exceptions.SecurityException(ExceptionResource.UpdateFunctionGroupException, ex); }
            }
        }

        protected override void doRemove(Node node)
        {
            try { DAL.Delete(node); }
            catch (Exception ex) { throw new Exceptions.SecurityException(ExceptionResource.DeleteFunctionGroupException, ex); }
        }

        protected override Node[] doGetSubNodeIDList(int parentID, int[] stateFilter)
        {
            // For parent 3 and states {1, 0} this gives " AND ParentID=3 AND State in (1,0) ".
            // stateFilter must hold at least one state for the list to be filled.
            return (Node[])DAL.Query(string.Format(" AND ParentID={0} AND State in ({1}) ", parentID, string.Join(",", Array.ConvertAll(stateFilter, state => state.ToString()))));
        }
    }
}
