/*
 * Describes one scheduled chat session as a serializable record: a title and description,
 * scheduling numbers, codes, audit names and times, and notice flags, all held in private fields
 * behind plain properties. It can be built empty and filled through setters, or filled at once by
 * the long positional constructor. Four read-only properties derive state from the stored values
 * and the local clock. EndTime and BookEndTime add minutes to BeginTime, and CanBooking and
 * CanCancelBooking compare those times with DateTime.Now, with CanBooking also rejecting a Status
 * of -1. None of the derived values is stored, so they change as the clock moves.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Chat
{
    /// <remarks/>
    [SerializableAttribute()]
    public class Tb_e_ChatPlan
    {
        /// <summary>
        /// Leaves every field at its default or initializer value: 0 for integers, null for
        /// strings, false for the two flags and DateTime.MinValue for the times.
        /// </summary>
        public Tb_e_ChatPlan()
        { }

        /// <summary>
        /// Copies each argument into its matching field with no validation. The many adjacent int
        /// and DateTime parameters are positional, so passing two of them in swapped order still
        /// compiles and stores the wrong values; named arguments keep each value in its own field.
        /// </summary>
        public Tb_e_ChatPlan(int chatPlanID, string chatTitle, string chatDescription, int isBooking, 
            int status, DateTime sendTime, DateTime beginTime, int chatSpan, int preMinutes, 
            int minBookingNum, int chatCycle, int cycleDays, int preJoinTime, int notJoinTime, 
            string chatTypeCode, string chatRoomCode, int courseID, string createMan, DateTime createTime,
            string updateMan, DateTime updateTime, string sendMan, int isRecording, int noticeForCreate, 
            int noticeForCancle, bool smsNoticeBefore, bool emailNoticeBefore )
        {
            // Field initializers such as beginTimeField = DateTime.MinValue run before this body,
            // so with this constructor the arguments always overwrite them.
            this.chatPlanIDField = chatPlanID;
            this.chatTitleField = chatTitle;
            this.chatDescriptionField = chatDescription;
            this.isBookingField = isBooking;
            this.statusField = status;
            this.sendTimeField = sendTime;
            this.beginTimeField = beginTime;
            this.chatSpanField = chatSpan;
            this.preMinutesField = preMinutes;
            this.minBookingNumField = minBookingNum;
            this.chatCycleField = chatCycle;
            this.cycleDaysField = cycleDays;
            this.preJoinTimeField = preJoinTime;
            this.notJoinTimeField = notJoinTime;
            this.chatTypeCodeField = chatTypeCode;
            this.chatRoomCodeField = chatRoomCode;
            this.courseIDField = courseID;
            this.createManField = createMan;
            this.createTimeField = createTime;
            this.updateManField = updateMan;
            this.updateTimeField = updateTime;
            this.sendManField = sendMan;
            this.isRecordingField = isRecording;
            this.noticeForCreateField = noticeForCreate;
            this.noticeForCancleField = noticeForCancle;
            this.smsNoticeBeforeField = smsNoticeBefore;
            this.emailNoticeBeforeField = emailNoticeBefore;
        }


        /// <summary>
        /// Because the class is marked Serializable, formatters that honour that attribute store
        /// these private fields by name. Renaming or retyping a field changes the serialized shape,
        /// while the computed properties below have no field and are not stored.
        /// </summary>
        private int chatPlanIDField;

        private string chatTitleField;

        private string chatDescriptionField;

        private int isBookingField;

        private int statusField;

        private DateTime sendTimeField;

        /// <summary>
        /// DateTime.MinValue is also the type's default, so this initializer does not change the
        /// starting value. With BeginTime left at MinValue, BookEndTime and EndTime add minutes to
        /// the earliest representable time, and a negative total makes AddMinutes throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private DateTime beginTimeField = DateTime.MinValue;

        private int chatSpanField;

        /// <summary>
        /// The getters below count both PreMinutes and ChatSpan in minutes; PreMinutes is
        /// subtracted from the session length to place the booking cutoff.
        /// </summary>
        private int preMinutesField;

        private int minBookingNumField;

        private int chatCycleField;

        private int cycleDaysField;

        private int preJoinTimeField = 0;

        private int notJoinTimeField;

        private string chatTypeCodeField;

        private string chatRoomCodeField;

        private int courseIDField;

        private string createManField;

        private DateTime createTimeField;

        private string updateManField;

        private DateTime updateTimeField;

        private string sendManField;

        private int isRecordingField;

        private int noticeForCreateField;

        private int noticeForCancleField;

        /// <summary>
        /// These two are the only flags typed bool. IsBooking, IsRecording, NoticeForCreate and
        /// NoticeForCancle are int, so their meaning is by value, not true/false, and nothing here
        /// limits them to 0 and 1.
        /// </summary>
        private bool smsNoticeBeforeField;

        private bool emailNoticeBeforeField;

        /// <remarks/>
        public int ChatPlanID
        {
            get
            {
                return this.chatPlanIDField;
            }
            set
            {
                this.chatPlanIDField = value;
            }
        }

        /// <remarks/>
        public string ChatTitle
        {
            get
            {
                return this.chatTitleField;
            }
            set
            {
                this.chatTitleField = value;
            }
        }

        /// <remarks/>
        public string ChatDescription
        {
            get
            {
                return this.chatDescriptionField;
            }
            set
            {
                this.chatDescriptionField = value;
            }
        }

        /// <remarks/>
        public int IsBooking
        {
            get
            {
                return this.isBookingField;
            }
            set
            {
                this.isBookingField = value;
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
        public System.DateTime SendTime
        {
            get
            {
                return this.sendTimeField;
            }
            set
            {
                this.sendTimeField = value;
            }
        }

        /// <remarks/>
        public DateTime BeginTime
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
        public int ChatSpan
        {
            get
            {
                return this.chatSpanField;
            }
            set
            {
                this.chatSpanField = value;
            }
        }

        /// <remarks/>
        public int PreMinutes
        {
            get
            {
                return this.preMinutesField;
            }
            set
            {
                this.preMinutesField = value;
            }
        }

        /// <remarks/>
        public int MinBookingNum
        {
            get
            {
                return this.minBookingNumField;
            }
            set
            {
                this.minBookingNumField = value;
            }
        }

        /// <remarks/>
        public int ChatCycle
        {
            get
            {
                return this.chatCycleField;
            }
            set
            {
                this.chatCycleField = value;
            }
        }

        /// <remarks/>
        public int CycleDays
        {
            get
            {
                return this.cycleDaysField;
            }
            set
            {
                this.cycleDaysField = value;
            }
        }

        /// <remarks/>
        public int PreJoinTime
        {
            get
            {
                return this.preJoinTimeField;
            }
            set
            {
                this.preJoinTimeField = value;
            }
        }

        /// <remarks/>
        public int NotJoinTime
        {
            get
            {
                return this.notJoinTimeField;
            }
            set
            {
                this.notJoinTimeField = value;
            }
        }

        /// <remarks/>
        public string ChatTypeCode
        {
            get
            {
                return this.chatTypeCodeField;
            }
            set
            {
                this.chatTypeCodeField = value;
            }
        }

        /// <remarks/>
        public string ChatRoomCode
        {
            get
            {
                return this.chatRoomCodeField;
            }
            set
            {
                this.chatRoomCodeField = value;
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

        /// <remarks/>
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

        /// <remarks/>
        public string UpdateMan
        {
            get
            {
                return this.updateManField;
            }
            set
            {
                this.updateManField = value;
            }
        }

        /// <remarks/>
        public System.DateTime UpdateTime
        {
            get
            {
                return this.updateTimeField;
            }
            set
            {
                this.updateTimeField = value;
            }
        }

        /// <remarks/>
        public string SendMan
        {
            get
            {
                return this.sendManField;
            }
            set
            {
                this.sendManField = value;
            }
        }

        /// <remarks/>
        public int IsRecording
        {
            get
            {
                return this.isRecordingField;
            }
            set
            {
                this.isRecordingField = value;
            }
        }

        /// <remarks/>
        public int NoticeForCreate
        {
            get
            {
                return this.noticeForCreateField;
            }
            set
            {
                this.noticeForCreateField = value;
            }
        }

        /// <remarks/>
        public int NoticeForCancle
        {
            get
            {
                return this.noticeForCancleField;
            }
            set
            {
                this.noticeForCancleField = value;
            }
        }

        /// <remarks/>
        public bool SmsNoticeBefore
        {
            get
            {
                return this.smsNoticeBeforeField;
            }
            set
            {
                this.smsNoticeBeforeField = value;
            }
        }

        /// <remarks/>
        public bool EmailNoticeBefore
        {
            get
            {
                return this.emailNoticeBeforeField;
            }
            set
            {
                this.emailNoticeBeforeField = value;
            }
        }

        /// <summary>
        /// 预订截时间
        /// </summary>
        public DateTime BookEndTime
        {
            get
            {
                // Counts ChatSpan minus PreMinutes minutes from BeginTime. Example: BeginTime
                // 10:00, ChatSpan 60 and PreMinutes 15 give 10:45. A PreMinutes larger than
                // ChatSpan moves the cutoff before BeginTime, and a negative PreMinutes moves it
                // after EndTime.
                return this.BeginTime.AddMinutes(this.ChatSpan - this.PreMinutes);
            }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                // The session end is BeginTime plus ChatSpan minutes; in the 10:00 and 60 example
                // this is 11:00. A ChatSpan of 0 makes EndTime equal to BeginTime.
                return this.BeginTime.AddMinutes(this.ChatSpan);
            }
        }


          /// <summary>
        /// 是否可以预定
        /// </summary>
        public bool CanBooking
        {
            get
            {
                // A Status of -1 closes booking regardless of the times; every other Status value,
                // including 0, falls through to the clock checks.
                if (this.Status == -1) return false;
                // DateTime.Now is local time and the comparison ignores DateTime.Kind, so stored
                // times are treated as local. In the 10:00/60/15 example, booking is refused after
                // 10:45; at exactly 10:45 the less-than test is false, so booking is still
                // allowed.
                if (this.BookEndTime < DateTime.Now) return false;
                // When PreMinutes is zero or positive, BookEndTime is never later than EndTime.
                // This check therefore rejects a case the previous line let through only when
                // PreMinutes is negative and the cutoff falls after the session end.
                if (this.EndTime < DateTime.Now) return false;
                return true;
            }
        }

        /// <summary>
        /// 是否可以取消预定
        /// </summary>
        public bool CanCancelBooking
        {
            get
            {
                // Cancelling ignores Status and the booking cutoff and stays allowed until EndTime
                // passes. In the 10:00/60 example a booking can still be cancelled at 10:50, after
                // booking itself closed at 10:45.
                if (this.EndTime < DateTime.Now) return false;
                return true;
            }
        }
    }
}
