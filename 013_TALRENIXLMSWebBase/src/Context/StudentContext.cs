/*
 * Exposes the current user's data as a student view: every property reads
 * UserContext.CurrentUserContext at the moment it is accessed, and CurrentStudentContext hands out
 * one shared static instance that holds no state of its own.
 */
using System; 

using TALRENIX.LMS.WebBase.Context;

using TALRENIX.LMS.BusinessEntities.User;  

using TALRENIX.LMS.BusinessEntities.Security;

namespace TALRENIX.LMS.WebBase.Context
{ 
    [Serializable]
    public class StudentContext :   IStudentContext, IUserContext
    { 
        private static IStudentContext S_StudentContext = new StudentContext();

        #region Public Property 
        
        public TALRENIX.LMS.BusinessEntities.User.StudentBaseInfo StudentBaseInfo
        {
            // Explicit cast, so this throws InvalidCastException when the current user's info is
            // not a StudentBaseInfo, and it yields null when UserInfo is null.
            get { return (StudentBaseInfo)this.UserInfo; }
        }
        public TALRENIX.LMS.BusinessEntities.User.UserInfo UserInfo
        {
            get { return UserContext.CurrentUserContext.UserInfo; }
        }
        public IEnvironment CurrentEnvironment
        {
            get { return UserContext.CurrentUserContext.CurrentEnvironment; }
        }
        public IEnvironment[] Environments
        {
            get { return UserContext.CurrentUserContext.Environments; }
        }
        public bool IsStudent
        {
            get { return UserContext.CurrentUserContext.IsStudent; }
        }
        public bool IsTeacher
        {
            get { return UserContext.CurrentUserContext.IsTeacher; }
        }
        #endregion

        #region Public Static Property 
        public static IStudentContext CurrentStudentContext
        {
            get { return S_StudentContext; }
        } 
        #endregion

    }
} 
