/*
 * Signals that a teacher has no chosen course. The parameterless form uses the resource text
 * unformatted, and every constructor chains down to Exception(message, inner).
 */
namespace TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions
{
    using System;
    using TALRENIX.LMS.BusinessLogic.TeacherCourse.Resources;

    public class TeacherNotHasAnyChooseCourse : Exception
    {
        public TeacherNotHasAnyChooseCourse()
            : this(ExceptionResource.TeacherNotHasAnyChooseCourse)
        {
        }

        public TeacherNotHasAnyChooseCourse(String message)
            : this(message, null)
        {
        }

        public TeacherNotHasAnyChooseCourse(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
