/*
 * Maps one row of the user-function link table into an object that ties a user to a function and
 * its function group, with the creator and creation time. ConvertDataRowToUserFunction builds an
 * instance column by column from a DataRow. The DefaultKeyName and KeyValue overrides expose
 * UserFunctionID as the primary key to the AbstractReportPk base type, so generic code can read or
 * set the key without knowing this class.
 */
using System;

namespace TALRENIX.LMS.BusinessEntities.Security
{
    /// <summary>
    /// 用户功能关联（表Site_UserFunction）
    /// </summary>
    [Serializable]
    public class UserFunction : AbstractReportPk
    {
        // UserFunctionID
        private int userFunctionIDField;

        // UserID
        private int userIDField;

        // FunctionGroupID
        private int functionGroupIDField;

        // FunctionID
        private int functionIDField;

        // Creator
        private string creatorField;

        // CreateTime
        private DateTime createTimeField;

        /// <summary>
        /// 用户功能关联ID
        /// </summary>
        public int UserFunctionID
        {
            get { return this.userFunctionIDField; }
            set { this.userFunctionIDField = value; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID
        {
            get { return this.userIDField; }
            set { this.userIDField = value; }
        }

        /// <summary>
        /// 功能组ID
        /// </summary>
        public int FunctionGroupID
        {
            get { return this.functionGroupIDField; }
            set { this.functionGroupIDField = value; }
        }

        /// <summary>
        /// 功能ID
        /// </summary>
        public int FunctionID
        {
            get { return this.functionIDField; }
            set { this.functionIDField = value; }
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
        public DateTime CreateTime
        {
            get { return this.createTimeField; }
            set { this.createTimeField = value; }
        }

        /// <summary>
        /// 数据行转换为用户功能关联对象
        /// </summary>
        public static UserFunction ConvertDataRowToUserFunction(System.Data.DataRow row)
        {
            UserFunction r = new UserFunction();
            // Unboxing casts need the column to hold exactly an int. A DBNull value or another
            // numeric type such as long throws InvalidCastException, and a missing column name
            // makes the DataRow indexer throw ArgumentException.
            r.UserFunctionID = (int)row["UserFunctionID"];
            r.UserID = (int)row["UserID"];
            r.FunctionGroupID = (int)row["FunctionGroupID"];
            r.FunctionID = (int)row["FunctionID"];
            // Unlike the int and DateTime columns, a DBNull creator becomes null through the as
            // cast instead of throwing.
            r.Creator = row["Creator"] as string;
            r.CreateTime = (DateTime)row["CreateTime"];
            return r;
        }

        /// <summary>
        /// 获取对应PK的字段名
        /// </summary>
        public override string DefaultKeyName
        {
            get { return "UserFunctionID"; }
        }

        /// <summary>
        /// PK
        /// </summary>
        public override object KeyValue
        {
            get { return UserFunctionID; }
            // Setting the key needs a boxed int: null throws NullReferenceException, and a boxed
            // long or string throws InvalidCastException.
            set { UserFunctionID = (int)value; }
        }
    }
}
