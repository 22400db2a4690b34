using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Logging
{
	/// <summary>
	/// 批改作业_成绩类型表_日志.
	/// </summary>
	internal static class Tb_b_ScoreTypeLog
	{
		#region 指定对象

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="tb_b_ScoreType">批改作业_成绩类型表分离代码实体.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(Tb_b_ScoreType tb_b_ScoreType, BaseOperationEnum operation)
		{
			// The key is a string code, not an int, so it may be null.
			WriteLog(tb_b_ScoreType.ScoreTypeCode, operation);
		}

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="scoreTypeCode">成绩类型编号.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(string scoreTypeCode, BaseOperationEnum operation)
		{
			// A null scoreTypeCode throws NullReferenceException at ToString, after the event was
			// resolved but before anything is written. Example summary: "成绩类型编号: A1".
			LogHelper.WriteBusinessLog(GetTb_b_ScoreTypeLogEvent(operation),
				new StringBuilder().Append("成绩类型编号").Append(": ").Append(scoreTypeCode.ToString()).ToString(),
				LogHelper.GetOperationName(operation));
		}

		#endregion // 指定对象


		#region 公用方法

		#region 获取 Tb_b_ScoreTypeLog 事件编号.

		/// <summary>
		/// 获取 Tb_b_ScoreTypeLog 事件编号.
		/// </summary>
		/// <param name="operation">操作类型</param>
		private static LogEventEnum GetTb_b_ScoreTypeLogEvent(BaseOperationEnum operation)
		{
			// Only Remove, Add and Save map to events. Any other operation throws
			// ArgumentException.
			switch (operation)
			{
				case BaseOperationEnum.Remove:
					return LogEventEnum.Tb_b_ScoreTypeRemove;
				case BaseOperationEnum.Add:
					return LogEventEnum.Tb_b_ScoreTypeAdd;
				case BaseOperationEnum.Save:
					return LogEventEnum.Tb_b_ScoreTypeSave;
				default:
					throw new ArgumentException("操作类型");
			}
		}

		#endregion //获取 Tb_b_ScoreTypeLog 事件编号

		#endregion // 公用方法
	}
}
