using System;
using System.Collections.Generic;
using System.Text;
using TALRENIX.LMS.BusinessEntities.OfflineHw;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OfflineHw.Logging
{
	/// <summary>
	/// 批改作业_学生作业记录表_日志.
	/// </summary>
	internal static class Tb_r_StudentJobRecordLog
	{
		#region 指定对象

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="tb_r_StudentJobRecord">批改作业_学生作业记录表分离代码实体.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(Tb_r_StudentJobRecord tb_r_StudentJobRecord, BaseOperationEnum operation)
		{
			WriteLog(tb_r_StudentJobRecord.StudentJobID, operation);
		}

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="studentJobID">学生离线作业纪录编号.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(int studentJobID, BaseOperationEnum operation)
		{
			// This overload supports only Remove, and any other operation throws
			// ArgumentException. The operation name comes from this class's own table, not from
			// LogHelper.
			LogHelper.WriteBusinessLog(GetTb_r_StudentJobRecordLogEvent(operation),
				new StringBuilder().Append("学生离线作业纪录编号").Append(": ").Append(studentJobID.ToString()).ToString(),
				GetOperationName(GetTb_r_StudentJobRecordLogEvent(operation)));
		}

		#endregion // 指定对象


		#region 扩展操作

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="tb_r_StudentJobRecord">批改作业_学生作业记录表分离代码实体.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(Tb_r_StudentJobRecord tb_r_StudentJobRecord, LogEventEnum operation)
		{
			// This overload is for events that have no BaseOperationEnum, such as Download, Submit
			// and Mark. An event not listed in GetOperationName throws while the arguments are
			// evaluated, before anything is written.
			LogHelper.WriteBusinessLog(operation,
				new StringBuilder().Append("学生离线作业纪录编号").Append(": ").Append(tb_r_StudentJobRecord.StudentJobID.ToString()).ToString(),
				GetOperationName(operation));
		}
		
		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="tb_r_StudentJobRecords">批改作业_学生作业记录表分离代码实体集合.</param>
		public static void WriteLogBatchMark(List<Tb_r_StudentJobRecord> tb_r_StudentJobRecords)
		{
			// IDs are joined with a trailing slash. For example, IDs 5 and 7 give "学生离线作业纪录编号:
			// 5/7/". An empty list still writes an entry that holds only the label.
			StringBuilder summary = new StringBuilder();
			
			summary.Append("学生离线作业纪录编号").Append(": ");
			
			foreach (Tb_r_StudentJobRecord tmp in tb_r_StudentJobRecords)
			{
				summary.Append(tmp.StudentJobID.ToString()).Append("/");
			}
			
			LogHelper.WriteBusinessLog(LogEventEnum.Tb_r_StudentJobRecordBatchMark,
				summary.ToString(),
				GetOperationName(LogEventEnum.Tb_r_StudentJobRecordBatchMark));
		}

		#endregion //扩展操作

		#region 公用方法

		#region 获取 Tb_r_StudentJobRecordLog 事件编号.

		/// <summary>
		/// 获取 Tb_r_StudentJobRecordLog 事件编号.
		/// </summary>
		/// <param name="operation">操作类型</param>
		private static LogEventEnum GetTb_r_StudentJobRecordLogEvent(BaseOperationEnum operation)
		{
			// Remove is the only BaseOperationEnum mapped. Other record events go through the
			// LogEventEnum overload.
			switch (operation)
			{
				case BaseOperationEnum.Remove:
					return LogEventEnum.Tb_r_StudentJobRecordRemove;
				default:
					throw new ArgumentException("操作类型");
			}
		}

		/// <summary>
		/// 获取 Tb_r_StudentJobRecordLog 操作名称.
		/// </summary>
		/// <param name="operation">操作类型</param>
		private static string GetOperationName(LogEventEnum operation)
		{
			// Every event that can be logged by this class needs a name here, or logging it
			// throws.
			switch (operation)
			{
				case LogEventEnum.Tb_r_StudentJobRecordRemove:
					return "删除";
				case LogEventEnum.Tb_r_StudentJobRecordDownload:
					return "下载";
				case LogEventEnum.Tb_r_StudentJobRecordSubmit:
					return "提交";
				case LogEventEnum.Tb_r_StudentJobRecordMark:
					return "批阅";
				case LogEventEnum.Tb_r_StudentJobRecordBatchMark:
					return "批量批阅";
				default:
					throw new ArgumentException("操作类型");
			}
		}

		#endregion //获取 Tb_r_StudentJobRecordLog 事件编号

		#endregion // 公用方法
	}
}
