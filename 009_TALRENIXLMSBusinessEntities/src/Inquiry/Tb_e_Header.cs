/*
 * Describes one header entry tied to a title by TitleID, with a name, an ordinal HeaderNo and its
 * own HeaderID. It can be built empty and then filled through the setters, or filled at once
 * through the four-argument constructor. Either way, the properties store values without any
 * checks.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
   /// <summary>
   /// Tb_e_Header
   /// </summary>
   [Serializable]
   public class Tb_e_Header
   {
      #region majority data field define
      private int titleIDField;
      private string headerNameField;
      private int headerNoField;
      private int headerIDField;
      #endregion

      #region 构造函数
      /// <summary>
      /// 无参的构造体
      /// </summary>
      public Tb_e_Header()
      {
      }

      /// <summary>
      /// 实体构造函数
      /// </summary>
      /// <param name="headerID">编号PK</param>
      /// <param name="titleID">试题编号</param>
      /// <param name="headerName">表头内容</param>
      /// <param name="headerNo">表头序号</param>
      public Tb_e_Header(int headerID, int titleID, string headerName, int headerNo)
      {
         // The parameters come in the order headerID, titleID, headerName, headerNo, which differs
         // from the field declaration order, so positional callers must follow the parameter list
         // and not the field list.
         this.headerIDField = headerID;
         this.titleIDField = titleID;
         this.headerNameField = headerName;
         this.headerNoField = headerNo;
      }
      #endregion

      #region majority data field property

      public int TitleID
      {
         get { return this.titleIDField; }
         set { this.titleIDField = value; }
      }

      public string HeaderName
      {
         get { return this.headerNameField; }
         set { this.headerNameField = value; }
      }

      public int HeaderNo
      {
         get { return this.headerNoField; }
         set { this.headerNoField = value; }
      }

      public int HeaderID
      {
         get { return this.headerIDField; }
         set { this.headerIDField = value; }
      }
      #endregion
   }
}
