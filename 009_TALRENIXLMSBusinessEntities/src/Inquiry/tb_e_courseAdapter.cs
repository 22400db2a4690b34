/*
 * Adapts a Tb_e_Course to the AbstractReportPk contract, exposing the course's CourseID as
 * KeyValue under the key name "CourseID". Convert wraps each element of an untyped list in one
 * adapter, keeping the list's order.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.Course;
using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    /// <summary>
    /// 课件资源实体
    /// </summary>
    [Serializable]
    public class tb_e_courseAdapter : AbstractReportPk
    {
        private Tb_e_Course m_tb_e_Course;
        public tb_e_courseAdapter(Tb_e_Course course)
        {
            m_tb_e_Course = course;
        }

        public override string DefaultKeyName
        {
            get { return "CourseID"; }
        }

        public Tb_e_Course Course { get { return m_tb_e_Course; } }

        public override object KeyValue
        {
            get
            {
                return m_tb_e_Course.CourseID;
            }
            set
            {
                // Sets CourseID on the wrapped course; the value must be a boxed int, or the cast
                // throws.
                m_tb_e_Course.CourseID = (int)value;
            }
        }

        public static tb_e_courseAdapter[] Convert(System.Collections.IList courses)
        {
            // A null list gives null rather than an empty array; an empty list gives an empty
            // array.
            if (null == courses)
                return null;
            tb_e_courseAdapter[] retVal = new tb_e_courseAdapter[courses.Count];
            for (int i = 0; i < courses.Count; i++)
            {
                // Every element must be a Tb_e_Course, otherwise the cast throws
                // InvalidCastException.
                Tb_e_Course crs = (Tb_e_Course)courses[i];
                retVal[i] = new tb_e_courseAdapter(crs);
            }
            return retVal;
        }
    }
}
