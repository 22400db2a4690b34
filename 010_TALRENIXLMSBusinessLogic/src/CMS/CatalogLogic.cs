/*
 * Manages CMS catalog nodes by overriding the save, remove and lookup hooks of Security.NodeLogic
 * and sending them to a CatalogDataAccess through the IDataAccess interface. Lookups build SQL
 * WHERE fragments that start with " AND " (or " OR " for role relations), and string values go
 * through EscapeSqlValue before they are placed inside quotes. Role methods find catalogs by
 * RoleCode or RoleID, and CreateRootCatalog allows one root per role before it saves a new catalog
 * whose code comes from the node tree. The listing methods page through posts via PostLogic, or
 * through files in a directory named by a catalog's extension config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALRENIX.LMS.BusinessEntities.CMS;
using System.Data;
using TALRENIX.LMS.BusinessEntities.Security;
using TALRENIX.LMS.DataAccess.SQLServer.CMS;

namespace TALRENIX.LMS.BusinessLogic.CMS
{
    /// <summary>
    /// 栏目服务类
    /// </summary>
    public class CatalogLogic : TALRENIX.LMS.BusinessLogic.Security.NodeLogic
    {

        /// <summary>
        /// Typed as the Security IDataAccess interface; its Query results come back as object, and
        /// each caller casts them to Node or Node[].
        /// </summary>
        private TALRENIX.LMS.DataAccess.SQLServer.Security.IDataAccess DAL = new TALRENIX.LMS.DataAccess.SQLServer.CMS.CatalogDataAccess();

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 保存栏目
        /// </summary>
        /// <param name="catalog">要保存的栏目</param>
        /// <returns></returns>
        public int Save(Catalog catalog)
        {
            // CatalogID is read after base.Save, so the caller gets whatever value the catalog
            // holds once the save has finished.
            base.Save(catalog);
            return catalog.CatalogID;
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="catalog">被删除的栏目</param>
        public void Remove(Catalog catalog)
        {
            base.Remove(catalog);
        }

        #region "重载Node操作方法"

       
        /// <summary>
        /// 保存栏目
        /// </summary>
        /// <param name="node">要保存的栏目</param>
        protected override void doSave(Node node)
        {
            // The cast throws InvalidCastException if a node that is not a Catalog reaches this
            // override.
            Catalog catalog = (Catalog)node;
            // CatalogID 0 marks a catalog not yet stored, which is added; any other id is updated.
            if (catalog.CatalogID == 0)
            {
                try
                {
                    DAL.Add(catalog);
                }
                catch (Exception ex)
                {
                    // Wraps the failure with the node name and id, keeping the original as
                    // InnerException; the update and delete paths do the same.
                    throw new Exception(string.Format("栏目（{0}：{1}）添加失败!原因:{2}", node.NodeName, node.NodeID, ex.Message), ex);
                }
            }
            else
            {
                try
                {
                    DAL.Update(catalog);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("栏目（{0}：{1}）修改失败!原因:{2}", node.NodeName, node.NodeID, ex.Message), ex);
                }
            }
        }

        /// <summary>
        /// 删除栏目
        /// </summary>
        /// <param name="node">被删除栏目</param>
        protected override void doRemove(Node node)
        {
            try
            {
                DAL.Delete((Catalog)node);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("栏目（{0}：{1}）删除失败!原因:{2}", node.NodeName, node.NodeID, ex.Message), ex);
            }

        }

        /// <summary>
        /// 获取某一分类的subnode 列表
        /// </summary>
        /// <param name="parentID"> 父节点ID</param>
        /// <param name="stateFilter">树上只有是此数组中状态的节点</param>
        /// <returns></returns>
        protected override Node[] doGetSubNodeIDList(int parentID,int[] stateFilter)
        {
            // A null filter falls back to the base class DefaultStateFilter.
            if (stateFilter == null) stateFilter = DefaultStateFilter;

            string dbWhere = " AND parentID={0} AND state in ({1}) ";
            string stateWhere = "";
            // Builds a comma list, e.g. {1,2} gives "1,2," and the trailing comma is cut to "1,2";
            // with an empty filter stateWhere stays empty.
            if (stateFilter.Length > 0)
            {
                foreach (int state in stateFilter)
                {
                    stateWhere += string.Format("{0},", state);
                }
                stateWhere = stateWhere.Substring(0, stateWhere.Length - 1);
            }

            // Example: parentID 5 with states {1,2} gives " AND parentID=5 AND state in (1,2) ".
            dbWhere = string.Format(dbWhere, parentID, stateWhere);


            return (Node[])DAL.Query(dbWhere);
        }

        /// <summary>
        /// 根据ID 获取栏目对象
        /// </summary>
        /// <param name="nodeID"></param>
        /// <returns></returns>
        public override Node GetNodeByID(int nodeID)
        {
            // This Query overload takes an int id and returns a single object; null becomes an
            // exception that carries the id.
            Node catalog = (Node)DAL.Query(nodeID);
            if(catalog == null){
                    throw new Exception(string.Format("未找到栏目（id={0}）!", nodeID));
            }
            return catalog;
        }

        /// <summary>
        /// 根据节点代码获取节点对象
        /// </summary>
        /// <param name="nodeCode"></param>
        /// <returns></returns>
        public override Node GetNodeByNodeCode(string nodeCode)
        {
            // When several catalogs share the code, the first one returned is used; none found
            // throws.
            Node[] catalogs = (Node[])DAL.Query(string.Format(" AND CatalogCode='{0}'", EscapeSqlValue(nodeCode)));
            if (catalogs.Length == 0)
            {
                    throw new Exception(string.Format("未找到栏目（CatalogCode={0}）!", nodeCode));
            }
            return catalogs[0];
        }
        #endregion

        /// <summary>
        /// Resolves the role node by code, asks RoleCatalogRelationLogic for relations, with an
        /// extra OR clause that also matches role codes starting with RoleCode, and then loads each
        /// related catalog by id.
        /// </summary>
        public TALRENIX.LMS.BusinessEntities.Security.Node[] GetCatalogsByRoleCode(string RoleCode)
        {            
            CatalogLogic catalogBLL = new CatalogLogic();
            TALRENIX.LMS.BusinessLogic.Security.RoleLogic roleBLL = new  Security.RoleLogic();

            TALRENIX.LMS.BusinessEntities.Security.Node roleNode = roleBLL.GetNodeByNodeCode(RoleCode);
            //角色栏目关系类
            RoleCatalogRelationLogic relationBll = new RoleCatalogRelationLogic(roleNode);

            //取出该角色栏目关系
            TALRENIX.LMS.BusinessEntities.CMS.RoleCatalog[] roleCatalogList = (TALRENIX.LMS.BusinessEntities.CMS.RoleCatalog[])relationBll.GetAllMembers(string.Format(" OR RoleCode like '{0}%'", EscapeSqlValue(RoleCode)));
            List<TALRENIX.LMS.BusinessEntities.Security.Node> catalogNodes = new List<TALRENIX.LMS.BusinessEntities.Security.Node>();
            //读取根栏目
            foreach (TALRENIX.LMS.BusinessEntities.CMS.RoleCatalog rc in roleCatalogList)
            {
                // One lookup per relation, so order and duplicates follow roleCatalogList; a
                // missing catalog makes GetNodeByID throw and stops the whole call.
                catalogNodes.Add(catalogBLL.GetNodeByID(rc.CatalogID));
            }
            return catalogNodes.ToArray();
        }

        /// <summary>
        /// A root catalog is one with ParentID=0; unlike GetNodeByID, no match returns null instead
        /// of throwing.
        /// </summary>
        public TALRENIX.LMS.BusinessEntities.Security.Node GetRootCatalogByRoleCode(string RoleCode)
        {
            TALRENIX.LMS.BusinessEntities.Security.Node[] catalogs = (TALRENIX.LMS.BusinessEntities.Security.Node[])DAL.Query(string.Format(" AND ParentID=0 AND [RoleCode] = '{0}' ", EscapeSqlValue(RoleCode)));
            if (catalogs.Length > 0)
                return catalogs[0];
            else
                return null;
        }

        public TALRENIX.LMS.BusinessEntities.Security.Node GetRootCatalogByRoleID(int RoleID)
        {
            // RoleID is written as a quoted literal, e.g. [RoleID] = '7'.
            TALRENIX.LMS.BusinessEntities.Security.Node[] catalogs = (TALRENIX.LMS.BusinessEntities.Security.Node[])DAL.Query(string.Format(" AND ParentID=0 AND [RoleID] = '{0}' ", RoleID));
            if (catalogs.Length > 0)
                return catalogs[0];
            else
                return null;
        }

        public TALRENIX.LMS.BusinessEntities.CMS.Catalog CreateRootCatalog(int roleID, string creatorName)
        {
            string catalogCode = "";

            // Each role may have only one root catalog; an existing one makes the method throw
            // before anything is created.
            Node existingRootCatalog = GetRootCatalogByRoleID(roleID);

            if (existingRootCatalog != null)
            {
                throw new Exception("角色只允许有一个根栏目！");
            }

            TALRENIX.LMS.BusinessLogic.Security.RoleLogic roleBLL = new  Security.RoleLogic();
            TALRENIX.LMS.BusinessEntities.Security.Node topNode = new TALRENIX.LMS.BusinessEntities.CMS.Catalog();
            // Loads the tree from a blank Catalog used as the top node; its NextChildCode becomes
            // the code of the new root.
            topNode = GetNodeTree(topNode, false);

            // The role node supplies the RoleCode stored on the catalog next to RoleID.
            TALRENIX.LMS.BusinessEntities.Security.Node roleNode = roleBLL.GetNodeByID(roleID);

            catalogCode = topNode.NextChildCode;
           

            //栏目信息
            TALRENIX.LMS.BusinessEntities.CMS.Catalog rootCatalog = new TALRENIX.LMS.BusinessEntities.CMS.Catalog();
            rootCatalog.CatalogCode = catalogCode;
            rootCatalog.CreateTime = DateTime.Now;
            rootCatalog.Creator = creatorName;
            rootCatalog.ModifyTime = DateTime.Now;
            rootCatalog.Modifier = creatorName;
            rootCatalog.CatalogName = "root";
            rootCatalog.RoleCode = roleNode.NodeCode;
            rootCatalog.RoleID = roleID;
            rootCatalog.State = 1;
            // ParentNodeID 0 sets the new catalog at top level; CatalogID is never assigned here.
            rootCatalog.ParentNodeID = 0;
            Save(rootCatalog);
            return rootCatalog;

        }


        /// <summary>
        /// 通过一些过滤条件获取想要的节点树
        /// </summary>
        /// <param name="degreeSearch"></param>
        /// <param name="rootCatalogFilter"></param>
        /// <param name="stateFilter"></param>
        /// <returns></returns>
        public TALRENIX.LMS.BusinessEntities.Security.Node[] GetManageCatalogsByRoleCode(string RoleCode, int[] stateFilter, bool degreeSearch, int rootCatalogFilter)
        {


            // degreeSearch matches RoleCode as a prefix with like '{0}%'; otherwise the match is
            // exact.
            string dbWhere = degreeSearch ? " AND [RoleCode] like '{0}%' AND state in ({1}) " : " AND [RoleCode]='{0}' AND state in ({1}) ";
            // rootCatalogFilter 0 keeps only non-root catalogs (ParentID>0), 1 keeps only roots
            // (ParentID=0), and any other value adds no parent condition.
            switch (rootCatalogFilter)
            {
                case 0:
                    dbWhere += " AND ParentID>0 ";
                    break;
                case 1:
                    dbWhere += " AND ParentID=0 ";
                    break;
                default:
                    break;
            }

            string stateWhere = "";

            // Unlike doGetSubNodeIDList, a null stateFilter is not replaced by a default here and
            // throws NullReferenceException.
            if (stateFilter.Length > 0)
            {
                foreach (int state in stateFilter)
                {
                    stateWhere += string.Format("{0},", state);
                }
                stateWhere = stateWhere.Substring(0, stateWhere.Length - 1);
            }
            // Example: RoleCode "01", states {1}, degreeSearch true, filter 1 gives " AND
            // [RoleCode] like '01%' AND state in (1)  AND ParentID=0 ".
            return (TALRENIX.LMS.BusinessEntities.Security.Node[])DAL.Query(string.Format(dbWhere, EscapeSqlValue(RoleCode), stateWhere));
        }

        /// <summary>
        /// 得到栏目的文章数据表
        /// </summary>
        /// <param name="catalogID">栏目ID</param>
        /// <param name="pageSize">读取行数</param>
        /// <returns>文章数据集</returns>
        public DataTable GetCMSPostsByCatalogID(int catalogID, int pageSize)
        {
            // departmentID 0 is passed on to the department-filtered overload; its meaning is left
            // to PostLogic.
            return GetCMSPostsByCatalogID(0, catalogID, pageSize);
        }

        /// <summary>
        /// 得到栏目的文章数据表（带有单位过滤）
        /// </summary>
        /// <param name="departmentID">单位ID</param>
        /// <param name="catalogID">栏目ID</param>
        /// <param name="pageSize">读取行数</param>
        /// <returns>文章数据集</returns>
        public DataTable GetCMSPostsByCatalogID(int departmentID, int catalogID, int pageSize)
        {
            int totalRecords = 0;
            // Always reads page 1 and discards the total count.
            return GetCMSPostsByCatalogID(departmentID, catalogID, 1, pageSize, out totalRecords);
        }

        /// <summary>
        /// 得到栏目的文章数据表
        /// </summary>
        /// <param name="catalogID">栏目ID</param>
        /// <param name="pageIndex">页号索引</param>
        /// <param name="pageSize">读取行数</param>
        /// <returns>文章数据集</returns>
        public DataTable GetCMSPostsByCatalogID(int catalogID, int pageIndex, int pageSize, out int totalRecords)
        {
            return GetCMSPostsByCatalogID(0, catalogID, pageIndex, pageSize, out totalRecords);
        }
        /// <summary>
        /// 得到栏目的文章数据表（带有单位过滤）
        /// </summary>
        /// <param name="departmentID">单位ID</param>
        /// <param name="catalogID">栏目ID</param>
        /// <param name="pageIndex">页号索引</param>
        /// <param name="pageSize">读取行数</param>
        /// <returns>文章数据集</returns>
        public DataTable GetCMSPostsByCatalogID(int departmentID, int catalogID, int pageIndex, int pageSize, out int totalRecords)
        {
            PostLogic postLogic = new PostLogic();
            QueryParm parm = new QueryParm();
            parm.CatalogID = catalogID;
            // The time window covers everything from 1900-1-1 up to now, and Status is fixed at 5.
            parm.BeginTime = DateTime.Parse("1900-1-1");
            parm.EndTime = DateTime.Now;
            parm.Status = 5;
            parm.DepartmentID = departmentID;
            return postLogic.GetPostList(parm, pageIndex, pageSize, out totalRecords);
        }


        /// <summary>
        /// 得到栏目的文件（扩展属性定义文件）列表
        /// </summary>
        /// <param name="rootPath">系统文件根路径</param>
        /// <param name="extendInfo">栏目扩展属性</param>
        /// <param name="pageSize">读取行数</param>
        /// <returns>文件列表数据集</returns>
        public DataTable GetFilesByCatalogID(string rootPath, CMS_CatalogExtend extendInfo, int pageSize)
        {
            int totalRecords = 0;
            return GetFilesByCatalogID(rootPath, extendInfo, 1, pageSize, out totalRecords);
        }

        /// <summary>
        /// 得到栏目的文件（扩展属性定义文件）列表
        /// </summary>
        /// <param name="rootPath">系统文件根路径</param>
        /// <param name="extendInfo">栏目扩展属性</param>
        /// <param name="pageIndex">页号索引</param>
        /// <param name="pageSize">读取行数</param>
        /// <returns>文件列表数据集</returns>
        public DataTable GetFilesByCatalogID(string rootPath, CMS_CatalogExtend extendInfo, int pageIndex, int pageSize, out int totalRecords)
        {
            // The DataTable has four columns: ID, Title, CreateTime and Path.
            totalRecords = 0;

            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("ID", typeof(int));
            dataTable.Columns.Add("Title", typeof(string));
            dataTable.Columns.Add("CreateTime", typeof(DateTime));
            dataTable.Columns.Add("Path", typeof(string));

            // A trailing backslash is trimmed so rootPath.Length later cuts exactly the root from
            // each full path; e.g. root "C:\site\" with Config "/files/a" gives "C:\site\files\a".
            if (rootPath.EndsWith("\\"))
            {
                rootPath = rootPath.Substring(0, rootPath.Length - 1);
            }
            string currenDir = string.Format("{0}{1}", rootPath, extendInfo.Config).Replace("/", "\\");

            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(currenDir);
            // DirectoryInfo.GetFiles throws DirectoryNotFoundException when the configured
            // directory does not exist.
            System.IO.FileInfo[] arrFileInfo = dirInfo.GetFiles();

            Array.Sort(arrFileInfo, new Comparison<System.IO.FileInfo>
                (
                    //降序
                    delegate(System.IO.FileInfo fileA, System.IO.FileInfo fileB)
                {
                    // Comparing B to A sorts by creation time, newest first.
                    return fileB.CreationTime.CompareTo(fileA.CreationTime);
                }
                ));

            foreach (System.IO.FileInfo fileInfo in arrFileInfo)
            {
                // Counts every file, paged or not, so totalRecords ends as the full file count and
                // also serves as each file's 1-based position.
                totalRecords++;
                // Keeps positions ((pageIndex-1)*pageSize, pageIndex*pageSize]; e.g. pageIndex 2
                // with pageSize 10 keeps files 11 to 20.
                if (totalRecords <= (pageIndex - 1) * pageSize || totalRecords > pageIndex * pageSize)
                {
                    continue;
                }
                DataRow drX = dataTable.NewRow();
                drX["ID"] = totalRecords;
                drX["Title"] = System.IO.Path.GetFileNameWithoutExtension(fileInfo.FullName);
                drX["CreateTime"] = fileInfo.CreationTime;
                // Path is relative to the root with forward slashes, e.g. C:\site\files\a\x.pdf
                // becomes /files/a/x.pdf.
                drX["Path"] = fileInfo.FullName.Substring(rootPath.Length).Replace("\\", "/");
                dataTable.Rows.Add(drX);
            }
            return dataTable;
        }
    }
}
