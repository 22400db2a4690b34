/*
 * Describes one terminal-specific rendition of a courseware item as a serializable record. It
 * links a courseware ID to a terminal type code and carries the transcoding state and description,
 * the address, the encoding settings, the play time, the size and the creator. The
 * fourteen-argument constructor copies every value into its field in the order given, and each
 * property then reads or writes that one field without conversion or validation. With the default
 * constructor, ints and longs start at 0, strings at null and CreateTime at DateTime.MinValue
 * until they are set.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
    //实体对象：课件终端类型关系
    [Serializable]
    public class Rs_r_CoursewareTerminal
    {
        //构造函数：默认构造函数
        public Rs_r_CoursewareTerminal()
        { }
        //构造函数：完全构造函数

        public Rs_r_CoursewareTerminal(int coursewareTerminalID, int coursewareID, string terminalTypeCode,
            int transCodeState, string transCodeDesc, string courseWareUrl, string encodetype, int watermark,
            long encodescreenwidth, int encodestream, long playtime, long courseWareSize, int creatorID, DateTime createTime)
        {
            // Several neighbouring parameters share a type, such as coursewareTerminalID and
            // coursewareID, or playtime and courseWareSize. Passing them in the wrong order
            // compiles without error and silently swaps the values.
            this.coursewareTerminalIDField = coursewareTerminalID;
            this.coursewareIDField = coursewareID;
            this.terminalTypeCodeField = terminalTypeCode;
            this.transCodeStateField = transCodeState;
            this.transCodeDescField = transCodeDesc;
            this.courseWareUrlField = courseWareUrl;
            this.encodetypeField = encodetype;
            this.watermarkField = watermark;
            this.encodescreenwidthField = encodescreenwidth;
            this.encodestreamField = encodestream;
            this.playtimeField = playtime;
            this.courseWareSizeField = courseWareSize;
            this.creatorIDField = creatorID;
            this.createTimeField = createTime;
        }

        //ID
        private int coursewareTerminalIDField;
        public int CoursewareTerminalID
        {
            get { return this.coursewareTerminalIDField; }
            set { this.coursewareTerminalIDField = value; }
        }
        //课件ID
        private int coursewareIDField;
        /// <summary>
        /// CoursewareID refers to the courseware item this rendition belongs to, while
        /// CoursewareTerminalID identifies the relation record itself.
        /// </summary>
        public int CoursewareID
        {
            get { return this.coursewareIDField; }
            set { this.coursewareIDField = value; }
        }
        //终端类型编码
        private string terminalTypeCodeField;
        public string TerminalTypeCode
        {
            get { return this.terminalTypeCodeField; }
            set { this.terminalTypeCodeField = value; }
        }
        //转码状态
        private int transCodeStateField;
        /// <summary>
        /// TransCodeState is a plain int with no codes defined here. TransCodeDesc is stored
        /// separately, so this class does not keep the two in step.
        /// </summary>
        public int TransCodeState
        {
            get { return this.transCodeStateField; }
            set { this.transCodeStateField = value; }
        }
        //转码描述
        private string transCodeDescField;
        public string TransCodeDesc
        {
            get { return this.transCodeDescField; }
            set { this.transCodeDescField = value; }
        }
        //课件地址
        private string courseWareUrlField;
        public string CourseWareUrl
        {
            get { return this.courseWareUrlField; }
            set { this.courseWareUrlField = value; }
        }
        //编码类型
        private string encodetypeField;
        public string Encodetype
        {
            get { return this.encodetypeField; }
            set { this.encodetypeField = value; }
        }
        //水印
        private int watermarkField;
        public int Watermark
        {
            get { return this.watermarkField; }
            set { this.watermarkField = value; }
        }
        //编码屏幕宽度
        private long encodescreenwidthField;
        /// <summary>
        /// Screen width, play time and size are held as long, while the encode stream is an int, so
        /// copying a long value into it needs an explicit cast.
        /// </summary>
        public long Encodescreenwidth
        {
            get { return this.encodescreenwidthField; }
            set { this.encodescreenwidthField = value; }
        }
        //编码码流
        private int encodestreamField;
        public int Encodestream
        {
            get { return this.encodestreamField; }
            set { this.encodestreamField = value; }
        }
        //播放时长
        private long playtimeField;
        public long Playtime
        {
            get { return this.playtimeField; }
            set { this.playtimeField = value; }
        }
        //课件大小
        private long courseWareSizeField;
        public long CourseWareSize
        {
            get { return this.courseWareSizeField; }
            set { this.courseWareSizeField = value; }
        }
        //创建人ID
        private int creatorIDField;
        public int CreatorID
        {
            get { return this.creatorIDField; }
            set { this.creatorIDField = value; }
        }
        //创建时间
        private DateTime createTimeField;
        /// <summary>
        /// CreateTime is stored exactly as passed, with no time zone conversion.
        /// </summary>
        public DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
    }
}
