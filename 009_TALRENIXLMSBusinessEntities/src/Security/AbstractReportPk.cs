/*
 * Supplies a report primary key as a name and value pair. Derived classes provide the default key
 * name and the key value, and KeyName falls back to that default whenever no name has been given.
 */
using System;
using System.Collections.Generic;

namespace TALRENIX.LMS.BusinessEntities.Security
{   
    /// <summary>
    /// 抽象的报表主键
    /// </summary>
    [Serializable]
    public abstract class AbstractReportPk : IReportPk
    {
	    /// <summary>
        /// 缺省的键名称
	    /// </summary>
        public abstract string DefaultKeyName
        { get; }

	    /// <summary>
        /// 键值
	    /// </summary>
        public abstract object KeyValue
        { get; set; }

        /// <summary>
        /// 主键（键名称、键值）
        /// </summary>
        public KeyValuePair<string, object> PK
        {
            get
            {
                // A new pair is built on each read, so it reflects the current KeyName and
                // KeyValue.
                return new KeyValuePair<string, object>(KeyName, KeyValue);
            }
        }

	    /// <summary>
        /// 键名称
	    /// </summary>
	    private string m_KeyName = "";
        /// <summary>
        /// 键名称
        /// </summary>
        public string KeyName
        {
            get
            {
                if (string.IsNullOrEmpty(m_KeyName))
                    return DefaultKeyName;
                else
                    return m_KeyName;
            }
            set
            {
                // A null or empty value stores DefaultKeyName at the moment of the set. For
                // example, if DefaultKeyName is "ID", setting "" makes KeyName return "ID". The
                // getter's own fallback covers the initial "" before any set.
                if (string.IsNullOrEmpty(value))
                    m_KeyName = DefaultKeyName;
                else
                    m_KeyName = value;
            }
        }
    }
}
