/*
 * Models a survey template as a serializable record. It holds an identity and name, a target
 * object type code, a lifecycle status, and creator plus creation time. It also has three int
 * switches, for repeat participation, result viewing and an extra "other" option with its own
 * title. Values go in through the ten-argument constructor or the setters and come out unchanged,
 * and setting one property never changes another.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Evaluation
{
    /// <summary>
    /// 调查模板
    /// </summary>
    [Serializable]
    public class Evaluation_e_Plate
    {
        #region 字段
        private int plateIDField;

        private string plateNameField;

        /// <summary>
        /// Stored as a string code rather than an int ID; this class keeps no list of allowed
        /// codes.
        /// </summary>
        private string objTypeCodeField;

        /// <summary>
        /// Status follows the property's documented 0/1/2 scheme, but any int is accepted; the
        /// empty constructor yields 0.
        /// </summary>
        private int statusField;

        /// <summary>
        /// Repeat and ViewResult are int switches with no bool conversion, so callers compare them
        /// against specific integers.
        /// </summary>
        private int repeatField;

        private int viewResultField;

        /// <summary>
        /// Other and OtherTitle are independent fields: setting Other to 0 does not clear
        /// OtherTitle, and a title can exist without the switch set.
        /// </summary>
        private int otherField;

        private string otherTitleField;

        /// <summary>
        /// The creator is stored as a string name, not as an ID.
        /// </summary>
        private string creatorField;

        private System.DateTime createTimeField;
        #endregion

        /// 构造函数
        public Evaluation_e_Plate() { }
        /// 构造函数
        public Evaluation_e_Plate(int plateID, string plateName, string objTypeCode, int status, int repeat, int viewResult, int other, string otherTitle, string creator, System.DateTime createTime)
        {
            // Arguments are assigned in the same order as the field declarations, and none is
            // validated.
            this.plateIDField = plateID;
            this.plateNameField = plateName;
            this.objTypeCodeField = objTypeCode;
            this.statusField = status;
            this.repeatField = repeat;
            this.viewResultField = viewResult;
            this.otherField = other;
            this.otherTitleField = otherTitle;
            this.creatorField = creator;
            this.createTimeField = createTime;
        }

        #region 属性
        /// <summary>
        /// 模板ID
        /// </summary>
        public int PlateID
        {
            get { return this.plateIDField; }
            set { this.plateIDField = value; }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string PlateName
        {
            get { return this.plateNameField; }
            set { this.plateNameField = value; }
        }

        /// <summary>
        /// 应用对象类型
        /// </summary>
        public string ObjTypeCode
        {
            get { return this.objTypeCodeField; }
            set { this.objTypeCodeField = value; }
        }

        /// <summary>
        /// 状态 0-创建中，1有效 2无效
        /// </summary>
        public int Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        /// <summary>
        /// 是否允许重复参与
        /// </summary>
        public int Repeat
        {
            get { return this.repeatField; }
            set { this.repeatField = value; }
        }

        /// <summary>
        /// 是否允许查看结果
        /// </summary>
        public int ViewResult
        {
            get { return this.viewResultField; }
            set { this.viewResultField = value; }
        }

        /// <summary>
        /// 是否有其他选项
        /// </summary>
        public int Other
        {
            get { return this.otherField; }
            set { this.otherField = value; }
        }

        /// <summary>
        /// 其他项标题
        /// </summary>
        public string OtherTitle
        {
            get { return this.otherTitleField; }
            set { this.otherTitleField = value; }
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator
        {
            get { return this.creatorField; }
            set { this.creatorField = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public System.DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }
        #endregion
    }
}
