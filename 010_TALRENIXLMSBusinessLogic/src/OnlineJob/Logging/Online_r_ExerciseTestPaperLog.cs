using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Logging
{
	/// <summary>
	/// 网上作业_试卷表_日志.
	/// </summary>
	internal static class Online_r_ExerciseTestPaperLog
	{
		#region 指定对象

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="online_r_ExerciseTestPaper">网上作业_试卷表分离代码实体.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(Online_r_ExerciseTestPaper online_r_ExerciseTestPaper, BaseOperationEnum operation)
		{
			// Only the ID is logged. The entity must not be null.
			WriteLog(online_r_ExerciseTestPaper.ExerciseTestPaperID, operation);
		}

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="exerciseTestPaperID">作业试卷关系编号.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(int exerciseTestPaperID, BaseOperationEnum operation)
		{
			// The event is resolved before the summary is built. An unsupported operation throws
			// ArgumentException and nothing is written. Example summary: "作业试卷关系编号: 42".
			LogHelper.WriteBusinessLog(GetOnline_r_ExerciseTestPaperLogEvent(operation),
				new StringBuilder().Append("作业试卷关系编号").Append(": ").Append(exerciseTestPaperID.ToString()).ToString(),
				LogHelper.GetOperationName(operation));
		}

		#endregion // 指定对象

		#region 公用方法

		#region 获取 Online_r_ExerciseTestPaperLog 事件编号.

		/// <summary>
		/// 获取 Online_r_ExerciseTestPaperLog 事件编号.
		/// </summary>
		/// <param name="operation">操作类型</param>
		private static LogEventEnum GetOnline_r_ExerciseTestPaperLogEvent(BaseOperationEnum operation)
		{
			// Only Remove, Add and Save are mapped. A new operation needs both a case here and a
			// matching LogEventEnum member.
			switch (operation)
			{
				case BaseOperationEnum.Remove:
					return LogEventEnum.Online_r_ExerciseTestPaperRemove;
				case BaseOperationEnum.Add:
					return LogEventEnum.Online_r_ExerciseTestPaperAdd;
				case BaseOperationEnum.Save:
					return LogEventEnum.Online_r_ExerciseTestPaperSave;
				default:
					throw new ArgumentException("操作类型");
			}
		}

		#endregion //获取 Online_r_ExerciseTestPaperLog 事件编号

		#endregion // 公用方法
	}
}
