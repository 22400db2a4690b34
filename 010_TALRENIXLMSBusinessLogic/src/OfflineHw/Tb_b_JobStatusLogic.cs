using System;
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess.SQLServer.OfflineHw;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Exceptions;
using TALRENIX.LMS.BusinessLogic.OfflineHw.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw
{
	/// <summary>
	/// 批改作业_状态表_业务逻辑类
	/// </summary>
	public class Tb_b_JobStatusLogic
	{
		//数据库操作对象
		private static readonly Tb_b_JobStatusDataAccess tb_b_JobStatusDal = new Tb_b_JobStatusDataAccess();

#region 操作

		/// <summary>
		/// 增加批改作业_状态表.
		/// </summary>
		/// <param name="tb_b_JobStatus">批改作业_状态表分离代码实体.</param>
		public void Add(Tb_b_JobStatus tb_b_JobStatus)
		{
			// The log entry is written only after the data access call returns. If Add throws,
			// nothing is logged.
			tb_b_JobStatusDal.Add(tb_b_JobStatus);
			
			Tb_b_JobStatusLog.WriteLog(tb_b_JobStatus, BaseOperationEnum.Add);
		}

		/// <summary>
		/// 根据指定的主键删除批改作业_状态表数据
		/// </summary>
		/// <param name="status">学生作业状态编码</param>
		public void Remove(String status)
		{			
			// Removing and logging by key is the single place where a removal is logged. The
			// entity and list overloads rely on it.
			tb_b_JobStatusDal.Remove(status);
			
			Tb_b_JobStatusLog.WriteLog(status, BaseOperationEnum.Remove);
		}

		/// <summary>
		/// 根据指定的批改作业_状态表实体对象删除批改作业_状态表
		/// </summary>
		/// <param name="tb_b_JobStatus">批改作业_状态表分离代码实体</param>
		public void Remove(Tb_b_JobStatus tb_b_JobStatus)
		{
			Remove(tb_b_JobStatus.Status);
			
			// 日志记录在 Remove(string status) 方法中已经生成, 故此处不需要再次产生 tb_b_JobStatusRemove 日志.			
		}

		/// <summary>
		///  根据指定的批改作业_状态表实体对象集合删除批改作业_状态表.
		/// </summary>
		/// <param name="tb_b_JobStatuss">批改作业_状态表分离代码实体集合</param>
		public void Remove(List<Tb_b_JobStatus> tb_b_JobStatuss)
		{
			// Each item is removed and logged on its own. If one fails, the items before it stay
			// removed and the rest are skipped. An empty list does nothing.
			foreach (Tb_b_JobStatus tb_b_JobStatus in tb_b_JobStatuss)
			{
				Remove(tb_b_JobStatus);
			}
		}

		/// <summary>
		/// 保存批改作业_状态表信息.
		/// </summary>
		/// <param name="tb_b_JobStatus">批改作业_状态表分离代码实体.</param>
		public void Save(Tb_b_JobStatus tb_b_JobStatus)
		{
			// Same order as Add: the log entry is written only after a successful save.
			tb_b_JobStatusDal.Save(tb_b_JobStatus);
			
			Tb_b_JobStatusLog.WriteLog(tb_b_JobStatus, BaseOperationEnum.Save);
		}

		/// <summary>
		/// 根据指定的ID取得批改作业_状态表对象
		/// </summary>
		/// <param name="status">学生作业状态编码</param>
		public Tb_b_JobStatus GetById(String status)
		{
			Tb_b_JobStatus tb_b_JobStatus = tb_b_JobStatusDal.GetById(status);	
			
			// A missing row becomes Tb_b_JobStatusNotFoundException, so callers never receive
			// null.
			if (tb_b_JobStatus == null)
			{
				throw new Tb_b_JobStatusNotFoundException(status);
			}
			else
			{
				return tb_b_JobStatus;
			}
		}

		/// <summary>
		/// 获取所有批改作业_状态表对象列表.
		/// </summary>
		/// <returns>所有批改作业_状态表对象列表(List)</returns>
		public List<Tb_b_JobStatus> GetAll()
		{
			return tb_b_JobStatusDal.GetAll();
		}

#endregion // 操作

#region 查找

		/// <summary>
		/// This is set as an out value by GetPagedList and read by GetRowCount. The count therefore
		/// belongs to the last paged query made on this same instance.
		/// </summary>
		private int totalRecords = 0;

        /// <summary>
        /// 分页查找数据
        /// </summary>
        /// <param name="startRowIndex">初始索引。</param>
        /// <param name="maximumRows">查询记录数。</param>
	    /// <param name="sortExpression">排序表达式。</param>
        /// <param name="criteria">查询条件。</param>
        /// <returns>返回Tb_b_JobStatus数据列表。</returns>
		public List<Tb_b_JobStatus> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
		{
			return tb_b_JobStatusDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);
		}

        /// <summary>
        /// 获取查询结果的记录数。
        /// </summary>
        /// <param name="startRowIndex">初始索引。</param>
        /// <param name="maximumRows">查询记录数。</param>
	    /// <param name="sortExpression">排序表达式。</param>
        /// <param name="criteria">查询条件。</param>
        /// <returns>返回记录数。</returns>
		public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
		{			
			// The arguments are ignored. Call GetPagedList first on the same instance, otherwise
			// this returns 0 or a stale count.
			return this.totalRecords;
		}

#endregion  //查找
	}
}
