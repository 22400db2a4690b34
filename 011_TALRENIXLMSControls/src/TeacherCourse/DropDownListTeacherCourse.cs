/*
 * A drop-down list of the courses for one teacher. It is filled and bound during Init from
 * TeacherCourseLogic, with the dictionary keys as item values and the course names as item text.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using TALRENIX.LMS.BusinessLogic.TeacherCourse;

namespace TALRENIX.LMS.Controls.TeacherCourse
{
    /// <summary>
    /// course下拉，为teacher分配课程
    /// </summary>
    public class DropDownListTeacherCourse : DropDownList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DropDownListTeacherCourse()
        {

        }

        /// <summary>
        /// teacherid
        /// </summary>
        private int m_TeacherID;
        /// <summary>
        /// teacherid
        /// </summary>
        public int TeacherID
        {
            get
            {
                return m_TeacherID;
            }
            set
            {
                m_TeacherID = value;
            }
        }

        /// <summary>
        /// 初始化courselist下拉列表
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            TeacherCourseLogic tLogic = new TeacherCourseLogic();
            // TeacherID must already be set when Init runs, for example from a markup attribute.
            // The list is bound only here, so a value assigned later does not change the items.
            Dictionary<int, string> dict = tLogic.getDropdownCourseListByTeacherID(TeacherID);

            this.DataSource = dict;
            // Binding a Dictionary enumerates KeyValuePair entries, and 'key' and 'value' select
            // the Key and Value of each entry.
            this.DataValueField = "key";
            this.DataTextField = "value";
            this.DataBind();
        }
    }
}
