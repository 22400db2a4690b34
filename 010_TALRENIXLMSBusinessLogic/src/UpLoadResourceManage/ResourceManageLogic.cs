/*
 * Uploads, deletes, renames and lists files in one folder, found by asking the
 * DirectoryManageLogic for the full path of the stored relative path. Every single-file operation
 * goes through GetResourceFilePath, which builds an absolute path and rejects names that resolve
 * outside that folder. Listing reads the folder's files, newest first, into a DataTable with the
 * name, the creation time and a URL built from the manager's URL for the same relative path.
 */
using System;
using System.Data;
using System.Web;

namespace TALRENIX.LMS.BusinessLogic.UpLoadResourceManage
{
    /// <summary>
    /// 共享资料管理器
    /// </summary>
    public class ResourceManageLogic
    {
        /// <summary>
        /// 目录管理器
        /// </summary>
        private DirectoryManageLogic m_Manage;
        /// <summary>
        /// 相对路径
        /// </summary>
        private string m_RelativePath;
        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="manage">目录管理器</param>
        /// <param name="relativePath">相对路径</param>
        public ResourceManageLogic(DirectoryManageLogic manage, string relativePath)
        {
            m_Manage = manage;
            m_RelativePath = relativePath;
        }
        #endregion

        #region Upload
        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="PostedFile">上传文件</param>
        /// <param name="FileName">文件名称</param>
        private void UpLoadResource(HttpPostedFile PostedFile, string FileName,bool isCoerce)
        {
            string absoluteFilePath = GetResourceFilePath(FileName);
            // With isCoerce false, an existing file of the same name aborts with an exception;
            // with true, SaveAs overwrites it.
            if (isCoerce == false && System.IO.File.Exists(absoluteFilePath))
                throw new Exception("服务器上有同名的文件。提示：如果想更新服务器上的文件，请勾选“我要强制上传”。");
            PostedFile.SaveAs(absoluteFilePath);
        }
        /// <summary>
        /// 上传资源列表
        /// </summary>
        /// <param name="postedFiles">资源列表</param>
        public void UpLoadResources(HttpPostedFile[] postedFiles, bool isCoerce)
        {
            int i = 0;
            foreach (HttpPostedFile postedFile in postedFiles)
            {
                i++;
                // Empty slots, with no file name or zero length, are skipped instead of failing
                // the batch.
                if (postedFile.FileName == null || postedFile.ContentLength == 0)
                {
                    continue;
                }
                // Keeps only the part after the last backslash, so "C:\docs\a.pdf" gives "a.pdf".
                // A name with no backslash is kept whole, because LastIndexOf returns -1 and the
                // substring starts at 0.
                string fileName = postedFile.FileName.Substring(postedFile.FileName.LastIndexOf("\\") + 1).Trim();
                // Files are saved one at a time, so a name clash on a later file throws after the
                // earlier files are already saved.
                UpLoadResource(postedFile, fileName, isCoerce);
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除资源
        /// </summary>
        /// <param name="fileName">资料名称</param>
        public void DeleteResource(string fileName)
        {
            string absoluteFilePath = GetResourceFilePath(fileName);
            // Deleting a file that does not exist does nothing.
            if (System.IO.File.Exists(absoluteFilePath))
                System.IO.File.Delete(absoluteFilePath);
        }
        #endregion

        #region Change
        /// <summary>
        /// 修改资源
        /// </summary>
        /// <param name="oldFileName">原文件名</param>
        /// <param name="newFileName">新文件名</param>
        public void ChangeNameResource(string oldFileName, string newFileName)
        {
            string oldAbsoluteFilePath = GetResourceFilePath(oldFileName);
            string newAbsoluteFilePath = GetResourceFilePath(newFileName);
            // Renames only when the old file exists and the new name is free; otherwise it does
            // nothing and signals nothing.
            if (System.IO.File.Exists(oldAbsoluteFilePath) && !System.IO.File.Exists(newAbsoluteFilePath))
                System.IO.File.Move(oldAbsoluteFilePath, newAbsoluteFilePath);
        }
        #endregion

        #region Path
        /// <summary>
        /// 获取相对路径下文件的绝对路径
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        private string GetResourceFilePath(string fileName)
        {
            string baseDir = m_Manage.GetFullPath(m_RelativePath);
            // A null or empty base directory falls back to ".", the process's current directory.
            string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            // GetFullPath resolves ".." segments before the check below, and a rooted fileName
            // replaces the base in Combine and is then rejected. For example, base C:\res with
            // name "..\web.config" resolves to C:\web.config and throws.
            string filePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, fileName));
            // The trailing separator on the prefix stops a sibling folder such as C:\res2 from
            // passing as inside C:\res.
            string prefix = basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())
                ? basePath : basePath + System.IO.Path.DirectorySeparatorChar;
            if (!filePath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("文件名称无效。", "fileName");
            return filePath;
        }
        #endregion

        #region Query
        private System.IO.FileInfo[] GetResources()
        {
            string fullPath = m_Manage.GetFullPath(m_RelativePath);
            // A missing folder yields null, which GetResourcesOfRelativePath turns into an empty
            // table.
            if (!System.IO.Directory.Exists(fullPath))
                return null;
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(fullPath);
            return dir.GetFiles();
        }
        /// <summary>
        /// 获取相对路径下所有的资源
        /// </summary>
        /// <returns></returns>
        public DataTable GetResourcesOfRelativePath()
        {
            System.IO.FileInfo[] fileInfos = GetResources();
            if (fileInfos == null)
                fileInfos = new System.IO.FileInfo[0];
            // The comparison is reversed, B against A, so the newest creation time sorts first.
            Array.Sort(fileInfos, delegate (System.IO.FileInfo fileA, System.IO.FileInfo fileB) { return fileB.CreationTime.CompareTo(fileA.CreationTime); });
            DataTable resourceTable = new DataTable();
            resourceTable.Columns.Add("Name");
            // Typed as DateTime so the column holds dates; the other columns default to string.
            resourceTable.Columns.Add("CreationTime").DataType = typeof(DateTime);
            resourceTable.Columns.Add("AbstractUrl");
            DataRow newRow = null;
            for (int i = 0; i < fileInfos.Length; i++)
            {
                newRow = resourceTable.NewRow();
                newRow["Name"] = fileInfos[i].Name;
                newRow["CreationTime"] = fileInfos[i].CreationTime;
                // The URL joins the manager's URL for the relative path, "/" and the file name.
                newRow["AbstractUrl"] = m_Manage.GetFullURL(m_RelativePath) + "/" + fileInfos[i].Name;
                resourceTable.Rows.Add(newRow);
            }
            return resourceTable;
        }
        #endregion
    }
} 
