/*
 * Handles business rules for courseware records. Single-record saves and deletes go through a
 * static data-access object, write a synchronous business log, and evict the courseware cache
 * entry. GetById reads that cache first, so the eviction makes it reload fresh data.
 * SaveCoursewareData links the courseware row to its expand-info, publish, format and category
 * records, inserting one row per transcode parameter when transcoding is requested. It leaves the
 * new IDs in an instance field for GetAddedCoursewareID. Excel import stages rows under a batch
 * ID, checks the batch in the database, and imports it only when the check returns no rows. Most
 * other methods forward to this data access or to a second static one for prerequisite-courseware
 * rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALRENIX.LMS.BusinessEntities.CourseWare;
using TALRENIX.LMS.BusinessLogic.CourseWare.Logging;
using TALRENIX.LMS.BusinessLogic.CourseWare.Caching;
using TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions;
using System.Data;
using TALRENIX.LMS.DataAccess.SQLServer.CourseWare;

namespace TALRENIX.LMS.BusinessLogic.CourseWare
{
    /// <summary>
    /// 课件表(Rs_e_Courseware)业务逻辑类
    /// </summary>
    public class Rs_e_CoursewareLogic
    {
        #region 表数据访问对象定义
        /// <summary>
        /// 表(Rs_e_Courseware)数据访问逻辑类实例
        /// </summary>
        private static readonly Rs_e_CoursewareDataAccess rs_e_CoursewareDal = new Rs_e_CoursewareDataAccess();
        #endregion

        /// <summary>
        /// totalRecords
        /// </summary>
        private int totalRecords;

        /// <summary>
        /// addedCoursewareID
        /// </summary>
        private string addedCoursewareID;

        #region 增/删/改/查操作方法
        /// <summary>
        /// 向表Rs_e_Courseware中插入一条记录
        /// </summary>
        /// <param name="rs_e_Courseware">Rs_e_Courseware实体类对象</param>
        public void Add(Rs_e_Courseware rs_e_Courseware)
        {
            // Unlike Save and Remove, Add does not touch CourseWareCache; it inserts, then logs.
            rs_e_CoursewareDal.Add(rs_e_Courseware);

            //写业务日志(同步操作)
            Rs_e_CoursewareLog.WriteLog(rs_e_Courseware, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Add);
        }

        /// <summary>
        /// 根据指定编号删除表Rs_e_Courseware中的一条记录
        /// </summary>
        /// <param name="coursewareID">课件编号(对应表Rs_e_Courseware中的主键CoursewareID)</param>
        public void Remove(int coursewareID)
        {
            // The row is deleted before the cache entry is evicted. A later GetById then misses
            // the cache, finds no row, and throws not-found instead of returning a stale copy.
            rs_e_CoursewareDal.Remove(coursewareID);

            //写业务日志(同步操作)
            Rs_e_CoursewareLog.WriteLog(coursewareID, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Remove);
    
            #region 缓存

            //删除缓存
            CourseWareCache.RemoveCourseWare(coursewareID);

            #endregion
        }

        /// <summary>
        /// 从表Rs_e_Courseware中删除一条记录
        /// </summary>
        /// <param name="rs_e_Courseware">Rs_e_Courseware实体类对象</param>
        public void Remove(Rs_e_Courseware rs_e_Courseware)
        {
            // Delegates to the ID overload, so logging and cache eviction still happen for this
            // entity.
            this.Remove(rs_e_Courseware.CoursewareID);
        }

        /// <summary>
        /// 从表Rs_e_Courseware中删除一批记录
        /// </summary>
        /// <param name="rs_e_Coursewares">Rs_e_Courseware实体类对象集合</param>
        public void Remove(List<Rs_e_Courseware> rs_e_Coursewares)
        {
                // Each entity goes through Remove(int) in list order, giving one delete, log entry
                // and cache eviction per item. An empty list does nothing.
                foreach (Rs_e_Courseware item in rs_e_Coursewares)
                {
                    this.Remove(item);
                }
        }

        /// <summary>
        /// 将Rs_e_Courseware实体类对象持久化到表Rs_e_Courseware中
        /// </summary>
        /// <param name="rs_e_Courseware">Rs_e_Courseware实体类对象</param>
        public void Save(Rs_e_Courseware rs_e_Courseware)
        {
            // The cache entry is evicted rather than refreshed, so the next GetById reloads from
            // the database and caches that copy.
            rs_e_CoursewareDal.Save(rs_e_Courseware);

            //写业务日志(同步操作)
            Rs_e_CoursewareLog.WriteLog(rs_e_Courseware, TALRENIX.LMS.BusinessLogic.Logging.BaseOperationEnum.Save);

            #region 缓存

            //删除缓存
            CourseWareCache.RemoveCourseWare(rs_e_Courseware.CoursewareID);

            #endregion
        }

        /// <summary>
        /// 将从表Rs_e_Courseware中根据(课件)编号查询的一条记录填充为Rs_e_Courseware实体类
        /// </summary>
        /// <param name="coursewareID">课件编号(对应表Rs_e_Courseware中的主键CoursewareID)</param>
        /// <returns>Rs_e_Courseware实体类</returns>
        public Rs_e_Courseware GetById(int coursewareID)
        {
            //从缓存中获取
            Rs_e_Courseware rs_e_Courseware = CourseWareCache.GetCourseWare(coursewareID);
            // On a cache miss the entity is loaded from the database. A missing row throws before
            // anything is cached, so unknown IDs are never stored and each lookup of one queries
            // the database again.
            if (rs_e_Courseware == null)
            {
                rs_e_Courseware = rs_e_CoursewareDal.GetById(coursewareID);
                if (rs_e_Courseware == null)
                {
                    throw new Rs_e_CoursewareNotFoundException(coursewareID);
                }

                CourseWareCache.AddCourseWare(coursewareID, rs_e_Courseware);
            }

            return rs_e_Courseware;
        }

        /// <summary>
        /// 根据(课件)编号获取课件详细信息
        /// </summary>
        /// <param name="coursewareID">课件编号(对应表Rs_e_Courseware中的主键CoursewareID)</param>
        /// <returns>课件详细信息</returns>
        public DataTable GetDetailById(int coursewareID)
        {
            DataTable rs_e_Courseware = rs_e_CoursewareDal.GetDetailById(coursewareID); ;
            // Only a null table counts as not found; an empty DataTable is returned as is. This
            // lookup bypasses CourseWareCache.
            if (rs_e_Courseware == null)
            {
                throw new Rs_e_CoursewareNotFoundException(coursewareID);
            }

            return rs_e_Courseware;
        }

        /// <summary>
        /// 获取课件格式
        /// </summary>
        /// <param name="coursewareID"></param>
        /// <returns></returns>
        public string GetCoursewareFormat(int coursewareID)
        {           
            // Format is read and written through its own data-access calls, not through Save, so
            // it is not part of the cached entity refresh.
            return rs_e_CoursewareDal.GetCoursewareFormat(coursewareID);
        }

        /// <summary>
        /// SaveCoursewareFormat
        /// </summary>
        /// <param name="coursewareID"></param>
        /// <param name="coursewareFormat"></param>
        public void SaveCoursewareFormat(int coursewareID,string coursewareFormat)
        {
            // SaveCoursewareData calls this after every insert or update, using the ID of the row
            // just written.
            rs_e_CoursewareDal.SaveCoursewareFormat(coursewareID, coursewareFormat);
        }

        /// <summary>
        /// 获取课件分类
        /// </summary>
        /// <param name="coursewareID"></param>
        /// <returns></returns>
        public string GetCoursewareCategory(int coursewareID)
        {
            // Category is kept apart from the courseware row and read through its own data-access
            // call.
            return rs_e_CoursewareDal.GetCoursewareCategory(coursewareID);
        }

        /// <summary>
        /// SaveCoursewareCategory
        /// </summary>
        /// <param name="coursewareID"></param>
        /// <param name="coursewareCategory"></param>
        public void SaveCoursewareCategory(int coursewareID, string coursewareCategory)
        {
            // Like the format setter, this writes no business log and evicts no cache entry.
            rs_e_CoursewareDal.SaveCoursewareCategory(coursewareID, coursewareCategory);
        }

        /// <summary>
        /// SaveCoursewareData
        /// </summary>
        /// <param name="rs_e_Courseware"></param>
        /// <param name="rs_e_CoursewareExpandInfo"></param>
        /// <param name="coursewarePromulgate"></param>
        /// <param name="coursewareFormat"></param>
        /// <param name="coursewareCategory"></param>
        public void SaveCoursewareData(Rs_e_Courseware rs_e_Courseware, Rs_e_CoursewareExpandInfo rs_e_CoursewareExpandInfo, Rs_r_CoursewarePromulgate coursewarePromulgate, string coursewareFormat, string coursewareCategory)
        {
            // Both helper logic objects are created once per call and reused for every record
            // added below.
            Rs_e_CoursewareExpandInfoLogic coursewareExpandInfoLogic = new Rs_e_CoursewareExpandInfoLogic();
            Rs_r_CoursewarePromulgateLogic coursewarePromulgateLogic = new Rs_r_CoursewarePromulgateLogic();

            // A CoursewareID of 0 marks a new courseware; any other value updates that existing
            // row.
            int coursewareID = rs_e_Courseware.CoursewareID;

            // Reset on each call, so GetAddedCoursewareID reflects only this call; on the update
            // path it stays empty.
            addedCoursewareID = "";

            if (coursewareID == 0)
            {
                // When IsNeedTranCode is 1, one courseware row is inserted per TransCodeParams
                // entry. Each row carries that entry's format code, media format, watermark,
                // screen width and stream. Any other value inserts a single row.
                if (rs_e_Courseware.IsNeedTranCode == 1)
                {                    
                    // Every copy is inserted with TransCodeState 0. GetJallanorFirstTransList reads
                    // records in state 0.
                    rs_e_Courseware.TransCodeState = 0;

                    // The same entity, expand-info and publish objects are changed and re-added on
                    // each pass, so after the loop they hold the last entry's values and the last
                    // new ID. An empty TransCodeParams inserts nothing and leaves the added-ID
                    // string empty.
                    for (int index = 0; index < rs_e_Courseware.TransCodeParams.Count; index++)
                    {
                        //添加格式是转码格式
                        rs_e_Courseware.TransFormatCode = rs_e_Courseware.TransCodeParams[index].TranscodeFormatCode;
                        rs_e_Courseware.Encodetype = rs_e_Courseware.TransCodeParams[index].MediaFormat;
                        rs_e_Courseware.Watermark = rs_e_Courseware.TransCodeParams[index].Watermark;
                        //添加媒体大小
                        rs_e_Courseware.Encodescreenwidth = rs_e_Courseware.TransCodeParams[index].Encodescreenwidth;
                        //添加带宽
                        rs_e_Courseware.Encodestream = rs_e_Courseware.TransCodeParams[index].Encodestream;

                        this.Add(rs_e_Courseware);
                        // The ID is read back from the entity after Add and becomes the foreign
                        // key for the expand-info, publish, format and category records of this
                        // copy.
                        coursewareID = rs_e_Courseware.CoursewareID;

                        rs_e_CoursewareExpandInfo.CoursewareID = coursewareID;
                        coursewareExpandInfoLogic.Add(rs_e_CoursewareExpandInfo);

                        // The publish record is optional; null skips it for every copy.
                        if (coursewarePromulgate != null)
                        {
                            coursewarePromulgate.CoursewareID = coursewareID;
                            coursewarePromulgateLogic.Add(coursewarePromulgate);
                        }

                        SaveCoursewareFormat(coursewareID, coursewareFormat);

                        SaveCoursewareCategory(coursewareID, coursewareCategory);

                        // Builds a comma-separated ID list. For example, inserting 101 and then
                        // 102 gives "101" after the first pass and "101,102" after the second.
                        if (this.addedCoursewareID == "")
                        {
                            this.addedCoursewareID = coursewareID.ToString();
                        }
                        else
                        {
                            this.addedCoursewareID = this.addedCoursewareID + "," + coursewareID.ToString();
                        }
                    }
                }
                else
                {
                    // The single-insert path adds the same linked records as one loop pass. The
                    // added-ID string is just this row's ID.
                    this.Add(rs_e_Courseware);
                    coursewareID = rs_e_Courseware.CoursewareID;

                    rs_e_CoursewareExpandInfo.CoursewareID = coursewareID;
                    coursewareExpandInfoLogic.Add(rs_e_CoursewareExpandInfo);

                    if (coursewarePromulgate != null)
                    {
                        coursewarePromulgate.CoursewareID = coursewareID;
                        coursewarePromulgateLogic.Add(coursewarePromulgate);
                    }

                    SaveCoursewareFormat(coursewareID, coursewareFormat);

                    SaveCoursewareCategory(coursewareID, coursewareCategory);

                    this.addedCoursewareID = coursewareID.ToString();
                }
            }
            else
            {
                // When the edited courseware has state 0, its publish records are set to state 0
                // before the row is saved. Other states leave the publish records as they are.
                if ( rs_e_Courseware.CoursewareState == 0)
                {
                    coursewarePromulgateLogic.UpdateStateByCoursewareId(coursewareID, rs_e_Courseware.CoursewareState);
                }

                this.Save(rs_e_Courseware);

                // An ExpandInfoID of 0 means no expand-info row exists yet, so one is inserted;
                // otherwise the existing row is saved. This path does not assign its CoursewareID,
                // so it keeps whatever the caller set.
                if (rs_e_CoursewareExpandInfo.ExpandInfoID == 0)
                {
                    coursewareExpandInfoLogic.Add(rs_e_CoursewareExpandInfo);
                }
                else
                {
                    coursewareExpandInfoLogic.Save(rs_e_CoursewareExpandInfo);
                }

                SaveCoursewareFormat(coursewareID, coursewareFormat);

                SaveCoursewareCategory(coursewareID, coursewareCategory);
            }
        }

        /// <summary>
        /// Returns the IDs recorded by the latest SaveCoursewareData on this instance. That is a
        /// comma-separated list after a transcoded insert, one ID after a plain insert, and an
        /// empty string after an update. It is null if SaveCoursewareData has not run.
        /// </summary>
        public string GetAddedCoursewareID()
        {
            return this.addedCoursewareID;
        }

        /// <summary>
        /// 获取分页列表
        /// </summary>
        /// <param name="startRowIndex">开始行号</param>
        /// <param name="maximumRows">最多返回的行数</param>
        /// <param name="sortExpression">排序条件</param>
        /// <param name="criteria">过滤条件</param>
        /// <returns>记录集</returns>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // The count of rows matching criteria goes into totalRecords. Both GetPagedList
            // overloads write this same field.
            return rs_e_CoursewareDal.GetPagedList(startRowIndex
                                                , maximumRows
                                                , sortExpression
                                                , criteria
                                                , out totalRecords);
        }

        /// <summary>
        /// 获取符合过滤条件的记录总数
        /// </summary>
        /// <param name="startRowIndex">开始行号</param>
        /// <param name="maximumRows">最多返回的行数</param>
        /// <param name="sortExpression">排序条件</param>
        /// <param name="criteria">过滤条件</param>
        /// <returns>记录总数</returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, string criteria)
        {
            // Parameters are ignored. Returns the count from the last GetPagedList on this
            // instance, whichever overload ran, or 0 before any call.
            return totalRecords;
        }

        /// <summary>
        /// Pages like the string-criteria overload, but the filter is a CoursewareParmBase object
        /// handed to the data layer.
        /// </summary>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, string sortExpression, CoursewareParmBase searchParam)
        {
            return rs_e_CoursewareDal.GetPagedList(startRowIndex
                                                , maximumRows
                                                , sortExpression
                                                , searchParam
                                                , out totalRecords);
        }

        /// <summary>
        /// GetRowCount
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="sortExpression"></param>
        /// <param name="searchParam"></param>
        /// <returns></returns>
        public int GetRowCount(int startRowIndex, int maximumRows, string sortExpression, CoursewareParmBase searchParam)
        {
            // Also returns the shared totalRecords, so it works only after a GetPagedList call on
            // the same instance.
            return totalRecords;
        }

        /// <summary>
        /// 根据课程ID获课件表内容
        /// </summary>
        /// <param name="courseID">课程ID</param>
        /// <param name="promulgateState">发布状态</param>
        /// <param name="universityCode">大学编号</param>
        /// <returns></returns>
        public DataTable GetCoursewareByCourse(int courseID,int promulgateState, string universityCode)
        {

            // The publish state and university code go to the data layer unchanged; no cache is
            // consulted.
            return rs_e_CoursewareDal.GetCoursewareByCourse(courseID,promulgateState,universityCode);
        }

        /// <summary>
        /// GetCoursewareListByCourse
        /// </summary>
        /// <param name="courseID"></param>
        /// <returns></returns>
        public DataTable GetCoursewareListByCourse(int courseID)
        {
            // When no terminal type is given, "0" is passed.
            return GetCoursewareListByCourse(courseID, "0");
        }

        /// <summary>
        /// GetCoursewareByCourseID
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public DataTable GetCoursewareByCourseID(int CourseID)
        {
            return rs_e_CoursewareDal.GetCoursewareByCourseID(CourseID);
        }

        /// <summary>
        /// GetCoursewareListByCourse
        /// </summary>
        /// <param name="courseID"></param>
        /// <param name="terminalType"></param>
        /// <returns></returns>
        public DataTable GetCoursewareListByCourse(int courseID,string terminalType)
        {
            // Returns the data layer's table directly, for the given course and terminal type.
            return rs_e_CoursewareDal.GetCoursewareListByCourse(courseID, terminalType);
        }

        /// <summary>
        ///GetCoursewareExperienceByCourse
        /// </summary>
        /// <param name="courseID"></param>
        /// <param name="terminalType"></param>
        /// <returns></returns>
        public System.Data.DataTable GetCoursewareExperienceByCourse(int courseID, string terminalType)
        {
            // Defaults topCount to 1 when the caller gives none.
            return GetCoursewareExperienceByCourse(1, courseID, terminalType);
        }

        /// <summary>
        ///GetCoursewareExperienceByCourse
        /// </summary>
        /// <param name="topCount"></param>
        /// <param name="courseID"></param>
        /// <param name="terminalType"></param>
        /// <returns></returns>
        public System.Data.DataTable GetCoursewareExperienceByCourse(int topCount, int courseID, string terminalType)
        {
            // topCount is passed to the data layer unchanged, with no check for zero or negative
            // values.
            return rs_e_CoursewareDal.GetCoursewareExperienceByCourse(topCount, courseID, terminalType);
        }

        /// <summary>
        ///GetCoursewareListByCourseIDUserID
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="courseID"></param>
        /// <param name="terminalType"></param>
        /// <returns></returns>
        public System.Data.DataTable GetCoursewareListByCourseIDUserID(int UserID, int courseID, string terminalType)
        {
            return rs_e_CoursewareDal.GetCoursewareListByCourseIDUserID(UserID, courseID, terminalType);
        }

        /// <summary>
        /// UpdateState
        /// </summary>
        /// <param name="coursewareID"></param>
        /// <param name="state"></param>
        public void UpdateState(int coursewareID, int state)
        { 
            // GetById reads through the cache and throws Rs_e_CoursewareNotFoundException for an
            // unknown ID. In that case no publish record is changed.
            Rs_e_Courseware rs_e_Courseware = this.GetById(coursewareID);

            rs_e_Courseware.CoursewareState = state;

            // State 0 resets the publish records to state 0, and state -1 deletes them. Any other
            // state changes only the courseware row. Publish records are handled before the Save
            // below, which then logs and evicts the cache.
            if (state == 0)
            {
                Rs_r_CoursewarePromulgateLogic coursewarePromulgateLogic = new Rs_r_CoursewarePromulgateLogic();

                coursewarePromulgateLogic.UpdateStateByCoursewareId(coursewareID, state);
            }
            else if (state == -1)
            {
                Rs_r_CoursewarePromulgateLogic coursewarePromulgateLogic = new Rs_r_CoursewarePromulgateLogic();

                coursewarePromulgateLogic.DeleteByCoursewareId(coursewareID);
            }

            this.Save(rs_e_Courseware);
        }

        /// <summary>
        /// GetCoursewareDetailColumns
        /// </summary>
        /// <returns></returns>
        public DataTable GetCoursewareDetailColumns(string tableName)
        { 
            // The table name is passed through as given to the data layer.
            return rs_e_CoursewareDal.GetCoursewareDetailColumns(tableName);
        }

        /// <summary>
        /// GetCoursewareForExport
        /// </summary>
        /// <param name="bAllCourse"></param>
        /// <param name="columns"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetCoursewareForExport(int bAllCourse,string columns, string condition)
        { 
            return rs_e_CoursewareDal.GetCoursewareForExport(bAllCourse,columns,condition);
        }

        /// <summary>
        /// 获得工作簿表名
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<string> getSheetName(string filePath)
        {
            // A new Excel data-access object is made per call. The empty list created next is
            // replaced by the list getSheetName returns.
            TALRENIX.LMS.DataAccess.Excel.ExcelDataAccess excelDal = new DataAccess.Excel.ExcelDataAccess();

            List<string> sheetNameList = new List<string>();

            sheetNameList = excelDal.getSheetName(filePath);

            return sheetNameList;
        }

        /// <summary>
        /// 从excel文件中读取课件信息表
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="sheetname"></param>
        /// <returns></returns>
        public DataTable ReadExcelCourseware(string filepath, string sheetname)
        { 
            TALRENIX.LMS.DataAccess.Excel.ExcelDataAccess excelDal = new DataAccess.Excel.ExcelDataAccess();

            // Reads the sheet into a DataTable for display only; nothing is validated or stored in
            // the database here.
            return excelDal.ImportDataTable(filepath, sheetname);
        }

        /// <summary>
        /// 导入课件信息
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="sheetname"></param>
        /// <param name="universityCode"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataTable ImportExcelCourseware(string filepath, string sheetname,string universityCode,int userid,string username)
        {
            DataTable dtCheckResult;

            TALRENIX.LMS.DataAccess.Excel.ExcelDataAccess excelDal = new DataAccess.Excel.ExcelDataAccess();

            // The reader is opened before the batch row exists. The using block disposes it even
            // if a later step throws.
            System.Data.OleDb.OleDbDataReader reader = excelDal.ReadExcelData(filepath, sheetname);
            using (reader)
            {

            int batchID = 0;

            // The batch row is created first so its ID can tag every staged row. DateTime.Now is
            // read here and again for ImportCourse, so the two times can differ slightly.
            batchID = AddCoursewareImportBatch(userid,username,universityCode,filepath,DateTime.Now);

            // Every Excel row is copied into staging under the batch ID, with no filtering here;
            // the checks run afterwards in the database.
            while (reader.Read())
            {
                TALRENIX.LMS.BusinessEntities.CourseWare.CoursewareForImport coursewareInfo = GetCoursewareInfo(reader);
                coursewareInfo.Guid = batchID;
                InsertCoursewareImportInfo(coursewareInfo);
            }

            // The table CheckImportCourseware returns is treated as the batch's problem list. Zero
            // rows lets ImportCourse run; otherwise nothing is imported.
            dtCheckResult = CheckImportCourseware(batchID,universityCode);

            if (dtCheckResult.Rows.Count == 0)
            {
                ImportCourse(batchID,userid,username,universityCode,DateTime.Now);
            }

            // The caller gets the check table either way; an empty table means the import ran.
            return dtCheckResult;
            }
        }

        /// <summary>
        /// Returns true only when all twelve listed Chinese names are found in Columns of the table
        /// GetSchemaTable returns. A single missing name gives false.
        /// </summary>
        private bool ValidateCoursewareReader(System.Data.OleDb.OleDbDataReader reader)
        {
            DataTable dataTableSchema = reader.GetSchemaTable();

            if(dataTableSchema.Columns.Contains("序号") 
                && dataTableSchema.Columns.Contains("课程名称") 
                && dataTableSchema.Columns.Contains("课件名称")
                && dataTableSchema.Columns.Contains("课时")
                && dataTableSchema.Columns.Contains("所属院校")
                && dataTableSchema.Columns.Contains("课件地址")
                && dataTableSchema.Columns.Contains("课件地址类型")
                && dataTableSchema.Columns.Contains("课件分类")
                && dataTableSchema.Columns.Contains("课件类型")
                && dataTableSchema.Columns.Contains("媒体格式")
                && dataTableSchema.Columns.Contains("课件状态")
                && dataTableSchema.Columns.Contains("课件来源")
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// GetCoursewareInfo
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private TALRENIX.LMS.BusinessEntities.CourseWare.CoursewareForImport GetCoursewareInfo(System.Data.OleDb.OleDbDataReader reader)
        {
            // Mapping reader fields onto the import entity happens in the data layer. The caller
            // then overwrites Guid with the batch ID.
            return rs_e_CoursewareDal.GetCoursewareInfoFromDataReader(reader);
        }

        /// <summary>
        /// InsertCoursewareImportInfo
        /// </summary>
        /// <param name="coursewareImportInfo"></param>
        private void InsertCoursewareImportInfo(TALRENIX.LMS.BusinessEntities.CourseWare.CoursewareForImport coursewareImportInfo)
        {
            // Writes one staged row; how staged rows relate is decided by the data layer through
            // the batch ID in Guid.
            rs_e_CoursewareDal.InsertCoursewareImportInfo(coursewareImportInfo);
        }

        /// <summary>
        /// 添加课件导入批次
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="universitycode"></param>
        /// <param name="filepath"></param>
        /// <param name="importTime"></param>
        /// <returns></returns>
        private int AddCoursewareImportBatch(int userid, string username, string universitycode, string filepath, DateTime importTime)
        {
            // The returned value is the batch ID that ImportExcelCourseware uses to tag, check and
            // import the staged rows.
            return rs_e_CoursewareDal.AddCoursewareImportBatch(userid, username, universitycode, filepath, importTime);
        }

        /// <summary>
        /// 校验课件信息
        /// </summary>
        /// <param name="batchID"></param>
        /// <param name="universityCode"></param>
        /// <returns></returns>
        private DataTable CheckImportCourseware(int batchID, string universityCode)
        {
            // Takes the university code along with the batch, so the same staged data can pass for
            // one university and fail for another.
            return rs_e_CoursewareDal.CheckImportCourseware(batchID, universityCode);
        }

        /// <summary>
        /// 导入课件
        /// </summary>
        /// <param name="batchID"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="universitycode"></param>
        /// <param name="importTime"></param>
        private void ImportCourse(int batchID, int userid, string username, string universitycode, DateTime importTime)
        {
            // Called only after CheckImportCourseware has returned an empty table for this batch.
            rs_e_CoursewareDal.ImportCourse(batchID,userid,username,universitycode,importTime);
        }

        /// <summary>
        /// GetDisagreeRelationCourseware
        /// </summary>
        /// <param name="universityCode"></param>
        /// <param name="courseID"></param>
        /// <returns></returns>
        public DataTable GetDisagreeRelationCourseware(string universityCode, string courseID)
        { 
            // Both arguments are strings and go to the data layer unchanged.
            return rs_e_CoursewareDal.GetDisagreeRelationCourseware(universityCode, courseID);
        }

        /// <summary>
        /// GetNoRelationCourseware
        /// </summary>
        /// <param name="universityCode"></param>
        /// <returns></returns>
        public DataTable GetNoRelationCourseware(string universityCode)
        {
            return rs_e_CoursewareDal.GetNoRelationCourseware(universityCode);
        }

        /// <summary>
        /// 课程间关系复制
        /// </summary>
        /// <param name="sourceCourseId">源课程ID</param>
        /// <param name="targetCourseId">目标课程ID</param>
        /// <param name="coursewareList">关系列表</param>
        /// <param name="promulgaterId">发布人ID</param>
        /// <param name="promulgaterName">发布人姓名</param>
        /// <param name="promulgateTime">发布时间</param>
        public void CopyRelation(int sourceCourseId, int targetCourseId, string coursewareList, int promulgaterId, string promulgaterName, DateTime promulgateTime)
        { 
            // The courseware list is a string passed through as given; its format is handled by
            // the data layer.
            rs_e_CoursewareDal.CopyRelation(sourceCourseId, targetCourseId, coursewareList, promulgaterId, promulgaterName, promulgateTime);
        }
        #endregion

        /// <summary>
        /// GetJallanorFirstTransList
        /// </summary>
        /// <param name="requestCount">每次请求数量,默认10</param>
        /// <returns></returns>
        public DataTable GetJallanorFirstTransList(int requestCount)
        {
            // A value of 0 is replaced by the default of 10. Other values, including negative
            // ones, pass through unchanged.
            if (requestCount == 0) requestCount = 10;
            return GetJallanorTransList(0, requestCount);
        }

        /// <summary>
        ///GetJallanorReTransList
        /// </summary>
        /// <returns></returns>
        public DataTable GetJallanorReTransList()
        {
            // Re-transcode list reads state 2 records, which SetJallanorTransCodeState sets; 9999999
            // serves as the row limit.
            return GetJallanorTransList(2, 9999999);
        }

        #region SetJallanorTransResult

        /// <summary>
        /// SetJallanorTransCodeState
        /// </summary>
        /// <param name="CoursewareID"></param>
        public void SetJallanorTransCodeState(int CoursewareID)
        {
            // Sets state 2, the same state GetJallanorReTransList reads.
            SetJallanorTransResult(CoursewareID, 2);
        }

        /// <summary>
        /// SetJallanorTransSuccResult
        /// </summary>
        /// <param name="CoursewareID"></param>
        /// <param name="CourseWareUrl"></param>
        /// <param name="duration"></param>
        /// <param name="size"></param>
        public void SetJallanorTransSuccResult(int CoursewareID, string CourseWareUrl,long duration,long size)
        {
            // Success is recorded as state 200, together with the new URL, a fixed description,
            // and the caller's duration and size.
            SetJallanorTransResult(CoursewareID, 200, CourseWareUrl, "转换成功",duration,size);
        }

        /// <summary>
        /// SetJallanorTransFailResult
        /// </summary>
        /// <param name="CoursewareID"></param>
        /// <param name="TransCode"></param>
        /// <param name="TransCodeDesc"></param>
        public void SetJallanorTransFailResult(int CoursewareID, int TransCode, string TransCodeDesc)
        {
            // Failure stores the caller's code as the state, clears the URL, and records zero
            // duration and size.
            SetJallanorTransResult(CoursewareID, TransCode, "", TransCodeDesc, 0,0);
        }
        #endregion

        /// <summary>
        /// GetJallanorTransList
        /// </summary>
        /// <param name="TransCodeState"></param>
        /// <param name="RequestCount"></param>
        /// <returns></returns>
        private DataTable GetJallanorTransList(int TransCodeState,int RequestCount)
        {
            // Shared by the first-transcode and re-transcode lists, which differ only in the state
            // filter and the row count passed.
            return rs_e_CoursewareDal.GetJallanorTransList(TransCodeState, RequestCount);
        }

        /// <summary>
        /// SetJallanorTransResult
        /// </summary>
        /// <param name="CoursewareID"></param>
        /// <param name="TransCodeState"></param>
        private void SetJallanorTransResult(int CoursewareID, int TransCodeState)
        {
            // This form changes only the state; the six-argument form below also writes the URL,
            // description, duration and size.
            rs_e_CoursewareDal.SetJallanorTransResult(CoursewareID, TransCodeState);
        }

        /// <summary>
        /// SetJallanorTransResult
        /// </summary>
        /// <param name="CoursewareID"></param>
        /// <param name="TransCodeState"></param>
        /// <param name="CourseWareUrl"></param>
        /// <param name="TransCodeDesc"></param>
        /// <param name="duration"></param>
        /// <param name="size"></param>
        private void SetJallanorTransResult(int CoursewareID, int TransCodeState,string CourseWareUrl,string TransCodeDesc,long duration, long size)
        {
            rs_e_CoursewareDal.SetJallanorTransResult(CoursewareID, TransCodeState, CourseWareUrl, TransCodeDesc,duration,size);
        }

        #region 前置课件
        /// <summary>
        /// A second static data-access object, shared by all instances, used by the
        /// prerequisite-courseware methods in this region.
        /// </summary>
        private static readonly jallanorCourseWareDataAccess jallanorCoursewareDal = new jallanorCourseWareDataAccess();

        /// <summary>
        /// 获取当前课件是否可用时间验证通过
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="CourseID"></param>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public int GetPreCoursewareIsPass(int userID, int CourseID, int courseWareID)
        {

            // Returns the data layer's int unchanged. No method in this region reads or evicts
            // CourseWareCache.
            return jallanorCoursewareDal.GetPreCoursewareIsPass(userID, CourseID, courseWareID);
        }

        /// <summary>
        /// 获取当前课件是否完成课件关系获取，判断是否可选
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="CourseID"></param>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public int GetPreCoursewareIsPlay(int userID, int CourseID, int courseWareID)
        {

            // Returns the data layer's int as is; its meaning is decided there.
            return jallanorCoursewareDal.GetPreCoursewareIsPlay(userID, CourseID, courseWareID);
        }

        /// <summary>
        /// 获取课程最后一次访问的课件ID
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public int GetLastCoursewareID(int userID, int CourseID)
        {

            // Returns the ID the data layer reports for the user's last visited courseware in the
            // course.
            return jallanorCoursewareDal.GetLastCoursewareID(userID, CourseID);
        }

        /// <summary>
        /// SetUserCourseWareLogAdd
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="CourseID"></param>
        /// <param name="courseWareID"></param>
        public void SetUserCourseWareLogAdd(int userID, int CourseID, int courseWareID)
        {
            // Writes the visit record straight through, with no business log and no cache change.
            jallanorCoursewareDal.SetUserCourseWareLogAdd(userID, CourseID, courseWareID);
        }

        /// <summary>
        /// 设置学生学习课件访问记录
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="courseWareID"></param>
        public void SetUserStudyCourseWareLogAdd(int userID, int courseWareID)
        {
            // Records study of a courseware without a course ID, unlike SetUserCourseWareLogAdd.
            jallanorCoursewareDal.SetUserStudyCourseWareLogAdd(userID, courseWareID);
        }
        /// <summary>
        ///GetIsStudyCourseware
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public bool GetIsStudyCourseware(int userID, int courseWareID)
        {
            // Returns the data layer's bool for this user and courseware unchanged.
            return jallanorCoursewareDal.GetIsStudyCourseware(userID, courseWareID);
        }

        /// <summary>
        /// UserAnswerIsPass
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public bool UserAnswerIsPass(int userID, int courseWareID)
        {
            // Returns the data layer's pass result for this user and courseware unchanged.
            return jallanorCoursewareDal.UserAnswerIsPass(userID, courseWareID);
        }
        /// <summary>
        /// 获取前置课件
        /// </summary>
        /// <param name="CourseID"></param>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public int GetPreCourseWare(int CourseID, int courseWareID)
        {
            // The courseware is looked up within the given course; the result is the data layer's
            // int.
            return jallanorCoursewareDal.GetPreCourseWare(CourseID, courseWareID);
        }

        /// <summary>
        /// GetCourseWareIsNeedPrePass
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="courseWareID"></param>
        /// <returns></returns>
        public bool GetCourseWareIsNeedPrePass(int userID, int courseWareID)
        {
            // Returns the data layer's bool unchanged.
            return jallanorCoursewareDal.GetCourseWareIsNeedPrePass(userID, courseWareID);
        }
        #endregion

        /// <summary>
        /// GetCourseWareCourseInfo
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public DataTable GetCourseWareCourseInfo(int CourseID)
        {
            // Returns the course-info table for the given course straight from the data layer.
            return rs_e_CoursewareDal.GetCourseWareCourseInfo(CourseID);
        }

        /// <summary>
        /// 根据课程IDs 获取进入课程的访问连接
        /// </summary>
        /// <param name="CourseIDs"></param>
        /// <param name="TerminalType"></param>
        /// <returns></returns>
        public string GetCourseWareCourseinfosByCourseIDs(string CourseIDs, string TerminalType)
        {
            // The course IDs go through as a single string; the data layer builds the returned
            // link string.
            return rs_e_CoursewareDal.GetCourseWareCourseinfosByCourseIDs(CourseIDs, TerminalType);
        }

        /// <summary>
        /// 通过课件id 获取学习时间和时限
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="coursewareID"></param>
        /// <returns></returns>
        public DataTable GetCoursewareSessionTimeByCoursewareID(int userID, int coursewareID)
        {
            // Returns the data layer's table for this user and courseware without caching it.
            return rs_e_CoursewareDal.GetCoursewareSessionTimeByCoursewareID(userID, coursewareID);
        }

        /// <summary>
        /// 删除课件索引
        /// </summary>
        public void del_Z_ItemANDz_Resource()
        {
            // Forwards straight to the data layer; unlike Remove, it writes no business log and
            // evicts no cache entry.
            rs_e_CoursewareDal.del_Z_ItemANDz_Resource();
        }

        /// <summary>
        /// 根据大学编号返回课件
        /// </summary>
        /// <param name="universitycode"></param>
        /// <returns></returns>
        public DataTable getCourseWareListByUniversitycode(string universitycode)
        {
            // The university code is passed as given; the result is not cached.
            return rs_e_CoursewareDal.getCourseWareListByUniversitycode(universitycode);
        }

        #region Z_item插入

        /// <summary>
        /// Add_Z_Item
        /// </summary>
        /// <param name="courseNumber"></param>
        /// <param name="organizedID"></param>
        /// <param name="organizedName"></param>
        /// <param name="identifier"></param>
        /// <param name="identifierName"></param>
        /// <param name="identifierParent"></param>
        /// <param name="identifierref"></param>
        /// <param name="isvisible"></param>
        /// <param name="number"></param>
        public void Add_Z_Item(int courseNumber, string organizedID,
                               string organizedName, string identifier,
                               string identifierName, string identifierParent,
                               string identifierref, int isvisible, int number)
        {
            // All nine values go to the data layer unchanged, with no logging.
            rs_e_CoursewareDal.Add_Z_Item(courseNumber, organizedID, organizedName, identifier, identifierName, identifierParent, identifierref, isvisible, number);
        }

        #endregion

        #region Z_Resource索引插入

        /// <summary>
        /// Add_Z_Resource
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="scormtype"></param>
        /// <param name="href"></param>
        /// <param name="fileUrl"></param>
        public void Add_Z_Resource(string identifier, string scormtype, string href,string fileUrl)
        {
            // The four strings go to the data layer as given.
            rs_e_CoursewareDal.Add_Z_Resource(identifier, scormtype, href, fileUrl);
        }

        /// <summary>
        /// inputScorm
        /// </summary>
        public void inputScorm()
        {
            // Takes no arguments; all work is done by the data-layer call.
            rs_e_CoursewareDal.inputScorm();
        }
        #endregion


        /// <summary>
        /// check_QueryResult
        /// </summary>
        /// <param name="universityCode"></param>
        /// <param name="studentCode"></param>
        /// <returns></returns>

        public bool check_QueryResult(string universityCode, string studentCode)
        {
            // Returns the data layer's bool for the university and student codes unchanged.
            return rs_e_CoursewareDal.check_QueryResult(universityCode, studentCode);
        }

        /// <summary>
        /// 根据课程ID获取课件列表
        /// </summary>
        /// <param name="CourseID"></param>
        /// <returns></returns>
        public DataTable GetCourseWareListByCourseID(int CourseID)
        {
            // Returns the course's courseware list straight from the data layer.
            return rs_e_CoursewareDal.GetCourseWareListByCourseID(CourseID);
        }

        /// <summary>
        /// 根据课件编号获课件表内容
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="CoursewareID"></param>
        /// <returns></returns>
        public DataTable GetCoursewareByCourseWearID(int UserID, int CoursewareID)
        {

            // Bypasses CourseWareCache and returns the data layer's table for this user.
            return rs_e_CoursewareDal.GetCoursewareByCourseWearID(UserID, CoursewareID);
        }

        /// <summary>
        /// GetItemListByCoursewareID
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="CoursewareID"></param>
        /// <returns></returns>
        public DataTable GetItemListByCoursewareID(int UserID, int CoursewareID)
        {
            // Returns the data layer's item table for this user and courseware unchanged.
            return rs_e_CoursewareDal.GetItemListByCoursewareID(UserID, CoursewareID);
        }
    }
}
