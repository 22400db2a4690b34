using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Logging
{
	/// <summary>
	/// 批改作业_状态表_日志.
	/// </summary>
	internal static class Tb_b_JobStatusLog
	{
		#region 指定对象

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="tb_b_JobStatus">批改作业_状态表分离代码实体.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(Tb_b_JobStatus tb_b_JobStatus, BaseOperationEnum operation)
		{
			// Only the status code is logged. The entity must not be null.
			WriteLog(tb_b_JobStatus.Status, operation);
		}

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="status">学生作业状态编码.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(string status, BaseOperationEnum operation)
		{
			// A null status throws NullReferenceException at ToString, so nothing is written.
			// Example summary: "学生作业状态编码: 3".
			LogHelper.WriteBusinessLog(GetTb_b_JobStatusLogEvent(operation),
				new StringBuilder().Append("学生作业状态编码").Append(": ").Append(status.ToString()).ToString(),
				LogHelper.GetOperationName(operation));
		}

		#endregion // 指定对象


		#region 公用方法

		#region 获取 Tb_b_JobStatusLog 事件编号.

		/// <summary>
		/// 获取 Tb_b_JobStatusLog 事件编号.
		/// </summary>
		/// <param name="operation">操作类型</param>
		private static LogEventEnum GetTb_b_JobStatusLogEvent(BaseOperationEnum operation)
		{
			// Only Remove, Add and Save are mapped. Any other operation throws before the log
			// call.
			switch (operation)
			{
				case BaseOperationEnum.Remove:
					return LogEventEnum.Tb_b_JobStatusRemove;
				case BaseOperationEnum.Add:
					return LogEventEnum.Tb_b_JobStatusAdd;
				case BaseOperationEnum.Save:
					return LogEventEnum.Tb_b_JobStatusSave;
				default:
					throw new ArgumentException("操作类型");
			}
		}

		#endregion //获取 Tb_b_JobStatusLog 事件编号

		#endregion // 公用方法
	}
}
