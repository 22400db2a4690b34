/*
 * A serializable record of scoring settings and task state for one batch, course and university
 * code. It holds total, pass and adjust scores, and paired integer RelRate and decimal AbsRate
 * values for online homework, offline homework and other parts. It also holds point-score and PS_
 * caps for OnLineTime, CwClick and Forum, the last rate and compute dates, and compute and export
 * task markers. Every member is a plain property over a private field, and nothing here computes a
 * score from these values. Two members track compute tasks separately: the int HaveComputeTask,
 * which the full constructor sets, and the bool HasComputeTask, which that constructor never
 * touches.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Pts
{
    /// <remarks/>
    [SerializableAttribute()]
    public class Tb_r_PtScoreDetailRate
    {
        private int batchIDField;
        private int courseIDField;
        private string universityCodeField;
        /// <summary>
        /// TotalScore, PassScore and AdjustScore are whole numbers, and nothing here checks that
        /// PassScore is at most TotalScore.
        /// </summary>
        private int totalScoreField;
        private int passScoreField;
        private int adjustScoreField;
        /// <summary>
        /// Each RelRate value is an int and each matching AbsRate value a decimal. Nothing here
        /// converts one to the other, checks that the RelRate values add up to any total, or keeps
        /// a pair consistent when one of them changes.
        /// </summary>
        private int relRateOlHwField;
        private int relRateOffHwField;
        private decimal absRateOlHwField;
        private decimal absRateOffHwField;
        /// <summary>
        /// Status is a plain int with no defined values here, and no member of this class reads it.
        /// </summary>
        private int statusField;
        private System.DateTime lastRateDateField;
        private System.DateTime lastComputeDateField;
        private int relRatePointScoreField;
        /// <summary>
        /// The Max fields sit beside their RelRate counterparts but are stored independently. No
        /// getter caps a score against them, so any clamping happens in the caller.
        /// </summary>
        private int pointScoreMaxField;
        private int relRateOtherField;
        private int relRatePS_OnLineTimeField;
        private int pS_OnLineTimeMaxField;
        private int relRatePS_CwClickField;
        private int pS_CwClickMaxField;
        private int relRatePS_ForumField;
        private int pS_ForumMaxField;
        private decimal absRateOtherField;
        /// <summary>
        /// CalByTotalPointScore is an int rather than a bool; its meaning is by value, and nothing
        /// limits it to 0 and 1.
        /// </summary>
        private int calByTotalPointScoreField;

        /// <summary>
        /// Starts as false, and neither constructor sets it, so it stays false until HasComputeTask
        /// is assigned. This holds even when the full constructor receives a nonzero
        /// haveComputeTask; the two members do not update each other.
        /// </summary>
        private bool hasComputeTaskField = false;

        /// <summary>
        /// These three fields lack the Field suffix and share names with constructor parameters,
        /// which is why the constructor must write them through this.
        /// </summary>
        private int haveComputeTask;
        private int haveExportTask;
        private int exportstatus;

        /// <summary>
        /// Leaves every field at its default: 0 for integers and decimals, null for UniversityCode,
        /// DateTime.MinValue for both dates and false for hasComputeTaskField.
        /// </summary>
        public Tb_r_PtScoreDetailRate()
        {
        }

        /// <summary>
        /// Copies the arguments into their fields in order, without validation. Long runs of int
        /// parameters, such as relRatePS_OnLineTime through pS_ForumMax, let a swapped pair compile
        /// silently; named arguments keep each value in its own field.
        /// </summary>
        public Tb_r_PtScoreDetailRate( int batchID, int courseID, string universityCode, int totalScore, int passScore, 
            int adjustScore, int relRateOlHw, int relRateOffHw, decimal absRateOlHw, decimal absRateOffHw, int status, 
            System.DateTime lastRateDate, System.DateTime lastComputeDate, int relRatePointScore, int pointScoreMax, 
            int relRateOther, int relRatePS_OnLineTime, int pS_OnLineTimeMax, int relRatePS_CwClick, int pS_CwClickMax, 
            int relRatePS_Forum, int pS_ForumMax, decimal absRateOther, int calByTotalPointScore, int haveComputeTask, 
            int haveExportTask, int exportstatus)
        {
            this.batchIDField = batchID;
            this.courseIDField = courseID;
            this.universityCodeField = universityCode;
            this.totalScoreField = totalScore;
            this.passScoreField = passScore;
            this.adjustScoreField = adjustScore;
            this.relRateOlHwField = relRateOlHw;
            this.relRateOffHwField = relRateOffHw;
            // The decimal AbsRate arguments are stored exactly as passed; no rounding or scale is
            // applied.
            this.absRateOlHwField = absRateOlHw;
            this.absRateOffHwField = absRateOffHw;
            this.statusField = status;
            // The caller supplies LastRateDate and LastComputeDate; neither is stamped with the
            // current time here.
            this.lastRateDateField = lastRateDate;
            this.lastComputeDateField = lastComputeDate;
            this.relRatePointScoreField = relRatePointScore;
            this.pointScoreMaxField = pointScoreMax;
            this.relRateOtherField = relRateOther;
            this.relRatePS_OnLineTimeField = relRatePS_OnLineTime;
            this.pS_OnLineTimeMaxField = pS_OnLineTimeMax;
            this.relRatePS_CwClickField = relRatePS_CwClick;
            this.pS_CwClickMaxField = pS_CwClickMax;
            this.relRatePS_ForumField = relRatePS_Forum;
            this.pS_ForumMaxField = pS_ForumMax;
            this.absRateOtherField = absRateOther;
            this.calByTotalPointScoreField = calByTotalPointScore;
            // With this., the left side is the field. Without it, the parameter of the same name
            // would be assigned to itself and the field would stay 0.
            this.haveComputeTask = haveComputeTask;
            this.haveExportTask = haveExportTask;
            this.exportstatus = exportstatus;
        }

        /// <remarks/>
        public int BatchID
        {
            get
            {
                return this.batchIDField;
            }
            set
            {
                this.batchIDField = value;
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        public string UniversityCode
        {
            get
            {
                return this.universityCodeField;
            }
            set
            {
                this.universityCodeField = value;
            }
        }

        /// <remarks/>
        public int TotalScore
        {
            get
            {
                return this.totalScoreField;
            }
            set
            {
                this.totalScoreField = value;
            }
        }

        /// <remarks/>
        public int PassScore
        {
            get
            {
                return this.passScoreField;
            }
            set
            {
                this.passScoreField = value;
            }
        }

        /// <remarks/>
        public int AdjustScore
        {
            get
            {
                return this.adjustScoreField;
            }
            set
            {
                this.adjustScoreField = value;
            }
        }

        /// <remarks/>
        public int RelRateOlHw
        {
            get
            {
                return this.relRateOlHwField;
            }
            set
            {
                this.relRateOlHwField = value;
            }
        }

        /// <remarks/>
        public int RelRateOffHw
        {
            get
            {
                return this.relRateOffHwField;
            }
            set
            {
                this.relRateOffHwField = value;
            }
        }

        /// <remarks/>
        public decimal AbsRateOlHw
        {
            get
            {
                return this.absRateOlHwField;
            }
            set
            {
                this.absRateOlHwField = value;
            }
        }

        /// <remarks/>
        public decimal AbsRateOffHw
        {
            get
            {
                return this.absRateOffHwField;
            }
            set
            {
                this.absRateOffHwField = value;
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
        public System.DateTime LastRateDate
        {
            get
            {
                return this.lastRateDateField;
            }
            set
            {
                this.lastRateDateField = value;
            }
        }

        /// <remarks/>
        public System.DateTime LastComputeDate
        {
            get
            {
                return this.lastComputeDateField;
            }
            set
            {
                this.lastComputeDateField = value;
            }
        }

        /// <remarks/>
        public bool HasComputeTask
        {
            // Reads only the bool field and does not look at HaveComputeTask, so a caller that
            // checks one will not see a value stored in the other.
            get
            {
                return this.hasComputeTaskField;
            }
            set
            {
                this.hasComputeTaskField = value;
            }
        }

        /// <remarks/>
        public int RelRatePointScore
        {
            get
            {
                return this.relRatePointScoreField;
            }
            set
            {
                this.relRatePointScoreField = value;
            }
        }

        /// <remarks/>
        public int PointScoreMax
        {
            get
            {
                return this.pointScoreMaxField;
            }
            set
            {
                this.pointScoreMaxField = value;
            }
        }

        /// <remarks/>
        public int RelRateOther
        {
            get
            {
                return this.relRateOtherField;
            }
            set
            {
                this.relRateOtherField = value;
            }
        }

        /// <remarks/>
        public int RelRatePS_OnLineTime
        {
            get
            {
                return this.relRatePS_OnLineTimeField;
            }
            set
            {
                this.relRatePS_OnLineTimeField = value;
            }
        }

        /// <remarks/>
        public int PS_OnLineTimeMax
        {
            get
            {
                return this.pS_OnLineTimeMaxField;
            }
            set
            {
                this.pS_OnLineTimeMaxField = value;
            }
        }

        /// <remarks/>
        public int RelRatePS_CwClick
        {
            get
            {
                return this.relRatePS_CwClickField;
            }
            set
            {
                this.relRatePS_CwClickField = value;
            }
        }

        /// <remarks/>
        public int PS_CwClickMax
        {
            get
            {
                return this.pS_CwClickMaxField;
            }
            set
            {
                this.pS_CwClickMaxField = value;
            }
        }

        /// <remarks/>
        public int RelRatePS_Forum
        {
            get
            {
                return this.relRatePS_ForumField;
            }
            set
            {
                this.relRatePS_ForumField = value;
            }
        }

        /// <remarks/>
        public int PS_ForumMax
        {
            get
            {
                return this.pS_ForumMaxField;
            }
            set
            {
                this.pS_ForumMaxField = value;
            }
        }

        /// <remarks/>
        public decimal AbsRateOther
        {
            get
            {
                return this.absRateOtherField;
            }
            set
            {
                this.absRateOtherField = value;
            }
        }

        /// <remarks/>
        public int CalByTotalPointScore
        {
            get
            {
                return this.calByTotalPointScoreField;
            }
            set
            {
                this.calByTotalPointScoreField = value;
            }
        }

        /// <remarks/>
        public int HaveComputeTask
        {
            // HaveComputeTask, HaveExportTask and Exportstatus are ints supplied by the full
            // constructor or by setters; nothing here relates Exportstatus to HaveExportTask.
            get
            {
                return this.haveComputeTask;
            }
            set
            {
                this.haveComputeTask = value;
            }
        }

        /// <remarks/>
        public int HaveExportTask
        {
            get
            {
                return this.haveExportTask;
            }
            set
            {
                this.haveExportTask = value;
            }
        }

        /// <remarks/>
        public int Exportstatus
        {
            // Case-sensitive, name-based mapping must match the spelling Exportstatus, with a
            // lowercase s, exactly.
            get
            {
                return this.exportstatus;
            }
            set
            {
                this.exportstatus = value;
            }
        }
    }
}
