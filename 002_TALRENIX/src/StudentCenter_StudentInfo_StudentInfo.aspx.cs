/*
 * Shows the logged-in student's registration details, prior schooling, uploaded documents and
 * contact numbers as read-only HTML tables. On first load Page_Load settles on the session's
 * student code and passes it to three table builders, while the contact builder takes the
 * session's open student card number instead. Each builder runs one StudentQueryLogic query and
 * writes its table into a StringBuilder only when exactly one row comes back, then assigns the
 * markup to a label. Database values are HTML-encoded before they join the markup, and the
 * document builder opens each image file to size an iframe that shows it through ViewImage.aspx.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.StudentQuery;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.WebBase;
using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.User;

public partial class StudentCenter_StudentInfo_StudentInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            String StudentCode = Request.QueryString["StudentCode"];
            // Whatever the query string holds, the code used is always the session's: a missing or
            // different value is replaced, and an equal value already matches it.
            if (string.IsNullOrEmpty(StudentCode) || StudentCode != WebSession.StudentSchoolInfomation.StudentCode)
            {
                StudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            }
            // The four loads are independent of each other; the three builders called with the
            // student code leave their labels untouched when their query does not return exactly
            // one row.
            GetStudentBasicInfo(StudentCode);
            GetStudentPreInfo(StudentCode);
            GetStudentPhoto(StudentCode);
            //获取个人联系方式
            GetContact(WebSession.Student.OpenStudentCardNo);
        }
    }

    //加载学生未注册时的基本信息


    private void GetStudentBasicInfo(string strStudentCode)
    {
        StringBuilder table = new StringBuilder();


        StudentQueryLogic sql = new StudentQueryLogic();
        DataTable dt = sql.GetStudentBasicInfo(strStudentCode);
        // With zero rows or more than one row nothing is written and lblBasicInfo keeps its
        // existing text.
        if (dt.Rows.Count == 1)
        {
            table.Append("<table  class=\"sixColTab\">");
            table.Append("<caption><span class='redFont boldFont'>学生注册基本信息</span></caption>");
            long rem = 0;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Pairs are laid out three label/value cells per table row: remainder 0 opens a
                // row and remainder 2 closes it, so column index 4 gives remainder 1 and becomes
                // the middle pair of the second row.
                Math.DivRem(i, 3, out rem);
                if (rem == 0)
                {
                    table.Append("<tr>");
                }
                table.Append("<th>");

                string colName = dt.Columns[i].Caption;
                // The query returns columns captioned Column1 to Column16 in a fixed order, each
                // mapped here to its Chinese label; any other caption is shown as it stands.
                switch (dt.Columns[i].Caption)
                {
                    case "Column1":
                        colName = "姓名";
                        break;
                    case "Column2":
                        colName = "出生日期";
                        break;
                    case "Column3":
                        colName = "证件类型";
                        break;
                    case "Column4":
                        colName = "证件号码";
                        break;
                    case "Column5":
                        colName = "学习中心";
                        break;
                    case "Column6":
                        colName = "报名编号";
                        break;
                    case "Column7":
                        colName = "学习卡号";
                        break;
                    case "Column8":
                        colName = "入学批次";
                        break;
                    case "Column9":
                        colName = "学籍批次";
                        break;
                    case "Column10":
                        colName = "层次";
                        break;
                    case "Column11":
                        colName = "专业";
                        break;
                    case "Column12":
                        colName = "用户名";
                        break;
                    case "Column13":
                        colName = "院校学号";
                        break;
                    case "Column14":
                        colName = "学费标准";
                        break;
                    case "Column15":
                        colName = "入学方式";
                        break;
                    case "Column16":
                        colName = "学籍状态";
                        break;
                    default:
                        break;
                }
                table.Append(colName + "：");
                table.Append("</th>");
                table.Append("<td>");
                // Only the first row is read, and each value is HTML-encoded before it is added to
                // the markup.
                table.Append(HttpUtility.HtmlEncode(dt.Rows[0][i].ToString()));
                table.Append("</td>");
                if (rem == 2)
                {
                    table.Append("</tr>");
                }
            }
            table.Append("</table>");
            lblBasicInfo.Text = table.ToString();
        }
    }

    //加载学生前置学业信息
    private void GetStudentPreInfo(string strStudentCode)
    {
        StringBuilder table = new StringBuilder();


        StudentQueryLogic sql = new StudentQueryLogic();
        DataTable dt = sql.GetStudentPreInfo(strStudentCode);
        if (dt.Rows.Count == 1)
        {
            table.Append("<table  class=\"sixColTab\">");
            table.Append("<caption><span class='redFont boldFont'>学生入学时的前置学历信息</span></caption>");
            long rem = 0;
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                Math.DivRem(i, 3, out rem);
                if (rem == 0)
                {
                    table.Append("<tr>");
                }
                table.Append("<th>");

                string colName = dt.Columns[i].Caption;
                // Same three-pairs-per-row layout as the basic table, with Column1 to Column11
                // mapped to the prior-education labels.
                switch (dt.Columns[i].Caption)
                {
                    case "Column1":
                        colName = "是否在读";
                        break;
                    case "Column2":
                        colName = "毕业院校";
                        break;
                    case "Column3":
                        colName = "学生来源";
                        break;
                    case "Column4":
                        colName = "最高学历";
                        break;
                    case "Column5":
                        colName = "是否通过招生验证";
                        break;
                    case "Column6":
                        colName = "在读院校";
                        break;
                    case "Column7":
                        colName = "毕业专业";
                        break;
                    case "Column8":
                        colName = "在读专业";
                        break;
                    case "Column9":
                        colName = "原毕业证编号";
                        break;
                    case "Column10":
                        colName = "毕业时间";
                        break;
                    case "Column11":
                        colName = "最高学历是否国家承认";
                        break;
                    default:
                        break;
                }
                table.Append(colName + "：");
                table.Append("</th>");
                table.Append("<td>");
                table.Append(HttpUtility.HtmlEncode(dt.Rows[0][i].ToString()));
                table.Append("</td>");
                if (rem == 2)
                {
                    table.Append("</tr>");
                }
            }
            table.Append("</table>");
            lblPreInfo.Text = table.ToString();
        }
    }

    //加载学生联系方式
    private void GetContact(string strOpenStuNo)
    {
        StringBuilder contact = new StringBuilder();

        StudentQueryLogic sql = new StudentQueryLogic();
        DataTable dt = sql.GetStudentSelfInfo(strOpenStuNo);
        if (dt.Rows.Count == 1)
        {
            contact.Append("<table  class=\"sixColTab\">");
            contact.Append("<caption><span class='redFont boldFont'>学生个人联系方式</span></caption>");
            contact.Append("<tr>");
            contact.Append("<th>单位电话：</th>");
            contact.Append("<td colspan=2>");
            // Columns are read by name, so the query must return officephone, homephone,
            // mobilephone and pager; each value spans two cells to fill the six-column layout.
            contact.Append(HttpUtility.HtmlEncode(dt.Rows[0]["officephone"].ToString()));
            contact.Append("</td>");
            contact.Append("<th>家庭电话：</th>");
            contact.Append("<td colspan=2>");
            contact.Append(HttpUtility.HtmlEncode(dt.Rows[0]["homephone"].ToString()));
            contact.Append("</td>");
            contact.Append("</tr>");
            contact.Append("<tr>");
            contact.Append("<th>手机：</th>");
            contact.Append("<td colspan=2>");
            contact.Append(HttpUtility.HtmlEncode(dt.Rows[0]["mobilephone"].ToString()));
            contact.Append("</td>");
            contact.Append("<th>小灵通：</th>");
            contact.Append("<td colspan=2>");
            contact.Append(HttpUtility.HtmlEncode(dt.Rows[0]["pager"].ToString()));
            contact.Append("</td>");
            contact.Append("</tr>");
            contact.Append("</table>");
        }
        // Unlike the other builders, the label is assigned even when no single row came back, so
        // it is then set to an empty string.
        lblContact.Text = contact.ToString();
    }

    //加载学生电子资料
    private void GetStudentPhoto(string strStudentCode)
    {

        StudentSchoolInfo stuSchInfo = new StudentSchoolInfo();

        // The record's UniversityCode names the sub-folder under StudentPicturePath that holds
        // this student's files.
        stuSchInfo = new StudentSchoolInfoLogic().GetByStudentCode(strStudentCode);

        string strUniPath = WebUtility.StudentPicturePath + stuSchInfo.UniversityCode + "\\";
        StringBuilder table = new StringBuilder();
        StudentQueryLogic sql = new StudentQueryLogic();
        DataTable dt = sql.GetStudentPhotoInfo(strStudentCode);
        if (dt.Rows.Count == 1)
        {
            table.Append("<table  class=\"twoColTab\">");
            table.Append("<caption><span class='redFont boldFont'>学生电子资料</span></caption>");
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                string IFrameImageName = "photo" + i;
                // Empty cells are skipped, so the table can have fewer rows than the query has
                // columns.
                if (dt.Rows[0][i].ToString() != "")
                {
                    table.Append("<tr>");
                    table.Append("<th>");
                    // Here the column caption is used directly as the label, with no mapping and
                    // no encoding.
                    table.Append(dt.Columns[i].Caption);
                    table.Append("</th>");
                    table.Append("<td>");
                    // Files sit in a sub-folder named by the first two characters of the stored
                    // name: a value of xy01.jpg is read from StudentPicturePath + UniversityCode +
                    // \xy\xy01.jpg. A value shorter than two characters throws here, outside the
                    // try.
                    string str = dt.Rows[0][i].ToString().Substring(0, 2);
                    string photoFile = strUniPath + str + "\\" + dt.Rows[0][i].ToString();

                    int intWidth = 0;
                    int intHeight = 0;
                    try
                    {
                        // The image is opened only to read its size, which becomes the iframe's
                        // width and height.
                        System.Drawing.Image image = System.Drawing.Image.FromFile(photoFile);
                        intWidth = image.Width;
                        intHeight = image.Height;
                        // The full server path is encrypted and then URL-encoded before it goes
                        // into the ViewImage.aspx query string, so the raw path does not appear in
                        // the page.
                        photoFile = Open.Foundation.Utils.CryptographyUtility.EncryptTextToString(photoFile);

                        table.Append(string.Format("<iframe id='IFrameImage{0}' scrolling='no' frameborder='0' src='{1}/ViewImage.aspx?ImageFile={2}' width='{3}' height='{4}'>",
                                        i, WebUtility.AppPath, Server.UrlEncode(photoFile), intWidth, intHeight));
                    }
                    catch (System.IO.FileNotFoundException ex)
                    {
                        // A missing file or any other failure puts a message in the cell instead
                        // of the iframe, and the loop goes on with the next column; the general
                        // error text is HTML-encoded.
                        table.Append("服务器上缺少此文件！");
                    }
                    catch (Exception ex)
                    {
                        table.Append(string.Format("获取文件失败！错误原因：{0}", HttpUtility.HtmlEncode(ex.Message)));
                    }
                    table.Append("</td>");
                    table.Append("</tr>");
                }
            }
            table.Append("</table>");

            lblphoto.Text = table.ToString();
        }
    }
}
