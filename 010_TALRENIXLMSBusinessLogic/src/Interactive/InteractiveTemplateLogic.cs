/*
 * Business layer for interactive templates, forwarding add, delete, save, get and paging to a
 * shared data access object. GetPagedList stores the total row count reported by the data layer in
 * an instance field, and GetRowCount returns that stored value. The count is therefore correct
 * only when both calls are made on the same instance, with GetPagedList first.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.DataAccess.SQLServer.Interactive;

namespace TALRENIX.LMS.BusinessLogic.Interactive
{
    /// <summary>
    /// 表:InteractiveTemplate业务逻辑类（互动模板）
    /// </summary>
    public class InteractiveTemplateLogic
    {
        /// <summary>
        /// Static and shared by all instances, unlike totalRecords, which is kept per instance.
        /// </summary>
        private static readonly InteractiveTemplateDataAccess interactiveTemplateDal = new InteractiveTemplateDataAccess();
        //记录总行数
        private int totalRecords;

        /// <summary>
        /// 新增互动模板
        /// </summary>
        public void Add(InteractiveTemplate interactiveTemplate)
        {
            interactiveTemplateDal.Add(interactiveTemplate);
        }

        /// <summary>
        /// 删除互动模板
        /// </summary>
        public void Remove(InteractiveTemplate interactiveTemplate)
        {
            interactiveTemplateDal.Remove(interactiveTemplate.TemplateID);
        }

        /// <summary>
        /// 保存互动模板
        /// </summary>
        public void Save(InteractiveTemplate interactiveTemplate)
        {
            interactiveTemplateDal.Save(interactiveTemplate);
        }

        /// <summary>
        /// 根据模板ID取得互动模板
        /// </summary>
        public InteractiveTemplate GetById(int templateID)
        {
            // Returns the data layer's result as it is, with no not-found check, unlike the
            // inquiry logic classes.
            return interactiveTemplateDal.GetById(templateID);
        }

        /// <summary>
        /// 取得分页互动模板列表
        /// </summary>
        /// <param name="startRowIndex">起始行</param>
        /// <param name="maximumRows">最大行</param>
        /// <param name="sortExpression">排序表达式</param>
        /// <param name="criteria">逻辑查询条件串</param>
        public List<InteractiveTemplate> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The out argument overwrites the instance field on each call, so it always holds the
            // total from the most recent page request.
            return interactiveTemplateDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
        }

        /// <summary>
        /// 取得分页互动模板列表记录行数，须在同一实例上先调用 GetPagedList
        /// </summary>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The parameters are ignored; the value is whatever the last GetPagedList stored, or 0
            // on a fresh instance.
            return totalRecords;
        }
    }
}
