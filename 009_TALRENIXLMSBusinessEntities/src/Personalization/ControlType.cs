using System;
using TALRENIX.LMS.BusinessEntities.Site;

namespace TALRENIX.LMS.BusinessEntities.Personalization
{
   /// <summary>
   /// ControlType: the control type of table Site_Config_Controltype, as personalization reads it
   /// </summary>
   [Serializable]
   public class ControlType : Site_Config_Controltype
   {
   }
}
