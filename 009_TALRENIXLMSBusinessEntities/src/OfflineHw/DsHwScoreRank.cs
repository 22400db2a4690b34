/*
 * Builds a DataSet subclass that starts with one named table.
 */
using System;
using System.Data;

namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// 作业成绩分布数据集：表 HwScoreRank 按分数段列出人数（StudentCount）和百分比（RankPercent）
    /// </summary>
    [Serializable]
    public class DsHwScoreRank : DataSet
    {
        public DsHwScoreRank()
        {
            this.DataSetName = "DsHwScoreRank";
            // The table starts with no columns, so the code that fills it must supply them.
            this.Tables.Add("HwScoreRank");
        }
    }
}
