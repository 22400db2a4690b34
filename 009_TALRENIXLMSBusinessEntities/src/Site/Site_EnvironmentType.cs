/*
 * Stores one environment type as a serializable record of an ID, a type code and a type name. The
 * full constructor sets all three fields, and each property passes straight through.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Site
{
    //实体对象：Site_EnvironmentType实现部分
    [Serializable]
    public class Site_EnvironmentType
    {
        //ID
        private int iDField;
        public int ID
        {
            get { return this.iDField; }
            set { this.iDField = value; }
        }
        //类型编码
        private string typeCodeField;
        /// <summary>
        /// TypeCode and TypeName are independent strings, so nothing keeps one in step with the
        /// other.
        /// </summary>
        public string TypeCode
        {
            get { return this.typeCodeField; }
            set { this.typeCodeField = value; }
        }
        //类型名称
        private string typeNameField;
        public string TypeName
        {
            get { return this.typeNameField; }
            set { this.typeNameField = value; }
        }
        //构造函数：默认构造函数
        public Site_EnvironmentType()
        { }
        //构造函数：完全构造函数
        public Site_EnvironmentType(int iD, string typeCode, string typeName)
        {
            this.iDField = iD;
            this.typeCodeField = typeCode;
            this.typeNameField = typeName;
        }
    }
}
