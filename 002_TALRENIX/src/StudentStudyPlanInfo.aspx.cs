/*
 * Builds the logged-in student's study plan page: BuildData checks the student is allowed to
 * study, binds a header form, and stores the study mode and tuition in ViewState. It then reshapes
 * the teaching-plan course table with CreateShowTable into a flat display table in which each row
 * carries a RowType, a SpanCount and an IsCurrentTerm flag. GridViewCourseInfo_RowDataBound reads
 * those three hidden columns back to merge cells, style header and total rows, and disable rows
 * outside the current term. BuildData must set the ViewState entries before CreateShowTable runs,
 * because the fee rows read them.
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

using TALRENIX.LMS.BusinessEntities.User;
using TALRENIX.LMS.BusinessLogic.StudentQuery;
using TALRENIX.LMS.BusinessLogic.StudentInfo;
using TALRENIX.LMS.BusinessLogic.StudentCourse;

using TALRENIX.LMS.WebBase;




public partial class StudentCenter_TeachingQuery_StudentStudyPlanInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Builds only on first load; after that the grid and form rebuild from view state.
        if (!Page.IsPostBack)
        {
            BuildData();
        }
    }

    /// <summary>
    /// 绑定表
    /// </summary>
    private void BuildData()
    {
        StudentSchoolInfo studentInfo = WebSession.StudentSchoolInfomation;

        BaseLogic baseLogic = new BaseLogic();
        // Students who fail this check are sent to the tip page with the not-studying message.
        bool IsStudy = baseLogic.IsStudy(studentInfo.StudentCode);
        if (!IsStudy)
        {
            Response.Redirect("../Tip.aspx?ERROR_MESSAGE=" + BaseLogic.TipMessage[(int)TipEnum.NotStudy]);
        }

        StudentQueryLogic studentQueryLogic = new StudentQueryLogic();
        // Expects at least one row, since row 0 supplies the current term and the university name.
        DataTable myInfo = studentQueryLogic.GetStudentPlaninfo(studentInfo.StudentCode);
        DataTable studentPlanOwnership = studentQueryLogic.GetStudentPlanOwnerShipInfo();
        this.FormViewCredit.DataSource = myInfo;
        this.FormViewCredit.DataBind();

        string strCurrentTerm = myInfo.Rows[0]["currentterm"].ToString();//当前学期
        string titleName = myInfo.Rows[0]["universityname"].ToString();
        // The ownership name is appended only when that query returns a row; otherwise the caption
        // is the university name plus the plan suffix.
        if (studentPlanOwnership.Rows.Count > 0)
        {
            titleName += studentPlanOwnership.Rows[0]["jwownershipname"].ToString();
        }
        titleName += "学习计划";
        FormViewCredit.Caption = "<span class='redFont boldFont'>" + titleName + "</span>";

        // A blank term becomes -1 here, while CreateShowTable maps the same blank to 0.
        int IntCurrentTerm = strCurrentTerm.Trim() == "" ? -1 : System.Convert.ToInt32(strCurrentTerm.ToString());
        DataTable dtFees = studentQueryLogic.GetStudentTuition(studentInfo.StudentCode, IntCurrentTerm);
        // Both values are read later by CreateShowTable to word the fee note. A study mode of "2"
        // gives a per-credit price, and any other mode gives a flat term fee.
        this.ViewState["_studyMode"] = dtFees.Rows[0]["StudyMode"].ToString();//学习形式：2为成人业余，其他为远程教育
        this.ViewState["_factTuition"] = dtFees.Rows[0]["facttuition"].ToString();//缴费单价

        StudentSelectCourseLogic studentSelectCourseLogic = new StudentSelectCourseLogic();

        Hashtable hasTable = new Hashtable();
        hasTable.Add("StudentCode", studentInfo.StudentCode);
        hasTable.Add("TeachPlanID", studentInfo.TeachPlanID);

        // The Hashtable keys name the query parameters, so the student code and teaching plan ID
        // both filter the plan courses.
        DataTable oldTable = studentSelectCourseLogic.GetTeachPlanCourseInfo(hasTable);
        //重新构建专业计划内课程表
        this.GridViewCourseInfo.DataSource = CreateShowTable(oldTable, strCurrentTerm);
        this.GridViewCourseInfo.DataBind();
    }

    /// <summary>
    /// 构建显示表
    /// </summary>
    /// <param name="l_dOldTable"></param>
    /// <param name="sCurrentTerm"></param>
    /// <returns></returns>
    private DataTable CreateShowTable(DataTable l_dOldTable, string sCurrentTerm)
    {
        DataTable l_dNewTable = new DataTable();
        // Indexed directly by term number, so terms must fall in 0 to 12; index 0 is an empty
        // label.
        string[] termName = new string[] { "", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二" };
        // RowDataBound switches on these names to pick a layout, so renaming one here needs the
        // matching change there.
        string[] rowType = new string[] { "SingleRow", "TitleRow", "RowSpanRow", "ColumnSpanRow", "CollectRow" };

        l_dNewTable.Columns.Add("RownNum");
        l_dNewTable.Columns.Add("coursename");
        l_dNewTable.Columns.Add("term");
        l_dNewTable.Columns.Add("cousortname");
        l_dNewTable.Columns.Add("credithour");
        l_dNewTable.Columns.Add("choicefirstname");
        l_dNewTable.Columns.Add("PayTimeRemark");
        l_dNewTable.Columns.Add("PeacetimeScale");
        l_dNewTable.Columns.Add("exammodename");
        l_dNewTable.Columns.Add("ExamBookingTimeRemark");
        l_dNewTable.Columns.Add("ExamTimeRemark");
        // RowType, SpanCount and IsCurrentTerm are layout metadata, not display data; RowDataBound
        // hides them after reading them.
        l_dNewTable.Columns.Add("RowType");
        l_dNewTable.Columns.Add("SpanCount");
        l_dNewTable.Columns.Add("IsCurrentTerm");

        //构建表头
        DataRow newTitleRow = l_dNewTable.NewRow();
        // This template row is never added itself; a copy of its ItemArray opens each term, so
        // every term gets its own header row.
        newTitleRow["RownNum"] = "序号";
        newTitleRow["coursename"] = "课程名称";
        newTitleRow["term"] = "学期";
        newTitleRow["cousortname"] = "课程类型";
        newTitleRow["credithour"] = "学分";
        newTitleRow["choicefirstname"] = "建议选修";
        newTitleRow["PayTimeRemark"] = "缴费选课时间";
        newTitleRow["PeacetimeScale"] = "平时成绩比重";
        newTitleRow["exammodename"] = "考试方式";
        newTitleRow["ExamBookingTimeRemark"] = "考试预约时间";
        newTitleRow["ExamTimeRemark"] = "考试时间";
        newTitleRow["RowType"] = rowType[1];
        newTitleRow["SpanCount"] = "0";
        newTitleRow["IsCurrentTerm"] = "0";

        // Compared against each term number to set IsCurrentTerm; a blank current term gives 0.
        int intCurrentTerm = sCurrentTerm.Trim() == "" ? 0 : System.Convert.ToInt32(sCurrentTerm.ToString());

        DataView dvOldTable = l_dOldTable.DefaultView;
        dvOldTable.RowFilter = "term is not null";
        // The view is sorted by term and then course type so that each term, and each type inside
        // it, forms one unbroken run. The term-change and span logic below depend on that
        // ordering.
        if (dvOldTable.Count > 0)
        {
            //对数据进行计算处理
            int intPreTerm = -1;
            // Per-term accumulators: the previous term, the running fee credit, the last remark
            // and the last course type. All of them reset when the term changes.
            string sTempTerm = "";
            int intTermCredit = 0;
            string sRemark = "";
            string sPreCousortName = "";
            int IntRownNum = 1;
            // A copied table keeps its own view, so changing dvSpan's RowFilter does not refilter
            // dvOldTable while it is being looped over.
            DataView dvSpan = l_dOldTable.Copy().DefaultView;//用来跨行合并
            
            //先做简单的排序
            dvOldTable.Sort = "term ,CouSortName asc";

            //循环加入到显示集中去
            for (int i = 0; i < dvOldTable.Count; i++)
            {
                //把该学期变成int类型
                sTempTerm = dvOldTable[i]["term"].ToString().Trim() == "" ? "0" : dvOldTable[i]["term"].ToString().Trim();
                string sCousortName = dvOldTable[i]["CousortName"].ToString().Trim();

                //如果学期变了
                if (intPreTerm.ToString() != sTempTerm)
                {
                    // The first term has no earlier term to close, so the closing rows are written
                    // only from the second term change onwards.
                    if (intPreTerm != -1)
                    {
                        //构建散收费合计行
                        DataRow sumRow = l_dNewTable.NewRow();
                        sumRow["RownNum"] = "应缴费学分合计";
                        sumRow["credithour"] = intTermCredit;
                        sumRow["RowType"] = rowType[4];
                        sumRow["SpanCount"] = "0";
                        // Each closing row is flagged by comparing with the term just finished,
                        // not the one starting.
                        sumRow["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
                        l_dNewTable.Rows.Add(sumRow);

                        if (intCurrentTerm == intPreTerm)
                        {
                            //构建收费说明行
                            DataRow feeRow = l_dNewTable.NewRow();
                            feeRow["RownNum"] = "缴费说明";
                            // For example, if study mode is "2" and the tuition is 80, this reads
                            // as 80 per credit; any other mode states 80 as the whole term's fee.
                            feeRow["coursename"] = (this.ViewState["_studyMode"].ToString().Trim() == "2"
                                ? "每学分收费" + this.ViewState["_factTuition"].ToString() + "元。本学期学分合计为建议学分，实际缴费总额以系统扣费结果为准。"
                                : "本学期收费" + this.ViewState["_factTuition"].ToString() + "元。");
                            feeRow["RowType"] = rowType[3];
                            // A SpanCount of 11 makes RowDataBound stretch the text cell across
                            // the row and hide the rest.
                            feeRow["SpanCount"] = "11";
                            feeRow["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
                            l_dNewTable.Rows.Add(feeRow);
                        }

                        //构建备注行
                        DataRow remarkRow = l_dNewTable.NewRow();
                        remarkRow["RownNum"] = "学期备注";
                        // Holds the remark of the last course read in the finished term, because
                        // sRemark is overwritten on every row.
                        remarkRow["coursename"] = sRemark;
                        remarkRow["RowType"] = rowType[3];
                        remarkRow["SpanCount"] = "11";
                        remarkRow["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
                        l_dNewTable.Rows.Add(remarkRow);
                    }


                    //清空
                    sPreCousortName = "";
                    // The new term is set before the header copy is added, so the header's
                    // IsCurrentTerm flag belongs to the new term.
                    intPreTerm = sTempTerm == "" ? 0 : System.Convert.ToInt32(sTempTerm);
                    intTermCredit = 0;
                    IntRownNum = 1;
                    newTitleRow["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
                    l_dNewTable.Rows.Add(newTitleRow.ItemArray);
                }

                DataRow newRow = l_dNewTable.NewRow();
                //行合并
                if (sPreCousortName != sCousortName)
                {
                    // Single quotes are doubled so a course type containing an apostrophe does not
                    // break the filter expression.
                    string sFilterCousortName = sCousortName.Replace("'", "''");
                    // A term of 0 is matched with "term is null"; any other term is matched by its
                    // number together with the course type.
                    dvSpan.RowFilter = intPreTerm == 0
                                       ? string.Format(" term is null and cousortname='{0}'", sFilterCousortName)
                                       : string.Format(" term={0} and cousortname='{1}'", intPreTerm.ToString(), sFilterCousortName);

                    newRow["RowType"] = rowType[2];
                    // The first row of a course type carries the group size. For example, if term
                    // 2 has three rows of one type, the first gets SpanCount 3 and the next two
                    // get 0.
                    newRow["SpanCount"] = dvSpan.Count;
                    sPreCousortName = sCousortName;
                }
                else
                {
                    newRow["RowType"] = rowType[2];
                    // A SpanCount of 0 tells RowDataBound to hide this row's type cell, because
                    // the first row's cell spans over it.
                    newRow["SpanCount"] = 0;
                }

                //新建行
                newRow["RownNum"] = IntRownNum.ToString();
                // Row numbers restart at 1 in each term.
                newRow["coursename"] = dvOldTable[i]["coursename"].ToString();
                newRow["term"] = termName[intPreTerm];
                newRow["cousortname"] = dvOldTable[i]["cousortname"].ToString();
                newRow["credithour"] = dvOldTable[i]["credithour"].ToString();
                newRow["choicefirstname"] = dvOldTable[i]["choicefirstname"].ToString();
                // A period is shown as start-end only when a start is present; a missing start
                // gives an empty cell even if an end exists.
                newRow["PayTimeRemark"] = dvOldTable[i]["PayStartTimeRemark"].ToString() == ""
                                          ? ""
                                          : dvOldTable[i]["PayStartTimeRemark"].ToString() + "-" + dvOldTable[i]["PayEndTimeRemark"].ToString();
                // For example, a stored weight of 30 is shown as "30%".
                newRow["PeacetimeScale"] = dvOldTable[i]["PeacetimeScale"].ToString().Trim() == ""
					                           ? ""
					                           : dvOldTable[i]["PeacetimeScale"].ToString() + "%";
                newRow["exammodename"] = dvOldTable[i]["exammodename"].ToString();
                newRow["ExamBookingTimeRemark"] = dvOldTable[i]["ExamBookingStartTimeRemark"].ToString() == ""
                                                  ? ""
                                                  : dvOldTable[i]["ExamBookingStartTimeRemark"].ToString() + "-" + dvOldTable[i]["ExamBookingEndTimeRemark"].ToString();
                newRow["ExamTimeRemark"] = dvOldTable[i]["ExamStartTimeRemark"].ToString() == ""
                                           ? ""
                                           : dvOldTable[i]["ExamStartTimeRemark"].ToString() + "-" + dvOldTable[i]["ExamEndTimeRemark"].ToString();
                newRow["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
                l_dNewTable.Rows.Add(newRow);

                sRemark = dvOldTable[i]["termremark"].ToString();
                IntRownNum++;
                // Only type "01" courses and type "02" courses whose ChoiceFirst is "1" count
                // toward the fee total. For example, 3 credits of "01", 2 of "02" with ChoiceFirst
                // 1 and 4 of "02" with ChoiceFirst 0 give 5.
                if (dvOldTable[i]["CouSortCode"].ToString() == "01"
                    || (dvOldTable[i]["CouSortCode"].ToString() == "02" && dvOldTable[i]["ChoiceFirst"].ToString() == "1"))
                {
                    intTermCredit += System.Convert.ToInt32(dvOldTable[i]["Credithour"].ToString());
                }
            }

            //构建散收费合计行
            DataRow sumRowEnd = l_dNewTable.NewRow();
            // The loop closes a term only when the next term starts, so the last term's total, fee
            // note and remark rows are written here.
            sumRowEnd["RownNum"] = "应缴费学分合计";
            sumRowEnd["credithour"] = intTermCredit;
            sumRowEnd["RowType"] = rowType[4];
            sumRowEnd["SpanCount"] = "0";
            sumRowEnd["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
            l_dNewTable.Rows.Add(sumRowEnd);

            // The fee note appears only for the term that matches the current term.
            if (intCurrentTerm == intPreTerm)
            {
                //构建收费说明行
                DataRow feeRow = l_dNewTable.NewRow();
                feeRow["RownNum"] = "缴费说明";
                feeRow["coursename"] = (this.ViewState["_studyMode"].ToString().Trim() == "2"
                    ? "每学分收费" + this.ViewState["_factTuition"].ToString() + "元。本学期学分合计为建议学分，实际缴费总额以系统扣费结果为准。"
                    : "本学期收费" + this.ViewState["_factTuition"].ToString() + "元。");
                feeRow["RowType"] = rowType[3];
                feeRow["SpanCount"] = "11";
                feeRow["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
                l_dNewTable.Rows.Add(feeRow);
            }

            //构建备注行
            DataRow remarkRowEnd = l_dNewTable.NewRow();
            remarkRowEnd["RownNum"] = "学期备注";
            remarkRowEnd["coursename"] = sRemark;
            remarkRowEnd["RowType"] = rowType[3];
            remarkRowEnd["SpanCount"] = "11";
            remarkRowEnd["IsCurrentTerm"] = intCurrentTerm == intPreTerm ? "1" : "0";
            l_dNewTable.Rows.Add(remarkRowEnd);
            
        }
        else
        {
            // With no termed courses the grid still shows a single header row.
            l_dNewTable.Rows.Add(newTitleRow.ItemArray);
        }

        return l_dNewTable;
    }

    protected void GridViewCourseInfo_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // A negative RowIndex marks header, footer and pager rows, so only data rows are laid out.
        if (e.Row.RowIndex >= 0)
        {
            // Cells 11, 12 and 13 line up with RowType, SpanCount and IsCurrentTerm in the order
            // CreateShowTable adds its columns.
            string sRowType = e.Row.Cells[11].Text;

            // GridView renders an empty bound value as "&nbsp;", and such rows get no
            // type-specific layout.
            if (sRowType.Trim() != "" && sRowType.Trim() != "&nbsp;")
            {
                // Holds the rows to span for RowSpanRow and the columns to span for ColumnSpanRow.
                int sSpanRows = System.Convert.ToInt32(e.Row.Cells[12].Text);

                switch (sRowType)
                {
                    case "RowSpanRow":
                        if (sSpanRows > 0)
                        {
                            e.Row.Cells[3].RowSpan = sSpanRows;
                        }
                        else
                        {
                            // Hiding the cell stops the row from rendering an extra cell under the
                            // one spanning from above.
                            e.Row.Cells[3].Visible = false;
                        }
                        break;
                    case "ColumnSpanRow":
                        e.Row.Cells[0].Font.Bold = true;
                        if (e.Row.Cells[1].Text.Trim() == "")
                        {
                            e.Row.Cells[1].Text = " ";
                        }
                        // Cells 2 to 10 are hidden below so that the widened cell does not push
                        // the row past the grid's width.
                        e.Row.Cells[1].ColumnSpan = sSpanRows;
                        for (int i = 2; i < 11; i++)
                        {
                            e.Row.Cells[i].Visible = false;
                        }
                        break;
                    case "CollectRow":
                        e.Row.Cells[0].Font.Bold = true;
                        break;
                    case "TitleRow":
                        e.Row.CssClass = "dataGridHeadStyle";
                        break;
                }
            }

            //设置其他信息
            //cell索引从0开始
            e.Row.Cells[11].Visible = false;
            // The metadata columns are hidden for every data row, whatever its type.
            e.Row.Cells[12].Visible = false;
            e.Row.Cells[13].Visible = false;
            // Rows outside the current term are rendered disabled, leaving only the current term's
            // rows active.
            if (e.Row.Cells[13].Text == "0")
            {
                e.Row.Enabled = false;
            }
        }
    }
    /// <summary>
    /// Left empty; selecting a row has no effect.
    /// </summary>
    protected void GridViewCourseInfo_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
}
