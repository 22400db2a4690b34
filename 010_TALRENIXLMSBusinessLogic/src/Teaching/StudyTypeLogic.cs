/*
 * Maps the four study type codes "01" to "04" to their display names and returns any other code,
 * including null, unchanged.
 */
namespace TALRENIX.LMS.BusinessLogic.Teaching
{
    public class StudyTypeLogic
    {
        public string GetNameByCode(string studyTypeCode)
        {
            string name = studyTypeCode;
            switch (name)
            {
                case "01":
                    return "学历教育";
                case "02":
                    return "职业教育";
                case "03":
                    return "社区教育";
                case "04":
                    return "内部培训";
                default:
                    break;
            }     
            return studyTypeCode;
        }
    }
}
