/*
 * Bundles an offline homework, a student's record for it and that student's job detail into one
 * serializable object; all three start null and are set independently.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    [Serializable()]
    public class HomeworkForStudent
    {
        /// <summary>
        /// Held by reference, so the getters return the same instances that were set.
        /// </summary>
        private Tb_e_OffLineJob _HomeworkInfo;
        private Tb_r_StudentJobRecord _StudentHomework;
        private Gp_e_StudentJobDetail _StudentJobDetail;
        public Tb_e_OffLineJob HomeworkInfo {
            get { return _HomeworkInfo; }
            set { _HomeworkInfo = value; }
        }
        public Tb_r_StudentJobRecord StudentHomework {
            get { return _StudentHomework; }
            set { _StudentHomework = value; }
        }
        public Gp_e_StudentJobDetail StudentJobDetail {
            get { return _StudentJobDetail; }
            set { _StudentJobDetail = value; }
        }
    }
}
