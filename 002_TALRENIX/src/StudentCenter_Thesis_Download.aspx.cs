/*
 * Streams a thesis file from the upload directory to the browser as an attachment named after the
 * logged-in student's code. Without a studentcode query value the request is for an excellent
 * thesis: its excellentthesisid must be in the excellent list of the student's university, its
 * savepath must equal the str value, and its download count is raised. With studentcode, that
 * value must match the session's student code ignoring case. Both branches resolve str through
 * GetThesisFilePath and hand the result to DownFile.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using Open.Foundation.Utils;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.Thesis;


public partial class StudentCenter_Thesis_Download : TALRENIX.LMS.WebBase.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        StudentSchoolInfo studentSchoolInfo = WebSession.StudentSchoolInfomation;

        string strStudentCode = studentSchoolInfo.StudentCode;
        string strSavePath = Request.QueryString["str"];
        //获取学号
        string strDownloadStudentCode = "";
        if (Request.QueryString["studentcode"] == null || Request.QueryString["studentcode"].ToString() == "")
        {//优秀论文
            string savePathToRead = GetThesisFilePath(strSavePath);
            StudentThesisLogic sTL = new StudentThesisLogic();
            //只能下载本院校优秀论文列表中的论文
            DataRow[] drExcellent = sTL.GetExcellentThesis(studentSchoolInfo.UniversityCode, "*", "", "", "").Select("excellentthesisid=" + Convert.ToInt32(Request.QueryString["excellentthesisid"]));
            // A missing excellentthesisid converts to 0; an id with no row, or a row whose
            // savepath differs from str, ends the request with an exception before the count is
            // raised.
            if (drExcellent.Length == 0 || drExcellent[0]["savepath"].ToString() != strSavePath)
            {
                throw new Exception("您没有下载此任务的权限！");
            }
            sTL.UpdateDownloadNum(Request.QueryString["excellentthesisid"].ToString());
            DownFile(savePathToRead, strStudentCode + FileUtility.GetFileExtension(savePathToRead));
        }
        else
        {//作业
            strDownloadStudentCode = Request.QueryString["studentcode"];
            if (!strStudentCode.Equals(strDownloadStudentCode,StringComparison.InvariantCultureIgnoreCase))
            {
                throw new Exception("您没有下载此任务的权限！");
            }
            else
            {
                string savePathToRead = GetThesisFilePath(strSavePath);
                DownFile(savePathToRead, strStudentCode + FileUtility.GetFileExtension(savePathToRead));
            }
        }
    }

    //取得论文文件的完整路径，路径须位于论文上传目录之内
    private static string GetThesisFilePath(string savePath)
    {
        string basePath = WebUtility.thesisFileUpLoadPath;
        // The base is made absolute with exactly one trailing separator, so a sibling folder whose
        // name merely starts with the same text fails the prefix test.
        string fullBase = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath)
            .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string fullPath = Path.GetFullPath(basePath + savePath);
        if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
        {
            throw new Exception("文件路径无效！");
        }
        return fullPath;
    }


    //将各种格式的文件流导出浏览器
    protected void DownFile(string filePath, string fileName)
    {
        //以字符流的形式下载文件
        FileInfo fi = new System.IO.FileInfo(filePath);
        Response.Clear();
        Response.ClearContent();
        Response.ClearHeaders();
        Response.AddHeader("Content-Disposition", "attachment;filename=" + fileName);
        Response.AddHeader("Content-Length", fi.Length.ToString());
        Response.AddHeader("Content-Transfer-Encoding", "binary");
        Response.ContentType = "application/octet-stream";
        Response.ContentEncoding = System.Text.Encoding.GetEncoding("gb2312");
        Response.WriteFile(fi.FullName);
        Response.Flush();
        // End stops the page after the file is sent, so no page markup follows the file bytes.
        Response.End();
    }
}
