/*
 * Links a chat message to a chat plan as a serializable record of three identifiers; the
 * three-argument constructor fills all fields in one step, while the empty one leaves them at zero
 * for later assignment through the properties.
 */
using System;
namespace TALRENIX.LMS.BusinessEntities.Chat
{
	/// <summary>
	/// Tb_r_ChatMessage  实例类
	/// Version 1.0
	/// </summary>
	[Serializable()]			
	public class  Tb_r_ChatMessage
	{
		public Tb_r_ChatMessage()
		{}

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public  Tb_r_ChatMessage(int chatMessageID, long messageID, int chatPlanID) 
		{
			// 初始化Tb_r_ChatMessage。
			this.chatMessageIDField=chatMessageID;
			// MessageID is kept as a long, unlike the two int identifiers beside it.
			this.messageIDField=messageID;
			this.chatPlanIDField=chatPlanID;
		}
		#endregion 
		#region 属性设置
		/// <summary>
		/// 答疑消息ID。
		/// </summary>
		public int ChatMessageID
		{ 
			get { return this.chatMessageIDField; }
			set { this.chatMessageIDField = value; }
		}
		
		/// <summary>
		/// 消息ID。
		/// </summary>
		public long MessageID
		{ 
			get { return this.messageIDField; }
			set { this.messageIDField = value; }
		}
		
		/// <summary>
		/// 答疑计划ID。
		/// </summary>
		public int ChatPlanID
		{ 
			get { return this.chatPlanIDField; }
			set { this.chatPlanIDField = value; }
		}

		#endregion 

		#region 私有变量
		private int chatMessageIDField;
		private long messageIDField;
		private int chatPlanIDField;
		#endregion 
	} // end Tb_r_ChatMessage 
}
