/*
 * Answers student lookups against an Oracle database. It checks whether a student holds a course
 * with coursestat 01, and it returns student details, learning-center details and a student's
 * course list. Each method reads its inputs from a Hashtable under fixed keys (userCode, courseID,
 * lCenterCode, term) and binds them as VarChar parameters. It then runs one query through a new
 * OracleHelper on ConnectionString.OracleConn and closes the helper before returning. The methods
 * share no state and can be called in any order.
 */
using System.Collections;
using System.Data;

using System.Data.OracleClient;
using TALRENIX.Oracle.Data;
namespace TALRENIX.LMS.DataAccess.Oracle.YuanGai
{
    public class YuanGaiDataAccess
    {
        /// <summary>
        /// 远程接口鉴权
        /// </summary>
        /// <param name="ht">hashtable</param>
        /// <returns>bool</returns>
        public bool isValidUser(Hashtable ht)
        {
            // The unquoted 01 is a number literal equal to 1, so only course rows whose status
            // compares equal to 1 are counted.
            string strSql = "select count(*) from jw_student_course where coursestat=01 and studentcode=:userCode and  upbuildcourseid=:courseID";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("userCode", OracleType.VarChar).Value = ht["userCode"];
            parameters.Add("courseID", OracleType.VarChar).Value = ht["courseID"];
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            string back = helper.ExecuteScalar(CommandType.Text, strSql, parameters).ToString();
            helper.CloseDb();

            // count(*) always yields one row, so ExecuteScalar returns a value that is turned into
            // text and parsed back. Any count above zero counts as valid, for example 2 when the
            // same course is recorded twice.
            return int.Parse(back) > 0;
        }

        /// <summary>
        /// 获得学生个人信息
        /// </summary>
        /// <param name="ht">hashtable</param>
        /// <returns>dataset</returns>
        public DataSet getUserInfo(Hashtable ht)
        {
            DataSet ds = new DataSet();
            ds = null;

            // Every join is inner, so the student comes back only if all linked batch, university,
            // speciality, level and learning-center rows exist. Otherwise the DataSet holds an
            // empty table. The aliases such as UserCode and School are the column names callers
            // read.
            string strSql = @"select 
                            a.userid as UserID,b.studentcode as UserCode,a.realname as RealName,a.sex as Sex,a.birthdate as BirthDay,
                            c.universitycode as SchoolCode,d.name as School,e.code as MajorCode,e.name as Major,f.code as StudyLevelCode,
                            f.name as StudyLevel,c.batchcode as BatchCode,c.batchname as BatchName,g.lcentercode as LCenterCode ,g.name as  LCenterName 
                            from studentbaseinfo a 
                            join student b on a.openstuno=b.openstuno
                            join zs_recruit_batch c on b.recruitbatchid =c.recruitbatchid
                            join jc_university d on c.UNIVERSITYCODE=d.Universitycode
                            join jw_speciality e on b.specialityid =e.specialityid 
                            join jw_level f on b.levelid=f.levelid
                            join jc_lcenter g on b.lcentercode=g.lcentercode
                            where b.studentcode=:userCode";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("userCode", OracleType.VarChar).Value = ht["userCode"];
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            
            ds = helper.ExecuteDataSet(CommandType.Text, strSql, parameters);
            helper.CloseDb();
            return ds;
        }

        /// <summary>
        /// 通过学习中心编号获得中心信息
        /// </summary>
        /// <param name="ht">hashtable</param>
        /// <returns>dataset</returns>
        public DataSet getLCenterInfo(Hashtable ht)
        {
            DataSet ds = new DataSet();
            ds = null;
            string strSql = @"select lcentercode,name,phoneno,fax,email,address,postcode,chargename,zhiwu,mobilephone,areamark,lcentertype,fullname from jc_lcenter
                            where lcentercode=:lCenterCode and zhiwu <> '校长'";
            OracleParameterCollection parameters = new OracleParameterCollection();
            parameters.Add("lCenterCode", OracleType.VarChar).Value = ht["lCenterCode"];
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            ds = helper.ExecuteDataSet(CommandType.Text, strSql, parameters);
            helper.CloseDb();
            return ds;
        }

        /// <summary>
        /// 获得学生课程列表
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataSet getCourseList(Hashtable ht)
        {
            DataSet ds = new DataSet();
            ds = null;
            string strSql = "";
            OracleParameterCollection parameters = new OracleParameterCollection();
            // A term of the text none selects the query without term dates. If the term key is
            // missing, the Hashtable returns null and ToString throws, so callers must always send
            // the key.
            if (ht["term"].ToString() == "none")
            {

                // TermBegin and TermEnd are empty strings here so that both branches return the
                // same column names.
                strSql = @"select 
                        c.name as CourseName,d.name as AttrName,e.name as SortName,b.credithour as CreditHour,'' as TermBegin,'' as TermEnd
                        from jw_student_course a 
                        inner join jw_tplan_courseinfo  b on a.teachplanid=b.teachplanid 
                        inner join jw_upbuildcourse c on a.upbuildcourseid=c.upbuildcourseid
                        inner join JW_COURSE_UPBUILDCOU  g on b.courseid=g.courseid and c.upbuildcourseid=g.upbuildcourseid
                        inner join dic_courseattribute d on b.couattricode=d.couattricode 
                        inner join dic_coursesort e on b.cousortcode=e.cousortcode
                        where a.studentcode =:userCode";
            }
            else
            {
                // The extra join to jw_teachplan_term keeps only courses planned for the requested
                // term and supplies its begin and end times. Courses with no matching term row
                // drop out.
                strSql = @"select 
                        c.name as CourseName,d.name as AttrName,e.name as SortName,b.credithour as CreditHour,f.termbegintime as TermBegin,f.termendtime as TermEnd
                        from jw_student_course a 
                        inner join jw_tplan_courseinfo  b on a.teachplanid=b.teachplanid 
                        inner join jw_upbuildcourse c on a.upbuildcourseid=c.upbuildcourseid
                        inner join JW_COURSE_UPBUILDCOU  g on b.courseid=g.courseid and c.upbuildcourseid=g.upbuildcourseid
                        inner join dic_courseattribute d on b.couattricode=d.couattricode 
                        inner join dic_coursesort e on b.cousortcode=e.cousortcode
                        inner join jw_teachplan_term f on b.teachplanid=f.teachplanid and b.term=f.term
                        where a.studentcode =:userCode and f.term=:term";
                parameters.Add("term", OracleType.VarChar).Value = ht["term"];
            }

            parameters.Add("userCode", OracleType.VarChar).Value = ht["userCode"];
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            ds = helper.ExecuteDataSet(CommandType.Text, strSql, parameters);
            helper.CloseDb();
            return ds;
        }
    }
}
