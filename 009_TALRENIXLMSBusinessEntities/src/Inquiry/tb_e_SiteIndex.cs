/*
 * Wraps a resource code string as a report key entity whose key name is "SiteIndexID" and whose
 * KeyValue reads and writes that code.
 */
using System;

using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    /// <summary>
    /// 站内检索分析资源主键实体
    /// </summary>
    [Serializable]
    public class tb_e_SiteIndex : AbstractReportPk
    {
        private string m_ResourceCode;
        public tb_e_SiteIndex(string resourceCode)
        {
            m_ResourceCode = resourceCode;
        }
        public override string DefaultKeyName
        {
            get { return "SiteIndexID"; }
        }

        public override object KeyValue
        {
            get
            {
                return m_ResourceCode;
            }
            set
            {
                // Any value is stored as its ToString text, e.g. the int 42 becomes "42"; a null
                // value throws NullReferenceException.
                m_ResourceCode = value.ToString();
            }
        }
    }
}
