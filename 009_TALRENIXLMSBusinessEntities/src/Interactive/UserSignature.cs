/*
 * Plain data holder for one signature record: its ID, the owning user's ID, the content text and
 * the time it was last modified. It can be built empty and filled through the properties, or
 * filled at once by the four-argument constructor. It is marked Serializable and checks none of
 * its values.
 */
using System;


namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    [Serializable]
    public class UserSignature
    {
        #region Fields

        private int iDField;
        private int userIDField;
        private string contentField;
        private DateTime modifyTimeField;

        #endregion

        #region Constructors

        public UserSignature()
        {
        }

        /// <summary>
        /// Stores the arguments as given; a null content stays null.
        /// </summary>
        public UserSignature(int iD, int userID, string content, DateTime modifyTime)
        {
            this.iDField = iD;
            this.userIDField = userID;
            this.contentField = content;
            this.modifyTimeField = modifyTime;
        }

        #endregion

        #region Properties

        public int ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }

        public int UserID
        {
            get
            {
                return this.userIDField;
            }
            set
            {
                this.userIDField = value;
            }
        }

        public string Content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentField = value;
            }
        }

        /// <summary>
        /// After the empty constructor, this stays at DateTime.MinValue and both IDs stay 0 until
        /// they are set.
        /// </summary>
        public DateTime ModifyTime
        {
            get
            {
                return this.modifyTimeField;
            }
            set
            {
                this.modifyTimeField = value;
            }
        }

        #endregion
    }
}
