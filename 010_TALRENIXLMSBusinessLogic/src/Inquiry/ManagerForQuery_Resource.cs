/*
 * Links a questionnaire to other resources, such as courses, through Tb_r_QueryPublishObject link
 * rows, and works from either side of the link. The abstract base holds the object being managed
 * in Manager and uses its runtime type to decide which key is the QueryID and which becomes the
 * ResourceCode. Subclasses supply the resource type code and how to load one member. Associate
 * builds one link row and adds it, and ReleaseAssociate finds the rows for the same pair and
 * removes them. Manager must be set before either call or GetAllMembers, since they all read its
 * KeyValue.
 */
using System;
using System.Collections.Generic;
using System.Security;

using TALRENIX.LMS.BusinessLogic.Security;
using TALRENIX.LMS.BusinessEntities.Inquiry;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.BusinessLogic.Inquiry.Exceptions;
namespace TALRENIX.LMS.BusinessLogic.Inquiry
{
    /// <summary>
    /// 定义问卷的管理功能
    /// </summary>
    public abstract class ManagerForQuery_Resource : IManager
    {
        // 用于DAL调用
        protected static readonly Tb_r_QueryPublishObjectLogic DAL = new Tb_r_QueryPublishObjectLogic();
        /// <summary>
        /// This is either side of the link: a Tb_e_Query when managing from the questionnaire,
        /// otherwise the resource. It stays null after the parameterless constructor until Manager
        /// is set.
        /// </summary>
        private IReportPk m_Manager;

        public ManagerForQuery_Resource() : this(null)
        {
        }

        public ManagerForQuery_Resource(IReportPk manager)
        {
            m_Manager = manager;
        }

        /// <summary>
        /// 得到问卷本身的信息(多为单条)
        /// </summary>
        public IReportPk Manager
        {
            get { return m_Manager; }
            set { m_Manager = value; }
        }

        /// <summary>
        /// Builds the link row without saving it. When Manager is a Tb_e_Query, its key is the
        /// QueryID and the member's key becomes the ResourceCode; otherwise the roles swap. The
        /// (int) casts unbox KeyValue, so the questionnaire's key must be a boxed int or an
        /// InvalidCastException is thrown. For example, Manager is query 7 and the member is a
        /// course with key 12, which gives QueryID 7 and ResourceCode "12".
        /// </summary>
        protected virtual Tb_r_QueryPublishObject doAssociate(IReportPk member)
        {
            Tb_r_QueryPublishObject item = new Tb_r_QueryPublishObject();
            //类型检查
            if(Manager is Tb_e_Query)
            {
                item.QueryID = (int)m_Manager.KeyValue;
                item.ResourceCode = member.KeyValue.ToString();
            }
            else
            {
                item.QueryID = (int)member.KeyValue;
                item.ResourceCode = m_Manager.KeyValue.ToString();
            }
            item.ResourceTypeCode = ResourceType;
            item.CreateTime = DateTime.Now;

            return item;
        }

        protected abstract IReportPk doGetMemberByPkValue(IReportPk pk);

        protected abstract string ResourceType { get; }

        public void Associate(IReportPk member)
        {
            DAL.Add(doAssociate(member));
        }

        /// <summary>
        /// Uses the same QueryID and ResourceCode roles as doAssociate. It fetches every row
        /// matching that pair and this resource type, then deletes each one by its QueryPublishID.
        /// </summary>
        public void ReleaseAssociate(IReportPk member)
        {
            if (Manager is Tb_e_Query)
            {
                DAL.Remove(DAL.GetQueryPublishObjectList(member.KeyValue.ToString(),
                                                         this.ResourceType,
                                                         (int)m_Manager.KeyValue)
                           );
            }
            else
            {
                DAL.Remove(DAL.GetQueryPublishObjectList(m_Manager.KeyValue.ToString(),
                                                         this.ResourceType,
                                                         (int)member.KeyValue)
                );
            }
            
        }

        /// <summary>
        /// These throw unless a subclass overrides them. The pages call the first one without a filter.
        /// </summary>
        public virtual IReportPk[] GetAllMembers(string filter = null) {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual IReportPk[] GetAllMembers(int pageIndex, int pageSize, string filter, string orderBy, out int recordCount)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual IReportPk GetMemberByPkValue(IReportPk pk)
        {
            return doGetMemberByPkValue(pk);
        }
    }

    /// <summary>
    /// Questionnaire-side manager: Manager is the questionnaire, and members are courses wrapped in
    /// tb_e_courseAdapter.
    /// </summary>
    public class ManagerForQuery_Course : ManagerForQuery_Resource
    {
        private static readonly Course.Tb_e_CourseLogic courseLogic = new Course.Tb_e_CourseLogic();

        public ManagerForQuery_Course(IReportPk query) : base(query)
        {
        }
        public ManagerForQuery_Course()
        {
        }

        protected override string ResourceType
        {
            // ManagerForCourse_Query returns the same code, so both managers read and write the
            // same link rows from opposite ends.
            get { return "R2"; }
        }

        #region IManager 成员
        /// <summary>
        /// [through query]该调查问卷已经关联的课程
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public override IReportPk[] GetAllMembers(string filter)
        {
            // Searches links by the questionnaire's id and this type, with an empty resource code.
            return doGetAllMembers(DAL.GetQueryPublishObjectSearch("",ResourceType, (int)this.Manager.KeyValue));
        }

        /// <summary>
        /// Returns null when the search gives null, and an empty array for an empty list. Each
        /// ResourceCode goes through int.Parse, so a non-numeric code throws FormatException.
        /// </summary>
        private IReportPk[] doGetAllMembers(IList<Tb_r_QueryPublishObject> items)
        {
            if (items == null) return null;

            tb_e_courseAdapter[] returnItems = new tb_e_courseAdapter[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                returnItems[i] = new tb_e_courseAdapter(courseLogic.GetById(int.Parse(items[i].ResourceCode)));
            }
            return returnItems;
        }

        protected override IReportPk doGetMemberByPkValue(IReportPk pk)
        {
            return new tb_e_courseAdapter(courseLogic.GetById((int)pk.KeyValue));
        }

        #endregion
    }

    /// <summary>
    /// Course-side manager: Manager is the course adapter, and members are Tb_e_Query objects.
    /// </summary>
    public class ManagerForCourse_Query : ManagerForQuery_Resource
    {
        private static readonly Tb_e_QueryLogic queryLogic = new Tb_e_QueryLogic();

        public ManagerForCourse_Query(IReportPk courseAdpater) : base(courseAdpater)
        {
        }
        public ManagerForCourse_Query()
        {
        }

        protected override string ResourceType
        {
            get { return "R2"; }
        }

        #region IManager 成员

        public override IReportPk[] GetAllMembers(string filter = null)
        {
            return doGetAllMembers(DAL.GetQueryPublishObjectSearch(this.Manager.KeyValue.ToString(),ResourceType, 0));
        }

        /// <summary>
        /// Loads each linked questionnaire by its QueryID. GetById throws
        /// Tb_e_QueryNotFoundException if a linked questionnaire no longer exists, which fails the
        /// whole listing.
        /// </summary>
        private IReportPk[] doGetAllMembers(IList<Tb_r_QueryPublishObject> items)
        {
            if (items == null) return null;

            Tb_e_Query[] returnItems = new Tb_e_Query[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                returnItems[i] = queryLogic.GetById(items[i].QueryID);
            }
            return returnItems;

        }

        protected override IReportPk doGetMemberByPkValue(IReportPk pk)
        {
            return queryLogic.GetById((int)pk.KeyValue);
        }
        #endregion
    }
}
