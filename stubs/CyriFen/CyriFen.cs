// A small working replacement of the training forum's posts service (CyriFen.asmx), another
// system's server that no file holds and that can't be had here: only the four members that the
// site calls (WebRreferences.CyriFen of part 010), in the shapes that VECenter's CyriFen reads.
// The posts stand in the forum's own database (CyriFen.sql), reached through
// System.Data.SqlClient as the site reaches its own. Posts reads "topics/replies/digests".
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Services;

namespace CyriFen
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class CyriFenWebService : WebService
    {
        /// <summary>
        /// The counts grouped by speciality (1), district (2) or member (3), as columns named
        /// keyName, Posts (written with the separator), PostNum, ReplyNum and BestPostNum.
        /// </summary>
        static DataSet Counts(int groupBy, string keyName, string separator, string specialityID, string quxian)
        {
            DataTable table = new DataTable("Posts");
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["CyriFen"].ConnectionString))
            using (SqlCommand command = new SqlCommand("GetPostCounts", connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddWithValue("@GroupBy", groupBy);
                command.Parameters.AddWithValue("@SpecialityID", (object)specialityID ?? DBNull.Value);
                command.Parameters.AddWithValue("@Quxian", (object)quxian ?? DBNull.Value);
                new SqlDataAdapter(command).Fill(table);
            }
            table.Columns["GroupKey"].ColumnName = keyName;
            table.Columns.Add("Posts", typeof(string));
            foreach (DataRow row in table.Rows)
                row["Posts"] = string.Join(separator, row["PostNum"], row["ReplyNum"], row["BestPostNum"]);
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        [WebMethod]
        public string GetGPClassBBSPosts()
        {
            DataTable table = Counts(1, "specialityID", "/", null, null).Tables[0];
            return string.Join("/", new[] { "PostNum", "ReplyNum", "BestPostNum" }.Select(column => table.Rows.Cast<DataRow>().Sum(row => Convert.ToInt32(row[column]))));
        }

        [WebMethod]
        public DataSet GetGPClassBBSSpecialityPosts()
        {
            return Counts(1, "specialityID", "/", null, null);
        }

        [WebMethod]
        public DataSet GetGPClassBBSSpecialityPostsQX(string specialityID)
        {
            return Counts(2, "quxian", "/", specialityID, null);
        }

        [WebMethod]
        public DataSet GetGPClassBBSSStudentPosts(string specialityID, string quxian)
        {
            return Counts(3, "UserName", " / ", specialityID, quxian);
        }
    }
}
