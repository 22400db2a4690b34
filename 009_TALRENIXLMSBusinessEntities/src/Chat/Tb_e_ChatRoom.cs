/*
 * Carries one chat room's code, name, capacity and status as a serializable record. The full
 * constructor fills all four fields, and each property passes straight through to its field.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Chat
{
    //实体对象：聊天室
    [Serializable]
    public class Tb_e_ChatRoom
    {
        //构造函数：默认构造函数
        public Tb_e_ChatRoom()
        { }
        //构造函数：完全构造函数
        public Tb_e_ChatRoom(string chatRoomCode, string chatRoomName, int capacity, int status)
        {
            this.chatRoomCodeField = chatRoomCode;
            this.chatRoomNameField = chatRoomName;
            this.capacityField = capacity;
            this.statusField = status;
        }

        //聊天室编码（一个字符串，唯一）
        private string chatRoomCodeField;
        /// <summary>
        /// Nothing here checks that the code is unique, so two instances may hold the same value.
        /// </summary>
        public string ChatRoomCode
        {
            get { return this.chatRoomCodeField; }
            set { this.chatRoomCodeField = value; }
        }
        //聊天室名称
        private string chatRoomNameField;
        public string ChatRoomName
        {
            get { return this.chatRoomNameField; }
            set { this.chatRoomNameField = value; }
        }
        //聊天室容纳人数
        private int capacityField;
        /// <summary>
        /// Capacity accepts any int, including zero or negative values, because the setter does no
        /// range check.
        /// </summary>
        public int Capacity
        {
            get { return this.capacityField; }
            set { this.capacityField = value; }
        }
        //聊天室状态（是否开启）
        private int statusField;
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
    }
}
