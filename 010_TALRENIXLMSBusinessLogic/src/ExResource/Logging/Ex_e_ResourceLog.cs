using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.ExResource;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.ExResource.Logging
{
	/// <summary>
	/// 资源表_日志.
	/// </summary>
	internal static class Ex_e_ResourceLog
	{
		#region 指定对象

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="ex_e_Resource">资源表分离代码实体.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(Ex_e_Resource ex_e_Resource, BaseOperationEnum operation)
		{
			// Only the resource ID is logged. The entity must not be null.
			WriteLog(ex_e_Resource.ResourceID, operation);
		}

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="resourceID">资源.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(int resourceID, BaseOperationEnum operation)
		{
			// The event is resolved first, so an unsupported operation throws before anything is
			// written. Example summary: "资源: 8".
			LogHelper.WriteBusinessLog(GetEx_e_ResourceLogEvent(operation),
				new StringBuilder().Append("资源").Append(": ").Append(resourceID.ToString()).ToString(),
				LogHelper.GetOperationName(operation));
		}

		#endregion // 指定对象

		#region 公用方法

		#region 获取 Ex_e_ResourceLog 事件编号.

		/// <summary>
		/// 获取 Ex_e_ResourceLog 事件编号.
		/// </summary>
		/// <param name="operation">操作类型</param>
		private static LogEventEnum GetEx_e_ResourceLogEvent(BaseOperationEnum operation)
		{
			// Only Remove, Add and Save map to events. Any other BaseOperationEnum value throws
			// ArgumentException.
			switch (operation)
			{
				case BaseOperationEnum.Remove:
					return LogEventEnum.Ex_e_ResourceRemove;
				case BaseOperationEnum.Add:
					return LogEventEnum.Ex_e_ResourceAdd;
				case BaseOperationEnum.Save:
					return LogEventEnum.Ex_e_ResourceSave;
				default:
					throw new ArgumentException("操作类型");
			}
		}

		#endregion //获取 Ex_e_ResourceLog 事件编号

		#endregion // 公用方法
	}
}
