/*
 * Maps batch and batch-detail status values to display strings. Each dictionary is built the first
 * time its property is read, and that same instance is returned afterwards.
 */
using System.Collections.Generic;

namespace TALRENIX.LMS.BusinessEntities.Pts
{
    public static class PtsEnums
    {
        #region 批次状态
        private static Dictionary<PtsBatchStatus, string> _PtsBatchStatusList = null;
        /// <summary>
        /// 批次状态
        /// </summary>
        public static Dictionary<PtsBatchStatus, string> PtsBatchStatusList
        {
            get
            {
                // Because the same Dictionary is handed to every caller, an entry one caller adds
                // or removes is seen by all later callers.
                if (_PtsBatchStatusList == null)
                {
                    _PtsBatchStatusList = new Dictionary<PtsBatchStatus, string>();
                    // Add throws ArgumentException on a repeated key, so listing one status twice
                    // here makes the first read of the property fail.
                    _PtsBatchStatusList.Add(PtsBatchStatus.Unrated, "未设比例"); 
                    _PtsBatchStatusList.Add(PtsBatchStatus.Rated, "有设比例"); 
                    _PtsBatchStatusList.Add(PtsBatchStatus.Computed, "有计算"); 
                    _PtsBatchStatusList.Add(PtsBatchStatus.Audited, "已审核");
                    _PtsBatchStatusList.Add(PtsBatchStatus.Exported, "已导出");
                }
                return _PtsBatchStatusList;
            }
        }
        #endregion

        #region 批次详细状态
        private static Dictionary<PtsDetailStatus, string> _PtsDetailStatusList = null;
        public static Dictionary<PtsDetailStatus, string> PtsDetailStatusList
        {
            get
            {
                if (_PtsDetailStatusList == null)
                {
                    _PtsDetailStatusList = new Dictionary<PtsDetailStatus, string>();
                    // Only these two PtsDetailStatus keys are added; an indexer lookup for any
                    // other value throws KeyNotFoundException.
                    _PtsDetailStatusList.Add(PtsDetailStatus.Rated, "未计算");
                    _PtsDetailStatusList.Add(PtsDetailStatus.Computed, "已计算");
                }
                return _PtsDetailStatusList;
            }
        }

        #endregion

    }
}
