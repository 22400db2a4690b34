/*
 * Wraps Oracle calls for VCC courses and their coursewares. Two insert methods run stored
 * procedures and hand back the generated ID through an output parameter. Three other methods list
 * or delete rows with bound parameters. Each method builds its own parameter collection and opens
 * a fresh helper on the shared Oracle connection string inside a using block, so no state is kept
 * between calls. Coursewares point to their course by CourseID, which is how the per-user list
 * counts them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TALRENIX.LMS.BusinessEntities;
using TALRENIX.Oracle.Data;
using System.Data.OracleClient;
namespace TALRENIX.LMS.DataAccess.Oracle.Course.VCCResource
{
    public class CourseDataAccess
    {
        /// <summary>
        /// 创建VCC课程
        /// </summary>
        /// <param name="userID">所属用户ID</param>
        /// <param name="courseName">课程名称</param>
        /// <param name="price">价格</param>
        /// <returns></returns>
        public int CreateVCCCourse(int userID, string courseName, string price)
        {
            string storeName = "JALLANOR_VccCourseInfo_Insert";
            OracleParameterCollection parameters = new OracleParameterCollection();

            // The output parameter for the new course ID is added first on purpose: the return
            // statement reads it back by index 0, so it must stay at the head of the collection.
            parameters.Add("v_CourseID", OracleType.Int32).Direction = ParameterDirection.Output;
            parameters.Add("v_UserID", OracleType.Int32).Value = userID;
            parameters.Add("v_CourseName", OracleType.VarChar).Value = courseName;
            parameters.Add("v_Price", OracleType.VarChar).Value = price;
            // The creation time comes from the application server clock at the moment of the call,
            // not from the database.
            parameters.Add("v_CreateTime", OracleType.DateTime).Value = DateTime.Now;

            using (OracleHelper oracle = new OracleHelper(ConnectionString.OracleConn))
            {
                oracle.ExecuteNonQuery(CommandType.StoredProcedure, storeName, parameters);
            }

            // The value is read after the helper has been disposed, then turned into text and
            // parsed. The procedure must therefore set the output to a whole number, or int.Parse
            // throws.
            return int.Parse(parameters[0].Value.ToString());
        }

        /// <summary>
        /// 创建VCC课件
        /// </summary>
        /// <param name="CourseID">课程ID</param>
        /// <param name="CoursewareName">课件名称</param>
        /// <param name="CoursewareURL">课件位置</param>
        /// <param name="CoursewareType">课件类型</param>
        /// <returns></returns>
        public int CreateVCCCourseware(int CourseID, string CoursewareName, string CoursewareURL, char CoursewareType)
        {
            string storeName = "JALLANOR_VccCourseWare_Insert";
            OracleParameterCollection parameters = new OracleParameterCollection();

            // As in CreateVCCCourse, the output ID is kept at index 0 so the final line can read
            // it back.
            parameters.Add("v_CoursewareID", OracleType.Int32).Direction = ParameterDirection.Output;
            parameters.Add("v_CoursewareName", OracleType.VarChar).Value = CoursewareName;
            parameters.Add("v_CourseID", OracleType.Int32).Value = CourseID;
            parameters.Add("v_CourseWareURL", OracleType.VarChar).Value = CoursewareURL;
            // The courseware type is a single character and is sent as an Oracle CHAR value.
            parameters.Add("v_CourseWareType", OracleType.Char).Value = CoursewareType;

            using (OracleHelper oracle = new OracleHelper(ConnectionString.OracleConn))
            {
                oracle.ExecuteNonQuery(CommandType.StoredProcedure, storeName, parameters);
            }

            return int.Parse(parameters[0].Value.ToString());
        }

        /// <summary>
        /// 通过课程ID获得课件列表
        /// </summary>
        /// <param name="CourseID">课程ID</param>
        /// <returns>课件列表</returns>
        public DataSet GetCoursewareByCourseID(int CourseID)
        {
            // An unknown course ID gives an empty result rather than an error.
            string strSql = @"Select CoursewareID,CoursewareName,CoursewareURL,CoursewareType From JALLANOR_VccCourseWare where CourseID = :v_CourseID";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_CourseID", OracleType.Int32).Value = CourseID;
            using (OracleHelper oracle = new OracleHelper(ConnectionString.OracleConn))
            {
                return oracle.ExecuteDataSet(CommandType.Text, strSql, parameters);
            }
        }

        /// <summary>
        /// 移除VCC课程
        /// </summary>
        /// <param name="CourseID">课程ID</param>
        /// <returns>成功与否</returns>
        public bool RemoveVCCCourse(int CourseID)
        {
            // The statement deletes only from the course table; coursewares with the same CourseID
            // are not touched by it. The helper's result is returned as the success flag.
            string strSql = @"DELETE JALLANOR_VccCourseInfo WHERE CourseID = :v_CourseID";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_CourseID", OracleType.Int32).Value = CourseID;
            using (OracleHelper oracle = new OracleHelper(ConnectionString.OracleConn))
            {
                return oracle.ExecuteNonQuery(CommandType.Text, strSql, parameters);
            }
        }

        /// <summary>
        /// 通过用户ID获得VCC课程列表
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>VCC课程列表</returns>
        public DataTable GetVCCCourseByUserID(int userID)
        {
            // The left join keeps courses that have no courseware. Because count(b.CourseID)
            // counts only matched rows, such a course shows CoursewareTotal 0, while a course with
            // three coursewares shows 3. Every row gets the same fixed image path. The group by
            // lists every non-aggregated course column, so each course forms one row.
            string strSql = "select a.COURSEID,a.CourseName,a.Price,a.CreateTime,count(b.CourseID) as CoursewareTotal,'ProductImageFile/vccdefault.gif' as ImageFilePath from JALLANOR_VccCourseInfo a \r\n" +
                "Left join JALLANOR_VccCourseWare b on a.COURSEID = b.COURSEID where a.UserID = :v_UserID\r\n" +
                "group by a.COURSEID,a.CourseName,a.Price,a.CreateTime";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("v_UserID", OracleType.Int32).Value = userID;
            using (OracleHelper oracle = new OracleHelper(ConnectionString.OracleConn))
            {
                return oracle.ExecuteDataTable(CommandType.Text, strSql, parameters);
            }
        }
    }
}
