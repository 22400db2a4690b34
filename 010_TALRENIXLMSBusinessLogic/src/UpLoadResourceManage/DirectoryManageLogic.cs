/*
 * File-system directories are managed under a root folder joined with a role-code subfolder. Every
 * caller-supplied path goes through GetFullPath, which combines it with that role directory. It
 * rejects any result whose resolved form lies outside that directory. GetDirectories lists the
 * role directory's immediate subdirectories as a DataTable of names, paths and creation dates.
 * GetFullURL builds a matching URL from the URL root, the role code and a relative path.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.UpLoadResourceManage
{
    /// <summary>
    /// 文件目录管理，访问目录权限控制，上传资源必须按目录管理
    /// </summary>
    public class DirectoryManageLogic
    {
        /// <summary>
        /// m_PathRoot and m_RoleCode together define the role directory that all file operations
        /// are confined to. m_UrlRoot is used only to build URLs.
        /// </summary>
        private string m_PathRoot;
        private string m_RoleCode;
        private string m_UrlRoot;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pathRoot">文件系统的盘符路径，允许访问的根目录</param>
        /// <param name="roleCode">角色编号，角色对应目录</param>
        /// <param name="urlRoot"></param>
        public DirectoryManageLogic(string pathRoot, string roleCode, string urlRoot)
        {
            m_PathRoot = pathRoot;
            m_RoleCode = roleCode;
            m_UrlRoot = urlRoot;
        }

        /// <summary>
        /// 新建目录
        /// </summary>
        /// <param name="relativePath">相对角色的目录</param>
        /// <param name="directoryName">新建目录名</param>
        public void AddDirectory(string relativePath, string directoryName)
        {
            //获取绝对路径
            string path = GetFullPath(Path.Combine(relativePath, directoryName));

            //如果不存在指定的路径则创建
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 修改目录名称
        /// </summary>
        /// <param name="oldRelativePath">相对角色要修改的的目录</param>
        /// <param name="directoryName">新目录名称</param>
        public void ModifyDirectory(string oldRelativePath, string directoryName)
        {
            // Containment is checked here, before any rename is attempted.
            string oldPath = GetFullPath(oldRelativePath);
            string newPath = null;
            //如果要修改的目录在子目录
            if (oldRelativePath.Contains("/"))
            {
                // Only "/" is tested as the separator. Example: root D:\res, role r1, path "a/b"
                // gives oldPath D:\res\r1\a/b and parent D:\res\r1\a, so newPath is
                // D:\res\r1\a\<name>. Path.Combine keeps the rooted parent, and GetFullPath
                // re-checks it.
                newPath = GetFullPath(Path.Combine(
                    oldPath.Substring(0, oldPath.LastIndexOf("/")), directoryName));
            }
            else
            {
                // A path without "/" is treated as top level, so the renamed directory lands
                // directly under the role directory.
                newPath = GetFullPath(directoryName);
            }

            //如果存在则修改
            if (Directory.Exists(oldPath) && !Directory.Exists(newPath))
                Directory.Move(oldPath, newPath);
        }

        /// <summary>
        /// 删除目录
        /// </summary>
        /// <param name="relativePath">相对角色要删除目录</param>
        public void DeleteDirectory(string relativePath)
        {
            // An empty path resolves to the role directory itself, which passes the containment
            // check. Deleting it recursively removes everything the role owns.
            string path = GetFullPath(relativePath);
            // A missing directory is silently ignored; an existing one is deleted with all of its
            // contents.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }

        /// <summary>
        /// 获取特定目录的目录信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetDirectories()
        {
            //获取绝对路径
            string path = GetFullPath("");
            //如果不存在指定的路径则创建
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // Only the immediate subdirectories of the role directory are listed; deeper levels
            // are not walked.
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            //获取所有目录
            DirectoryInfo[] dirs = dirInfo.GetDirectories();

            //绑定数据源
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("RelativePath"); //相对与"配置文件中目录"的路径
            dt.Columns.Add("RoleRelativePath"); //目录的相对路径
            dt.Columns.Add("CreationDate").DataType = typeof(DateTime);

            DataRow dr = null;
            string relativePath = null;
            if (dirs != null)
            {
                foreach (DirectoryInfo dir in dirs)
                {
                    dr = dt.NewRow();
                    dr["Name"] = dir.Name;
                    // Strips the configured root by length and turns backslashes into slashes.
                    // With root D:\res and directory D:\res\r1\img this gives "/r1/img". With root
                    // D:\res\ it gives "r1/img", which the next line prefixes with "/".
                    relativePath = dir.FullName.Substring(m_PathRoot.Length).Replace('\\', '/');

                    //如果不以"/"开头则加上首"/"
                    dr["RoleRelativePath"] = relativePath.StartsWith("/") ? relativePath : "/" + relativePath;

                    // Skips past the role code and the slash after it. "/r1/img" with role r1
                    // gives index 1, plus 2, plus 1 = 4, so the result is "img".
                    dr["RelativePath"] = relativePath.Substring(relativePath.IndexOf(m_RoleCode) + m_RoleCode.Length + 1);


                    // CreationTime is in local time.
                    dr["CreationDate"] = dir.CreationTime;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// 获取相对角色的目录的绝对路径
        /// </summary>
        /// <param name="relativePath">相对角色的路径</param>
        /// <returns></returns>
        public string GetFullPath(string relativePath)
        {
            //获取配置文件中设置的目录
            string rolePath = Path.Combine(m_PathRoot, m_RoleCode);
            //合并路径
            string fullPath = Path.Combine(rolePath, relativePath);

            //合并后的路径必须位于角色目录之内
            if (!IsWithinDirectory(rolePath, fullPath))
                throw new ArgumentException("路径超出角色目录范围", "relativePath");

            // The returned path is the combined string, not the normalized one; any ".." segments
            // remain even though the check resolved them.
            return fullPath;
        }

        private static bool IsWithinDirectory(string rootPath, string path)
        {
            // GetFullPath resolves "." and ".." and the trim drops trailing separators, so
            // D:\res\r1\ and D:\res\r1 compare equal.
            string root = Path.GetFullPath(rootPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string target = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // Appending the separator before StartsWith keeps a sibling such as D:\res\r10 from
            // counting as inside D:\res\r1. The comparison ignores case.
            return target.Equals(root, StringComparison.OrdinalIgnoreCase)
                || target.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        public string GetFullURL(string relativePath)
        {
            // The URL is built without GetFullPath or a containment check. Backslashes become
            // slashes, so "a\b.jpg" yields "<urlRoot>/<roleCode>/a/b.jpg".
            return string.Format("{0}/{1}/{2}", m_UrlRoot, m_RoleCode, relativePath.Replace('\\', '/'));
        }
    }
}
