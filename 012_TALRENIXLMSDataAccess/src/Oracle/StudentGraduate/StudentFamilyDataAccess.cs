/*
 * Reads and changes the family-member records of a student in Oracle. The two read methods run
 * parameterised SQL text and return DataTables. The write methods bind sized named parameters,
 * hand the work to stored procedures and return the helper's boolean result. Each call opens its
 * own OracleHelper inside a using block, so no helper outlives the method.
 */
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentGraduate
{
    /// <summary>
    /// 功能描述：数据访问类。
    /// </summary>
    public class StudentFamilyDataAccess
    {
        #region  构造函数
        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public StudentFamilyDataAccess()
        {
        }
        #endregion

        /// <summary>
        /// Reassigned by each read method before use; the write methods call procedures and never
        /// touch it.
        /// </summary>
        protected string strSQL;

        #region GetStudentFamilyData 获取学员家庭情况
        /// <summary>
        /// 获取学员家庭情况
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentFamilyData(string l_sStudentCode)
        {
            // The left join starts from student, so a student with no family rows still yields one
            // row, with FAMILYNUMBERID turned from null into 0 by nvl and the other family columns
            // null. A student with three members yields three rows, and an unknown student code
            // yields no rows at all.
            strSQL ="select nvl(a.FAMILYNUMBERID,0) FAMILYNUMBERID,stu.studentcode,a.NAME,"
                    +"a.RELATIONSSELF,a.WORKSUNIT,a.PHONELINKNO from student stu"
                    +" left join student_family a "
                    +" on stu.studentcode=a.studentcode where stu.studentcode=:StudentCode ";
            DataTable Result = null;
            OracleParameterCollection pc = new OracleParameterCollection();
            pc.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                Result = o.ExecuteDataTable(CommandType.Text, strSQL, pc);
                o.CloseDb();
            }
            return Result;
        }
        #endregion
        #region GetStudentFamilyDetailData 获取学员家庭情况详细信息
        /// <summary>
        /// 获取学员家庭情况详细信息
        /// </summary>
        /// <param name="l_iFamilyNumberID">家庭情况ID</param>
        /// <returns>DataTable</returns>
        public DataTable GetStudentFamilyDetailData(int l_iFamilyNumberID)
        {
            // Selects every column, so the shape of the result follows the student_family table
            // rather than a fixed column list.
            strSQL =" select *  from student_family where familynumberid=:FamilyNumberID";
            DataTable Result = null;
            OracleParameterCollection pc = new OracleParameterCollection();
            pc.Add("FamilyNumberID", OracleType.Number).Value = l_iFamilyNumberID;
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                Result = o.ExecuteDataTable(CommandType.Text, strSQL, pc);
                o.CloseDb();
            }
            return Result;
        }
        #endregion

        #region OperateStudentFamily 修改学员家庭情况
        /// <summary>
        /// 新增或修改学员家庭情况
        /// </summary>
        /// <param name="data">学员家庭情况</param>
        /// <returns>布尔类型</returns>
        public bool OperateStudentFamily(BusinessEntities.Teaching.StudentFamily data)
        {
            OracleParameterCollection pc = new OracleParameterCollection();
            OracleParameter p = null;
            // The initial true is always replaced by the result of ExecuteNonQuery before it is
            // returned.
            bool flag = true;

            // The sizes given here (23, 30, 20, 400, 200) bound the VarChar values passed in. The
            // parameters are bound by name, so the v_ names must match the names the procedure
            // declares.
            p = new OracleParameter("v_studentcode", OracleType.VarChar, 23);
            p.Value = data.StudentCode;
            pc.Add(p);
            p = new OracleParameter("v_familynumberid", OracleType.Number);
            p.Value = data.FamilyNumberId;
            pc.Add(p);
            p = new OracleParameter("v_name", OracleType.VarChar, 30);
            p.Value = data.Name;
            pc.Add(p);
            p = new OracleParameter("v_relationsself", OracleType.VarChar, 20);
            p.Value = data.RelationsSelf;
            pc.Add(p);
            p = new OracleParameter("v_worksunit", OracleType.VarChar, 400);
            p.Value = data.WorksUnit;
            pc.Add(p);
            p = new OracleParameter("v_phonelinkno", OracleType.VarChar, 200);
            p.Value = data.PhoneLinkNo;
            pc.Add(p);
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                // No insert-or-update choice is made here; FamilyNumberId is passed unchanged and
                // the procedure decides what to do with it.
                flag = o.ExecuteNonQuery(CommandType.StoredProcedure, "jw_studentfamily_iu", pc);
                o.CloseDb();
            }
            return flag;
        }

        /// <summary>
        /// 删除学员家庭情况
        /// </summary>
        /// <param name="l_sStudentCode">学号</param>
        /// <param name="l_iFamilyNumberID">家庭情况ID</param>
        /// <returns>布尔类型</returns>
        public bool DeleteStudentFamily(string l_sStudentCode, decimal l_iFamilyNumberID)
        {
            OracleParameterCollection pc = new OracleParameterCollection();
            OracleParameter p = null;
            bool flag = true;
            p = new OracleParameter("v_studentcode", OracleType.VarChar, 23);
            p.Value = l_sStudentCode;
            pc.Add(p);
            // The ID arrives as decimal here while the detail read takes an int; both are sent as
            // OracleType.Number.
            p = new OracleParameter("v_familynumberid", OracleType.Number);
            p.Value = l_iFamilyNumberID;
            pc.Add(p);
            using (OracleHelper o = new OracleHelper(ConnectionString.OracleConn))
            {
                flag = o.ExecuteNonQuery(CommandType.StoredProcedure, "jw_studentfamily_d", pc);
                o.CloseDb();
            }
            return flag;
        }
        #endregion
    }
}
