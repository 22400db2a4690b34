using System;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.BusinessEntities.Personalization
{
   /// <summary>
   /// PathInfo: the page path of table Site_Config_Path, as personalization reads it
   /// </summary>
   [Serializable]
   public class PathInfo : Site_Config_Path
   {
      public int PathID
      {
         get { return this.PathId; }
         set { this.PathId = value; }
      }
   }
}
