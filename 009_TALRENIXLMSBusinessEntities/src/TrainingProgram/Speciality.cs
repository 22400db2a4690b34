/*
 * Holds the display content for one training speciality: its name and short name, a logo value,
 * and several free-text sections such as introduction, recommendation, enrolment information,
 * certificate and application notes. Every member is a string property over a private field, with
 * no validation, formatting or logic, so whatever a caller assigns is returned unchanged.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.TrainingProgram
{
    /// <summary>
    /// 培训专业展示信息（jw_speciality 及其 ve_relation_info 展示内容）
    /// </summary>
    [Serializable]
    public class Speciality
    {
        private string nameField;
        private string shortNameField;
        /// <summary>
        /// Stores the logo only as a string, exposed through the property named LOGO; this class
        /// does not load, check or resolve it.
        /// </summary>
        private string logoField;
        /// <summary>
        /// No length limit or encoding is applied to these text fields, and each stays null until
        /// set.
        /// </summary>
        private string introField;
        private string recommendField;
        private string enrolmentInfoField;
        private string certificateField;
        private string applyItemField;

        /// <summary>
        /// 专业名称
        /// </summary>
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        /// <summary>
        /// 专业简称
        /// </summary>
        public string ShortName
        {
            get { return this.shortNameField; }
            set { this.shortNameField = value; }
        }

        /// <summary>
        /// 标志图片
        /// </summary>
        public string LOGO
        {
            get { return this.logoField; }
            set { this.logoField = value; }
        }

        /// <summary>
        /// 专业介绍
        /// </summary>
        public string Intro
        {
            get { return this.introField; }
            set { this.introField = value; }
        }

        /// <summary>
        /// 推荐
        /// </summary>
        public string Recommend
        {
            get { return this.recommendField; }
            set { this.recommendField = value; }
        }

        /// <summary>
        /// 招生信息
        /// </summary>
        public string EnrolmentInfo
        {
            get { return this.enrolmentInfoField; }
            set { this.enrolmentInfoField = value; }
        }

        /// <summary>
        /// 证书
        /// </summary>
        public string Certificate
        {
            get { return this.certificateField; }
            set { this.certificateField = value; }
        }

        /// <summary>
        /// 报名事项
        /// </summary>
        public string ApplyItem
        {
            get { return this.applyItemField; }
            set { this.applyItemField = value; }
        }
    }
}
