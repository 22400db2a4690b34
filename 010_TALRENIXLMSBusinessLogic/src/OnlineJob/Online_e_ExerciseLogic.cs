/*
 * Business logic for online exercises. It adds, removes, saves and looks up exercise records
 * through one shared data-access object, and writes a log entry after each write. Creating an
 * exercise, or changing its rule, goes through the item bank's web services. CheckRule validates
 * the rule first, then AutoBuildPaper generates papers that replace the exercise's stored test
 * papers, and then the exercise is saved again. Page values are converted to the item bank's codes
 * on the way: the checkbox string becomes a category list, and sources 1/2/3 become 1/4/5. Static
 * helpers turn the type, source and mode codes into Chinese display text and dropdown ListItem
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Transactions;
using TALRENIX.LMS.BusinessEntities.OnlineJob;
using TALRENIX.LMS.DataAccess.SQLServer.OnlineJob;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Logging;
using TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions;
using TALRENIX.LMS.BusinessLogic.Logging;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob
{
    /// <summary>
    /// 试题业务逻辑层
    /// </summary>
    public class Online_e_ExerciseLogic
    {
        /// <summary>
        /// Static, so every Online_e_ExerciseLogic instance goes through this one data-access
        /// object.
        /// </summary>
        private static readonly Online_e_ExerciseDataAccess online_e_ExerciseDal = new Online_e_ExerciseDataAccess();

        #region 添加在线作业
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="online_e_Exercise">自动作业对象</param>
        public void Add(Online_e_Exercise online_e_Exercise)
        {
            // The row is stored first and logged second, so if the data-access call throws, no Add
            // entry is logged.
            online_e_ExerciseDal.Add(online_e_Exercise);
            Online_e_ExerciseLog.WriteLog(online_e_Exercise, BaseOperationEnum.Add);
        }

        /// <summary>
        /// Order matters here. The rule is checked before the exercise row is added, so a failed
        /// check throws without storing that row.
        /// </summary>
        public void Add(Online_e_Exercise online_e_Exercise, string TeacherLoginname)
        {
            try
            {
                    // In this overload the message that CheckRule puts into result is never read;
                    // a failed check only shows the fixed text thrown below.
                    string result = string.Empty;
                    // The rule is validated with the exercise's rule id, chapters, categories,
                    // source and creation time range before anything is written.
                    if (ExerciseValidate(online_e_Exercise, TeacherLoginname, out result))
                    {
                        // The exercise row is written before papers are generated, and each later
                        // step runs only if the one before it returned normally.
                        Add(online_e_Exercise);
                        // Uses the teacher login name both for rule checking and as the login
                        // passed to paper generation.
                        AddPapers(online_e_Exercise, TeacherLoginname);
                        // Writes the exercise again after its papers exist. One successful call
                        // therefore logs an Add entry and then a Save entry.
                        Save(online_e_Exercise);
                    }
                    else
                    {
                        // Thrown only when CheckRule returns false. Exceptions from the service
                        // calls propagate through the catch below instead.
                        throw new Exception("策略无效，请到题库中查看具体原因！");
                    }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region 删除【在线作业】及【未开始作业】
        /// <summary>
        /// 移除【在线作业】及【未开始作业】
        /// </summary>
        /// <param name="exerciseId"></param>
        public void Remove(Guid exerciseId)
        {
            // Deletes by id through the data-access layer and then logs the id. This method itself
            // checks nothing such as IsDeleteExercise, so callers decide whether removal is
            // allowed.
            online_e_ExerciseDal.Remove(exerciseId);
            Online_e_ExerciseLog.WriteLog(exerciseId, BaseOperationEnum.Remove);
        }

        public void Remove(Online_e_Exercise online_e_Exercise)
        {
            // Reads only ExerciseId from the entity, so a null entity throws before anything is
            // removed.
            this.Remove(online_e_Exercise.ExerciseId);
        }
        public void Remove(List<Online_e_Exercise> online_e_Exercises)
        {
            // Removes and logs one exercise at a time. If one removal throws, the exercises
            // already removed stay removed and the rest are not attempted.
            foreach (Online_e_Exercise item in online_e_Exercises)
            {
                Remove(item);
            }
        }

        #endregion

        #region 更新作业

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="online_e_Exercise">Online_e_Exercise实体类</param>
        public void Save(Online_e_Exercise online_e_Exercise)
        {
            // Persists the whole entity and then logs a Save entry, in that order.
            online_e_ExerciseDal.Save(online_e_Exercise);
            Online_e_ExerciseLog.WriteLog(online_e_Exercise, BaseOperationEnum.Save);
        }
        #endregion

        #region 根据ID获取作业
        /// <summary>
        /// 根据Online_e_ExerciseId获取数据
        /// </summary>
        /// <param name="exerciseId"></param>
        /// <returns></returns>
        public Online_e_Exercise GetById(Guid exerciseId)
        {
            // A missing record comes back from the data-access layer as null and is turned into a
            // not-found exception here, so this method never returns null.
            Online_e_Exercise entity = online_e_ExerciseDal.GetById(exerciseId);
            if (entity == null)
            {
                throw new Online_e_ExerciseNotFoundException(exerciseId);
            }
            return entity;
        }
        #endregion

        #region 分页查询作业
        /// <summary>
        /// 获取列表分页
        /// </summary>
        /// <param name="startRowIndex">开始索引</param>
        /// <param name="maximumRows">结束索引</param>
        /// <param name="courseID">课程ID</param>
        /// <param name="totalRecords">总记录数</param>
        /// <returns></returns>
        public DataTable GetPagedList(int startRowIndex, int maximumRows, int CourseID, int ExerciseType, int PaperBuildingMode, out int totalRecords)
        {
            // Passes straight through to the data-access layer, which sets totalRecords for the
            // pager alongside the one page it returns.
            return online_e_ExerciseDal.GetPagedList(startRowIndex, maximumRows, CourseID, ExerciseType, PaperBuildingMode, out totalRecords);

        }
        #endregion 
       
        #region 获取可否删除 Online_e_Exercise
        //作业删除的条件(删除 ExerciseID 对应的作业表、作业试题表、作业试卷)： 批改！="已批改" 且 所布置作业中没有学生作业

        /// <summary>
        /// 作业删除的条件(删除 ExerciseID 对应的作业表、作业试题表、作业试卷)：
        ///         批改！="已批改" 且 所布置作业中没有学生作业
        /// </summary>
        /// <param name="ExerciseID">该作业的ID号</param>
        /// <returns>bool类型的数值，true表示可删除，false表示不可删除</returns>
        public bool IsDeleteExercise(Guid ExerciseID)
        {
            // True means the exercise may be deleted. The conditions in the comment above are
            // evaluated by the data-access layer.
            return online_e_ExerciseDal.IsDeleteExercise(ExerciseID);
        }

        #endregion

        #region 获取可否删除 Online_e_Exercise
        //作业规则修改的条件(修改 ExerciseID 对应的作业表、作业试题表、重新生成作业试卷)： 没有学生作业
        /// <summary>
        /// 作业规则修改的条件(修改 ExerciseID 对应的作业表、作业试题表、重新生成作业试卷)： 没有学生作业
        /// </summary>
        /// <param name="ExerciseID">该作业的ID号</param>
        /// <returns>bool类型的数值，true表示可删除，false表示不可删除</returns>
        public bool IsModExerciseAndTestPaper(Guid ExerciseID)
        {
            // Calls the same data-access check as IsDeleteExercise, so for a given id both methods
            // return the same value.
            return online_e_ExerciseDal.IsDeleteExercise(ExerciseID);
        }


        #endregion

        #region 使用代码规则化类型的转换成文字显示

        #region 获得考试类型文字显示
        /// <summary>
        /// 得到作业类型的文字显示
        /// </summary>
        /// <param name="ExerciseTypeValue">考试类型规定的int类型数值</param>
        /// <returns>作业类型文字显示</returns>
        public static string GetExerciseTypeNameByValue(int ExerciseTypeValue)
        {
            // Maps an ExerciseType code to its display label. Any value outside the five listed
            // members falls to the default label, so this never returns null.
            switch (ExerciseTypeValue)
            {
                case (int)ExerciseType.StandardExam:
                    {
                        return "标准考试";
                    }
                case (int)ExerciseType.HomeWork:
                    {
                        return "在线作业";
                    }
                case (int)ExerciseType.Practise:
                    {
                        return "练习";
                    }
                case (int)ExerciseType.BeforeLearnTest:
                    {
                        return "课前自测";
                    }
                case (int)ExerciseType.Test:
                    {
                        return "测试";
                    }
                default:
                    {
                        return "未定义该作业类型";
                    }
            }
        }
        /// <summary>
        /// 得到考试类型的下拉列表数据源
        /// </summary>
        /// <returns>考试类型的下拉列表数据源。</returns>
        public static List<System.Web.UI.WebControls.ListItem> GetExercieTypeDataSource()
        {
            // Builds one ListItem per ExerciseType member, with the Chinese label as Text and the
            // numeric code as Value.
            List<System.Web.UI.WebControls.ListItem> list = new List<System.Web.UI.WebControls.ListItem>();
            System.Type ExerciseType = typeof(ExerciseType);
            System.Web.UI.WebControls.ListItem listItem;
            // Enum.GetValues returns the members sorted by value, so the dropdown lists them in
            // ascending code order. The int loop variable unboxes each member, which requires an
            // int-backed enum.
            foreach (int exType in Enum.GetValues(ExerciseType))
            {
                listItem = new System.Web.UI.WebControls.ListItem();
                listItem.Text = GetExerciseTypeNameByValue(exType);
                // The value is the decimal code, so a posted-back selection can be parsed straight
                // back to the enum's int.
                listItem.Value = exType.ToString();
                list.Add(listItem);
            }
            return list;
        }
        #endregion 

        #region 获得试题类型文字显示

        /// <summary>
        /// 得到试题类型的文字显示
        /// </summary>
        /// <param name="QuestionTypeValue">试题类型规定的int类型数值</param>
        /// <returns>试题类型文字显示</returns>
        public static string GetQuestionTypeNameByValue(int QuestionTypeValue)
        {
            // Covers the three QuestionType members (1, 2, 3); any other number gets the undefined
            // label.
            switch (QuestionTypeValue)
            {
                case (int)QuestionType.Standard:
                    {
                        return "标准考试";
                    }
                case (int)QuestionType.HomeWork:
                    {
                        return "作业";
                    }
                case (int)QuestionType.Practise:
                    {
                        return "练习";
                    }
                default:
                    {
                        return "未定义该试题类型";
                    }
            }
        }
        /// <summary>
        /// 得到试题类型的下拉列表数据源
        /// </summary>
        /// <returns>试题类型的下拉列表数据源。</returns>
        public static List<System.Web.UI.WebControls.ListItem> GetQuesetionTypeDataSource()
        {
            //试题类型 Value 1 为标准考试、2 为作业、3  为练习，具体参考Online_e_ExerciseLogic.QuestionType枚举
            List<System.Web.UI.WebControls.ListItem> list = new List<System.Web.UI.WebControls.ListItem>();
            System.Type QuestionTypeValue = typeof(QuestionType);
            System.Web.UI.WebControls.ListItem listItem;
            // Same pattern as the exercise-type list: one item per QuestionType member in value
            // order, with the text taken from GetQuestionTypeNameByValue.
            foreach (int exType in Enum.GetValues(QuestionTypeValue))
            {
                listItem = new System.Web.UI.WebControls.ListItem();
                listItem.Text = GetQuestionTypeNameByValue(exType);
                listItem.Value = exType.ToString();
                list.Add(listItem);
            }
            return list;
        }
        #endregion


        #region 获得试题来源类型文字显示
        /// <summary>
        /// 得到试题来源类型的文字显示
        /// </summary>
        /// <param name="QuestionSourceValue">试题来源类型规定的int类型数值</param>
        /// <returns>试题来源类型文字显示</returns>
        public static string GetQuestionSourceNameByValue(int QuestionSourceValue)
        {
            // Labels the page-side QuestionSource codes 1 to 3, not the item bank's 1/4/5 codes
            // produced by TestPaperQuestionSource.
            switch (QuestionSourceValue)
            {
                case (int)QuestionSource.MyOwn:
                    {
                        return "自己出的全部试题";
                    }
                case (int)QuestionSource.OtherPublic:
                    {
                        return "别人出的且设置为公开的试题";
                    }
                case (int)QuestionSource.All:
                    {
                        return "以上两者";
                    }
                default:
                    {
                        return "未定义该试题来源类型";
                    }
            }
        }
        /// <summary>
        /// 得到试题来源的下拉列表数据源
        /// </summary>
        /// <returns>试题来源类型的下拉列表数据源。</returns>
        public static List<System.Web.UI.WebControls.ListItem> GetQuesetionSourceDataSource()
        {
            //试题来源 Value 1 为自己出的全部试题、2 为别人出的且设置为公开的试题、3  为以上两者，具体参考QuestionSource枚举
            List<System.Web.UI.WebControls.ListItem> list = new List<System.Web.UI.WebControls.ListItem>();
            System.Type QuestionSourceValue = typeof(QuestionSource);
            System.Web.UI.WebControls.ListItem listItem;
            // One dropdown item per QuestionSource member. The item values are the page codes that
            // TestPaperQuestionSource later converts.
            foreach (int exType in Enum.GetValues(QuestionSourceValue))
            {
                listItem = new System.Web.UI.WebControls.ListItem();
                listItem.Text = GetQuestionSourceNameByValue(exType);
                listItem.Value = exType.ToString();
                list.Add(listItem);
            }
            return list;
        }
        #endregion

        #region 获得试卷抽题方式的文字显示
        /// <summary>
        /// 得到试卷抽题方式的文字显示
        /// </summary>
        /// <param name="PaperModeValue">试卷来源类型规定的int类型数值</param>
        /// <returns>试卷抽题方式文字显示</returns>
        public static string GetPaperModeNameByValue(int PaperModeValue)
        {
            // Random (1) and Fixation (2) are the only PaperModeSource members; every other value
            // gets the undefined label.
            switch (PaperModeValue)
            {
                case (int)PaperModeSource.Random:
                    {
                        return "随机";
                    }
                case (int)PaperModeSource.Fixation:
                    {
                        return "固定";
                    }
                default:
                    {
                        return "未定义该抽题方式";
                    }
            }
        }
        /// <summary>
        /// 得到试卷抽题方式的下拉列表数据源
        /// </summary>
        /// <returns>试卷抽题方式的下拉列表数据源。</returns>
        public static List<System.Web.UI.WebControls.ListItem> GePaperModeDataSource()
        {
            //抽题方式 Value 1 为随机、2 为固定，具体参考PaperModeSource枚举
            List<System.Web.UI.WebControls.ListItem> list = new List<System.Web.UI.WebControls.ListItem>();
            System.Type PaperModeSourceValue = typeof(PaperModeSource);
            System.Web.UI.WebControls.ListItem listItem;
            // Produces exactly two items, Random then Fixation, ordered by their values 1 and 2.
            foreach (int exType in Enum.GetValues(PaperModeSourceValue))
            {
                listItem = new System.Web.UI.WebControls.ListItem();
                listItem.Text = GetPaperModeNameByValue(exType);
                listItem.Value = exType.ToString();
                list.Add(listItem);
            }
            return list;
        }
        #endregion

        #region 获得作业时间文字显示
        public static string GetPaperLimitingTimeValue(int PaperLimitingTime)
        {
            // Zero is the only value treated as no time limit. Every other value, negative ones
            // included, is formatted as minutes; for example, 45 becomes "45分钟".
            if (PaperLimitingTime == 0)
            {
                return "无限制";
            }
            else
            {
                return string.Format("{0}分钟", PaperLimitingTime.ToString());
            }
        }

        #endregion

        #region 处理答案显示条件
        public static string GetAnswerCondition(string AnswerCondition)
        {
            string result = string.Empty;
            // The input must contain at least two comma-separated parts. With fewer, reading
            // conditions[1] throws, and a null input throws on Split.
            string[] conditions = AnswerCondition.Split(new char[] { ',' });

            // Only the exact text "1" switches a flag on; "0", blanks or anything else add
            // nothing.
            if (conditions[0] == "1")
            {
                result += "及格后";
            }

            // "且" is inserted only when an earlier phrase exists. For example, "1,1" gives
            // "及格后且做够次数显示答案", and "0,1" gives "做够次数显示答案".
            if (conditions[1] == "1")
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += "且";
                }
                result += "做够次数";
            }

            // The third part is optional, and when it is present its text is inserted as given.
            // For example, "0,0,X" gives "X后显示答案".
            if (conditions.Length > 2)
            {
                if (!string.IsNullOrEmpty(conditions[2]))
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        result += "且";
                    }

                    result += string.Format("{0}后", conditions[2]);
                }
            }

            // This suffix is always appended, so "0,0" with no third part yields just "显示答案".
            result += "显示答案";
            return result;
        }
        #endregion


        #endregion
        private DataSet getPapers(Online_e_Exercise online_e_Exercise, string LoginName)
        {
            // The course is loaded only to supply its UniversityCode to the paper service.
            Course.Tb_e_CourseLogic tcLogic = new Course.Tb_e_CourseLogic();
            BusinessEntities.Course.Tb_e_Course tcEntity = tcLogic.GetById(online_e_Exercise.CourseID);
            
            // A fresh proxy for the item bank's test paper service is created on every call.
            global::WebRreferences.ItemDB.TestPaper.TestPaper itemDB = WebRreferences.ItemDB.ServiceFactory.CreateTestPaperService();
            // An infinite timeout makes this call wait for the service however long paper
            // generation takes.
            itemDB.Timeout = System.Threading.Timeout.Infinite;
            // Uses the same rule, chapter, category and source conversions as ExerciseValidate, so
            // papers are built from the rule that was just checked. PaperNum is forwarded as the
            // requested paper count.
            return itemDB.AutoBuildPaper(online_e_Exercise.RuleID, online_e_Exercise.Chapters,
                                                    TestPaperQuestionCategorys(online_e_Exercise.QuestionType),
                                                    TestPaperQuestionSource(online_e_Exercise.QuestionSource), online_e_Exercise.QuestionCreateTimeFrom,
                                                    online_e_Exercise.QuestionCreateTimeTo, tcEntity.UniversityCode,
                                                    online_e_Exercise.ExerciseType, LoginName, online_e_Exercise.CreateName, online_e_Exercise.ExerciseName
                                                    , online_e_Exercise.PaperLimitingTime, 1, online_e_Exercise.PaperNum
                                                  );
        }

        /// <summary>
        /// Replaces every test paper of the exercise with a freshly generated set. Existing papers
        /// are removed only after the new set has been generated and read, so a failed generation
        /// leaves them in place.
        /// </summary>
        private void AddPapers(Online_e_Exercise online_e_Exercise, string LoginName)
        {
            int totalRecords;
            Online_e_TestPaperLogic tpLogic = new Online_e_TestPaperLogic();
            // Fetches at most one row; only the totalRecords count is used, to decide whether old
            // papers must be removed.
            List<Online_e_TestPaper> tpList = tpLogic.GetPagedList(1, 1, online_e_Exercise.ExerciseId, out totalRecords);
            // Generation runs before anything is deleted. If this call or the row parsing below
            // throws, the stored papers are untouched.
            DataSet ds = getPapers(online_e_Exercise, LoginName);
            List<Online_e_TestPaper> newPapers = new List<Online_e_TestPaper>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Online_e_TestPaper testPaper = new Online_e_TestPaper();
                // TestPaperID must be a GUID string, and Mode must parse as an integer; otherwise
                // this loop throws before any removal.
                testPaper.TestPaperId = new Guid(dr["TestPaperID"].ToString()); //id
                testPaper.TestPaperName = dr["TestPaperName"].ToString(); // 试卷名称
                testPaper.Mode = int.Parse(dr["Mode"].ToString()); // 模块 
                testPaper.TestPaperContent = dr["TestPaperContent"].ToString(); //试卷内容 Blob
                // A direct cast, so the DisplayCount column must arrive as a boxed int; a DBNull
                // or another numeric type throws InvalidCastException.
                testPaper.DisplayCount = (int)dr["DisplayCount"]; // 显示次数 
                // A null display time is replaced with the current time, so DisplayTime is always
                // set.
                if (DBNull.Value != dr["DisplayTime"]) testPaper.DisplayTime = Convert.ToDateTime(dr["DisplayTime"]); else testPaper.DisplayTime = DateTime.Now; //上一次试卷显示时间
                testPaper.CreatorId = online_e_Exercise.CreatorId; //创建人ID  
                testPaper.CreateTime = DateTime.Now;
                testPaper.Creator = online_e_Exercise.CreateName; //创建人姓名

                newPapers.Add(testPaper);
            }

            // Removes every stored paper of the exercise by exercise id, but only if at least one
            // was counted above.
            if (0 != totalRecords)
            {
                tpLogic.Remove(online_e_Exercise.ExerciseId);
            }

            // Each generated paper is stored and linked to the exercise id. Only the first table
            // of the service's DataSet is read.
            foreach (Online_e_TestPaper testPaper in newPapers)
            {
                tpLogic.Add(testPaper, online_e_Exercise.ExerciseId);
            }
        }

        /// <summary>
        /// 刷新试题规则
        /// </summary>
        /// <returns></returns>
        private bool ExerciseValidate(Online_e_Exercise online_e_Exercise, string LoginName, out string result)
        {
            // Starts at false but is overwritten by the CheckRule result.
            bool flag = false;
            //调用题库的CheckRule
            global::WebRreferences.ItemDB.Rules.Rules itemDB = WebRreferences.ItemDB.ServiceFactory.CreateRulesService();
            // The argument order differs from AutoBuildPaper: here the login name comes before the
            // creation time range. The service's message is returned through result.
            flag = itemDB.CheckRule(online_e_Exercise.RuleID, online_e_Exercise.Chapters,
                                                 this.TestPaperQuestionCategorys(online_e_Exercise.QuestionType),
                                                 this.TestPaperQuestionSource(online_e_Exercise.QuestionSource), LoginName, online_e_Exercise.QuestionCreateTimeFrom,
                                                 online_e_Exercise.QuestionCreateTimeTo, out result
                                                );
            return flag;
        }

        #region 根据页面出题类型下拉框返回的int数值，转换成题库接口需要的数值，用于刷新规则，并用于判断该规则是否可用
        /// <summary>
        /// 根据页面出题类型下拉框返回的int数值，转换成字符串数值提供给题库接口
        /// </summary>
        /// <param name="QuestionType">复选框整体的数值</param>
        /// <returns>题库接口需要的数值</returns>
        private string TestPaperQuestionCategorys(string QuestionType)
        {
            string QuestionTypeValue = "";

            // Each comma-separated position is one checkbox, and the text "1" means that checkbox
            // is selected.
            string[] QuestionTypeAry = QuestionType.Split(",".ToCharArray());   //将复选框的选中文本存储到数组
            // For example, "1,0,1" yields "3,2" and "0,1,1" yields "1,2". An empty string yields
            // an empty result, because Split returns one empty element.
            for (int i = 0; i < QuestionTypeAry.Length; i++)
            {
                string typeBack = "";
                // Position sets the code: the first box maps to 3, the second to 1 and the third
                // to 2. Later positions get an empty code.
                switch (i)
                {
                    case 0:
                        typeBack = "3";
                        break;
                    case 1:
                        typeBack = "1";
                        break;
                    case 2:
                        typeBack = "2";
                        break;
                    default:
                        break;
                }

                // Selection is matched by exact text, so " 1" with a space counts as unselected.
                if (QuestionTypeAry[i].ToString() == "1")
                {
                    // The first selected code is placed without a leading comma, and each later
                    // code is joined with one.
                    if (QuestionTypeValue == "")
                        QuestionTypeValue = typeBack;
                    else
                        QuestionTypeValue = QuestionTypeValue + "," + typeBack;
                }

            }
            // Returns the codes in checkbox order, not in numeric order.
            return QuestionTypeValue;
        }
        #endregion 

        #region 根据页面试题来源下拉框选中的状态数值，转换成题库接口需要的数值，用于刷新规则，并用于判断该规则是否可用
        /// <summary>
        /// 根据页面试题来源下拉框选中的状态数值，转换成题库接口需要的数值，
        ///     1 = 自己出的全部试题
        ///     2 = 别人出的且设置为公开的试题
        ///     3 = 以上两者
        /// </summary>
        /// <param name="QuestionSource">试题来源页面返回的数值</param>
        /// <returns>题库接口需要的数值</returns>
        private int TestPaperQuestionSource(int QuestionSource)
        {
            //由于题库接口的 QuestionSource 字段与页面下拉框的 QuestionSource 字段值不相同，需要调换下。
            //题库接口需要的数值：
            // 选 1的时返回 1
            // 选 2的时返回 4
            // 选 3的时返回 5
            int TestPaperQuestionSource = 1;
            // Any value other than 1, 2 or 3 keeps the initial 1, which is the same as choosing
            // own questions only.
            switch (QuestionSource)
            {
                case 1:
                    TestPaperQuestionSource = 1;
                    break;
                case 2:
                    TestPaperQuestionSource = 4;
                    break;
                case 3:
                    TestPaperQuestionSource = 5;
                    break;
                default:
                    break;
            }
            return TestPaperQuestionSource;
        }

        #endregion 

        #region 刷新规则并重新生成试卷
        /// <summary>
        /// 刷新规则并重新生成试卷
        /// </summary>
        public void ModExerciseRuleAndTestPaper(Online_e_Exercise online_e_Exercise, string LoginName, out string result)
        {
            try
            {
                // The service message from CheckRule is kept in result, and a status sentence is
                // appended to it below.
                if (ExerciseValidate(online_e_Exercise, LoginName, out result))
                {
                    this.AddPapers(online_e_Exercise, LoginName);   //刷新规则并重新生成试卷
                    Save(online_e_Exercise);    //保存更改
                    // Reached only after papers are replaced and the exercise is saved, so the
                    // success text means both steps finished.
                    result = result + "试卷生成成功。";
                }
                else
                {
                    // When the rule fails, neither papers nor the exercise are touched; only the
                    // message changes.
                    result = result + "试卷生成失败。";
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, generation or saving is replaced by a new
                // Exception whose message carries the original message after the failure prefix.
                throw new Exception(string.Format("试卷生成失败：{0}", ex.Message));
            }
        }
        #endregion 

        #region 试题类型枚举
        /// <summary>
        /// 试题类型
        /// </summary>
        public enum QuestionType
        {
            /// <summary>
            /// 标准考试
            /// </summary>
            Standard = 1,
            /// <summary>
            /// 作业
            /// </summary>
            HomeWork = 2,
            /// <summary>
            /// 练习
            /// </summary>
            Practise = 3
        }
        #endregion 
        #region 试题来源枚举
        /// <summary>
        /// 试题来源枚举
        /// </summary>
        public enum QuestionSource
        {
            /// <summary>
            ///  自己出的全部试题
            /// </summary>
            MyOwn = 1,
            /// <summary>
            /// 别人出的且设置为公开的试题
            /// </summary>
            OtherPublic = 2,
            /// <summary>
            /// 以上两者
            /// </summary>
            All = 3
        }
        #endregion

        #region 试卷生成模式枚举
        /// <summary>
        /// 试卷生成模式
        /// </summary>
        public enum PaperModeSource
        {
            /// <summary>
            /// 随机
            /// </summary>
            Random = 1,
            /// <summary>
            ///  固定
            /// </summary>
            Fixation = 2
        }
        #endregion 
    }
}
