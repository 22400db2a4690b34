/*
 * Business logic for chat rooms that passes each call to one shared static data access object and,
 * after every add, remove by code and save, writes a business log entry. Removing by entity goes
 * through removing by code, and removing a list wraps those calls in one TransactionScope. Lookup
 * by key turns a missing row into Tb_e_ChatRoomNotFoundException instead of returning null. Paging
 * keeps its total in the instance field totalRecords, so GetRowCount only returns a useful count
 * when GetPagedList has run first on the same instance. Otherwise it returns 0, and its own
 * arguments are never read.
 */
using System.Collections.Generic;
using TALRENIX.LMS.DataAccess;
using TALRENIX.LMS.DataAccess.SQLServer;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.LMS.BusinessLogic.Caching;
using TALRENIX.LMS.BusinessLogic.Logging;
using TALRENIX.LMS.BusinessLogic.Security;
using System.Transactions;
using TALRENIX.LMS.BusinessLogic.Chat.Logging;
using TALRENIX.LMS.DataAccess.SQLServer.Chat;
using TALRENIX.LMS.BusinessEntities.Chat;
using TALRENIX.LMS.BusinessLogic.Chat.Exceptions;
using TALRENIX.LMS.BusinessLogic.Chat.Resources;

namespace TALRENIX.LMS.BusinessLogic.Chat
{
    /// <summary>
    /// 表Tb_e_ChatRoom管理器类
    /// </summary>
    public partial class Tb_e_ChatRoomLogic
    {
        /// <summary>
        /// 表的数据层访问实现类
        /// </summary>       
        private static readonly Tb_e_ChatRoomDataAccess tb_e_ChatRoomDal = new Tb_e_ChatRoomDataAccess();

        /// <summary>
        /// 分页时的总记录数
        /// </summary>
        private int totalRecords;

        /// <summary>
        /// 添加新实例
        /// </summary>
        /// <param name="tb_e_ChatRoom">实例对象</param>
        public void Add(Tb_e_ChatRoom tb_e_ChatRoom)
        {
            //添加实例
            tb_e_ChatRoomDal.Add(tb_e_ChatRoom);

            //记录日志
            Tb_e_ChatRoomLog.WriteLog(tb_e_ChatRoom, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 根据主键删除实例
        /// </summary>       
        public void Remove(string chatRoomCode)
        {
            //删除实例
            tb_e_ChatRoomDal.Remove(chatRoomCode);

            //记录日志
            Tb_e_ChatRoomLog.WriteLog(chatRoomCode, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除实例
        /// </summary>
        /// <param name="tb_e_ChatRoom">实例对象</param>
        public void Remove(Tb_e_ChatRoom tb_e_ChatRoom)
        {
            // The entity overload reduces to its ChatRoomCode, so data access and logging both
            // work by key. A null entity throws NullReferenceException before anything is removed.
            Remove(tb_e_ChatRoom.ChatRoomCode);
        }

        /// <summary>
        /// 删除实例
        /// </summary>
        /// <param name="tb_e_ChatRooms">实例对象集合</param>
        public void Remove(List<Tb_e_ChatRoom> tb_e_ChatRooms)
        {
            //开启事务处理批量删除操作，要么全部执行成功，
            //要么全部失败
            using (TransactionScope scope = new TransactionScope())
            {
                // An empty list completes the scope with nothing removed, and a null list throws
                // before any removal. If any item throws, Complete is never reached, so disposing
                // the scope rolls back work from earlier items that enlisted in the ambient
                // transaction.
                foreach (Tb_e_ChatRoom tb_e_ChatRoom in tb_e_ChatRooms)
                {
                    // Each item goes through the single-key overload, so one log entry is written
                    // per item inside the transaction scope, in list order.
                    Remove(tb_e_ChatRoom);
                }

                //正常退出
                scope.Complete();
            }
        }

        /// <summary>
        /// 保存实例（包括添加和更新）
        /// </summary>
        /// <param name="tb_e_ChatRoom">实例对象</param>
        public void Save(Tb_e_ChatRoom tb_e_ChatRoom)
        {
            //保存实例
            tb_e_ChatRoomDal.Save(tb_e_ChatRoom);

            //记录日志
            Tb_e_ChatRoomLog.WriteLog(tb_e_ChatRoom, BaseOperationEnum.Save);
        }

        /// <summary>
        /// 根据主键查询实例
        /// </summary>
        /// <returns>实例对象</returns>
        public Tb_e_ChatRoom GetById(string chatRoomCode)
        {
            //获取实例
            Tb_e_ChatRoom tb_e_ChatRoom = tb_e_ChatRoomDal.GetById(chatRoomCode);

            //检查查询结果
            if (tb_e_ChatRoom == null)
            {
                //如果查询结果为null则抛出异常
                throw new Tb_e_ChatRoomNotFoundException(chatRoomCode);
            }

            //返回查询结果
            return tb_e_ChatRoom;
        }

        /// <summary>
        /// 获取所有实例
        /// </summary>
        /// <returns>实例列表</returns>
        public List<Tb_e_ChatRoom> GetAll()
        {
            //执行查询
            List<Tb_e_ChatRoom> tb_e_ChatRooms = tb_e_ChatRoomDal.GetAll();

            //返回查询结果
            return tb_e_ChatRooms;
        }

        /// <summary>
        /// 根据查询条件进行分页查询
        /// </summary>
        /// <param name="startRowIndex">开始记录数</param>
        /// <param name="maximumRows">显示时最大记录数</param>
        /// <param name="sortExpression">排序字段</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>实例列表</returns>
        public List<Tb_e_ChatRoom> GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            //执行查询
            List<Tb_e_ChatRoom> tb_e_ChatRooms = tb_e_ChatRoomDal.GetPagedList(startRowIndex, maximumRows, sortExpression, criteria, out totalRecords);

            //返回查询结果
            return tb_e_ChatRooms;
        }

        /// <summary>
        /// 获取总记录数
        /// </summary>
        /// <param name="startRowIndex">开始记录数</param>
        /// <param name="maximumRows">显示时最大记录数</param>
        /// <param name="sortExpression">排序字段</param>
        /// <param name="criteria">查询条件</param>
        /// <returns>总记录数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            //返回总记录数
            return totalRecords;
        }
    }
}
