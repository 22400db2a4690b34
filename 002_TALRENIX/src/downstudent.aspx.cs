/*
 * Exports the submitted-student list for a thesis batch as a download. On first load it reads
 * seven filters and a file name from the query string and writes the query result as XML to a file
 * under the thesis upload folder with an .xls name. It then reads the file back and sends it as an
 * Excel attachment. Application.Lock makes other requests that call Lock wait while one writes,
 * reads and sends, and Response.End stops further page processing.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Text;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessLogic.Thesis;
public partial class TeacherCenter_Thesis_downstudent : System.Web.UI.Page
{
    protected TeacherThesisLogic m_TeacherLogic = new TeacherThesisLogic();
    /// <summary>
    /// These fields hold one request's query values; they are set only on the first load and are
    /// not kept across postbacks.
    /// </summary>
    string writebatchid;
    string themeid;
    string lcentercode;
    string teacherid;
    string levelid;
    string specialityid;
    string realname;
    string l_sFileName;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            writebatchid = Request.QueryString["writebatchid"].ToString();
            themeid = Request.QueryString["themeid"].ToString();
            lcentercode = Request.QueryString["lcentercode"].ToString();
            teacherid = Request.QueryString["teacherid"].ToString();
            levelid = Request.QueryString["levelid"].ToString();
            specialityid = Request.QueryString["specialityid"].ToString();
            realname = Request.QueryString["realname"].ToString();
            l_sFileName = Request.QueryString["l_sFileName"].ToString();

            Hashtable l_htSubmitStudent_Imp = new Hashtable();
            l_htSubmitStudent_Imp.Add("writebatchid", writebatchid);
            l_htSubmitStudent_Imp.Add("themeid", themeid);
            l_htSubmitStudent_Imp.Add("lcentercode", lcentercode);
            l_htSubmitStudent_Imp.Add("teacherid", teacherid);
            l_htSubmitStudent_Imp.Add("levelid", levelid);
            l_htSubmitStudent_Imp.Add("specialityid", specialityid);
            l_htSubmitStudent_Imp.Add("realname", realname);
            //定义FILE
            string l_sFolder = Path.GetFullPath(WebUtility.thesisFileUpLoadPath + "\\");
            string FileName = Path.GetFullPath(WebUtility.thesisFileUpLoadPath + "\\" + l_sFileName + ".xls");
            if (!FileName.StartsWith(l_sFolder, StringComparison.OrdinalIgnoreCase)
                || FileName.IndexOf('\\', l_sFolder.Length) >= 0)
            {
                Response.StatusCode = 400;
                Response.End();
                return;
            }
            Application.Lock();
            DataSet ds = new DataSet();
            DataTable f_Dt = m_TeacherLogic.GetSubmitStudent_Imp(l_htSubmitStudent_Imp);
            ds.Tables.Add(f_Dt.Copy());
            // WriteXml replaces any existing file of that name, and the content is the DataSet's
            // XML; only the .xls extension and the Excel content type make the browser treat it as
            // a spreadsheet.
            ds.WriteXml(FileName);
            FileStream fs = new FileStream(FileName, FileMode.Open);
            long Size = fs.Length;
            // The size is cast to int, and the whole file is read into one buffer.
            byte[] Buffer = new byte[(int)Size];
            fs.Read(Buffer, 0, (int)Size);
            fs.Close();
            Response.Clear();
            Response.Buffer = true;
            this.EnableViewState = false;
            Response.Charset = "utf-8";     //设置字符集类型  
            Response.ContentEncoding = Encoding.Default;   //设置输出流的编码
            // The download name is URL-encoded as UTF-8 so Chinese characters can travel in the
            // header, and the extension is appended after encoding.
            Response.AddHeader("Content-Disposition", "attachment; filename=" + System.Web.HttpUtility.UrlEncode(l_sFileName, System.Text.Encoding.UTF8) + ".xls");    //以附件的形式下载文件
            Response.ContentType = "application/ms-excel";  //设置输出文件类型为excel文件。
            Response.BinaryWrite(Buffer);//使用Response写二进制文件数据，即实现下载操作。
            Response.Flush();//将Response缓存区的内容立即发送并清除缓存
            Response.Close();

            Application.UnLock();
            Response.End();
        }
    }
}
