/*
 * Defines question-kind enumerations and maps each QuestionType.Type value to its Chinese display
 * name.
 */
using System;

namespace QTM
{
    public enum ChoiceType
    {
        Single,
        Multipel
    }

    /// <summary>
    /// 试题类型
    /// </summary>
    public class QuestionType
    {
        /// <summary>
        /// 题目类型
        /// </summary>
        public enum Type
        {
            SingleChoice,       //单项选择题
            MultipleChoice,     //多项选择题
            Judgement,          //判别题
            TextEntry,          //填空题
            Reading             //阅读理解
        }

        /// <summary>
        /// Each of the five defined values has its own name. Any other value, such as an integer
        /// cast outside the enum's range, gets the unknown-type name.
        /// </summary>
        public static string GetName(Type questionType)
        {
            switch (questionType)
            {
                case Type.SingleChoice:
                    return "单选题";
                case Type.MultipleChoice:
                    return "多选题";
                case Type.Judgement:
                    return "判断题";
                case Type.TextEntry:
                    return "填空题";
                case Type.Reading:
                    return "阅读理解";
                default:
                    return "未知题型";
            }
        }
    }
}
