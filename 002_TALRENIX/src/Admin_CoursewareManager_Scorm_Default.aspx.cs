/*
 * Imports a SCORM course package's manifest into the database for the courseware picked in
 * Ddl_CourseWareList. Btn_Read_Click finds imsmanifest.xml in the folder named by Ddl_Type plus
 * Txt_Number, and ValidateFile checks it against two XSD schemas. readXML then turns the
 * organization items and the resource files into two DataTables, readItem walking the item tree
 * through xmlNodeChild and addRowItem. The rows are checked before any write; then the existing
 * chapter and resource records are deleted and the new rows are inserted. The field sb collects
 * validation messages, and number gives each item its running position.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using TALRENIX.LMS.Controls.Public;
using TALRENIX.LMS.BusinessLogic.CourseWare;
using TALRENIX.LMS.WebBase;
using System.Xml.Schema;
using System.Xml;

public partial class Admin_CoursewareManager_Scorm_Default : System.Web.UI.Page
{
    /// <summary>
    /// Validation message buffer shared by ValidateFile and settings_ValidationEventHandler. It is
    /// created inside ValidateFile before the reader starts, so the handler must only fire during
    /// that call; Btn_Read_Click reads it after a failed check.
    /// </summary>
    StringBuilder sb = null;
    /// <summary>
    /// Running count of item nodes. Btn_Read_Click resets it before each import so positions start
    /// at 1.
    /// </summary>
    private int number = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            bind();
        }
    }
    /// <summary>
    /// Fills the courseware list for the unit selected in DropDownList1; it is called on first load
    /// and again whenever that selection changes.
    /// </summary>
    private void bind()
    {
        Rs_e_CoursewareLogic cw = new Rs_e_CoursewareLogic();
        DataTable dt = cw.getCourseWareListByUniversitycode(DropDownList1.SelectedValue);
        foreach (DataRow dr in dt.Rows)
        {
            // Only the display text gets the ID prefix, so ID 12 named "Math" shows as "12_Math",
            // while the value stays 12 for addRowItem.
            dr["CoursewareName"] = dr["CourseWareID"].ToString() + "_" + dr["CoursewareName"].ToString();
        }
        Ddl_CourseWareList.DataSource = dt;
        Ddl_CourseWareList.DataTextField = "CoursewareName";
        Ddl_CourseWareList.DataValueField = "CourseWareID";
        Ddl_CourseWareList.DataBind();
    }
    /// <summary>
    /// Returns one table per organizations or resources child of a manifest root, in document
    /// order. A root with any other name gives an empty DataSet.
    /// </summary>
    private DataSet readXML(string xmlPath)
    {
        DataSet ds = new DataSet();
        System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
        // With no resolver, loading does not fetch external resources such as DTDs or external
        // entities.
        xDoc.XmlResolver = null;
        xDoc.Load(xmlPath);
        System.Xml.XmlElement xmlRoot = xDoc.DocumentElement;

        if (xmlRoot.Name == "manifest")
        {
            foreach (System.Xml.XmlNode xNode in xmlRoot.ChildNodes)
            {
                if (xNode.Name == "organizations")
                {
                    // Tables are added in the order the nodes appear, so Tables[0] is the item
                    // table only if organizations comes first. Btn_Read_Click checks for its
                    // column before using it.
                    ds.Tables.Add(readItem(xNode));
                }
                else if (xNode.Name == "resources")
                {
                    ds.Tables.Add(readResource(xNode));
                }
            }
        }
        return ds;
    }
    /// <summary>
    /// 读取<organizations>节点信息
    /// </summary>
    /// <param name="xNode"></param>
    /// <returns></returns>
    private DataTable readItem(System.Xml.XmlNode xNode)
    {
        // The column names are shared with addRowItem and Btn_Read_Click, which read the same
        // keys.
        DataTable dt = new DataTable();
        dt.Columns.Add("课件编号");
        dt.Columns.Add("组织ID");
        dt.Columns.Add("组织名称");
        dt.Columns.Add("章节ID");
        dt.Columns.Add("章节名称");
        dt.Columns.Add("父章节ID");
        dt.Columns.Add("资源ID");
        dt.Columns.Add("是否可见");
        dt.Columns.Add("序号");

        foreach (System.Xml.XmlNode xChilde in xNode.ChildNodes)
        {
            if (xChilde.Name == "organization")
            {
                // GetAttribute returns an empty string when the attribute is absent, so a missing
                // identifier gives an empty organization ID.
                string organizedID = ((System.Xml.XmlElement)xChilde).GetAttribute("identifier");

                string organizedName = "";
                foreach (System.Xml.XmlNode xtitle in xChilde.ChildNodes)
                {
                    if (xtitle.Name == "title")
                    {
                        organizedName = xtitle.InnerText;
                        break;
                    }
                }

                // An empty parent ID marks the organization's top-level items.
                xmlNodeChild(dt, xChilde, organizedID, organizedName, "");
            }
        }

        return dt;
    }
    /// <summary>
    /// 递归循环读取organization组织中的item子章节
    /// </summary>
    /// <param name="tabItem"></param>子章节表
    /// <param name="organization"></param>组织
    /// <param name="organizedID"></param>组织ID
    /// <param name="organizedName"></param>组织名称
    private void xmlNodeChild(DataTable tabItem, System.Xml.XmlNode organization, string organizedID, string organizedName, string identifierParent)
    {
        // Depth-first walk: each item's row is added before its children's rows, and the item's
        // identifier becomes their parent ID. For example, item A with child A1 followed by item B
        // gives positions A=1, A1=2, B=3.
        foreach (System.Xml.XmlNode xChilde in organization.ChildNodes)
        {
            if (xChilde.Name == "item")
            {
                number++;
                tabItem.Rows.Add(addRowItem(tabItem.NewRow(), xChilde, organizedID, organizedName, identifierParent, number));
                xmlNodeChild(tabItem, xChilde, organizedID, organizedName, ((System.Xml.XmlElement)xChilde).GetAttribute("identifier"));
            }
        }
    }
    /// <summary>
    /// 添加<item>节点信息到DataRow
    /// </summary>
    /// <param name="newRow"></param>新的datarow记录
    /// <param name="item"></param>XmlNode
    /// <param name="organizedID"></param>组织ID 
    /// <param name="organizedName"></param>组织名称 
    /// <param name="identifierParent"></param>父章节ID 
    /// <returns></returns>
    private DataRow addRowItem(DataRow newRow, System.Xml.XmlNode item, string organizedID, string organizedName, string identifierParent, int number)
    {
        newRow["课件编号"] = Ddl_CourseWareList.SelectedValue;
        newRow["组织ID"] = organizedID;
        newRow["组织名称"] = organizedName;
        newRow["章节ID"] = ((System.Xml.XmlElement)item).GetAttribute("identifier");
        newRow["父章节ID"] = identifierParent;
        newRow["资源ID"] = ((System.Xml.XmlElement)item).GetAttribute("identifierref");
        newRow["是否可见"] = ((System.Xml.XmlElement)item).GetAttribute("isvisible");
        newRow["序号"] = number;
        XmlNodeList ChildNodes = item.ChildNodes;
        // A title is used only when it is the item's first child node; otherwise the chapter name
        // is empty.
        newRow["章节名称"] = ChildNodes.Count > 0 && ChildNodes[0].Name == "title" ? ChildNodes[0].InnerText : "";
        return newRow;
    }
    /// <summary>
    /// 读取<resource>节点信息
    /// </summary>
    /// <param name="xNode"></param>
    /// <returns></returns>
    private DataTable readResource(System.Xml.XmlNode xNode)
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("资源ID");
        dt.Columns.Add("资源类型");
        dt.Columns.Add("地址");
        dt.Columns.Add("文件路径");
        
        // These values are overwritten for each resource element, and every file row copies the
        // values of its enclosing resource.
        string identifier = "";
        string scormtype = "";
        string href = "";
        foreach (System.Xml.XmlNode xChilde in xNode.ChildNodes)
        {
            if (xChilde.Name == "resource")
            {
                identifier = ((System.Xml.XmlElement)xChilde).GetAttribute("identifier");
                // The attribute is matched by its qualified name, so it is found only when the
                // prefix in the file is exactly "adlcp".
                scormtype = ((System.Xml.XmlElement)xChilde).GetAttribute("adlcp:scormtype");
                href = ((System.Xml.XmlElement)xChilde).GetAttribute("href");
                
                foreach (System.Xml.XmlNode title in xChilde.ChildNodes)
                {
                    // One row per file child. A resource with no file elements adds no row.
                    if (title.Name == "file")
                    {
                        DataRow dr = dt.NewRow();
                        dr["资源ID"] = identifier;
                        dr["资源类型"] = scormtype;
                        // The address comes from the resource href, not the file: type "S", number
                        // "001" and href "index.html" give "/ScormFiles/S001/index.html".
                        dr["地址"] = "/ScormFiles/" + Ddl_Type.SelectedValue + Txt_Number.Text + "/" + href;
                        dr["文件路径"] = ((System.Xml.XmlElement)title).GetAttribute("href");
                        dt.Rows.Add(dr);
                    }
                }
            }
        }

        return dt;
    }
    /// <summary>
    /// 导入
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Btn_Read_Click(object sender, EventArgs e)
    {
        number = 0;
        // Type "S" with number "001" gives
        // {upload}\Lms\CourseWare\FileServer\S001\imsmanifest.xml.
        string xmlPath = string.Format(@"{0}\Lms\CourseWare\FileServer\{1}\imsmanifest.xml", WebUtility.FileUploadPath, Ddl_Type.SelectedValue + Txt_Number.Text);
        string fileServerDir = System.IO.Path.GetFullPath(string.Format(@"{0}\Lms\CourseWare\FileServer\", WebUtility.FileUploadPath));
        // GetFullPath resolves ".." segments, so a number whose path leads outside the FileServer
        // folder is refused before any file access.
        if (!System.IO.Path.GetFullPath(xmlPath).StartsWith(fileServerDir, StringComparison.OrdinalIgnoreCase))
        {
            Page.RegisterStartupScript("msg", "<script>alert('课件编号无效！');</script>");
            return;
        }
        // Each schema is registered under its namespace. The root element must be in the first
        // namespace.
        string xsdPath = Server.MapPath(@"XML\imsmanifest.xsd");
        string namespaceUrl = "http://www.imsproject.org/xsd/imscp_rootv1p1p2";
        string xsdPath1 = Server.MapPath(@"XML\imsmanifest1.xsd");
        string namespaceUrl1 = "http://www.adlnet.org/xsd/adlcp_rootv1p2";
        if (System.IO.Path.GetExtension(xmlPath).ToLower() != ".xml")
        {
            Page.RegisterStartupScript("msg", "<script>alert('必须为XML格式文件！');</script>");
            return;
        }
        if (!ValidateFile(xmlPath, xsdPath, namespaceUrl, xsdPath1, namespaceUrl1))
        {
            // Each message ends in a literal "\n" escape, and the text is JavaScript-encoded so it
            // stays inside the JavaScript string literal.
            Page.RegisterStartupScript("msg", "<script>alert('" + HttpUtility.JavaScriptStringEncode(sb.ToString().Replace("\\n", "\n")) + "');</script>");
            return;
        }

        DataSet ds = readXML(xmlPath);
        // Checked before the existing records are deleted, so an unusable manifest leaves them intact.
        bool isVisible;
        // The column test also fails when the resources table came first, because that table has
        // no visibility column.
        bool itemsValid = ds.Tables.Count >= 2 && ds.Tables[0].Columns.Contains("是否可见");
        if (itemsValid)
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string visibleText = Convert.ToString(dr["是否可见"]);
                // An empty value is accepted (imported as visible). Any other value must parse as
                // a boolean; "true" or "False" pass, and "yes" fails the whole import.
                if (visibleText != "" && !bool.TryParse(visibleText, out isVisible))
                {
                    itemsValid = false;
                    break;
                }
            }
        }
        if (!itemsValid)
        {
            Page.RegisterStartupScript("msg", "<script>alert('这不是一个合乎规范的数据文件');</script>");
            return;
        }

        Rs_e_CoursewareLogic courware = new Rs_e_CoursewareLogic();
        //先删除已导入的章节和资源记录
        courware.del_Z_ItemANDz_Resource();

        foreach (DataRow dr in ds.Tables[0].Rows)//z_Item
        {
            // Visibility is stored as 1 for empty or true and 0 for false. The courseware number
            // is the dropdown value that addRowItem copied into each row.
            courware.Add_Z_Item(Convert.ToInt32(dr["课件编号"]), Convert.ToString(dr["组织ID"]), Convert.ToString(dr["组织名称"]), Convert.ToString(dr["章节ID"]), Convert.ToString(dr["章节名称"]), Convert.ToString(dr["父章节ID"]), Convert.ToString(dr["资源ID"]), Convert.ToString(dr["是否可见"]) == "" || Convert.ToBoolean(dr["是否可见"]) ? 1 : 0, Convert.ToInt32(dr["序号"]));
        }
        // Resources are inserted after all items, and inputScorm runs last.
        foreach (DataRow dr in ds.Tables[1].Rows)//z_resource
        {
            courware.Add_Z_Resource(Convert.ToString(dr["资源ID"]), Convert.ToString(dr["资源类型"]), Convert.ToString(dr["地址"]), Convert.ToString(dr["文件路径"]));
        }
        //如果输入SCORM，课件类型为SCORM
        courware.inputScorm();
        Page.RegisterStartupScript("msg", "<script>alert('数据已成功导入！');</script>");
    }
    /// <summary>
    /// 检察xml文件的格式
    /// </summary>
    /// <param name="dataFile"></param>要检查的文件
    /// <param name="schemaFile"></param>schema文件
    /// <param name="namespaceUrl"></param>命名空间
    /// <returns></returns>
    private bool ValidateFile(string dataFile, string schemaFile, string namespaceUrl, string schemaFile1, string namespaceUrl1)
    {
        // Returns true only when no message was collected, whether from schema events, a root
        // namespace mismatch or a parse error.
        bool check = false;
        //创建并实例化一个XmlReaderSettings对象
        XmlReaderSettings settings = new XmlReaderSettings();
        //设置输入数据进行校验，指定类型
        settings.ValidationType = ValidationType.Schema;
        //根据命名空间添加架构文件
        settings.Schemas.Add(namespaceUrl, schemaFile);
        if (schemaFile1 != "")
        {
            settings.Schemas.Add(namespaceUrl1, schemaFile1);
        }
        //为ValidationEventHandler事件指定事件处理程序
        //该事件在数据文件中的某个XML元素和属性违反了架构文件中所定义的规则时发生
        settings.ValidationEventHandler += new ValidationEventHandler(settings_ValidationEventHandler);

        //创建一个新的StringBuilder示例
        sb = new StringBuilder();
        //创建并实例化一个XmlReader对象来读取输入数据文件中的数据

        XmlReader reader = XmlReader.Create(dataFile, settings);
        try
        {
            //将XML读取器移动到内容
            reader.MoveToContent();
            //循环读取
            do
            {
                //如果当前节点为根元素
                //并且该节点的NamespaceURI值与指定的命名空间地址不匹配（不等于）
                if (reader.NodeType == XmlNodeType.Element && reader.Depth == 0 && reader.NamespaceURI != namespaceUrl)
                {
                    sb.AppendFormat("{0}\\n", "这不是一个合乎规范的数据文件");
                    break;
                }
            } while (reader.Read());
        }
        catch (XmlException err)
        {
            // A file that is not well-formed ends reading here, and its parse message becomes the
            // result.
            sb.AppendFormat("{0}\\n", err.Message);
        }
        finally
        {
            //读取器读取完最后一个node后将其关闭
            reader.Close();
        }

        //如果StringBuilder示例的Lenth属性等于0
        if (sb.Length == 0)
        {
            check = true;
        }

        return check;
    }

    /// <summary>
    /// 引发异常事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void settings_ValidationEventHandler(object sender, ValidationEventArgs e)
    {
        // Messages end with a literal backslash-n, which Btn_Read_Click turns into line breaks for
        // the alert.
        sb.AppendFormat("{0}\\n", e.Message);
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        bind();
    }

}
