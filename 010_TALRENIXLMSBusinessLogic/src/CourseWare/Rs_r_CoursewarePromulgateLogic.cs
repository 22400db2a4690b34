/*
 * Business layer for courseware distributions (课件发放), keyed by a course ID and courseware ID pair,
 * that forwards calls to one static Rs_r_CoursewarePromulgateDataAccess. Add, Remove and Save call
 * the data layer first and then write a log entry through Rs_r_CoursewarePromulgateLog, so an
 * exception from the data layer means no log entry is written. The list overloads reuse these
 * methods per item, giving one log entry per record. GetById throws a not-found exception instead
 * of returning null. The courseware-wide update, delete and batch-distribution methods go straight
 * to the data layer and write no log entry.
 */
using System;
using System.Collections.Generic;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using TALRENIX.LMS.BusinessLogic.CourseWare.Logging;
using TALRENIX.LMS.BusinessLogic.Logging;
using System.Transactions;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    /// Rs_r_CoursewarePromulgate业务逻辑
    /// </summary>
    public class Rs_r_CoursewarePromulgateLogic
    {
        /// <summary>
        /// Static, so all instances share one data-access object.
        /// </summary>
        private static readonly Rs_r_CoursewarePromulgateDataAccess rs_r_CoursewarePromulgateDal = new Rs_r_CoursewarePromulgateDataAccess();

        #region 添加、删除、修改
        /// <summary>
        /// 添加Rs_r_CoursewarePromulgate信息
        /// </summary>
        /// <param name="rs_r_CoursewarePromulgate">Rs_r_CoursewarePromulgate信息</param>
        public void Add(Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate)
        {
            rs_r_CoursewarePromulgateDal.Add(rs_r_CoursewarePromulgate);

            // The log entry is written only after the insert returns, and it uses the entity's
            // CourseID and CoursewareID.
            Rs_r_CoursewarePromulgateLog.WriteLog(rs_r_CoursewarePromulgate, BaseOperationEnum.Add);
        }

        /// <summary>
        /// 删除Rs_r_CoursewarePromulgate信息
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="coursewareID">课件ID</param>
        public void Remove(int courseID, int coursewareID)
        {
            // The composite key identifies the row, and both values are logged after the delete
            // call returns.
            rs_r_CoursewarePromulgateDal.Remove(courseID, coursewareID);

            Rs_r_CoursewarePromulgateLog.WriteLog(courseID, coursewareID, BaseOperationEnum.Remove);
        }

        /// <summary>
        /// 删除Rs_r_CoursewarePromulgate信息
        /// </summary>
        /// <param name="rs_r_CoursewarePromulgate">Rs_r_CoursewarePromulgate信息</param>
        public void Remove(Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate)
        {
            // Unwraps the key so that the entity overload logs exactly like the ID overload.
            Remove(rs_r_CoursewarePromulgate.CourseID, rs_r_CoursewarePromulgate.CoursewareID);
        }

        /// <summary>
        /// 删除Rs_r_CoursewarePromulgate
        /// </summary>
        /// <param name="rs_r_CoursewarePromulgates">Rs_r_CoursewarePromulgate列表</param>
        public void Remove(List<Rs_r_CoursewarePromulgate> rs_r_CoursewarePromulgates)
        {
                // Each item goes through Remove(courseID, coursewareID) in list order, with one
                // log entry per item. The loop stops at the first item that throws, so later items
                // are not processed. A null list throws when the loop starts.
                foreach (Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate in rs_r_CoursewarePromulgates)
                {
                    Remove(rs_r_CoursewarePromulgate);
                }
        }

        /// <summary>
        /// 保存Rs_r_CoursewarePromulgate信息
        /// </summary>
        /// <param name="rs_r_CoursewarePromulgate">Rs_r_CoursewarePromulgate信息</param>
        public void Save(Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate)
        {
            rs_r_CoursewarePromulgateDal.Save(rs_r_CoursewarePromulgate);

            // Logged with the Save event after the data layer returns.
            Rs_r_CoursewarePromulgateLog.WriteLog(rs_r_CoursewarePromulgate, BaseOperationEnum.Save);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 获取Rs_r_CoursewarePromulgate信息
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="coursewareID">课件ID</param>
        /// <returns>Rs_r_CoursewarePromulgate信息</returns>
        public Rs_r_CoursewarePromulgate GetById(int courseID, int coursewareID)
        {
            Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate = rs_r_CoursewarePromulgateDal.GetById(courseID, coursewareID);

            // A missing row becomes Rs_r_CoursewarePromulgateNotFoundException carrying both IDs,
            // so callers never receive null.
            if (rs_r_CoursewarePromulgate == null)
            {
                throw new Rs_r_CoursewarePromulgateNotFoundException(courseID, coursewareID);
            }
            return rs_r_CoursewarePromulgate;
        }
        /// <summary>
        /// 获取课件总发放数量
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        /// <returns>发放数量</returns>
        public int GetValidPromulgateCountById(int coursewareID)
        {
            // The count comes straight from the data layer, with no further processing here.
            return rs_r_CoursewarePromulgateDal.GetValidPromulgateCountById(coursewareID);
        }
        #endregion
        #region 其他
        /// <summary>
        /// 修改课件发放审核状态
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        /// <param name="state">状态</param>
        public void UpdateStateByCoursewareId(int coursewareID, int state)
        {
            // Changes every distribution of one courseware in a single data call; no log entry is
            // written.
            rs_r_CoursewarePromulgateDal.UpdateStateByCoursewareId(coursewareID, state);
        }
        /// <summary>
        /// 删除课件发放信息
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        public void DeleteByCoursewareId(int coursewareID)
        {
            // Removes all distributions of the courseware in one data call, without the per-record
            // logging that Remove does.
            rs_r_CoursewarePromulgateDal.DeleteByCoursewareId(coursewareID);
        }
        /// <summary>
        /// 从课件中批量发放
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        /// <param name="courseList">课程列表</param>
        /// <param name="userID">用户ID</param>
        /// <param name="userName">用户name</param>
        /// <param name="promulgateTime">发布时间</param>
        public void BatchPromulgateByCoursewareId(int coursewareID, string courseList, int userID, string userName, DateTime promulgateTime)
        {
            // courseList is passed on as a single string; this layer neither splits nor checks it,
            // and no log entry is written.
            rs_r_CoursewarePromulgateDal.BatchPromulgateByCoursewareId(coursewareID, courseList, userID, userName, promulgateTime);
        }
        /// <summary>
        /// 从课程中批量发放
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="coursewareList">课件列表</param>
        /// <param name="userID">用户ID</param>
        /// <param name="userName">用户name</param>
        /// <param name="promulgateTime">发布时间</param>
        public void BatchPromulgateByCourseId(int courseID, string coursewareList, int userID, string userName, DateTime promulgateTime)
        {
            // coursewareList is passed on as a single string, with no splitting here and no log
            // entry.
            rs_r_CoursewarePromulgateDal.BatchPromulgateByCourseId(courseID, coursewareList, userID, userName, promulgateTime);
        }
        ///<summary>
        /// 批量更新表Rs_r_CoursewarePromulgate数据
        ///</summary>
        ///<param name="rs_r_CoursewarePromulgates">对象列表</param>
        public void BatchUpdate(List<Rs_r_CoursewarePromulgate> rs_r_CoursewarePromulgates)
        {
            // Each record is saved separately through Save, so each gets its own Save log entry.
            // The loop stops at the first record that throws.
            foreach (Rs_r_CoursewarePromulgate rs_r_CoursewarePromulgate in rs_r_CoursewarePromulgates)
            {
                Save(rs_r_CoursewarePromulgate);
            }
        }
        /// <summary>
        /// 获取课件下已经存在的课程
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        /// <param name="universityCode">学校标识</param>
        /// <returns>课程表</returns>
        public DataTable GetPromulgateByCoursewareId(int coursewareID, string universityCode)
        {
            // The result comes straight from the data layer.
            return rs_r_CoursewarePromulgateDal.GetPromulgateByCoursewareId(coursewareID, universityCode);
        }
        /// <summary>
        ///  获取课件下未发放的课程
        /// </summary>
        /// <param name="coursewareID">课件ID</param>
        /// <param name="universityCode">学校标识</param>
        /// <param name="coursename">课程名称</param>
        /// <returns>课程表</returns>
        public DataTable GetUnpromulgateByCoursewareId(int coursewareID, string universityCode, string coursename)
        {
            // All three filters are passed through unchanged.
            return rs_r_CoursewarePromulgateDal.GetUnpromulgateByCoursewareId(coursewareID, universityCode, coursename);
        }
        #endregion
    }
}
