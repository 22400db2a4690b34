/*
 * Holds one chat type record as a serializable data carrier with no behaviour of its own. The full
 * constructor copies its four arguments into private fields, and each property reads or writes one
 * field directly.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Chat
{
    //实体对象：聊天类型
    [Serializable]
    public class Tb_b_ChatType
    {
        //构造函数：默认构造函数
        public Tb_b_ChatType()
        { }
        //构造函数：完全构造函数
        public Tb_b_ChatType(string chatTypeCode, string chatTypeName, int status, string remark)
        {
            // Arguments are stored in the order given with no checks, so null strings stay null.
            this.chatTypeCodeField = chatTypeCode;
            this.chatTypeNameField = chatTypeName;
            this.statusField = status;
            this.remarkField = remark;
        }

        //聊天类型编码
        private string chatTypeCodeField;
        public string ChatTypeCode
        {
            get { return this.chatTypeCodeField; }
            set { this.chatTypeCodeField = value; }
        }
        //聊天类型名称
        private string chatTypeNameField;
        public string ChatTypeName
        {
            get { return this.chatTypeNameField; }
            set { this.chatTypeNameField = value; }
        }
        //聊天类型状态（是否开启）
        private int statusField;
        /// <summary>
        /// Status takes any int, because the setter does not limit its values.
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
        //备注
        private string remarkField;
        public string Remark
        {
            get { return this.remarkField; }
            set { this.remarkField = value; }
        }
    }
}
