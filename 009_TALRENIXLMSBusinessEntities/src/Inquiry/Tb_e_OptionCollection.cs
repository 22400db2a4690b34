/*
 * Groups a list of Tb_e_Option entries with an integer question type and a spare integer
 * parameter.
 */
using System;
using System.Collections.Generic;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    [Serializable]
    public class Tb_e_OptionCollection
    {
        public Tb_e_OptionCollection()
        {
        }

        private int expandParmField;
        private int titleTypeField;
        private List<Tb_e_Option> optionCollection = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Tb_e_OptionCollection(int titleType, List<Tb_e_Option> options, int expandParm)
        {
            TitleType = titleType;
            // The list passed in is stored by reference, not copied, so later changes made through
            // either the caller's reference or Options are seen by both. A null argument is
            // replaced by an empty list on the first read.
            optionCollection = options;
            ExpandParm = expandParm;
        }
        /// <summary>
        /// 为以后扩展的含义为初始值
        /// </summary>
        public int ExpandParm
        {
            get
            {
                return expandParmField;
            }
            set
            {
                expandParmField = value;
            }
        }
        /// <summary>
        /// 试题类型，比如是哪一种类型的试题
        /// </summary>
        public int TitleType
        {
            get
            {
                return titleTypeField;
            }
            set
            {
                titleTypeField = value;
            }
        }
        /// <summary>
        /// 选项集合
        /// </summary>
        public List<Tb_e_Option> Options
        {
            get
            {
                // Lazy creation means Options never returns null: after the parameterless
                // constructor, or after Options is set to null, the first read stores and returns
                // a new empty list.
                if (optionCollection == null)
                {
                    optionCollection = new List<Tb_e_Option>();
                }
                return optionCollection;
            }
            set
            {
                optionCollection = value;
            }
        }
    }
}
