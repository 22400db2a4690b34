/*
 * Reports a chat room that could not be found by its string code, and exposes that code through
 * ChatRoomCode. Every constructor except the parameterless and serialization ones chains to the
 * three-argument overload, which passes the message and inner exception to Exception and then
 * records the code.
 */
using System;

namespace TALRENIX.LMS.BusinessLogic.Chat.Exceptions
{
    public class Tb_e_ChatRoomNotFoundException : Exception
    {
        private string chatRoomCodeField;
        public string ChatRoomCode
        {
            get { return chatRoomCodeField; }
            set { chatRoomCodeField = value; }
        }

        public Tb_e_ChatRoomNotFoundException()
        {
        }

        public Tb_e_ChatRoomNotFoundException(string chatRoomCode)
            : this(chatRoomCode, 
                String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.ExceptionResource.Tb_e_ChatRoomNotFoundMessage, chatRoomCode), 
                null)
        {
        }

        public Tb_e_ChatRoomNotFoundException(string chatRoomCode, string message)
            : this(chatRoomCode, message, null)
        {
        }

        public Tb_e_ChatRoomNotFoundException(string chatRoomCode, string message, System.Exception inner)
            : base(message, inner)
        {
            chatRoomCodeField = chatRoomCode;
        }

        /// <summary>
        /// Uses string.Empty rather than null, so ChatRoomCode is empty here, whereas the
        /// parameterless constructor leaves it null.
        /// </summary>
        public Tb_e_ChatRoomNotFoundException(string message, System.Exception inner) 
            : this (string.Empty, message, inner)
        {
        }

        protected Tb_e_ChatRoomNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
