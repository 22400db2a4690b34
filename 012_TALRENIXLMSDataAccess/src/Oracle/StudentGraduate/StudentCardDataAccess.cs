/*
 * Reads graduate card records from jw_graduate_card_info on Oracle. One overload searches by a
 * student's name and card type with optional identity filters, and the other searches by student
 * code joined to the card-type dictionary. Both build their query into the instance field strSQL
 * and run it through a helper that is closed and disposed inside a using block.
 */
using System.Data;
using System.Data.OracleClient;
using TALRENIX.Oracle.Data;

namespace TALRENIX.LMS.DataAccess.Oracle.StudentGraduate
{
    /// <summary>
    /// 学证信息表数据访问类
    /// </summary>
    public class StudentCardDataAccess
    {
        /// <summary>
        /// Holds the SQL text of the latest call, and each method overwrites it before executing.
        /// </summary>
        private string strSQL = null;

        public DataTable GetStudentCardInfo(string l_sRealName, string l_sOpenStuNO, string l_sCertificateNO,string l_sCardType)
        {
            DataTable l_dtCardInfo = null;
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("RealName", OracleType.VarChar).Value = l_sRealName;
            paras.Add("CardType", OracleType.Number,1).Value = l_sCardType;
            strSQL = " select a.*,b.name sexname from  jw_graduate_card_info a,dic_sex b where "
                + " a.sex=b.sexcode and a.studentname=:RealName and CardType=:CardType ";

            // Empty strings mean a filter was not given. When either number is supplied, a
            // subquery limits StudentCode to student rows with the same real name, reusing the
            // RealName parameter. For example, supplying only a certificate number appends "and
            // StudentCode in (select studentcode from student where realname=:RealName and
            // certificateno=:CertificateNO )".
            if (l_sOpenStuNO != "" || l_sCertificateNO != "")
            {
                strSQL += " and StudentCode in (select studentcode from student where realname=:RealName ";
                if (l_sOpenStuNO != "")
                {
                    paras.Add("OpenStuNO", OracleType.VarChar).Value = l_sOpenStuNO;
                    strSQL += " and openstuno=:OpenStuNO";
                }
                if (l_sCertificateNO != "")
                {
                    paras.Add("CertificateNO", OracleType.VarChar).Value = l_sCertificateNO;
                    strSQL += " and certificateno=:CertificateNO";
                }
                strSQL += " ) ";
            }
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtCardInfo = helper.ExecuteDataTable(CommandType.Text, strSQL, paras);
                helper.CloseDb();
            }
            return l_dtCardInfo;
        }
        public DataTable GetStudentCardInfo(string l_sStudentCode)
        {
            DataTable l_dtCardInfo = null;
            strSQL = " select * from jw_graduate_card_info a inner join DIC_STUDENTCARDTYPE ctype on a.cardtype=ctype.cardtypecode where a.studentcode=:StudentCode";
            OracleParameterCollection paras = new OracleParameterCollection();
            paras.Add("StudentCode", OracleType.VarChar).Value = l_sStudentCode;
            using (OracleHelper helper = new OracleHelper(ConnectionString.OracleConn))
            {
                l_dtCardInfo = helper.ExecuteDataTable(CommandType.Text, strSQL, paras);
                helper.CloseDb();
            }
            return l_dtCardInfo;
        }
    }
}
