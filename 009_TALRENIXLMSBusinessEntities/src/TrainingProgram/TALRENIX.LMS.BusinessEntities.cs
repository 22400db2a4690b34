/*
 * Serializable data holders for an LMS, in three namespaces. The records are a cooperator with
 * contact, login and display fields, a report root entry, a user's privacy template choice, and a
 * friend-search filter. Each class is a set of private fields behind get/set properties, with a
 * parameterless constructor and, for most, one that fills a subset of the fields. Only
 * FriendsCriteria has logic: ToCriteria turns whichever filters are set into a string of AND
 * conditions, with the nickname built into a LIKE pattern.
 */
namespace TALRENIX.LMS.BusinessEntities.TrainingProgram {
    /// <summary>
    /// Holds a cooperator's identity, contact details, login credentials and display assets. The
    /// parameterless constructor leaves every string null and OperateDate at DateTime.MinValue, so
    /// callers must set each property they need.
    /// </summary>
    [System.Serializable]
    public class Ve_cooperator {
        
        private string cooperatorCodeField;
        
        private string cooperatorNameField;
        
        private string cooperatorIntroField;
        
        private string statusField;
        
        private string linkManField;
        
        private string emailField;
        
        private string phoneField;
        
        private string mobilePhoneField;
        
        private string faxField;
        
        private string postCodeField;
        
        private string addressField;
        
        private string operatorField;
        
        /// <summary>
        /// A value type, so it is never null. An unset record carries DateTime.MinValue rather than
        /// an empty marker.
        /// </summary>
        private System.DateTime operateDateField;
        
        private string universityCodeField;
        
        private string loginNameField;
        
        /// <summary>
        /// Stored and returned exactly as assigned. Nothing in this class transforms or checks the
        /// value.
        /// </summary>
        private string passwordField;
        
        /// <summary>
        /// Logo, BjImage and Explain are reachable only through their properties. The full
        /// constructor does not take or set them, so they stay null after it runs.
        /// </summary>
        private string logoField;
        
        private string bjImageField;
        
        private string explainField;

        public Ve_cooperator() {
        }
        
        /// <summary>
        /// The parameter soperator fills the Operator property. Arguments are stored as given, in
        /// the same order as the fields above, with no null or format checks.
        /// </summary>
        public Ve_cooperator(string cooperatorCode, string cooperatorName, string cooperatorIntro, string status, string linkMan, string email, string phone, string mobilePhone, string fax, string postCode, string address, string soperator, System.DateTime operateDate, string universityCode, string loginName, string password) {
            this.cooperatorCodeField = cooperatorCode;
            this.cooperatorNameField = cooperatorName;
            this.cooperatorIntroField = cooperatorIntro;
            this.statusField = status;
            this.linkManField = linkMan;
            this.emailField = email;
            this.phoneField = phone;
            this.mobilePhoneField = mobilePhone;
            this.faxField = fax;
            this.postCodeField = postCode;
            this.addressField = address;
            this.operatorField = soperator;
            this.operateDateField = operateDate;
            this.universityCodeField = universityCode;
            this.loginNameField = loginName;
            this.passwordField = password;
        }
        
        public string CooperatorCode {
            get {
                return this.cooperatorCodeField;
            }
            set {
                this.cooperatorCodeField = value;
            }
        }
        
        public string CooperatorName {
            get {
                return this.cooperatorNameField;
            }
            set {
                this.cooperatorNameField = value;
            }
        }
        
        public string CooperatorIntro {
            get {
                return this.cooperatorIntroField;
            }
            set {
                this.cooperatorIntroField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string LinkMan {
            get {
                return this.linkManField;
            }
            set {
                this.linkManField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string MobilePhone {
            get {
                return this.mobilePhoneField;
            }
            set {
                this.mobilePhoneField = value;
            }
        }
        
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string PostCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        public System.DateTime OperateDate {
            get {
                return this.operateDateField;
            }
            set {
                this.operateDateField = value;
            }
        }
        
        public string UniversityCode {
            get {
                return this.universityCodeField;
            }
            set {
                this.universityCodeField = value;
            }
        }
        
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string Logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        public string BjImage {
            get {
                return this.bjImageField;
            }
            set {
                this.bjImageField = value;
            }
        }
        
        public string Explain {
            get {
                return this.explainField;
            }
            set {
                this.explainField = value;
            }
        }
    }
}
namespace TALRENIX.LMS.BusinessEntities.LMSReports {
    /// <summary>
    /// One entry in a list of report roots, keyed by a Guid. The parameterless constructor leaves
    /// RootID as Guid.Empty, RootName null, and OrderId and State at 0.
    /// </summary>
    [System.Serializable]
    public class ReportRootList {
        
        private System.Guid rootIDField;
        
        private string rootNameField;
        
        /// <summary>
        /// Plain int with no range check. Any ordering by it, or meaning given to particular
        /// values, belongs to the code that reads these entries.
        /// </summary>
        private int orderIdField;
        
        private int stateField;
        
        public ReportRootList() {
        }
        
        /// <summary>
        /// Copies all four values straight into the fields. This is the only way, besides the
        /// setters, to give RootID a non-empty Guid.
        /// </summary>
        public ReportRootList(System.Guid rootID, string rootName, int orderId, int state) {
            this.rootIDField = rootID;
            this.rootNameField = rootName;
            this.orderIdField = orderId;
            this.stateField = state;
        }
        
        public System.Guid RootID {
            get {
                return this.rootIDField;
            }
            set {
                this.rootIDField = value;
            }
        }
        
        public string RootName {
            get {
                return this.rootNameField;
            }
            set {
                this.rootNameField = value;
            }
        }
        
        public int OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public int State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
    }
}

namespace TALRENIX.LMS.BusinessEntities.Interactive {
    /// <summary>
    /// Links a user to a privacy template by numeric IDs. The constructor sets only the IDs and the
    /// flag, so TemplateName stays null until it is assigned through its property.
    /// </summary>
    [System.Serializable]
    public class UserPrivacy {
        
        private string templateNameField;
        
        private int iDField;
        
        private int userIDField;
        
        private int templateIDField;
        
        /// <summary>
        /// Kept as a byte rather than a bool, so it can hold any value from 0 to 255. This class
        /// does not limit it to 0 and 1.
        /// </summary>
        private byte isPublicField;
        
        /// <summary>
        /// Not covered by the constructor or by any of the ID fields. It is a separate value for
        /// callers to fill in.
        /// </summary>
        public string TemplateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        public UserPrivacy() {
        }
        
        public UserPrivacy(int iD, int userID, int templateID, byte isPublic) {
            this.iDField = iD;
            this.userIDField = userID;
            this.templateIDField = templateID;
            this.isPublicField = isPublic;
        }
        
        public int ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        public int TemplateID {
            get {
                return this.templateIDField;
            }
            set {
                this.templateIDField = value;
            }
        }
        
        public byte IsPublic {
            get {
                return this.isPublicField;
            }
            set {
                this.isPublicField = value;
            }
        }
    }

    /// <summary>
    /// Search filter for friend records. Every numeric field is nullable so that "not given" can
    /// differ from a real value, and ToCriteria decides per field which values count as unset.
    /// </summary>
    [System.Serializable]
    public class FriendsCriteria {
        
        private System.Nullable<int> userIDField;
        
        /// <summary>
        /// Backs the FriendsGroupID property and appears in the generated text under that name.
        /// </summary>
        private System.Nullable<int> friendsGropuIDField;
        
        private System.Nullable<int> statusField;
        
        private string friendsNickNameField;
        
        public System.Nullable<int> UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        public System.Nullable<int> FriendsGroupID {
            get {
                return this.friendsGropuIDField;
            }
            set {
                this.friendsGropuIDField = value;
            }
        }
        
        public System.Nullable<int> Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string FriendsNickName {
            get {
                return this.friendsNickNameField;
            }
            set {
                this.friendsNickNameField = value;
            }
        }
        
        /// <summary>
        /// Appends one " AND ..." clause per active filter, each with a leading space and AND, in
        /// the fixed order UserID, FriendsGroupID, Status, nickname. For example, UserID=5,
        /// Status=0 and nickname O'Brien give " AND UserID=5 AND Status=0 AND FriendsNickName like
        /// '%O''Brien%'".
        /// </summary>
        public string ToCriteria() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // With a nullable int, null != 0 evaluates to true, so the explicit null test is what
            // drops null. The != 0 test then also drops 0, making 0 mean "no user filter". The
            // group ID is handled the same way.
            if (userIDField != null && userIDField != 0)
                sb.Append(" AND UserID=" + userIDField.ToString());
            if (friendsGropuIDField != null && friendsGropuIDField != 0)
                sb.Append(" AND FriendsGroupID=" + friendsGropuIDField.ToString());
            // Unlike the two IDs, only null is skipped here. Status=0 is a real filter and
            // produces " AND Status=0".
            if (statusField != null)
                sb.Append(" AND Status=" + statusField.ToString());
            // Empty and null nicknames are skipped. Each single quote is doubled so it stays
            // inside the quoted literal. The value is wrapped in % on both sides, so it matches
            // any nickname containing the text, and any % or _ in the input is passed through
            // unchanged.
            if (!string.IsNullOrEmpty(friendsNickNameField))
                sb.Append(" AND FriendsNickName like '%" + friendsNickNameField.Replace("'", "''") + "%'");
            // Returns an empty string, not null, when no filter is set.
            return sb.ToString();
        }
        
        public FriendsCriteria() {
        }
    }
}
