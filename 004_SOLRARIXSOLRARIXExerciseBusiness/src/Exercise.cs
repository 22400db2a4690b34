/*
 * Holds one exercise's settings as a serializable record and turns its answer-reveal settings into
 * display text and a yes/no decision. The reveal rule lives in two fields: an integer switch,
 * where 0 hides answers and 1 applies the condition list, and a comma-separated condition string.
 * In that string the first item can require a pass, the second can require the full number of
 * tries, and an optional third gives a date. Both text properties and CouldShowAnswerNow split
 * that one string in the same way, so any change to its format must be made in all three. The pass
 * score and try limit stored here are the thresholds the check compares against.
 */
namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise {
    using System;

    /// <summary>
    /// 练习
    /// </summary>
    [System.SerializableAttribute()]
    public class Exercise
    {
        /// <summary>
        /// Identifier of the exercise; the default constructor leaves it as Guid.Empty until it is
        /// set.
        /// </summary>
        private System.Guid exerciseIdField;
        private string exerciseNameField;
        private string exerciseDescField;
        private int exerciseTypeField;
        private int paperBuildingModeField;
        /// <summary>
        /// Answer-reveal switch read by the three extended members: 0 means never show, and 1 means
        /// apply showAnswerConditionField. Any other value gives empty text and a false check.
        /// </summary>
        private int isShowAnswerField;
        /// <summary>
        /// Comma-separated reveal conditions, for example "1,1,". Item 0 equal to "1" requires a
        /// pass, item 1 equal to "1" requires using all tries, and a non-empty item 2 is date text
        /// that CouldShowAnswerNow parses. Null or empty means no condition.
        /// </summary>
        private string showAnswerConditionField;
        /// <summary>
        /// Compared with the caller's try count in CouldShowAnswerNow when the second condition
        /// item is "1".
        /// </summary>
        private int maxTimesOfTryingField;
        private int paperLimitingTimeField;
        private System.DateTime startDateField;
        private System.DateTime endDateField;
        private int stateField;
        private string chaptersField;
        private int questionSourceField;
        private string questionTypeField;
        private System.DateTime questionCreateTimeFromField;
        private System.DateTime questionCreateTimeToField;
        private int courseIDField;
        private int creatorIdField;
        private string createNameField;
        private System.DateTime createTimeField;
        private int paperNumField;
        /// <summary>
        /// Pass threshold compared with the user's score when the first condition item is "1". A
        /// score equal to it passes, because the check vetoes only on strictly less.
        /// </summary>
        private float passScoreField;

        /// <summary>
        /// Leaves every field at its type default (null strings, zero numbers, Guid.Empty,
        /// DateTime.MinValue), so the properties can be filled one by one.
        /// </summary>
        public Exercise()
        {
        }

        /// <summary>
        /// Copies each of the 23 arguments into the field of the same name, with no checks. The
        /// arguments follow field declaration order, so swapping two adjacent ints or DateTimes
        /// still compiles and stores the values in the wrong fields.
        /// </summary>
        public Exercise(System.Guid exerciseId, string exerciseName, string exerciseDesc, int exerciseType, int paperBuildingMode, int isShowAnswer, string showAnswerCondition, int maxTimesOfTrying, int paperLimitingTime, System.DateTime startDate, System.DateTime endDate, int state, string chapters, int questionSource, string questionType, System.DateTime questionCreateTimeFrom, System.DateTime questionCreateTimeTo, int courseID, int creatorId, string createName, System.DateTime createTime, int paperNum, float passScore)
        {
            this.exerciseIdField = exerciseId;
            this.exerciseNameField = exerciseName;
            this.exerciseDescField = exerciseDesc;
            this.exerciseTypeField = exerciseType;
            this.paperBuildingModeField = paperBuildingMode;
            this.isShowAnswerField = isShowAnswer;
            this.showAnswerConditionField = showAnswerCondition;
            this.maxTimesOfTryingField = maxTimesOfTrying;
            this.paperLimitingTimeField = paperLimitingTime;
            this.startDateField = startDate;
            this.endDateField = endDate;
            this.stateField = state;
            this.chaptersField = chapters;
            this.questionSourceField = questionSource;
            this.questionTypeField = questionType;
            this.questionCreateTimeFromField = questionCreateTimeFrom;
            this.questionCreateTimeToField = questionCreateTimeTo;
            this.courseIDField = courseID;
            this.creatorIdField = creatorId;
            this.createNameField = createName;
            this.createTimeField = createTime;
            this.paperNumField = paperNum;
            this.passScoreField = passScore;
        }

        public System.Guid ExerciseId
        {
            get
            {
                return this.exerciseIdField;
            }
            set
            {
                this.exerciseIdField = value;
            }
        }

        public string ExerciseName
        {
            get
            {
                return this.exerciseNameField;
            }
            set
            {
                this.exerciseNameField = value;
            }
        }

        public string ExerciseDesc
        {
            get
            {
                return this.exerciseDescField;
            }
            set
            {
                this.exerciseDescField = value;
            }
        }

        public int ExerciseType
        {
            get
            {
                return this.exerciseTypeField;
            }
            set
            {
                this.exerciseTypeField = value;
            }
        }

        public int PaperBuildingMode
        {
            get
            {
                return this.paperBuildingModeField;
            }
            set
            {
                this.paperBuildingModeField = value;
            }
        }

        /// <summary>
        /// Setting this to anything other than 0 or 1 makes both text properties return an empty
        /// string and CouldShowAnswerNow return false.
        /// </summary>
        public int IsShowAnswer
        {
            get
            {
                return this.isShowAnswerField;
            }
            set
            {
                this.isShowAnswerField = value;
            }
        }

        /// <summary>
        /// Raw condition string. The three members below split it on commas each time they run, so
        /// no parsed form is cached and a new value takes effect at once.
        /// </summary>
        public string ShowAnswerCondition
        {
            get
            {
                return this.showAnswerConditionField;
            }
            set
            {
                this.showAnswerConditionField = value;
            }
        }

        public int MaxTimesOfTrying
        {
            get
            {
                return this.maxTimesOfTryingField;
            }
            set
            {
                this.maxTimesOfTryingField = value;
            }
        }

        public int PaperLimitingTime
        {
            get
            {
                return this.paperLimitingTimeField;
            }
            set
            {
                this.paperLimitingTimeField = value;
            }
        }

        public System.DateTime StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
            }
        }

        public System.DateTime EndDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
            }
        }

        public int State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }

        public string Chapters
        {
            get
            {
                return this.chaptersField;
            }
            set
            {
                this.chaptersField = value;
            }
        }

        public int QuestionSource
        {
            get
            {
                return this.questionSourceField;
            }
            set
            {
                this.questionSourceField = value;
            }
        }

        public string QuestionType
        {
            get
            {
                return this.questionTypeField;
            }
            set
            {
                this.questionTypeField = value;
            }
        }

        public System.DateTime QuestionCreateTimeFrom
        {
            get
            {
                return this.questionCreateTimeFromField;
            }
            set
            {
                this.questionCreateTimeFromField = value;
            }
        }

        public System.DateTime QuestionCreateTimeTo
        {
            get
            {
                return this.questionCreateTimeToField;
            }
            set
            {
                this.questionCreateTimeToField = value;
            }
        }

        public int CourseID
        {
            get
            {
                return this.courseIDField;
            }
            set
            {
                this.courseIDField = value;
            }
        }

        public int CreatorId
        {
            get
            {
                return this.creatorIdField;
            }
            set
            {
                this.creatorIdField = value;
            }
        }

        public string CreateName
        {
            get
            {
                return this.createNameField;
            }
            set
            {
                this.createNameField = value;
            }
        }

        public System.DateTime CreateTime
        {
            get
            {
                return this.createTimeField;
            }
            set
            {
                this.createTimeField = value;
            }
        }

        public int PaperNum
        {
            get
            {
                return this.paperNumField;
            }
            set
            {
                this.paperNumField = value;
            }

        }

        public float PassScore
        {
            get
            {
                return passScoreField;
            }
            set
            {
                this.passScoreField = value;
            }
        }

        #region 扩展属性

        /// <summary>
        /// 获取或设置显示答案的条件的文本形式
        /// </summary>
        public string ShowAnswerConditionContent {
            // Builds one sentence from the condition string. Each satisfied item adds its phrase,
            // later phrases join earlier ones with the "、且" separator, and the closing phrase is
            // added only when at least one item contributed. Example: "1,1," gives the pass
            // phrase, then the separator and the tries phrase, then the closing phrase; "0,0"
            // gives an empty string.
            get
            {
                switch (isShowAnswerField)
                {
                    case 0:
                        return "不显示答案";
                    case 1:
                        // With reveal on but no condition text, the display is empty, while
                        // CouldShowAnswerNow treats the same case as showing at once.
                        if (string.IsNullOrEmpty(showAnswerConditionField))
                            return "";

                        string temp = "";
                        // The first two items are indexed directly; the third is read only when
                        // the split produced more than two items.
                        string[] conditionItem = showAnswerConditionField.Split(',');
                        if (conditionItem[0] == "1")
                            temp += "及格";
                        if (conditionItem[1] == "1")
                            temp += (temp == "" ? "" : "、且") + "做够最大次数";
                        // Unlike CouldShowAnswerNow, this does not trim the date item, so a
                        // whitespace-only third item still adds a date phrase containing that
                        // whitespace.
                        if (conditionItem.Length > 2 && conditionItem[2] != "")
                            temp += (temp == "" ? "" : "、且") + string.Format("在日期 {0} ", conditionItem[2]);

                        // Adding the closing phrase only to a non-empty result keeps "0,0" from
                        // producing a bare suffix.
                        if (temp != "")
                            temp += "后显示答案";

                        return temp;
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 取得显示答案条件的详细信息
        /// </summary>
        public string ShowAnswerConditionContentInWebPage {
            // Reads the condition string the same way as ShowAnswerConditionContent. Here each
            // satisfied item becomes its own bullet line ending in a </br> tag for direct HTML
            // output, with no joining words and no shared closing phrase. When no item is set, the
            // result is empty.
            get
            {
                switch (isShowAnswerField)
                {
                    case 0:
                        return "不显示答案";
                    case 1:
                        if (string.IsNullOrEmpty(showAnswerConditionField))
                            return "";

                        System.Text.StringBuilder temp = new System.Text.StringBuilder();
                        string[] conditionItem = showAnswerConditionField.Split(',');
                        if (conditionItem[0] == "1")
                        {
                            temp.Append("* 及格</br>");
                        }
                        if (conditionItem[1] == "1")
                        {
                            temp.Append("* 做够最大次数</br>");
                        }
                        if (conditionItem.Length > 2 && conditionItem[2] != "")
                        {
                            temp.Append(string.Format("* 在日期 {0} 后</br>", conditionItem[2]));
                        }
                        return temp.ToString();
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 断是否马上显示
        /// </summary>
        /// <param name="userScore">用户分数</param>
        /// <param name="tryTimes">答题次数</param>
        public bool CouldShowAnswerNow(float userScore, int tryTimes)
        {
            // Conditions combine with AND: each set item can only veto, and reaching the end means
            // every set item held. With passScore 60, maxTimesOfTrying 3 and "1,1": score 75 with
            // 2 tries fails the second check and returns false. Score 75 with 3 tries returns
            // true, and score 59.5 returns false at the first check.
            switch (isShowAnswerField)
            {
                case 0:
                    return false;
                case 1:
                    // No condition text means answers are shown immediately.
                    if (string.IsNullOrEmpty(showAnswerConditionField))
                        return true;
                    string[] conditionItem = showAnswerConditionField.Split(',');
                    // Only a score strictly below the pass score vetoes; an equal score passes.
                    if (conditionItem[0] == "1")
                        if (userScore < passScoreField)
                            return false;
                    // Tries at or above the maximum satisfy this item; fewer tries veto.
                    if (conditionItem[1] == "1")
                        if (tryTimes < maxTimesOfTryingField)
                            return false;
                    // The date item is trimmed before the emptiness test, so whitespace counts as
                    // no date. It is then parsed with DateTime.Parse under the current culture,
                    // and text that is not a date throws FormatException out of this method. A
                    // date-only value parses to midnight, so on that day Today is not less and the
                    // answer is shown.
                    if (conditionItem.Length > 2 && conditionItem[2].Trim() != "")
                        if (DateTime.Today < DateTime.Parse(conditionItem[2]))
                            return false;

                    return true;
                default:
                    // Any switch value other than 0 or 1 never reveals answers.
                    return false;
            }
        }
        #endregion
    }
}
