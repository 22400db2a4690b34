/*
 * Shows a star-rating form for one courseware item. It looks up the evaluation plate set for the
 * university, course and courseware, and turns each plate item into a row of star links. Stars the
 * current student already gave are marked. Settings passed in by the host, and flags derived here,
 * are kept in view state through properties that store a default on first read. getVisible and
 * getID turn these values into style and id strings, and ScoreTitle gives the label for each star
 * value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TALRENIX.LMS.BusinessLogic.Evaluation;
using TALRENIX.LMS.BusinessEntities.Evaluation;
using System.Collections.Generic;
using TALRENIX.LMS.WebBase;
using BusinessLogic = TALRENIX.LMS.BusinessLogic;
using BusinessEntities = TALRENIX.LMS.BusinessEntities;

public partial class StudentCenter_Controls_Evaluation : System.Web.UI.UserControl
{
    /// <summary>
    /// 大学编号
    /// </summary>
    public string UniversityCode
    {
        get
        {
            // Storing the default on first read means the cast below never sees null. The other
            // properties follow the same pattern, using 0 or false as the default.
            if (ViewState["UniversityCode"] == null)
                ViewState["UniversityCode"] = "";
            return (string)ViewState["UniversityCode"];
        }
        set
        {
            ViewState["UniversityCode"] = value;
        }
    }

    /// <summary>
    /// 课程编号
    /// </summary>
    public int CourseID
    {
        get
        {
            if (ViewState["CourseID"] == null)
                ViewState["CourseID"] = 0;
            return (int)ViewState["CourseID"];
        }
        set
        {
            ViewState["CourseID"] = value;
        }
    }

    /// <summary>
    /// 课件编号
    /// </summary>
    public int CoursewareID
    {
        get
        {
            if (ViewState["CoursewareID"] == null)
                ViewState["CoursewareID"] = 0;
            return (int)ViewState["CoursewareID"];
        }
        set
        {
            ViewState["CoursewareID"] = value;
        }
    }

    /// <summary>
    /// 板块编号
    /// </summary>
    public int PlateID
    {
        get
        {
            if (ViewState["PlateID"] == null)
                ViewState["PlateID"] = 0;
            return (int)ViewState["PlateID"];
        }
        set
        {
            ViewState["PlateID"] = value;
        }
    }

    /// <summary>
    /// 是否允许重复提交
    /// </summary>
    public int RepeatSubmit
    {
        get
        {
            if (ViewState["RepeatSubmit"] == null)
                ViewState["RepeatSubmit"] = 0;
            return (int)ViewState["RepeatSubmit"];
        }
        set
        {
            ViewState["RepeatSubmit"] = value;
        }
    }
    
    /// <summary>
    /// 显示提交按钮
    /// </summary>
    public bool viewSubmitBtn
    {
        // InitEvaluation sets this to true when the plate allows repeat submission, and clears it
        // when results exist and repeats are not allowed. Otherwise it keeps the host's value, or
        // false.
        get
        {
            if (ViewState["viewSubmitBtn"] == null)
                ViewState["viewSubmitBtn"] = false;
            return (bool)ViewState["viewSubmitBtn"];
        }
        set
        {
            ViewState["viewSubmitBtn"] = value;
        }
    }

    /// <summary>
    /// 显示查看结果按钮
    /// </summary>
    public bool viewResultBtn
    {
        get
        {
            if (ViewState["viewResultBtn"] == null)
                ViewState["viewResultBtn"] = false;
            return (bool)ViewState["viewResultBtn"];
        }
        set
        {
            ViewState["viewResultBtn"] = value;
        }
    }

    /// <summary>
    /// 显示其它评论框
    /// </summary>
    public bool isOther
    {
        get
        {
            if (ViewState["isOther"] == null)
                ViewState["isOther"] = false;
            return (bool)ViewState["isOther"];
        }
        set
        {
            ViewState["isOther"] = value;
        }
    }
    
    /// <summary>
    /// 主观结果编号
    /// </summary>
    public int ResultSubID
    {
        get
        {
            if (ViewState["ResultSubID"] == null)
                ViewState["ResultSubID"] = 0;
            return (int)ViewState["ResultSubID"];
        }
        set
        {
            ViewState["ResultSubID"] = value;
        }
    }

    /// <summary>
    /// 主观结果内容
    /// </summary>
    public string OtherText
    {
        get
        {
            if (ViewState["OtherText"] == null)
                ViewState["OtherText"] = "";
            return (string)ViewState["OtherText"];
        }
        set
        {
            ViewState["OtherText"] = value;
        }
    }
        
    /// <summary>
    /// Runs on every request, postbacks included, so the form is rebuilt from stored data each
    /// time. With the default CoursewareID of 0, nothing is loaded.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (CoursewareID > 0)
        {
            InitEvaluation();
        }
    }
    
    /// <summary>
    /// 初始化测评控件
    /// </summary>
    protected void InitEvaluation()
    {
        Evaluation_r_DistributeLogic edBLL = new Evaluation_r_DistributeLogic();
        BusinessEntities.Evaluation.Evaluation_e_Plate epEntity = new BusinessEntities.Evaluation.Evaluation_e_Plate();
        // A null plate means no evaluation is assigned to this courseware, and the repeater stays
        // unbound.
        epEntity = edBLL.GetByCourseware(UniversityCode, CourseID, CoursewareID);

        if (epEntity != null)
        {
            PlateID = epEntity.PlateID;
            RepeatSubmit = epEntity.Repeat;
            // When Other is 1, the free-text label shows the plate's title followed by a
            // full-width colon, and isOther is set for getVisible.
            if (epEntity.Other == 1)
            {
                LabelOther.Text = epEntity.OtherTitle + "：";
                LabelOther.Visible = true;
                isOther = true;
            }
            else
            {
                LabelOther.Visible = false;
                isOther = false;
            }
            if (epEntity.ViewResult == 1)
            {
                viewResultBtn = true;
            }
            else
            {
                viewResultBtn = false;
            }

            // There is no else branch. When repeats are not allowed, the flag keeps its earlier
            // value, which the result check further down may clear.
            if (epEntity.Repeat == 1)
            {
                viewSubmitBtn = true;
            }

            Evaluation_e_ItemLogic eiBLL = new Evaluation_e_ItemLogic();

            List<BusinessEntities.Evaluation.Evaluation_e_Item> eiList = new List<BusinessEntities.Evaluation.Evaluation_e_Item>();
            eiList = eiBLL.GetByPlate(epEntity.PlateID);

            // All columns are strings. ResultID starts as "0" to mark an item the student has not
            // rated yet.
            DataTable dtItem = new DataTable();
            dtItem.Columns.Add("ItemID", typeof(string));
            dtItem.Columns.Add("ItemName", typeof(string));
            dtItem.Columns.Add("Score", typeof(string));
            dtItem.Columns.Add("ResultID", typeof(string));
            dtItem.Columns.Add("strLink", typeof(string));

            string strLink = string.Empty;


            for (int i = 0; i < eiList.Count; i++)
            {
                DataRow dr = dtItem.NewRow();
                dr["ItemID"] = eiList[i].ItemID;
                dr["ItemName"] = eiList[i].ItemName;
                dr["Score"] = eiList[i].Score;
                dr["ResultID"] = "0";
                
                strLink = "<div id='rateMe'>";
                // Adds one anchor per point of the item's maximum score, with id
                // CoursewareID_ItemID_ResultID_point. For courseware 12, item 7 and score 5 this
                // gives 12_7_0_1 through 12_7_0_5, a rateStatus_12_7_0 span and a hidden
                // action_12_7_0 input holding 0.
                for (int j = 1; j <= eiList[i].Score; j++)
                {
                    strLink = strLink + string.Format("<a id='{0}_{1}_{2}_{3}' title='{4}'  onclick='rating(this);'></a>", CoursewareID.ToString(), eiList[i].ItemID, "0", j.ToString(), ScoreTitle(j));
                }
                strLink = strLink + string.Format("</div><div><span id='rateStatus_{0}_{1}_{2}' style='float:left; width:60px;'></span><input type='text' style='visibility:hidden; width:10px;' id='action_{0}_{1}_{2}' value='0' /></div>", CoursewareID.ToString(), eiList[i].ItemID.ToString(), "0");
                dr["strLink"] = strLink;
                
                dtItem.Rows.Add(dr);
            }

            string strStudentCode = WebSession.StudentSchoolInfomation.StudentCode;
            List<BusinessEntities.Evaluation.Evaluation_e_Result> erList = new List<BusinessEntities.Evaluation.Evaluation_e_Result>();
            BusinessLogic.Evaluation.Evaluation_e_ResultLogic erBLL = new BusinessLogic.Evaluation.Evaluation_e_ResultLogic();
            // Results are fetched for this student, course, courseware and plate. An empty list
            // leaves every row in its unrated form.
            erList = erBLL.GetByStudentCw(CourseID, CoursewareID, PlateID, strStudentCode);

            // When saved results exist and repeats are not allowed, the submit flag is cleared.
            if (erList.Count > 0)
            {
                if (RepeatSubmit == 0)
                {
                    viewSubmitBtn = false;
                }
                
                for (int j = 0; j < erList.Count; j++)
                {
                    // Each result is matched to its row by ItemID. Rows were added in eiList
                    // order, so row i and eiList[i] describe the same item. A result whose ItemID
                    // matches no row is ignored.
                    for (int i = 0; i < dtItem.Rows.Count; i++)
                    {
                        if (dtItem.Rows[i]["ItemID"].ToString() == erList[j].ItemID.ToString())
                        {
                            dtItem.Rows[i]["ResultID"] = erList[j].ResultID;
                            
                            strLink = "<div id='rateMe'>";
                            // Stars up to the saved score get class 'on'. For a saved 3 out of 5,
                            // stars 1 to 3 are on, the status span shows ScoreTitle(3) and the
                            // hidden input holds 3. The ids now carry the stored ResultID instead
                            // of 0.
                            for (int k = 1; k <= eiList[i].Score; k++)
                            {
                                if (k <= erList[j].Score)
                                {
                                    strLink = strLink + string.Format("<a id='{0}_{1}_{2}_{3}' title='{4}'  onclick='rating(this);' class='on'></a>", CoursewareID.ToString(), eiList[i].ItemID, dtItem.Rows[i]["ResultID"].ToString(), k.ToString(), ScoreTitle(k));
                                }
                                else
                                {
                                    strLink = strLink + string.Format("<a id='{0}_{1}_{2}_{3}' title='{4}'  onclick='rating(this);'></a>", CoursewareID.ToString(), eiList[i].ItemID, dtItem.Rows[i]["ResultID"].ToString(), k.ToString(), ScoreTitle(k));
                                }
                            }
                            strLink = strLink + string.Format("</div><div><span id='rateStatus_{0}_{1}_{2}' style='float:left; width:60px;'>{3}</span><input type='text' style='visibility:hidden; width:10px;' id='action_{0}_{1}_{2}' value='{4}' /></div>", CoursewareID.ToString(), eiList[i].ItemID, dtItem.Rows[i]["ResultID"].ToString(), ScoreTitle(erList[j].Score), erList[j].Score.ToString());

                            dtItem.Rows[i]["strLink"] = strLink;
                        }
                    }    
                }
            }

            List<BusinessEntities.Evaluation.Evaluation_e_ResultSubjective> ersList = new List<BusinessEntities.Evaluation.Evaluation_e_ResultSubjective>();
            BusinessLogic.Evaluation.Evaluation_e_ResultSubjectiveLogic ersBLL = new BusinessLogic.Evaluation.Evaluation_e_ResultSubjectiveLogic();
            ersList = ersBLL.GetByStudentCw(CourseID, CoursewareID, PlateID, strStudentCode);
            // Only the first subjective result is used; it supplies the id and the text for the
            // free-text box.
            if (ersList.Count > 0)
            {
                ResultSubID = ersList[0].ResultSubID;
                OtherText = ersList[0].Remark;
            }
            

            // Binding comes after both result passes, so the repeater gets the final markup.
            repeaterItems.DataSource = dtItem;
            repeaterItems.DataBind();
        }
    }

    /// <summary>
    /// Packs the current ids into one underscore-separated string. "other" gives
    /// other_Courseware_Plate_ResultSub, for example other_12_5_0 before any free-text result
    /// exists. Any other type gives type_University_Course_Courseware_Plate.
    /// </summary>
    protected string getID(string btnType)
    {
        if (btnType == "other")
        {
            return string.Format("{0}_{1}_{2}_{3}", btnType, CoursewareID.ToString(), PlateID.ToString(), ResultSubID.ToString());
        }
        else
        {
            return string.Format("{0}_{1}_{2}_{3}_{4}", btnType, UniversityCode, CourseID.ToString(), CoursewareID.ToString(), PlateID.ToString());
        }
    }

    /// <summary>
    /// Returns an inline CSS visibility value for the named flag. An unknown name gives hidden.
    /// </summary>
    protected string getVisible(string type)
    {
        switch (type)
        {
            case "viewSubmitBtn":
                if (viewSubmitBtn)
                {
                    return "visibility:visible";
                }
                else
                {
                    return "visibility:hidden";   
                }
            case "viewResultBtn":
                if (viewResultBtn)
                {
                    return "visibility:visible";
                }
                else
                {
                    return "visibility:hidden";
                }
            case "isOther":
                if (isOther)
                {
                    return "visibility:visible";
                }
                else
                {
                    return "visibility:hidden";
                }
            default:
                return "visibility:hidden";
        }
    }

    /// <summary>
    /// Maps a point value from 1 to 5 to its label. Any other value, including scores above 5, gets
    /// an empty title.
    /// </summary>
    protected string ScoreTitle(int Score)
    {
        switch (Score)
        {
            case 1: return "差";
            case 2: return "较差";
            case 3: return "一般";
            case 4: return "较好";
            case 5: return "好";
            default: return "";
        }
    }
}
