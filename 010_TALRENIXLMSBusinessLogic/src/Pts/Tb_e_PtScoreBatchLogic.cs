/*
 * Adds, removes, updates and loads score batches by forwarding each call to one static
 * Tb_e_PtScoreBatchDataAccess that all instances share. No validation or existence check is made
 * at this layer.
 */
using TALRENIX.LMS.BusinessEntities.Pts;
using TALRENIX.LMS.DataAccess.SQLServer.Pts;

namespace TALRENIX.LMS.BusinessLogic.Pts
{
    /// <summary>
    /// 平时成绩批次业务逻辑类
    /// </summary>
    public class Tb_e_PtScoreBatchLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly Tb_e_PtScoreBatchDataAccess tb_e_PtScoreBatchDal = new Tb_e_PtScoreBatchDataAccess();

        /// <summary>
        /// 增加批次
        /// </summary>
        public void Add(Tb_e_PtScoreBatch tb_e_PtScoreBatch)
        {
            tb_e_PtScoreBatchDal.Add(tb_e_PtScoreBatch);
        }

        /// <summary>
        /// 删除批次
        /// </summary>
        public void Remove(Tb_e_PtScoreBatch tb_e_PtScoreBatch)
        {
            // Only BatchID is read from the entity, so an object with just the key set is enough
            // to delete the batch.
            tb_e_PtScoreBatchDal.Remove(tb_e_PtScoreBatch.BatchID);
        }

        /// <summary>
        /// 更新批次
        /// </summary>
        public void Save(Tb_e_PtScoreBatch tb_e_PtScoreBatch)
        {
            // Always an update: unlike PageUrlLogic.Save, a zero ID does not switch to an insert
            // here.
            tb_e_PtScoreBatchDal.Save(tb_e_PtScoreBatch);
        }

        /// <summary>
        /// 根据主键获取批次，没有时返回null
        /// </summary>
        public Tb_e_PtScoreBatch GetById(int batchID)
        {
            // Callers must check the result for null before reading its fields.
            return tb_e_PtScoreBatchDal.GetById(batchID);
        }
    }
}
