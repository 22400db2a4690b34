using System;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.BusinessEntities.Personalization
{
   /// <summary>
   /// UserControlInfo: the user control of table Site_Config_Usercontrol, as personalization reads it
   /// </summary>
   [Serializable]
   public class UserControlInfo : Site_Config_Usercontrol
   {
   }
}
