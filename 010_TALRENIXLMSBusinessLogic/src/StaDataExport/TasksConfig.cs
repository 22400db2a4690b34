/*
 * Maps a configuration section for statistics export jobs. TasksConfig exposes the JobTasks list
 * of Function elements, each keyed by ID. Each Function carries a title, data source and script,
 * plus a Controls list of Control elements keyed by CtrlID. A caller gets the section, picks one
 * function with getFunctionElement, then walks its controls in order by index.
 */
using System.Configuration;

namespace TALRENIX.LMS.BusinessLogic.StaDataExport
{
    /// <summary>
    /// 统计数据导出任务的配置节（Web.config 的 JobTask 节）：
    /// &lt;JobTask&gt;&lt;JobTasks&gt;&lt;Function ID="" Title="" DataSource="" Script=""&gt;
    /// &lt;Controls&gt;&lt;Control CtrlID="" Name="" ShowDatetimeBegin="" ShowDatetimeEnd="" /&gt;&lt;/Controls&gt;
    /// &lt;/Function&gt;&lt;/JobTasks&gt;&lt;/JobTask&gt;
    /// </summary>
    public class TasksConfig : ConfigurationSection
    {
        /// <summary>
        /// 导出功能列表
        /// </summary>
        [ConfigurationProperty("JobTasks")]
        public FunctionElementCollection JobTasks
        {
            // The framework builds and fills the collection from the JobTasks element; the getter
            // casts what the property bag holds.
            get { return (FunctionElementCollection)this["JobTasks"]; }
        }
    }

    /// <summary>
    /// 导出功能列表，元素名为 Function
    /// </summary>
    [ConfigurationCollection(typeof(FunctionElement), AddItemName = "Function")]
    public class FunctionElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Called by the configuration system for each Function element it reads, to get an empty
        /// element to fill.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new FunctionElement();
        }

        /// <summary>
        /// The key is the ID attribute, which is the value getFunctionElement looks up.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // ID is required, so each loaded element has a key.
            return ((FunctionElement)element).ID;
        }

        /// <summary>
        /// Needed with BasicMap: child elements are matched by this name, not by add/remove/clear
        /// tags.
        /// </summary>
        protected override string ElementName
        {
            get { return "Function"; }
        }

        /// <summary>
        /// BasicMap lets the config list Function elements directly, with no add, remove or clear
        /// wrapper.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        /// <summary>
        /// 按功能编号取导出功能，没有时返回null
        /// </summary>
        /// <param name="funID">功能编号（页面参数 FunId）</param>
        public FunctionElement getFunctionElement(string funID)
        {
            // BaseGet by key returns null when no Function has this ID, so callers must check for
            // null. For example, getFunctionElement("9") with no ID="9" returns null.
            return (FunctionElement)BaseGet(funID);
        }
    }

    /// <summary>
    /// 一个导出功能：标题、数据源、导出脚本及其条件控件
    /// </summary>
    public class FunctionElement : ConfigurationElement
    {
        /// <summary>
        /// 功能编号
        /// </summary>
        [ConfigurationProperty("ID", IsKey = true, IsRequired = true)]
        public string ID
        {
            // Required key of the Function element. A Function without an ID attribute makes the
            // section fail to load.
            get { return (string)this["ID"]; }
        }

        /// <summary>
        /// 任务名称
        /// </summary>
        [ConfigurationProperty("Title")]
        public string Title
        {
            // Display title of the export task.
            get { return (string)this["Title"]; }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        [ConfigurationProperty("DataSource")]
        public string DataSource
        {
            // The raw DataSource string from config; this class does not interpret it.
            get { return (string)this["DataSource"]; }
        }

        /// <summary>
        /// 导出脚本，其中 [UniversityList] 等占位符由条件控件的取值替换
        /// </summary>
        [ConfigurationProperty("Script")]
        public string Script
        {
            // Returned as written in config. Replacing placeholders with control values is left to
            // the caller.
            get { return (string)this["Script"]; }
        }

        /// <summary>
        /// 条件控件
        /// </summary>
        [ConfigurationProperty("Controls")]
        public ControlElementCollection Controls
        {
            // The nested Control list for this function.
            get { return (ControlElementCollection)this["Controls"]; }
        }
    }

    /// <summary>
    /// 导出功能的条件控件列表，元素名为 Control
    /// </summary>
    [ConfigurationCollection(typeof(ControlElement), AddItemName = "Control")]
    public class ControlElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Called by the configuration system for each Control element it reads.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new ControlElement();
        }

        /// <summary>
        /// Controls are keyed by CtrlID within one function's list.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ControlElement)element).CtrlID;
        }

        /// <summary>
        /// Needed with BasicMap so child elements named Control are recognized.
        /// </summary>
        protected override string ElementName
        {
            get { return "Control"; }
        }

        /// <summary>
        /// BasicMap lets Control elements sit directly under Controls.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        /// <summary>
        /// 按配置顺序取条件控件
        /// </summary>
        public ControlElement this[int index]
        {
            // Index follows the order in config. An index below 0 or at or past Count throws
            // ConfigurationErrorsException, so loop from 0 to Count - 1.
            get { return (ControlElement)BaseGet(index); }
        }
    }

    /// <summary>
    /// 条件控件：UniversityList、CourseList 或 DatetimeScope
    /// </summary>
    public class ControlElement : ConfigurationElement
    {
        /// <summary>
        /// 控件编号
        /// </summary>
        [ConfigurationProperty("CtrlID", IsKey = true, IsRequired = true)]
        public string CtrlID
        {
            // Required key of the Control element. A Control without CtrlID fails the section
            // load.
            get { return (string)this["CtrlID"]; }
        }

        /// <summary>
        /// 控件标题
        /// </summary>
        [ConfigurationProperty("Name")]
        public string Name
        {
            // Display label for the control.
            get { return (string)this["Name"]; }
        }

        /// <summary>
        /// 是否显示开始日期（true/false）
        /// </summary>
        [ConfigurationProperty("ShowDatetimeBegin", DefaultValue = "false")]
        public string ShowDatetimeBegin
        {
            // Kept as a string, not a bool, so the caller must parse it. When the attribute is
            // absent the default gives "false".
            get { return (string)this["ShowDatetimeBegin"]; }
        }

        /// <summary>
        /// 是否显示结束日期（true/false）
        /// </summary>
        [ConfigurationProperty("ShowDatetimeEnd", DefaultValue = "false")]
        public string ShowDatetimeEnd
        {
            // Also a string defaulting to "false"; for example, ShowDatetimeEnd="true" yields the
            // text "true", which must still be parsed.
            get { return (string)this["ShowDatetimeEnd"]; }
        }
    }
}
