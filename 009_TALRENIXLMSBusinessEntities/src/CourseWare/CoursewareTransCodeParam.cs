/*
 * Describes one transcoding target for courseware: a format code, a media format, a watermark
 * value, an encoding width and a stream rate, each stored as given. Rs_e_Courseware keeps a list
 * of these, so one courseware item can carry several targets.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.CourseWare
{
    [System.Serializable]
    public class CoursewareTransCodeParam
    {

        private string transcodeFormatCode;
        private string mediaFormat;
        private int watermark;
        /// <summary>
        /// The width is an Int64 (long), while the watermark and stream rate are int;
        /// Rs_e_Courseware uses the same types for its matching single values.
        /// </summary>
        private Int64 encodescreenwidth;
        private int encodestream;
		#region 属性设置
		/// <summary>
		/// 转码格式编码。
		/// </summary>
        public string TranscodeFormatCode
		{
            get { return this.transcodeFormatCode; }
            set { this.transcodeFormatCode = value; }
		}
		/// <summary>
		/// 媒体格式。
		/// </summary>
        public string MediaFormat
		{
            get { return this.mediaFormat; }
            set { this.mediaFormat = value; }
		}
        /// <summary>
        /// 媒体平台水印描述
        /// </summary>
        public int Watermark
        {
            get { return this.watermark; }
            set { this.watermark = value; }
        }
        /// <summary>
        /// 媒体平台编码宽度描述
        /// </summary>
        public System.Int64  Encodescreenwidth
        {
            get { return this.encodescreenwidth; }
            set { this.encodescreenwidth = value; }
        }
        /// <summary>
        /// 媒体平台给视频转码码率描述
        /// </summary>
        public int  Encodestream
        {
            get { return this.encodestream; }
            set { this.encodestream = value; }
        }
		#endregion 

        public CoursewareTransCodeParam()
        {

        }
    }
}
