/*
 * Holds five filter values, a begin and end time, a status, a catalog ID and a department ID, as
 * plain read/write properties with no checks or logic. The caller fills it in, and whatever
 * consumes it reads the values back.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CMS
{
    /// <remarks/>
    public class QueryParm
    {
        /// <summary>
        /// Unset fields keep their defaults: DateTime.MinValue for both times and 0 for the three
        /// integers. A consumer therefore cannot tell an unset filter from one set on purpose to
        /// those values, and nothing here checks that BeginTime precedes EndTime.
        /// </summary>
        private System.DateTime beginTimeField;
        private System.DateTime endTimeField;
        private int statusField;
        private int catalogIDField;
        private int departmentIDField;
        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public int CatalogID
        {
            get
            {
                return this.catalogIDField;
            }
            set
            {
                this.catalogIDField = value;
            }
        }

        /// <remarks/>
        public int DepartmentID
        {
            get
            {
                return this.departmentIDField;
            }
            set
            {
                this.departmentIDField = value;
            }
        }
    }
}
