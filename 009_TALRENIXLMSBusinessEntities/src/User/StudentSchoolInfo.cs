/*
 * Gathers one student's school record: StudentCode and StudentID, UniversityStuNo, StudyType,
 * AccountStatus, StudentStyle, TeachPlanID, RecruitBatchID, UniversityCode, LcenterCode, LevelID,
 * SpecialityID, CreateTime and StudyMode. Every value is a private field behind a get/set
 * property. The fourteen-argument constructor copies its arguments into those fields in
 * declaration order. The type holds no logic and keeps whatever a caller or data layer assigns. As
 * a [Serializable] class, its private field names form its binary serialized shape.
 */
using System;
using System.Xml.Serialization;

namespace TALRENIX.LMS.BusinessEntities.User
{
    /// <summary>
    /// StudentSchoolInfo的实体定义(学受生校园信息实体)
    /// </summary>
    [Serializable]
    public class StudentSchoolInfo 
    {
        //StudentCode
        private string studentCodeField;
        //StudentID
        private int studentIDField;
        //UniversityStuNo
        private string universityStuNoField;
        //StudyType
        private string studyTypeField;
        //AccountStatus
        private int accountStatusField;
        //StudentStyle
        private string studentStyleField;
        //TeachPlanID
        private int teachPlanIDField;
        //RecruitBatchID
        private int recruitBatchIDField;
        //UniversityCode
        private string universityCodeField;
        //LcenterCode
        private string lcenterCodeField;
        //LevelID
        private int levelIDField;
        //SpecialityID
        private int specialityIDField;
        //CreateTime
        private DateTime createTimeField;
        //StudyMode
        private string studyModyField;

        /// <summary>
        /// 无参的构造体
        /// </summary>
        public StudentSchoolInfo()
        {
        }
        
        /// <summary>
        /// 有参构造体
        /// </summary>
        public StudentSchoolInfo(string studentCode, int studentID, string universityStuNo, string studyType, int accountStatus, string studentStyle, int teachPlanID, int recruitBatchID, string universityCode, string lcenterCode, int levelID, int specialityID, DateTime createTime,string studyMody)
        {
            // The fourteen positional arguments mix strings and ints. Neighbours of the same type,
            // such as teachPlanID and recruitBatchID or universityCode and lcenterCode, can be
            // swapped without a compile error and land in the wrong fields.
            this.studentCodeField = studentCode;
            this.studentIDField = studentID;
            this.universityStuNoField = universityStuNo;
            this.studyTypeField = studyType;
            this.accountStatusField = accountStatus;
            this.studentStyleField = studentStyle;
            this.teachPlanIDField = teachPlanID;
            this.recruitBatchIDField = recruitBatchID;
            this.universityCodeField = universityCode;
            this.lcenterCodeField = lcenterCode;
            this.levelIDField = levelID;
            this.specialityIDField = specialityID;
            this.createTimeField = createTime;
            // The last parameter, studyMody, fills studyModyField, which the StudyMode property
            // exposes; the three names differ but refer to one value.
            this.studyModyField = studyMody;
        }
        
        /// <summary>
        /// StudentCode 属性
        /// </summary>
        public string StudentCode
        {
            // StudentCode is a string and StudentID an int, and they are stored independently, so
            // nothing here keeps them consistent with each other.
            get { return this.studentCodeField; }
            set { this.studentCodeField = value; }
        }
        
        /// <summary>
        /// StudentID 属性
        /// </summary>
        public int StudentID
        {
            get { return this.studentIDField; }
            set { this.studentIDField = value; }
        }
        
        /// <summary>
        /// UniversityStuNo 属性
        /// </summary>
        public string UniversityStuNo
        {
            get { return this.universityStuNoField; }
            set { this.universityStuNoField = value; }
        }
        
        /// <summary>
        /// StudyType 属性
        /// </summary>
        public string StudyType
        {
            get { return this.studyTypeField; }
            set { this.studyTypeField = value; }
        }
        
        /// <summary>
        /// AccountStatus 属性
        /// </summary>
        public int AccountStatus
        {
            // AccountStatus is a bare int with no named values in this type, and any number is
            // accepted.
            get { return this.accountStatusField; }
            set { this.accountStatusField = value; }
        }
        
        /// <summary>
        /// StudentStyle 属性
        /// </summary>
        public string StudentStyle
        {
            get { return this.studentStyleField; }
            set { this.studentStyleField = value; }
        }
        
        /// <summary>
        /// TeachPlanID 属性
        /// </summary>
        public int TeachPlanID
        {
            get { return this.teachPlanIDField; }
            set { this.teachPlanIDField = value; }
        }
        
        /// <summary>
        /// RecruitBatchID 属性
        /// </summary>
        public int RecruitBatchID
        {
            // RecruitBatchID is an int, the same type as RecruitBatch.RecruitBatchID.
            get { return this.recruitBatchIDField; }
            set { this.recruitBatchIDField = value; }
        }
        
        /// <summary>
        /// UniversityCode 属性
        /// </summary>
        public string UniversityCode
        {
            get { return this.universityCodeField; }
            set { this.universityCodeField = value; }
        }
        
        /// <summary>
        /// LcenterCode 属性
        /// </summary>
        public string LcenterCode
        {
            get { return this.lcenterCodeField; }
            set { this.lcenterCodeField = value; }
        }
        
        /// <summary>
        /// LevelID 属性
        /// </summary>
        public int LevelID
        {
            get { return this.levelIDField; }
            set { this.levelIDField = value; }
        }
        
        /// <summary>
        /// SpecialityID 属性
        /// </summary>
        public int SpecialityID
        {
            get { return this.specialityIDField; }
            set { this.specialityIDField = value; }
        }
        
        /// <summary>
        /// CreateTime 属性
        /// </summary>
        public DateTime CreateTime
        {
            // A record built with the parameterless constructor keeps DateTime.MinValue here until
            // the property is set.
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        /// <summary>
        /// StudyMode 属性
        /// </summary>
        public string StudyMode
        {
            // StudyMode and StudyType are separate strings, and setting one leaves the other
            // unchanged.
            get { return this.studyModyField; }
            set { this.studyModyField = value; }
        }
    }
}
