/*
 * Passes chat-area reads, removals and saves for a chat activity straight to one static
 * Tb_r_ChatAreaDataAccess shared by every instance. No checks, logging or transactions are added
 * here.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.DataAccess.SQLServer.Chat;

namespace TALRENIX.LMS.BusinessLogic.Chat
{
    /// <summary>
    /// 答疑活动开放地区业务逻辑类
    /// </summary>
    public class Tb_r_ChatAreaLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly Tb_r_ChatAreaDataAccess tb_r_ChatAreaDal = new Tb_r_ChatAreaDataAccess();

        /// <summary>
        /// 根据ChatID获得区域对象集合
        /// </summary>
        public List<Tb_r_ChatArea> GetChatAreaByChatIDForManagerMode(int ChatID)
        {
            // Returns the data layer's list as is, so whether an unknown ChatID gives an empty
            // list or null is decided there.
            return tb_r_ChatAreaDal.GetChatAreaByChatIDForManagerMode(ChatID);
        }

        /// <summary>
        /// 删除一个Tb_r_ChatArea记录
        /// </summary>
        public void Remove(int id)
        {
            tb_r_ChatAreaDal.Remove(id);
        }

        /// <summary>
        /// 保存一个Tb_r_ChatArea对象
        /// </summary>
        public void Save(Tb_r_ChatArea tb_r_ChatArea)
        {
            tb_r_ChatAreaDal.Save(tb_r_ChatArea);
        }
    }
}
