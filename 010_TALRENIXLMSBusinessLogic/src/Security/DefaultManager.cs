/*
 * Base class for relation managers that link one manager record to member records stored through
 * one IDataAccess. Associate lets the subclass write the manager's key onto the member and then
 * adds the member. ReleaseAssociate deletes the member unless a subclass overrides it. Member
 * queries prepend a condition built from the manager's primary key, so Manager must be set before
 * any association or member query.
 */
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.Security;

namespace TALRENIX.LMS.BusinessLogic.Security
{
    /// <summary>
    /// 缺省的关系管理器：成员表以管理者的主键（Manager.PK，键名可由KeyName改写）作外键，
    /// 关联即写入成员、解除关联即删除成员。
    /// </summary>
    public abstract class DefaultManager : IManager
    {
        private IReportPk m_Manager;
        private IDataAccess m_DAL;

        /// <summary>
        /// Manager may be null here, because the relation subclasses pass null from their
        /// parameterless constructors, so it has to be assigned through the property before use.
        /// </summary>
        protected DefaultManager(IReportPk manager, IDataAccess dal)
        {
            m_Manager = manager;
            m_DAL = dal;
        }

        /// <summary>
        /// 管理者
        /// </summary>
        public IReportPk Manager
        {
            get { return m_Manager; }
            set { m_Manager = value; }
        }

        /// <summary>
        /// 成员的数据访问
        /// </summary>
        protected IDataAccess DAL
        {
            get { return m_DAL; }
        }

        /// <summary>
        /// 成员所属管理者的查询条件，如" AND RoleID=5 "
        /// </summary>
        protected string ManagerFilter
        {
            // Throws NullReferenceException when Manager is null. The key value is inserted into
            // the text through string.Format, not passed as a parameter.
            get { return string.Format(" AND {0}={1} ", Manager.PK.Key, Manager.PK.Value); }
        }

        /// <summary>
        /// 把管理者的主键写到成员上
        /// </summary>
        protected abstract void doAssociate(IReportPk member);

        /// <summary>
        /// 解除关联：删除成员
        /// </summary>
        protected virtual void doReleaseAssociate(IReportPk member)
        {
            DAL.Delete(member);
        }

        public void Associate(IReportPk member)
        {
            // The key must be written before DAL.Add, otherwise the new member would be stored
            // without its manager.
            doAssociate(member);
            DAL.Add(member);
        }

        public void ReleaseAssociate(IReportPk member)
        {
            doReleaseAssociate(member);
        }

        public IReportPk[] GetAllMembers(string filter)
        {
            // The caller's filter follows the manager condition, so it must begin with " AND ",
            // for example " AND State=1 ". An empty filter returns every member of the manager.
            return (IReportPk[])DAL.Query(ManagerFilter + filter);
        }

        public IReportPk[] GetAllMembers(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            // recordCount is filled by the data access layer for the same combined manager and
            // caller filter.
            return (IReportPk[])DAL.Query(pageIndex, pageSize, ManagerFilter + filter, orderBy, out recordCount);
        }

        public IReportPk GetMemberByPkValue(IReportPk pk)
        {
            // Looks up by the member's own key only, without the manager condition, so it also
            // finds a member that belongs to another manager.
            return (IReportPk)DAL.Query(pk.KeyValue);
        }
    }
}
