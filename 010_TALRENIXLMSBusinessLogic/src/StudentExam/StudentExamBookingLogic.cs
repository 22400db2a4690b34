/*
 * Handles exam booking through one static Oracle data-access object that all instances share. Each
 * method passes its Hashtable to the data-access method of the same name unchanged. Queries return
 * a DataTable; InsertExamBooking and DeleteExamBooking return the data layer's result Hashtable. A
 * caller usually reads the batches, lists bookable courses, then inserts or cancels bookings.
 */
using System.Collections;
using System.Data;
using TALRENIX.LMS.DataAccess.Oracle.StudentExam;

namespace TALRENIX.LMS.BusinessLogic.StudentExam
{
    /// <summary>
    /// 学生考试预约业务逻辑类
    /// </summary>
    public class StudentExamBookingLogic
    {
        /// <summary>
        /// 数据访问类实例
        /// </summary>
        private static readonly StudentExamBookingDataAccess studentExamBookingDal = new StudentExamBookingDataAccess();

        /// <summary>
        /// 获取预约批次信息
        /// </summary>
        public DataTable GetBookingExamBatchInfo(Hashtable ht)
        {
            // Booking batches matching the values in ht.
            return studentExamBookingDal.GetBookingExamBatchInfo(ht);
        }

        /// <summary>
        /// 根据批次，预约类型，地点获取待预约课程
        /// </summary>
        public DataTable GetUnBookingExamCourse(Hashtable ht)
        {
            // Courses still open for booking, filtered by the batch, booking type and place in ht.
            return studentExamBookingDal.GetUnBookingExamCourse(ht);
        }

        /// <summary>
        /// 根据批次ID学员编码获取学员某批次预约课程
        /// </summary>
        public DataTable GetBookingExamCourse(Hashtable ht)
        {
            // Courses the student has already booked in the batch.
            return studentExamBookingDal.GetBookingExamCourse(ht);
        }

        /// <summary>
        /// 插入预约课程
        /// </summary>
        public Hashtable InsertExamBooking(Hashtable ht)
        {
            // Inserts a booking. The outcome is read from the returned Hashtable, not from an
            // exception here.
            return studentExamBookingDal.InsertExamBooking(ht);
        }

        /// <summary>
        /// 根据预约课程ID，学员编码，远程班ID以及操作用户取消预约
        /// </summary>
        public Hashtable DeleteExamBooking(Hashtable ht)
        {
            // Cancels a booking and returns the data layer's result Hashtable.
            return studentExamBookingDal.DeleteExamBooking(ht);
        }
    }
}
