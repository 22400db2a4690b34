using System;
using System.Text;
using TALRENIX.LMS.BusinessEntities.Interactive;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.Interactive.Logging
{
	/// <summary>
	/// 互动平台_用户签名档表_日志.
	/// </summary>
	internal static class UserSignatureLog
	{
		#region 指定对象

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="userSignature">互动平台_用户签名档表分离代码实体.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(UserSignature userSignature, BaseOperationEnum operation)
		{
			// Only the ID is logged. The entity must not be null, and no other signature fields
			// appear in the entry.
			WriteLog(userSignature.ID, operation);
		}

		/// <summary>
		/// 记录日志
		/// </summary>
		/// <param name="iD">编号.</param>
		/// <param name="operation">操作类型.</param>
		public static void WriteLog(int iD, BaseOperationEnum operation)
		{
			// An unsupported operation throws ArgumentException before the summary is built.
			// Example summary: "编号: 12".
			LogHelper.WriteBusinessLog(GetUserSignatureLogEvent(operation),
				new StringBuilder().Append("编号").Append(": ").Append(iD.ToString()).ToString(),
				LogHelper.GetOperationName(operation));
		}

		#endregion // 指定对象

		#region 公用方法

		#region 获取 UserSignatureLog 事件编号.

		/// <summary>
		/// 获取 UserSignatureLog 事件编号.
		/// </summary>
		/// <param name="operation">操作类型</param>
		private static LogEventEnum GetUserSignatureLogEvent(BaseOperationEnum operation)
		{
			// A new operation needs both a case here and a matching LogEventEnum member, or it
			// throws.
			switch (operation)
			{
				case BaseOperationEnum.Remove:
					return LogEventEnum.UserSignatureRemove;
				case BaseOperationEnum.Add:
					return LogEventEnum.UserSignatureAdd;
				case BaseOperationEnum.Save:
					return LogEventEnum.UserSignatureSave;
				default:
					throw new ArgumentException("操作类型");
			}
		}

		#endregion //获取 UserSignatureLog 事件编号

		#endregion // 公用方法
	}
}
