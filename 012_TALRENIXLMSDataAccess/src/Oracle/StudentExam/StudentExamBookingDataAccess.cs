/*
 * Reads and changes one student's exam bookings in Oracle, for a batch given by the caller: batch
 * status and fee balance, courses still open for booking, courses already booked, and booking and
 * cancelling through stored procedures. Query methods build their SQL text in the shared strSQL
 * field and bind every value as a named Oracle parameter. Inputs mostly arrive in a Hashtable
 * keyed by names such as BatchID and StudentCode. Each method opens its own OracleHelper on
 * ConnectionString.OracleConn, runs one command, closes it and returns a DataTable, a Hashtable of
 * procedure outputs or a count, so calls need no set order.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Collections;
using log4net;
using TALRENIX.Oracle.Data;
namespace TALRENIX.LMS.DataAccess.Oracle.StudentExam
{
	public class StudentExamBookingDataAccess
	{
		/// <summary>
		/// Holds the text of the latest query; each query method starts with a plain assignment and
		/// then appends, so no text carries over from an earlier call.
		/// </summary>
		protected string strSQL="";

		#region 获取预约批次信息
		/// <summary>
		/// 获取预约批次信息
		/// </summary>
		/// <param name="ht">包括批次ID，预约类型以及学员编码等条件</param>
		/// <returns></returns>
		public DataTable GetBookingExamBatchInfo(Hashtable ht)
		{
			// Joins batch a to plan c on BatchID, while Student b is matched only by StudentCode,
			// so the result has one row per plan row of the batch. The Nvl((Select 1 ...),0)
			// columns act as 0/1 flags: 1 when a matching row exists, 0 when none does.
			strSQL="Select a.BatchCode,a.BookingExamType,a.BookingBTime,a.BookingETime,a.MaxBookingNo,c.Status";			
			strSQL+=",(Select Name From kw_CourseExam_ExamName Where CourseExamNameID=a.CourseExamNameID) As CourseExamName";
			// Adding 1 to a date in Oracle adds one day, so booking stays open for a full day past
			// BookingETime.
			strSQL+=",Nvl((Select 1 From kw_CourseExam_Batch Where BatchID=a.BatchID And Sysdate Between BookingBTime And BookingETime+1),0) As AllowBookingTime";
			// Is 1 only when the student's recruit batch is linked to this exam batch.
			strSQL+=",Nvl((Select 1 From KW_ExamBatch_RecruitBatch Where RecruitBatchID=b.RecruitBatchID And BatchId=a.BatchID),0) As AllowRecruitBatchID";
			// Balance over all the student's fee rows, with each null part counted as 0: Pay 300,
			// SubTract 120, Refundment null and Withdraw 0 give 180. The outer Nvl returns 0 when
			// the student has no fee rows.
			strSQL+=",Nvl((Select Sum(Nvl(Pay,0)-Nvl(SubTract,0)-Nvl(Refundment,0)+Nvl(Withdraw,0)) From fy_stuaccount_cexam where StudentCode=:StudentCode),0) As RemainExamFee";
			// Counts the student's bookings whose subject belongs to this batch, in any scene or
			// site.
			strSQL+=",(Select Count(*) From kw_Stu_BookingExam m,kw_CourseExam_Subject n Where m.SubjectID=n.SubjectID And m.StudentCode=b.StudentCode And n.BatchID=a.BatchID) As BookedCourseNum";
			// :StudentCode appears in both a subquery and the main WHERE; it is bound once by name
			// and serves both places.
			strSQL+=" From kw_CourseExam_Batch a,Student b,kw_CourseExam_Plan c Where a.BatchID=c.BatchID And a.BatchID=:BatchID";
			strSQL+=" And b.StudentCode=:StudentCode";
			OracleParameterCollection param=new OracleParameterCollection();
			param.Add("BatchID",OracleType.VarChar).Value=ht["BatchID"];
			param.Add("StudentCode",OracleType.VarChar).Value=ht["StudentCode"];			
			OracleHelper dbHelper=new OracleHelper(ConnectionString.OracleConn);
			DataTable dt=dbHelper.ExecuteDataTable(CommandType.Text,strSQL,param);
			dbHelper.CloseDb();
			return dt;
		}
		#endregion

		#region 根据批次，预约类型，学员编码获取学员待预约课程
		/// <summary>
		/// 根据批次，预约类型，地点获取待预约课程
		/// </summary>
		/// <param name="ht">包括批次ID，预约类型，预约地点，学员编码等条件</param>
		/// <returns></returns>
		public DataTable GetUnBookingExamCourse(Hashtable ht)
		{
			// ExamFee is worked out per row by the database function FUN_ExamFee from student,
			// course and student-course IDs.
			strSQL="Select c.Name As SubjectName,f.Name As ExamTypeName,d.ExamBeginTime,d.ExamEndTime,b.SubjectID,a.StuCourseID,a.BookingExamNo,FUN_ExamFee(a.StudentCode,a.UpbuildCourseID,a.StuCourseID) As ExamFee";
			// Only the presence of the BookingExamType key is tested, never its value; it switches
			// on scene mode, which adds the scene joins, the SceneID filter and ordering by exam
			// start.
			if(ht.ContainsKey("BookingExamType"))
			{
				strSQL+=",Nvl(h.SceneDate,'待安排') As SceneDate,h.SceneID,g.PaperType";
				strSQL+=",Nvl(To_Char(g.ExamBTime,'yyyy-mm-dd'),'待安排') As ExamDate,Nvl(To_Char(g.ExamBTime,'hh24:mi:ss')||'至'||To_Char(g.ExamETime,'hh24:mi:ss'),'待安排') As ExamTime";
			}
			else
			{
				// Without scene mode the same column names are filled with empty or zero values,
				// so callers see one table shape in both modes.
				strSQL+=",'' As SceneDate,0 As SceneID,'' As ExamDate,'' As ExamTime,'' As PaperType";
			}

			strSQL+=" From jw_Student_Course a Inner Join jw_UpbuildCourse c On a.UpbuildCourseID=c.UpbuildCourseID";
			strSQL+=" Inner Join kw_CourseExam_Subject b On b.UpbuildCourseID=c.UpbuildCourseID";
			strSQL+=" Inner Join kw_CourseExam_Batch d On b.BatchID=d.BatchID";
			strSQL+=" Inner Join Student e On a.StudentCode=e.StudentCode";
			strSQL+=" Left Join DIC_EXAM_TYPE f On  b.ExamType=f.ExamType";
			if(ht.ContainsKey("BookingExamType"))
			{
				// Inner joins here keep only subjects that have a scene; together with the SceneID
				// filter, one scene's subjects are listed.
				strSQL+=" Inner Join kw_CourseExamSubject_Scene g On b.SubjectID=g.SubjectID";
				strSQL+=" Inner Join kw_CourseExam_Scene h On h.SceneID=g.SceneID";
			}
			strSQL+=" Where a.CourseStat In ('01','02') And a.IsClose='N' And a.StudyCouMode In ('01','06','07') And c.Status In ('1','2') ";
			// Same one-day allowance past the booking end as in the batch query.
			strSQL+=" And a.ExamMode='0' And Sysdate Between BookingBTime And BookingETime+1";
			//选课时间段限制
			strSQL+=" and a.choosedate between nvl(d.choosecoursebegintime,to_date('2000-01-01','yyyy-mm-dd')) and nvl(d.choosecourseendtime,sysdate) ";
			// Students whose recruit batch is not linked to this exam batch get no rows.
			strSQL+=" And e.RecruitBatchID In (Select RecruitBatchID From KW_ExamBatch_RecruitBatch Where BatchID=d.BatchID)";
			// This subquery is not limited to the batch, so a subject booked by the student in any
			// batch is excluded.
			strSQL+=" And b.SubjectID Not In (Select SubjectID From kw_Stu_BookingExam Where StudentCode=a.StudentCode)";
			// Only subjects whose learning center has BookingMode '0' for them can be listed here.
			strSQL+=" And b.SubjectID In (Select SubjectID From kw_Lcenter_BookingMode Where LcenterCode=e.LcenterCode And BookingMode='0')";
			strSQL+=" And b.BatchID=:BatchID And a.StudentCode=:StudentCode";
			if(ht.ContainsKey("BookingExamType"))
			{
				// In scene mode ht["SceneID"] must be present, since it is bound to :SceneID
				// below.
				strSQL+=" And h.SceneID=:SceneID";
			}

			OracleParameterCollection param=new OracleParameterCollection();
			param.Add("BatchID",OracleType.VarChar).Value=ht["BatchID"];
			param.Add("StudentCode",OracleType.VarChar).Value=ht["StudentCode"];
			if(ht.ContainsKey("BookingExamType"))
			{
				param.Add("SceneID",OracleType.Number).Value=ht["SceneID"];
				// ORDER BY is appended last, after every WHERE condition, so it stays the final
				// clause of the statement.
				strSQL+=" order by g.ExamBTime,c.Name";
			}
			else
			{
				strSQL+=" order by c.Name";
			}
            OracleHelper dbHelper=new OracleHelper(ConnectionString.OracleConn);
			DataTable dt=dbHelper.ExecuteDataTable(CommandType.Text,strSQL,param);
			dbHelper.CloseDb();
			return dt;
		}
		#endregion

		#region 根据批次ID学员编码获取学员某批次预约课程
		/// <summary>
		/// 根据批次ID学员编码获取学员某批次预约课程
		/// </summary>
		/// <param name="ht">包括批次ID，学员编码等条件</param>
		/// <returns></returns>
		public DataTable GetBookingExamCourse(Hashtable ht)
		{
			strSQL="Select c.Name As SubjectName,To_Char(a.BookingDate,'yyyy-mm-dd') As BookingDate,d.Name As ExamTypeName,h.SiteName";
			strSQL+=",Nvl(To_Char(f.ExamBTime,'yyyy-mm-dd'),'待安排') As ExamDate,Nvl(To_Char(f.ExamBTime,'hh24:mi:ss')||'至'||To_Char(f.ExamETime,'hh24:mi:ss'),'待安排') As ExamTime";
			strSQL+=",Nvl(g.SceneDate,'待安排') As SceneDate,b.SubjectID,a.StuCourseID,a.BookingExamID,b.UpbuildCourseID";
			// BookingMode falls back to '2' when the learning center has no mode row;
			// BookingModeName is then null, as the CASE has no ELSE.
			strSQL+=" ,Nvl(j.BookingMode,'2') As BookingMode,(Case j.BookingMode When '0' Then '个人预约' When '1' Then '集体预约' End ) As BookingModeName";
			strSQL+=" From kw_Stu_BookingExam a Inner Join kw_CourseExam_Subject b On a.SubjectID=b.SubjectID";
			strSQL+=" Inner Join jw_UpbuildCourse c On b.UpbuildCourseID=c.UpbuildCourseID";
			strSQL+=" Inner Join DIC_EXAM_TYPE d On b.ExamType=d.ExamType";
			// Left joins keep bookings that have no scene yet; their date, time and scene columns
			// show the placeholder text.
			strSQL+=" Left Join kw_CourseExamSubject_Scene f On a.SceneID=f.SceneID And a.SubjectID=f.SubjectID";
			strSQL+=" Left Join kw_CourseExam_Scene g On a.SceneID=g.SceneID";
			// Inner join: a booking whose SiteID matches no site row is left out of the result.
			strSQL+=" Inner Join kw_CourseExam_Site h On a.SiteID=h.SiteID";
			strSQL+=" Inner Join Student i On a.StudentCode=i.StudentCode";
			strSQL+=" Left Join kw_Lcenter_BookingMode j On j.LcenterCode=i.LcenterCode And j.SubjectID=b.SubjectID";
			strSQL+=" Where b.BatchID=:BatchID And a.StudentCode=:StudentCode";

			OracleParameterCollection param=new OracleParameterCollection();
			param.Add("BatchID",OracleType.VarChar).Value=ht["BatchID"];
			param.Add("StudentCode",OracleType.VarChar).Value=ht["StudentCode"];			
			// Rows are sorted by exam start, then course name.
			strSQL+=" order by f.ExamBTime,c.Name";
            OracleHelper dbHelper=new OracleHelper(ConnectionString.OracleConn);
			DataTable dt=dbHelper.ExecuteDataTable(CommandType.Text,strSQL,param);
			dbHelper.CloseDb();
			return dt;
		}
		#endregion

		#region 插入预约课程
		/// <summary>
		/// 插入预约课程
		/// </summary>
		/// <param name="ht">包括插入预约课程的预约课程ID，批次ID，预约类型以及学员编码等条件</param>
		/// <returns></returns>
		public Hashtable InsertExamBooking(Hashtable ht)
		{			
			// Passes the booking fields to the procedure Kw_Stu_Bookingexam_I by parameter name
			// and returns its two outputs.
			Hashtable ret=new Hashtable();
			OracleParameterCollection param=new OracleParameterCollection();
			param.Add("V_SubjectID",OracleType.Number).Value=ht["SubjectID"];
			param.Add("V_StuCourseID",OracleType.Number).Value=ht["StuCourseID"];
			param.Add("V_StudentCode",OracleType.VarChar).Value=ht["StudentCode"];
			param.Add("V_SiteID",OracleType.Number).Value=ht["SiteID"];
			param.Add("V_AddType",OracleType.Char).Value=ht["AddType"];
			param.Add("V_ConfirmExamNO",OracleType.VarChar).Value=ht["ConfirmExamNO"];
			param.Add("V_BookingMan",OracleType.VarChar).Value=ht["BookingMan"];
			param.Add("V_BookingManType",OracleType.Char).Value=ht["BookingManType"];
			param.Add("v_SceneID",OracleType.Number).Value=ht["SceneID"];
			param.Add("v_IP",OracleType.VarChar).Value=ht["IP"];
			// Output buffers: On_Result holds one character, v_OperateInfo up to 1000.
			param.Add("On_Result",OracleType.Char,1).Direction=ParameterDirection.Output;
			param.Add("v_OperateInfo",OracleType.VarChar,1000).Direction=ParameterDirection.Output;
			OracleHelper dbHlper=new OracleHelper(ConnectionString.OracleConn);
			dbHlper.ExecuteNonQuery(CommandType.StoredProcedure,"Kw_Stu_Bookingexam_I",param);
			// Outputs are read only after the procedure has run; the message is returned under the
			// key OperateInfo, not v_OperateInfo.
			ret.Add("On_Result",param["On_Result"].Value.ToString());
			ret.Add("OperateInfo",param["v_OperateInfo"].Value.ToString());
			dbHlper.CloseDb();
			return ret;
		}
		#endregion

		#region 根据预约课程ID，学员编码，远程班ID以及操作用户取消预约
		/// <summary>
		/// 根据预约课程ID，学员编码，远程班ID以及操作用户取消预约
		/// </summary>
		/// <param name="ht">包括取消预约课程ID，学员编码，远程班ID以及操作用户等</param>
		/// <returns></returns>
		public Hashtable DeleteExamBooking(Hashtable ht)
		{
			Hashtable ret=new Hashtable();
			OracleParameterCollection param=new OracleParameterCollection();
			// Maps the Hashtable keys BookingExamID, StudentCode, UpbuildCourseID and sUser onto
			// the parameters of the procedure Ty_Calloff_Exam.
			param.Add("eid",OracleType.Number).Value=ht["BookingExamID"];
			param.Add("stucode",OracleType.VarChar).Value=ht["StudentCode"];
			param.Add("sUpbuildingCourseID",OracleType.VarChar).Value=ht["UpbuildCourseID"];
			param.Add("sUser",OracleType.VarChar).Value=ht["sUser"];
			// ReturnValue is numeric; its result comes back to the caller as a string.
			param.Add("ReturnValue",OracleType.Number,1).Direction=ParameterDirection.Output;
            OracleHelper dbHlper=new OracleHelper(ConnectionString.OracleConn);
			dbHlper.ExecuteNonQuery(CommandType.StoredProcedure,"Ty_Calloff_Exam",param);
			ret.Add("ReturnValue",param["ReturnValue"].Value.ToString());
			dbHlper.CloseDb();
			return ret;
		}
		#endregion

		#region 获取课程的批次信息
		/// <summary>
		/// 获取课程的批次信息。
		/// </summary>
		/// <param name="CourseID">课程id</param>
		/// <returns></returns>
		public DataTable GetExamBatchByCourseID(int CourseID)
		{
			// Lists the batches, ID and name, that LMS_COURSEEXAMBATCH links to the given course.
			strSQL = "select Batchid,BatchName " 
				+ "from LMS_COURSEEXAMBATCH  " 
				+ "where UpbuildCourseID = :CourseID";

			OracleParameterCollection param = new OracleParameterCollection();
			param.Add("CourseID",OracleType.Int32).Value = CourseID;
			OracleHelper dbHelper=new OracleHelper(ConnectionString.OracleConn);
			DataTable dt=dbHelper.ExecuteDataTable(CommandType.Text,strSQL,param);
			dbHelper.CloseDb();
			return dt;
		}
		#endregion

		/// <summary>
		/// 查询当前批次下是否存在学生预约信息
		/// </summary>
		/// <param name="StudentCode">学员编号</param>
		/// <param name="CourseID">课程ID</param>
		/// <param name="ExamBatchIDList">批次集合</param>
		/// <returns></returns>
		public int GetStudentExamBooking(string StudentCode,int CourseID,string ExamBatchIDList)
		{
			OracleParameterCollection param = new OracleParameterCollection();
			param.Add("StudentCode",OracleType.VarChar).Value = StudentCode==null?"":StudentCode;
			param.Add("CourseID",OracleType.Int32).Value = CourseID;
			// The comma list becomes one bind variable per entry: "'12', 15" gives :BatchID0 = 12
			// and :BatchID1 = 15 after spaces and single quotes are trimmed. A null or empty list
			// yields one entry with an empty value.
			string[] batchIDs = (ExamBatchIDList==null?"":ExamBatchIDList).Split(',');
			string[] batchNames = new string[batchIDs.Length];
			for(int i=0;i<batchIDs.Length;i++)
			{
				// Only the placeholder names go into the SQL text; the batch IDs themselves are
				// always bound values.
				batchNames[i] = ":BatchID"+i;
				param.Add("BatchID"+i,OracleType.VarChar).Value = batchIDs[i].Trim().Trim('\'');
			}
			// With the two entries above, the filter reads BatchID in (:BatchID0,:BatchID1).
			strSQL = string.Format("select count(1) from Lms_StudentExamBooking where StudentCode =:StudentCode and UpbuildCourseID=:CourseID and BatchID in ({0})",string.Join(",",batchNames));
			OracleHelper dbHelper=new OracleHelper(ConnectionString.OracleConn);
			object obj = dbHelper.ExecuteScalar(CommandType.Text,strSQL,param);
			dbHelper.CloseDb();
			// Returns 0 when the helper gives no value; otherwise the count is parsed from its
			// text.
			if(obj == null)
			{
				return 0;
			}
			else
			{
				return int.Parse(obj.ToString());
			}
		}
	}
}
