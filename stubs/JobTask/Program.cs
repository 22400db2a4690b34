// A small stand-in for the data export's task runner, a service outside the site that can't be had
// here: a console program, run with mono, that takes the export tasks that Admin/StaDataExport
// queues (Stat_e_JobTask, Status 0 "未开始"), oldest first, and for each one runs its script on the
// database of the connection string that it is given (through System.Data.SqlClient, as the site
// does), writes the rows as a CSV file (UTF-8, a header row of the column names) into the folder
// that it is given, and marks the task finished (Status 3, FilePath the file's name, which
// Download.aspx looks for under JobTaskFileUploadPath) or failed (Status 2, ErrorMessage why: the
// database's message, say). It looks for waiting tasks every second until it is stopped.
//
// usage: mono JobTask.exe <connection string> <folder of the files>
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading;

namespace JobTask
{
    class Program
    {
        static void Main(string[] args)
        {
            string connectionString = args[0], folder = args[1];
            Directory.CreateDirectory(folder);
            Console.WriteLine("running the export tasks into " + folder);
            for (;;)
            {
                try
                {
                    RunWaitingTasks(connectionString, folder);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e.Message);
                }
                Thread.Sleep(1000);
            }
        }

        static void RunWaitingTasks(string connectionString, string folder)
        {
            using (var db = new SqlConnection(connectionString))
            {
                db.Open();
                for (;;)
                {
                    int id;
                    string script;
                    using (var next = new SqlCommand("SELECT ID, Script FROM Stat_e_JobTask WHERE Status = 0 ORDER BY ID", db))
                    using (SqlDataReader reader = next.ExecuteReader())
                    {
                        if (!reader.Read()) return;
                        id = reader.GetInt32(0);
                        script = reader.GetString(1);
                    }
                    // a task that was cancelled or taken in the meantime is left alone
                    if (Execute(db, "UPDATE Stat_e_JobTask SET Status = 1, BeginTime = getdate() WHERE ID = @ID AND Status = 0", id, null) == 0) continue;
                    string file = "JobTask_" + id + ".csv";
                    try
                    {
                        Export(db, script, Path.Combine(folder, file));
                        Execute(db, "UPDATE Stat_e_JobTask SET Status = 3, FilePath = @Text, EndTime = getdate() WHERE ID = @ID", id, file);
                    }
                    catch (Exception e)
                    {
                        Execute(db, "UPDATE Stat_e_JobTask SET Status = 2, ErrorMessage = @Text, EndTime = getdate() WHERE ID = @ID", id, e.Message);
                    }
                }
            }
        }

        static int Execute(SqlConnection db, string sql, int id, string text)
        {
            using (var command = new SqlCommand(sql, db))
            {
                command.Parameters.Add("@ID", SqlDbType.Int).Value = id;
                if (text != null) command.Parameters.Add("@Text", SqlDbType.NVarChar, 2000).Value = text;
                return command.ExecuteNonQuery();
            }
        }

        static void Export(SqlConnection db, string script, string path)
        {
            using (var command = new SqlCommand(script, db) { CommandTimeout = 600 })
            using (SqlDataReader reader = command.ExecuteReader())
            using (var file = new StreamWriter(path, false, new UTF8Encoding(true)))
            {
                var fields = new string[reader.FieldCount];
                for (int i = 0; i < fields.Length; i++) fields[i] = Field(reader.GetName(i));
                file.WriteLine(string.Join(",", fields));
                while (reader.Read())
                {
                    for (int i = 0; i < fields.Length; i++) fields[i] = reader.IsDBNull(i) ? "" : Field(Convert.ToString(reader.GetValue(i)));
                    file.WriteLine(string.Join(",", fields));
                }
            }
        }

        /// <summary>A CSV field: quoted, with its quotes doubled, where it holds a comma, a quote or a line break.</summary>
        static string Field(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
