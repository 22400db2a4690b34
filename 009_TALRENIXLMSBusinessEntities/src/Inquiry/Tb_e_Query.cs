/*
 * Serializable data holder for one query record: eighteen private fields, each exposed through a
 * get/set property that stores and returns the value with no checks. The full constructor copies
 * every argument into its field. It fulfils the AbstractReportPk contract by naming "QueryID" as
 * its default key and exposing QueryID as a boxed object through KeyValue. Flag-like members are
 * plain ints, so any integer is accepted.
 */
using System;

using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.BusinessEntities.Inquiry
{
    [Serializable]
    public class Tb_e_Query : AbstractReportPk
    {
        /// <summary>
        /// Backs both QueryID and KeyValue, so it is the record's key.
        /// </summary>
        private int queryIDField;

        private string queryNameField;

        private string headerField;

        /// <summary>
        /// Kept as int rather than bool; nothing in this class limits it to 0 or 1, and the same
        /// holds for the other Is* fields.
        /// </summary>
        private int isTitleNoSortField;

        private string titlePrefixField;

        private int isDisplayColumnField;

        private int locationField;

        private int statusField;

        /// <summary>
        /// An int, so it holds whole numbers only.
        /// </summary>
        private int queryMoneyField;

        private int isAllSaveField;

        /// <summary>
        /// When the parameterless constructor is used, this and the other DateTime fields stay at
        /// DateTime.MinValue until set.
        /// </summary>
        private System.DateTime beginTimeField;

        private System.DateTime endTimeField;

        private string footerField;

        private int isRepeatField;

        private int isDisplayResultField;

        private System.DateTime createTimeField;

        private string createManField;

        private int isDeleteField;

        /// <summary>
        /// Leaves every field at its default: null strings, 0 for ints and DateTime.MinValue for
        /// dates.
        /// </summary>
        public Tb_e_Query()
        {
        }


        /// <summary>
        /// Each argument is assigned one to one to its field in declaration order; nulls and any
        /// int are stored as given, and beginTime is not compared with endTime.
        /// </summary>
        public Tb_e_Query(int queryID,
        string queryName,
        string header,
        int isTitleNoSort,
        string titlePrefix,
        int isDisplayColumn,
        int location,
        int status,
        int queryMoney,
        int isAllSave,
        System.DateTime beginTime,
        System.DateTime endTime,
        string footer,
        int isRepeat,
        int isDisplayResult,
        System.DateTime createTime,
        string createMan,
        int isDelete)
        {
            this.queryIDField = queryID;
            this.queryNameField = queryName;
            this.headerField = header;
            this.isTitleNoSortField = isTitleNoSort;
            this.titlePrefixField = titlePrefix;
            this.isDisplayColumnField = isDisplayColumn;
            this.locationField = location;
            this.statusField = status;
            this.queryMoneyField = queryMoney;
            this.isAllSaveField = isAllSave;
            this.beginTimeField = beginTime;
            this.endTimeField = endTime;
            this.footerField = footer;
            this.isRepeatField = isRepeat;
            this.isDisplayResultField = isDisplayResult;
            this.createTimeField = createTime;
            this.createManField = createMan;
            this.isDeleteField = isDelete;
        }


        /// <summary>
        /// Shares its field with KeyValue, so setting either one changes the other.
        /// </summary>
        public int QueryID
        {
            get
            {
                return this.queryIDField;
            }
            set
            {
                this.queryIDField = value;
            }
        }

        public string QueryName
        {
            get
            {
                return this.queryNameField;
            }
            set
            {
                this.queryNameField = value;
            }
        }

        public string Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
            }
        }

        public int IsTitleNoSort
        {
            get
            {
                return this.isTitleNoSortField;
            }
            set
            {
                this.isTitleNoSortField = value;
            }
        }

        public string TitlePrefix
        {
            get
            {
                return this.titlePrefixField;
            }
            set
            {
                this.titlePrefixField = value;
            }
        }

        public int IsDisplayColumn
        {
            get
            {
                return this.isDisplayColumnField;
            }
            set
            {
                this.isDisplayColumnField = value;
            }
        }

        public int Location
        {
            get
            {
                return this.locationField;
            }
            set
            {
                this.locationField = value;
            }
        }

        public int Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        public int QueryMoney
        {
            get
            {
                return this.queryMoneyField;
            }
            set
            {
                this.queryMoneyField = value;
            }
        }

        public int IsAllSave
        {
            get
            {
                return this.isAllSaveField;
            }
            set
            {
                this.isAllSaveField = value;
            }
        }

        public System.DateTime BeginTime
        {
            get
            {
                return this.beginTimeField;
            }
            set
            {
                this.beginTimeField = value;
            }
        }

        public System.DateTime EndTime
        {
            get
            {
                return this.endTimeField;
            }
            set
            {
                this.endTimeField = value;
            }
        }

        public string Footer
        {
            get
            {
                return this.footerField;
            }
            set
            {
                this.footerField = value;
            }
        }

        public int IsRepeat
        {
            get
            {
                return this.isRepeatField;
            }
            set
            {
                this.isRepeatField = value;
            }
        }

        public int IsDisplayResult
        {
            get
            {
                return this.isDisplayResultField;
            }
            set
            {
                this.isDisplayResultField = value;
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

        public string CreateMan
        {
            get
            {
                return this.createManField;
            }
            set
            {
                this.createManField = value;
            }
        }

        /// <summary>
        /// Setting this only changes the stored number; nothing in this class acts on it.
        /// </summary>
        public int IsDelete
        {
            get
            {
                return this.isDeleteField;
            }
            set
            {
                this.isDeleteField = value;
            }
        }


        #region AbstractReportPk 成员

        /// <summary>
        /// The literal matches the QueryID property name, the member KeyValue reads and writes.
        /// </summary>
        public override string DefaultKeyName
        {
            get { return "QueryID"; }
        }

        /// <summary>
        /// The getter boxes QueryID; the setter unboxes with an int cast, so a boxed long or a
        /// string such as "5" throws InvalidCastException and null throws NullReferenceException.
        /// </summary>
        public override object KeyValue
        {
            get
            {
                return this.QueryID;
            }
            set
            {
                this.QueryID = (int)value;
            }
        }

        #endregion
    }
}
