/*
 * Describes one speciality with its ID, its name and the code of the university it belongs to. The
 * three-argument constructor sets all three, and the empty one leaves the ID at 0 and both strings
 * null.
 */
using System;
namespace TALRENIX.LMS.BusinessEntities.Teaching
{
    /// <summary>
    /// 学院专业信息表实体
    /// </summary>
    [Serializable]
    public class Speciality
    {
        public Speciality()
        {
        }

        /// <summary>
        /// Speciality(学院专业信息)实例类构造函数
        /// </summary>
        public Speciality(
        int specialityID
        , string specialityName
        , string universityCode
        )
        {
            this.specialityIDField = specialityID;
            this.specialityNameField = specialityName;
            // UniversityCode is a string code, the same form used by CoursewareParmBase,
            // Rs_e_Courseware and PtsUniversity, so specialities can be matched to those records
            // by comparing codes.
            this.universityCodeField = universityCode;
        }

        #region 属性设置

        /// <summary>
        /// 专业ID
        /// </summary>
        public int SpecialityID
        {
            get { return this.specialityIDField; }
            set { this.specialityIDField = value; }
        }

        /// <summary>
        /// 专业名称
        /// </summary>
        public string SpecialityName
        {
            get { return this.specialityNameField; }
            set { this.specialityNameField = value; }
        }

        /// <summary>
        ///大学编码（UniversityCode）
        /// </summary>
        public string UniversityCode
        {
            get { return this.universityCodeField; }
            set { this.universityCodeField = value; }
        }
		#endregion 属性设置

        #region 私有变量
        private int specialityIDField;
        private string specialityNameField;
        private string universityCodeField;
        #endregion
    } // end Speciality 
}
