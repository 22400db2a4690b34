/*
 * Runs read-only Oracle queries behind a teacher's pages and returns each result as a DataTable:
 * bulletins for the teacher's universities, teaching materials, exam batches with their courses,
 * plans and booking counts, and teaching-plan details. Every public method follows the same path:
 * it assigns SQL text to the shared strSQL field, adds named parameters to an
 * OracleParameterCollection, opens an OracleHelper on ConnectionString.OracleConn, runs
 * ExecuteDataTable, calls CloseDb and returns the table. No method depends on another having run
 * first, since each one rebuilds strSQL from scratch. Several methods match their teacher argument
 * against jc_teacherinfo.userID rather than teacherid, so callers must pass the matching kind of
 * id.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.TeacherQuery
{
    /// <summary>
    /// Keeps no connection between calls; every method creates its own OracleHelper and calls
    /// CloseDb on it before returning.
    /// </summary>
    public class TeacherQueryDataAccess
    {
        /// <summary>
        /// Scratch text for the statement being built; each method assigns it first and then
        /// appends, so text from an earlier call never carries over.
        /// </summary>
        protected string strSQL = "";

        //获取教师所属院校公告信息
        public DataTable GetUniversityBulletinByTeacherID(int iTeacherID, string sLoginName, string strTop)
        {
            // The sorted query is wrapped as an inline view because Oracle numbers rows before
            // ORDER BY is applied; filtering rownum outside the view keeps the first rows of the
            // sorted list.
            strSQL = "select * from (SELECT a.MESSAGEID, a.TITLE, TO_CHAR(a.ISSUEDATE ,'YYYY-MM-DD') as issuedate,";
            // IsLook counts visit rows for this login under role 2, so 0 means unread; sorting
            // IsLook ascending and then messageid descending puts unread bulletins first, newest
            // first within each group.
            strSQL += "(select count(*) from MESSAGEUSERVISIT where loginname=:LoginName and Rolesid=2 and messageid=a.MESSAGEID) IsLook ";
            strSQL += "FROM MESSAGEINFO a,MESSAGESEND b ";
            // Receiver type '6' with RECEIVERID '0' matches bulletins sent to every teacher, while
            // a RECEIVERID equal to the teacher id matches bulletins addressed to this teacher
            // only.
            strSQL += "where a.MESSAGEID=b.MESSAGEID and b.RECEIVERTYPE='6' and (b.RECEIVERID='0' or b.RECEIVERID= :TeacherID ) and ";
            strSQL += "(sysdate between a.STARTDATE and a.ENDDATE) and a.sendtype=2 and ";
            strSQL += "a.sendcode in (select universitycode from jc_university_teacher where teacherid = :TeacherID) ";
            strSQL += "order by IsLook asc, a.messageid desc) a";
            // strTop "0" means no limit; any other value caps the rows, so "5" returns at most the
            // first five rows of the sorted list.
            if (strTop != "0")
            {
                strSQL += " where rownum <= :Top";
            }

            OracleParameterCollection param = new OracleParameterCollection();
            // One TeacherID parameter serves both placeholders because OracleClient binds
            // parameters by name.
            param.Add("TeacherID", OracleType.Int32).Value = iTeacherID;
            param.Add("LoginName", OracleType.VarChar).Value = sLoginName;
            // This test must match the one that appends ":Top", so the parameter exists exactly
            // when the SQL refers to it.
            if (strTop != "0")
            {
                param.Add("Top", OracleType.VarChar).Value = strTop;
            }

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }

        //获取教师所属院校公告信息
        public DataTable GetUniversityBulletinByTeacherID(int iTeacherID)
        {
            // This returns a single row holding the number of current bulletins with no visit row
            // for this teacher's login under role 2, using the same receiver and university filters as
            // the list query.
            strSQL = "SELECT count(*) FROM MESSAGEINFO a,MESSAGESEND b where a.MESSAGEID=b.MESSAGEID and b.RECEIVERTYPE='6' and (b.RECEIVERID='0' or b.RECEIVERID= :TeacherID) and ";
            strSQL += "(sysdate between a.STARTDATE and a.ENDDATE) and a.sendtype=2 and a.sendcode in (select universitycode from jc_university_teacher where teacherid = :TeacherID) ";
            // The login name is looked up from jc_teacherinfo by teacher id instead of being
            // passed in, so this count agrees with the IsLook column of the list overload only
            // when the login given there is that teacher's loginname.
            strSQL += "and (select count(*) from MESSAGEUSERVISIT where loginname=(select loginname from jc_teacherinfo where teacherid=:TeacherID) and Rolesid=2 and messageid=a.MESSAGEID)=0";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.Int32).Value = iTeacherID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }

        //获取公告详细
        public DataTable GetBulletinDetailByMessageID(int iMessageID)
        {
            // Returns one row for the message id, or an empty table if no MESSAGEINFO row matches;
            // the issue date comes back as a 'YYYY-MM-DD' string.
            strSQL = "SELECT a.MESSAGEID, a.TITLE, a.CONTENT, TO_CHAR(a.ISSUEDATE,'YYYY-MM-DD') as issuedate ";
            strSQL += " FROM MESSAGEINFO a ";
            strSQL += " WHERE  a.MESSAGEID = :MessageID";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("MessageID", OracleType.Int32).Value = iMessageID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }



        //获取公告身关联附件
        public DataTable GetBulletinAttachByMessageID(int iMessageID)
        {
            // Attachments are sorted by path, and a message with none yields an empty table.
            strSQL = "SELECT ATTACHID, MESSAGEID, ATTACHPATH FROM MESSAGEINFO_ATTACH ";
            strSQL += "WHERE MESSAGEID = :MessageID ORDER BY ATTACHPATH";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("MessageID", OracleType.Int32).Value = iMessageID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }
        /// <summary>
        /// 根据TeacherID获取教材信息
        /// </summary>
        /// <param name="iTeacherID"></param>
        /// <returns></returns>
        public DataTable GetmaterialbookByTeacherID(string sUniversityCode, int iTeacherID, int iCourseID, string sMaterialName)
        {

            OracleParameterCollection param = new OracleParameterCollection();
            // A course id of 0 lists materials for every course the teacher is assigned within the
            // given university; any other value lists materials for that single course, with no
            // teacher or university filter.
            if (iCourseID == 0)
            {
                //1.根据公共课管理
                strSQL = "select b.upbuildcourseID,a.MaterialID,a.name teachmaterialname,b.Recommend,count(e.slavecourseID)-count (distinct d.slavecourseID) SlaveCouseCount ";
                strSQL += " from bk_teachmaterial a inner join jw_course_material b on a.MATERIALID=b.MATERIALID inner join jw_teacher_course c ";
                strSQL += " on b.UPBUILDCOURSEID=c.UPBUILDCOURSEID inner join JW_MASTERSLAVECOURSE d ";
                strSQL += " on c.upbuildcourseID=d.MastercourseID inner join JW_MASTERSLAVECOURSE e on d.MastercourseID=e.MastercourseID ";
                strSQL += " inner join JW_UpbuildCourse f on b.upbuildcourseID = f.upbuildcourseID ";
                // The teacher argument is compared with jc_teacherinfo.userID, so iTeacherID here
                // is a user id.
                strSQL += " where b.UPBUILDCOURSEID in (select distinct upbuildcourseID from TALRENIX_DTS_UPBUILDCOU_COURSE_V where universitycode=:UniversityCode) and c.TEACHERID = (select teacherID from jc_teacherinfo where userID=:TeacherID)";
                // The name is wrapped in '%' wildcards so it matches anywhere in the material
                // name.
                strSQL += " and d.MastercourseID=d.slavecourseid and a.name like  '%' || :teachmaterialname || '%'  ";
                // f.name is in the GROUP BY so that the grouped result can be ordered by course
                // name.
                strSQL += " group by  b.upbuildcourseID,a.MaterialID,a.name,b.Recommend,f.name order by f.name";
                param.Add("UniversityCode", OracleType.VarChar).Value = sUniversityCode;
                param.Add("TeacherID", OracleType.Int32).Value = iTeacherID;
                param.Add("teachmaterialname", OracleType.VarChar).Value = sMaterialName;
            }
            else
            {
                //2.根据专业课管理                
                strSQL = "select b.upbuildcourseID,a.MaterialID,a.name teachmaterialname,b.Recommend,count(e.slavecourseID)-count (distinct d.slavecourseID) SlaveCouseCount ";
                strSQL += " from bk_teachmaterial a inner join jw_course_material b on a.MATERIALID=b.MATERIALID  inner join JW_MASTERSLAVECOURSE d ";
                strSQL += " on b.upbuildcourseID=d.MastercourseID inner join JW_MASTERSLAVECOURSE e on d.MastercourseID=e.MastercourseID ";
                strSQL += " inner join JW_UpbuildCourse f on b.upbuildcourseID = f.upbuildcourseID ";
                strSQL += " where b.UPBUILDCOURSEID =:CourseID and d.MastercourseID=d.slavecourseid and a.name like '%' || :teachmaterialname || '%'  ";
                strSQL += " group by  b.upbuildcourseID,a.MaterialID,a.name,b.Recommend,f.name order by f.name";
                param.Add("CourseID", OracleType.Int32).Value = iCourseID;
                param.Add("teachmaterialname", OracleType.VarChar).Value = sMaterialName;
            }
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据Loginname获取教材信息
        /// </summary>
        /// <param name="iTeacherID"></param>
        /// <returns></returns>
        public DataTable GetBookListByTeacherID(string sUniversityCode, string Loginname, string CourseCode, string sMaterialName)
        {

            OracleParameterCollection param = new OracleParameterCollection();
            // A CourseCode of "0" drops the course-code filter; otherwise the rows are limited to
            // that code.
            if (CourseCode == "0")
            {

                // rownum||'' turns the row number into the string column rw; there is no ORDER BY,
                // so the numbering follows the order in which the joins return rows.
                strSQL = " select rownum||'' rw,g.Name UniversityName,d.NAME  coursename, f.ProductCode ,f.ProductName,   f.Author , b.MATERIALPLANREMARK ";

                strSQL += " from jw_teacher_course a ";
                strSQL += " inner join JW_UpbuildCourse b on b.upbuildcourseID = a.upbuildcourseID ";
                strSQL += " inner join JW_Course_UPBUILDCOU c on b.upbuildcourseID = c.upbuildcourseID ";
                strSQL += " inner join jw_Course d on c.CourseID = d.CourseID  ";
                strSQL += " inner join jc_University g on d.UNIVERSITYCODE = g.UNIVERSITYCODE ";
                strSQL += " inner join jc_TeacherInfo h on a.TeacherID = h.TeacherID ";
                // Courses reach products through left joins on jw_Course_Product and scm_Product,
                // while the ProductName LIKE test in the WHERE clause is applied to the joined
                // product row.
                strSQL += " left join jw_Course_Product e on b.upbuildcourseID = e.upbuildcourseID  ";
                strSQL += " left join scm_Product f on e.ProductID = f.ProductID  ";
                strSQL += " where h.Loginname =  :Loginname and f.ProductName like '%' || :teachmaterialname || '%'  and g.UniversityCode = :UniversityCode";
                param.Add("Loginname", OracleType.VarChar).Value = Loginname;
                param.Add("teachmaterialname", OracleType.VarChar).Value = sMaterialName;
                param.Add("UniversityCode", OracleType.VarChar).Value = sUniversityCode;
            }
            else
            {

                strSQL = " select rownum||'' rw,g.Name UniversityName,d.NAME  coursename, f.ProductCode ,f.ProductName,   f.Author , b.MATERIALPLANREMARK ";
                strSQL += " from jw_teacher_course a ";
                strSQL += " inner join JW_UpbuildCourse b on b.upbuildcourseID = a.upbuildcourseID ";
                strSQL += " inner join JW_Course_UPBUILDCOU c on b.upbuildcourseID = c.upbuildcourseID ";
                strSQL += " inner join jw_Course d on c.CourseID = d.CourseID  ";
                strSQL += " inner join jc_University g on d.UNIVERSITYCODE = g.UNIVERSITYCODE ";
                strSQL += " inner join jc_TeacherInfo h on a.TeacherID = h.TeacherID ";
                strSQL += " left join jw_Course_Product e on b.upbuildcourseID = e.upbuildcourseID  ";
                strSQL += " left join scm_Product f on e.ProductID = f.ProductID  ";
                strSQL += " where h.Loginname = :Loginname and CourseCode = :CourseCode and f.ProductName like '%' || :teachmaterialname || '%'  and g.UniversityCode = :UniversityCode";
                param.Add("Loginname", OracleType.VarChar).Value = Loginname;
                param.Add("CourseCode", OracleType.VarChar).Value = CourseCode;
                param.Add("teachmaterialname", OracleType.VarChar).Value = sMaterialName;
                param.Add("UniversityCode", OracleType.VarChar).Value = sUniversityCode;

            }

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据iCourseID来获取教材信息
        /// </summary>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        public DataTable GetmaterialbookByCourseID(int iCourseID)
        {

            // Lists the materials of every slave course under the given master course, leaving out
            // the master itself through mastercourseID<>slavecourseID, ordered by university name
            // and then by course name.
            strSQL = "select c.universitycode,b.upbuildcourseID,a.MaterialID,a.name teachmaterialname,b.Recommend from bk_teachmaterial a inner join jw_course_material b on a.MATERIALID=b.MATERIALID";
            strSQL += " inner join TALRENIX_DTS_UPBUILDCOU_COURSE_V c on b.upbuildcourseID=c.upbuildcourseID inner join JC_UNIVERSITY d on c.universitycode =d.universitycode";
            strSQL += " inner join JW_UpbuildCourse e on b.upbuildcourseID= e.upbuildcourseID where b.UPBUILDCOURSEID in (select slavecourseID from JW_MASTERSLAVECOURSE where mastercourseID<>slavecourseID and ";
            strSQL += " mastercourseID=:CourseID) order by d.Name,e.Name";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("CourseID", OracleType.VarChar).Value = iCourseID;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }



        /// <summary>
        /// 根据TMaterialID获取教材详细
        /// </summary>
        /// <param name="iMaterialID"></param>
        /// <returns></returns>
        public DataTable GetmaterialbookDetailByTMaterialID(int iMaterialID)
        {
            // Joins the material's book to its book info, medium and publishing house; a book
            // lacking any of those rows is left out of the result.
            strSQL = "select B.name info_name,C.name medium_name,author,version,A.unitprice material_unitprice,attribute,D.name  publish_name ";
            strSQL += " from bk_material_book A, bk_bookinfo B, dic_medium C ,bk_publishhouse D ";
            strSQL += "where A.materialid=:MaterialID and  A.bookid=B.bookid and B.mediumcode=C.mediumcode and B.publishhouseid=D.publishhouseid";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("MaterialID", OracleType.Int32).Value = iMaterialID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }



        /// <summary>
        /// 根据iTeacherID获取考试批次信息
        /// </summary>
        /// <param name="iTeacherID"></param>
        /// <returns></returns>
        public DataTable GetExamBatchByTeacherID(int iTeacherID)
        {
            // Batches whose booking window ended within the last 36 months; DISTINCT collapses the
            // duplicates produced when a batch holds several of the teacher's subjects or
            // university links.
            strSQL = @"select distinct F.name as universityname,A.batchid,A.batchcode,A.BatchName, A.BookingBtime,A.BookingEtime
                     from kw_courseexam_batch A inner join kw_courseexam_subject B on A.batchid=B.batchid 
                     inner join JW_TEACHER_COURSE C ON B.upbuildcourseid=C.upbuildcourseid 
                     inner join JC_TEACHERINFO D ON C.TEACHERID = D.TEACHERID 
                     inner join jw_university_course e on B.upbuildcourseid=e.upbuildcourseid
                     inner join jc_university F on e.universitycode=F.universitycode
                     where A.BookingEtime > add_months(sysdate,-36) and D.userid=:TeacherID
                     order by F.name,A.batchcode desc";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.Int32).Value = iTeacherID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }

        /// <summary>
        /// 获取考试批次对应的课程信息
        /// </summary>
        /// <param name="iTeacherID"></param>
        /// <param name="iBatchID"></param>
        /// <returns></returns>
        public DataTable GetCourseListByExamBatchID(int iTeacherID, int iBatchID)
        {
            // Returns the courses the teacher (by user id) teaches that have a subject in the
            // given batch, as CourseID and CourseName pairs for selecting a course after a batch.
            strSQL = "select B.upbuildcourseid as CourseID,D.NAME as CourseName from ";
            strSQL += "JC_TEACHERINFO A,JW_TEACHER_COURSE B ,kw_courseexam_subject C,JW_UPBUILDCOURSE D where  ";
            strSQL += "A.TEACHERID = B.TEACHERID and B.UPBUILDCOURSEID = C.UPBUILDCOURSEID and ";
            strSQL += "B.UPBUILDCOURSEID = D.UPBUILDCOURSEID and A.UserID=:TeacherID and C.batchid=:BatchID";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("TeacherID", OracleType.Int32).Value = iTeacherID;
            param.Add("BatchID", OracleType.Int32).Value = iBatchID;
            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据考试批次，和BatchID，CourseID获取考试计划信息
        /// </summary>
        /// <param name="iBatchID"></param>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        public DataTable GetExamPlanByExamCourse(int iBatchID, int iCourseID)
        {
            // num is a row counter assigned before any ordering, and the query has no ORDER BY;
            // the scene date is returned under the alias scenename and the exam start as a
            // 'YYYY-MM-DD HH24:MI' string.
            strSQL = "select rownum as num,E.name as Subjectname,D.papertype,C.scenedate scenename," +
                     "TO_CHAR(D.exambtime,'YYYY-MM-DD HH24:MI') exambtime from " +
                     "kw_courseexam_subject A,jw_upbuildcourse E,kw_courseexam_plan B,kw_courseexam_scene C," +
                     "kw_courseexamsubject_scene D where A.UPBUILDCOURSEID = E.UPBUILDCOURSEID and A.Batchid = B.BatchID and " +
                     " B.planid = C.planid and C.sceneid = D.sceneid and A.subjectid = D.subjectid and " +
                     "A.BatchID=:BatchID and A.UPBUILDCOURSEID=:CourseID";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("BatchID", OracleType.Int32).Value = iBatchID;
            param.Add("CourseID", OracleType.Int32).Value = iCourseID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据考试批次，和BatchID，CourseID获取报名统计信息
        /// </summary>
        /// <param name="iBatchID"></param>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        public DataTable GetBookinginfoByExamCourse(int iBatchID, int iCourseID)
        {
            // Counts booking rows with a student code for each learning centre, level and
            // speciality among the students who booked the given course in the given batch.
            strSQL = "select F.NAME as LcenterName,E.NAME as LevelName,D.NAME as SpecialityName,count(B.StudentCode) as countnum from " +
                     "kw_courseexam_subject A, KW_STU_BOOKINGEXAM B, Student C, JW_SPECIALITY D,JW_LEVEL E, JC_LCENTER F " +
                     "where A.SUBJECTID = B.SUBJECTID  and B.STUDENTCODE = C.STUDENTCODE  and C.SPECIALITYID = D.SPECIALITYID  " +
                     "and C.LEVELID = E.LEVELID and C.LCENTERCODE=F.LCENTERCODE and A.BatchID=:BatchID and A.upbuildcourseid=:CourseID " +
                     "group by F.NAME,E.NAME,D.NAME";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("BatchID", OracleType.Int32).Value = iBatchID;
            param.Add("CourseID", OracleType.Int32).Value = iCourseID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }


        /// <summary>
        /// 根据报名的批次信息，和课程执行信息获取教学计划信息
        /// </summary>
        /// <param name="iCourseID"></param>
        /// <returns></returns>
        public DataTable GetTeachPlanCourseInfo(int iCourseID)
        {
            // Each university linked to the course in JW_UNIVERSITY_COURSE produces its own copy
            // of every plan row, with the universitycode column telling them apart.
            strSQL = "select B.universitycode,a.UpbuildCourseID,UpbuildCouName,TeachPlanName," +
                     "LevelName,SpecialityName,BatchName from Tplan_Course_V a inner join JW_UNIVERSITY_COURSE b on a.upbuildcourseID=b.upbuildcourseID " +
                     "where a.upbuildcourseid=:CourseID";

            OracleParameterCollection param = new OracleParameterCollection();
            param.Add("CourseID", OracleType.Int32).Value = iCourseID;

            OracleHelper helper = new OracleHelper(ConnectionString.OracleConn);
            DataTable dt = helper.ExecuteDataTable(CommandType.Text, strSQL, param);
            helper.CloseDb();
            return dt;
        }
    }
}
