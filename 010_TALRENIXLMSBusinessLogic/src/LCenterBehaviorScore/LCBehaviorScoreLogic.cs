/*
 * Imports behavior scores from one worksheet of an Excel file into the database and returns the
 * count the batch insert reports.
 */
using System.Data;

using TALRENIX.LMS.DataAccess.SQLServer.LCenterBehaviorScore;
using TALRENIX.LMS.DataAccess.Excel;

namespace TALRENIX.LMS.BusinessLogic.LCenterBehaviorScore
{
    public class LCBehaviorScoreLogic
    {
        public int ImportLCScoreFromExcelFile(string fileName, string sheetName, string userName)
        {
            ExcelDataAccess excelDal = new ExcelDataAccess();
            LCenterBehaviorScoreDataAccess bScoreDal = new LCenterBehaviorScoreDataAccess();
            DataTable bScoreTable = excelDal.ImportDataTable(fileName, sheetName);
            int repeatOrCodeNotExitsCount;
            // If the sheet yields no table, the method returns 0 without a database call.
            // Otherwise the out count of repeated or unmatched codes is dropped.
            if(null != bScoreTable)
            {
                return bScoreDal.AddLCScoreBatch(fileName, bScoreTable, userName, out repeatOrCodeNotExitsCount);
            }
            else
            {
                return 0;
            }
          
        }

    }
}
