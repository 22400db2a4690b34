/*
 * Manages batch export tasks and their templates by forwarding each call to a new
 * DataExportDataAccess, with no state kept between calls. Task searches funnel into the
 * four-argument SearchJobTask. SearchJobTaskByID turns an empty result into an exception, so its
 * callers always receive at least one row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization; 
using TALRENIX.LMS.DataAccess.SQLServer.StaDataExport;
namespace TALRENIX.LMS.BusinessLogic.StaDataExport
{
    /// <summary>
    /// 统计分析的数据导出的逻辑信息
    /// </summary>
    public class DataExportLogic
    {
        /// <summary>
        /// 插入批处理任务信息
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <param name="strScript"></param>
        /// <param name="strDataSource"></param>
        /// <param name="strCondition"></param>
        /// <param name="strAppman"></param>
        /// <param name="isShare"></param>
        public void InsertJobTask(string strTaskName, string strScript, string strDataSource, string strCondition, string strAppman, int isShare)
        {
            DataExportDataAccess DAL = new DataExportDataAccess();

            // All task details, including the script and condition text, go to the data layer as
            // given; isShare is an int flag that is not checked here.
            DAL.InsertJobTask(strTaskName, strScript, strDataSource, strCondition, strAppman, isShare);

        }
        /// <summary>
        /// 撤消批处理任务对象
        /// </summary>
        /// <param name="iUserTaskID"></param>
        public void CancelJobTask(int iUserTaskID)
        {
            DataExportDataAccess DAL = new DataExportDataAccess();

            // Cancels by task ID with no existence check, unlike SearchJobTaskByID.
            DAL.CancelJobTask(iUserTaskID);

        }
        /// <summary>
        /// 查询批处理任务对象
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <param name="strAppman"></param>
        /// <param name="iStatus"></param>
        /// <param name="iTopCount"></param>
        /// <returns></returns>
        public DataTable SearchJobTask(string strTaskName, string strAppman, int iStatus, int iTopCount)
        {

            DataExportDataAccess DAL = new DataExportDataAccess();
            // iStatus and iTopCount are forwarded unchanged; the three-argument overload reaches
            // this method with a fixed count.
            return DAL.SearchJobTask(strTaskName, strAppman, iStatus,iTopCount);
        }
        /// <summary>
        /// 根据状态查询(兼容以前的代码)
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <param name="strAppman"></param>
        /// <param name="iStatus"></param>
        /// <returns></returns>
        public DataTable SearchJobTask(string strTaskName, string strAppman, int iStatus)
        {

            DataExportDataAccess DAL = new DataExportDataAccess();
            // Delegates to the four-argument overload with a top count of 100000000, so older
            // callers can keep their three-argument form.
            return SearchJobTask(strTaskName, strAppman, iStatus, 100000000);
        }

         /// <summary>
        /// 查最指定ID的任务
        /// </summary>
        /// <param name="iUserTaskID"></param>
        /// <returns></returns>
        public DataTable SearchJobTaskByID(int iUserTaskID)
        {
            DataExportDataAccess DAL = new DataExportDataAccess();
            DataTable dtTask = DAL.SearchJobTaskByID(iUserTaskID);
            // An empty table is treated as a request for a task that does not exist and raises a
            // plain Exception, so this method never returns an empty table.
            if (dtTask.Rows.Count == 0) throw new Exception("访问不存在的任务ID！");
            return dtTask;
        }
        /// <summary>
        /// 获取模板分组信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetTemplateGroup()
        {
            DataExportDataAccess DAL = new DataExportDataAccess();
            // Returns the template group table as the data layer gives it.
            return DAL.GetTemplateGroup();
        }
        /// <summary>
        /// 获取模板信息
        /// </summary>
        /// <param name="groupName">指定的组</param>
        /// <returns></returns>
        public DataTable GetTemplate(string groupName)
        {
            DataExportDataAccess DAL = new DataExportDataAccess();
            // groupName selects which group's templates are returned; it is not checked here.
            return DAL.GetTemplate(groupName);
        }


    }


}
