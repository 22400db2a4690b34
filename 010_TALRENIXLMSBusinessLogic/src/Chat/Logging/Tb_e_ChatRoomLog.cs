/*
 * Turns chat room add, remove and save operations into business log entries. The entity overload
 * reduces the room to its code, and the string overload maps the operation to its log event and
 * passes the code and the operation name to LogHelper.
 */
using System;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessEntities.Chat;
namespace TALRENIX.LMS.BusinessLogic.Chat.Logging
{
    internal static class Tb_e_ChatRoomLog
    {
        public static void WriteLog(Tb_e_ChatRoom tb_e_ChatRoom, BaseOperationEnum operation)
        {
            WriteLog(tb_e_ChatRoom.ChatRoomCode, operation);
        }

        public static void WriteLog(string chatRoomCode, BaseOperationEnum operation)
        {
            // chatRoomCode must be non-null, because ToString is called on it.
            LogHelper.WriteBusinessLog(GetTb_e_ChatRoomLogEvent(operation), "" + ": " + chatRoomCode.ToString(), LogHelper.GetOperationName(operation));
        }

        private static LogEventEnum GetTb_e_ChatRoomLogEvent(BaseOperationEnum operation)
        {
            switch(operation)
            {
                case BaseOperationEnum.Remove:
                    return LogEventEnum.Tb_e_ChatRoomRemove;
                case BaseOperationEnum.Add:
                    return LogEventEnum.Tb_e_ChatRoomAdd;
                case BaseOperationEnum.Save:
                    return LogEventEnum.Tb_e_ChatRoomSave;
                default:
                    // Any operation other than Remove, Add or Save throws, so nothing is logged
                    // for it.
                    throw new ArgumentException("操作类型");
            }
        }
    }
}
