/*
 * Business layer for student course-click records, mostly passing calls through to a static
 * StudentCourseClickDataAccess. Remove and Save write a log entry through StudentCourseClickLog
 * after the data call; Add does not log. As in the other logic classes, GetPagedList stores the
 * total row count in an instance field, and GetRowCount reads it back. getCourseClickProductlist
 * chains two queries: the click query yields course IDs in its first column, and those IDs go to
 * ProductDataAccess to fetch product rows.
 */
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.OpenCourse;
using TALRENIX.LMS.BusinessLogic.OpenCourse.Exceptions;
using TALRENIX.LMS.BusinessLogic.OpenCourse.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;

using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.OpenCourse;
using TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce;
using System.Transactions;

namespace TALRENIX.LMS.BusinessLogic.OpenCourse
{
	/// <summary>
	/// Business logic class for entity StudentCourseClick
	/// </summary> 
	public class StudentCourseClickLogic
    {
	    /// <summary>
	    /// Static, so it is shared by all instances. GetStudentRecentCourse and the next two
	    /// methods create their own instances instead.
	    /// </summary>
	    private static readonly StudentCourseClickDataAccess studentCourseClickDal = new StudentCourseClickDataAccess();
        /// <summary>
        /// Used only by GetProductByCourseIDs to turn course IDs into product rows.
        /// </summary>
        private static readonly ProductDataAccess productDa = new ProductDataAccess();
        #region Add, Remove, Save, GetById


        public void Add(StudentCourseClick studentCourseClick)
        {
            // Unlike Remove and Save, adding writes no log entry.
            studentCourseClickDal.Add(studentCourseClick);
        }



        public void Remove(int studentCourseID)
        {
            studentCourseClickDal.Remove(studentCourseID);
            // The log entry is written only if the data-layer removal returned without throwing.
            StudentCourseClickLog.WriteLog(studentCourseID, BaseOperationEnum.Remove);
        }

        public void Remove(StudentCourseClick studentCourseClick)
        {
            Remove(studentCourseClick.StudentCourseID);
		  
        }

        public void Remove(List<StudentCourseClick> studentCourseClicks)
        {
         
                // No TransactionScope wraps this loop. If one item throws, the loop stops, and the
                // earlier items are already removed and logged.
                foreach (StudentCourseClick entity in studentCourseClicks)
                {
                    this.Remove(entity);
                }        
        }


        ///<summary>
        ///Save StudentCourseClick
        ///</summary> 
        public void Save(StudentCourseClick studentCourseClick)
        {
            studentCourseClickDal.Save(studentCourseClick);
		  	StudentCourseClickLog.WriteLog(studentCourseClick, BaseOperationEnum.Save);
        }


        /// <summary>
        /// Get StudentCourseClick By Id
        /// </summary>
        ///<returns>Response StudentCourseClick</returns>		
        public StudentCourseClick GetById(int studentCourseID)
        {
               StudentCourseClick studentCourseClick = studentCourseClickDal.GetById(studentCourseID);
		       if (studentCourseClick == null)
			   {
				  throw new StudentCourseClickNotFoundException(studentCourseID);
			   }
			   
			   return studentCourseClick;
        }

		/// <summary>
        /// GetAll StudentCourseClick
        /// </summary>
		public List<StudentCourseClick> GetAll()
        {

            return studentCourseClickDal.GetAll();
        }

		/// <summary>
        /// Get Paging StudentCourseClick
        /// </summary>
		
		private int totalRecords;
		
		public List<StudentCourseClick> GetPagedList(int startRowIndex,int maximumRows,string sortExpression,string criteria)
		{
		    // Stores the total match count in totalRecords for the following GetRowCount call.
		    return studentCourseClickDal.GetPagedList(startRowIndex,maximumRows,sortExpression,criteria,out totalRecords);
		}

		public int GetRowCount (int startRowIndex,int maximumRows,string sortExpression,string criteria)
		{
		     // The parameters are ignored. The result is whatever the last GetPagedList on this
		     // object stored, or 0 before any call.
		     return totalRecords;
		}
        #endregion
        public DataTable GetStudentRecentCourse(int iStudentId,int iTop)
        {
            StudentCourseClickDataAccess sccda = new StudentCourseClickDataAccess();
            return sccda.GetStudentRecentCourse(iStudentId, iTop);
        }
        public DataTable getCoursewareInfoForStudent(int iCourseID)
        {
            StudentCourseClickDataAccess sccda = new StudentCourseClickDataAccess();
            return sccda.getCoursewareInfoForStudent(iCourseID);
        }
        public string getLocationByCoursewareID(int iCourseWareID)
        {
            StudentCourseClickDataAccess sccda = new StudentCourseClickDataAccess();
            return sccda.getLocationByCoursewareID(iCourseWareID);
        }
        /// <summary>
        /// 记录课件播放次数
        /// </summary>
        /// <param name="CoursewareID">课件id</param>
        /// <param name="Studentcode">学号</param>
        /// <param name="CourseCode">课程code</param>
        public void InsertStudentView(string CoursewareID, string Studentcode, string CourseCode)
        {
            // Records one courseware view. All three IDs are passed through as strings without
            // checking.
            studentCourseClickDal.InsertStudentView(CoursewareID, Studentcode, CourseCode);
        }

        /// <summary>
        /// 根据学校获取点击量前N的课程产品表
        /// </summary>
        /// <param name="universityCode">学校code</param>
        /// <param name="top">前N</param>
        /// <returns></returns>
        public DataTable getCourseClickProductlist(string universityCode, int top)
        {
            // The click query returns the top N courses for the university. Only their IDs in the
            // first column are used to look up products.
            return GetProductListByCourseList(studentCourseClickDal.getCourseClickProductlist(universityCode, top));
        }

        private DataTable GetProductListByCourseList(DataTable dt)
        {
            List<int> courseIDs = new List<int>();
            foreach (DataRow row in dt.Rows)
            {
                // This unboxes the first column directly, so that column must hold an int. A
                // DBNull or a long value throws InvalidCastException.
                courseIDs.Add((int)(row[0]));
            }
            // When there are no click rows, a single 0 is sent, so the product query always gets a
            // non-empty array. For example, a university with no clicks yields {0}.
            if (courseIDs.Count == 0) { courseIDs.Add(0); }
            return GetProductByCourseIDs(courseIDs.ToArray());           
        }

        /// <summary>
        /// 获取课程产品
        /// </summary>
        /// <param name="courseIDs"></param>
        /// <returns></returns>
        public DataTable GetProductByCourseIDs(int[] courseIDs)
        {
            // The second argument is always passed as "0".
            return productDa.getProductByCourseIDs(courseIDs, "0");
        }

    }
}
