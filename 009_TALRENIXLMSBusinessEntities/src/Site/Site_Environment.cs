/*
 * Carries one environment entry with an ID, a name, a type and a parameter, and implements
 * IEnvironment. It also exposes a single static instance that all callers share.
 */
using System;
using TALRENIX.LMS.BusinessEntities.Security;
namespace TALRENIX.LMS.BusinessEntities.Site
{
    //实体对象：地点
    [Serializable]
    public class Site_Environment : IEnvironment
    {
        //ID
        private int iDField;
        public int ID
        {
            get { return this.iDField; }
            set { this.iDField = value; }
        }
        //名称
        private string nameField;
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
        //类型
        private string typeField;
        public string Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }
        //参数
        private string parmField;
        public string Parm
        {
            get { return this.parmField; }
            set { this.parmField = value; }
        }
        //构造函数：默认构造函数
        public Site_Environment()
        { }
        //构造函数：完全构造函数
        public Site_Environment(int iD, string name, string type, string parm)
        {
            // Arguments are copied exactly as passed, with no checks.
            this.iDField = iD;
            this.nameField = name;
            this.typeField = type;
            this.parmField = parm;
        }
        /// <summary>
        /// 展示页面控件中已使用的公共的环境信息
        /// </summary>
        public static IEnvironment PublicEnvironment
        {
            get
            {
                // Every read returns the same object, created once when the type is initialised,
                // with ID 0, name "全部", and "*" for both type and parameter. Any change made to it
                // through its setters is seen by every caller.
                return S_PublicEnvironmentInstance;
            }
	
        }
        /// <summary>
        /// 展示页面控件中已使用的公共的环境信息
        /// </summary>
        private static IEnvironment S_PublicEnvironmentInstance = new Site_Environment(0, "全部", "*", "*");
    }
}
