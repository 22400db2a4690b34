/*
 * Reads product lists as DataTables from the Oracle data layer by university code and product type
 * code. Convenience overloads fix the type code ("001" for newest, "002" for recommended) and
 * default the top size to 24. The recommended path can also filter by terminal type, using a
 * course value from LmsUserRequestLogLogic, and can pass the result through
 * ProductLogic.ChangeImageURLToHttpURL.
 */
using TALRENIX.LMS.DataAccess.Oracle.ElectronicCommerce;
using System.Data;

namespace TALRENIX.LMS.BusinessLogic.ElectronicCommerce
{
    public class ProductTypeLogic
    {
        ProductTypeDataAccess productTypeDataAccess = new ProductTypeDataAccess();
        ProductLogic productLogic = new ProductLogic();

        public DataTable GetProductListbyUniversityCodeandType(string UniversityCode,string ProductTypeCode, int topSize)
        {
            return productTypeDataAccess.GetProductListbyUniversityCodeandType(UniversityCode, ProductTypeCode, topSize);
        }

        public DataTable GetNewestProductList(string UniversityCode, int topSize)
        {
            // Newest products are the ones under type code "001".
            return GetProductListbyUniversityCodeandType(UniversityCode, "001", topSize);
        }

        public DataTable GetNewestProductList(string UniversityCode)
        {
            // 24 rows when no size is given; the recommended overload uses the same default.
            return GetNewestProductList(UniversityCode, 24);
        }

        public DataTable GetRecommendProductList(string UniversityCode)
        {
            return GetRecommendProductList(UniversityCode, 24);
        }

        public DataTable GetRecommendProductList(string UniversityCode, int topSize)
        {
            // No terminal filter and no image URL change.
            return GetRecommendProductList(UniversityCode, topSize,null, false);
        }

        public DataTable GetRecommendProductList(string UniversityCode, int topSize, string TerminalType, bool IsChangeImageUrl)
        {
            // Without a terminal type, an empty string goes in the fourth argument and no course
            // lookup is done.
            if (string.IsNullOrEmpty(TerminalType))
                return IsChangeImageUrl ? productLogic.ChangeImageURLToHttpURL(productTypeDataAccess.GetProductListbyUniversityCodeandType(UniversityCode, "002", topSize,"",TerminalType)) : productTypeDataAccess.GetProductListbyUniversityCodeandType(UniversityCode, "002", topSize,"",TerminalType);
            var userRequestLogLogic = new Logging.LmsUserRequestLogLogic();

            // Looks up a course value for this university and terminal to pass as a filter.
            var courseIP = userRequestLogLogic.GetCourseListbyTerminal(UniversityCode, TerminalType);

            // An empty or null lookup result is sent as "0"; IsChangeImageUrl only decides whether
            // the same query result goes through ChangeImageURLToHttpURL.
            return IsChangeImageUrl ? productLogic.ChangeImageURLToHttpURL(productTypeDataAccess.GetProductListbyUniversityCodeandType(UniversityCode, "002", topSize, string.IsNullOrEmpty(courseIP) ? "0" : courseIP, TerminalType)) : productTypeDataAccess.GetProductListbyUniversityCodeandType(UniversityCode, "002", topSize, string.IsNullOrEmpty(courseIP) ? "0" : courseIP, TerminalType);

        }

        public DataTable GetRecommendProductListByChannel(int channelID, int top)
        {
            // Uses the same "002" type code as the recommended lists, filtered by channel instead
            // of university.
            return productTypeDataAccess.GetRecommendProductListByChannel(channelID, "002", top);
        }
    }
}
