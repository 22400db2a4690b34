/*
 * One recently accessed item held as four strings that round-trip through a comma-separated text
 * form. The string constructor splits that form and ConvertToString joins it again. The == and !=
 * operators compare all four fields by value.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.RecentAccess
{
    public class RecentAccessItem
    {
        string m_Title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        string m_ImageUrl;
        /// <summary>
        /// 图片链接
        /// </summary>
        public string ImageUrl
        {
            get { return m_ImageUrl; }
            set { m_ImageUrl = value; }
        }

        string m_Direction;
        /// <summary>
        /// 链接
        /// </summary>
        public string Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }

        string m_TypeID;
        /// <summary>
        /// 资源ID/课件ID等
        /// </summary>
        public string TypeID
        {
            get { return m_TypeID; }
            set { m_TypeID = value; }
        }

        public RecentAccessItem(string FormatStr)
        {
            // The text must split into exactly four parts, e.g. "a,b,c,d"; a title containing a
            // comma yields five parts and throws FormatException, and null input throws
            // NullReferenceException.
            string[] tempArray = FormatStr.Split(',');
            if (tempArray != null && tempArray.Length == 4)
            {
                m_Title = tempArray[0];
                m_ImageUrl = tempArray[1];
                m_Direction = tempArray[2];
                m_TypeID = tempArray[3];
            }
            else
                throw new FormatException("Cookie信息有误，无法创建对象");
        }

        public RecentAccessItem(string title, string imageUrl, string direction, string typeid)
        {
            m_Title = title; m_ImageUrl = imageUrl; m_Direction = direction; m_TypeID = typeid;
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        public string ConvertToString()
        {
            // Fields are joined without escaping, so the result parses back only if no field
            // contains a comma; a null field becomes empty text.
            return string.Format("{0},{1},{2},{3}", Title, ImageUrl, Direction, TypeID);
        }

        /// <summary>
        /// Same reference, including both null, gives true; exactly one null gives false; otherwise
        /// all four strings must match ordinally. Equals and GetHashCode are not overridden here,
        /// so List.Contains and dictionary keys still compare by reference.
        /// </summary>
        public static bool operator ==(RecentAccessItem Item1, RecentAccessItem Item2)
        {
            if (ReferenceEquals(Item1, Item2))
                return true;
            if (ReferenceEquals(Item1, null) || ReferenceEquals(Item2, null))
                return false;
            if (Item1.Title == Item2.Title && Item1.Direction == Item2.Direction && Item1.ImageUrl == Item2.ImageUrl && Item1.TypeID == Item2.TypeID)
                return true;
            else
                return false;
        }

        public static bool operator !=(RecentAccessItem Item1, RecentAccessItem Item2)
        {
            // Defined as the negation of ==, so the two operators always disagree.
            return (!(Item1 == Item2));
        }
    }
}
